/*
 * Holds a character's name, pronouns, related groups and semantic domains; the strings fill
 * PitchManager's sentence and its %-tags.
 */
using UnityEngine;

[System.Serializable]
public class StoryCharacter
{
    public string _cn; // character name
    public string _pp; // personal pronoun
    public string _pn; // possessive noun
    public string _on; // own noun
    public string _ff; // his/her friendies
    public string _nn; // his/her nemies
    public string[] _dn; // semantic domains
    public bool _pl; // plural

    public StoryCharacter(
        string cn, 
        string pp, 
        string pn, 
        string on, 
        string ff, 
        string nn,
        string[] dn,
    	bool pl)
	{
        _cn = cn; 
        _pp = pp; 
        _pn = pn; 
        _on = on; 
        _ff = ff; 
        _nn = nn; 
        _dn = dn;
        _pl = pl;
    }

    /// <summary>
    /// Range with int bounds excludes the upper one, so each domain is equally likely; the result
    /// is used as a passage key.
    /// </summary>
    public virtual string GetDomain()
	{
        return _dn[UnityEngine.Random.Range(0, _dn.Length)];
    }
}
