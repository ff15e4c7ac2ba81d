/*
 * Generates one story sentence by walking a parsed Twine graph. A random character gives a random
 * domain; a random link of that domain's passage names a verb passage, and a random link of the
 * verb passage names an action passage. The sentence joins the character name, both titles and a
 * period, then swaps %-tags for the character's fields. Start needs the TwineManager to have
 * parsed already, because it copies that manager's passages and titles before writing and showing
 * the beat.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PitchManager : MonoBehaviour
{
	public GameObject twineManager;
	public StoryCharacter[] scriptCharacters;
    public string[] twineTitles;
    public Dictionary<string, TwinePassage> twinePassages;

	public GameObject textBoxPrefab;

    public virtual bool FindTitle(string title)
	{
        int idx = System.Array.IndexOf(twineTitles, title);
        
        if (idx == -1)
		{
            Debug.Log("broken link: " + title);
            return false;
        }

        return true;
    }

    public virtual StoryCharacter GetCharacter()
	{
        return scriptCharacters[UnityEngine.Random.Range(0, scriptCharacters.Length)];
    }

    public virtual TwinePassage GetVerb(string getType)
    {
        // getType must be a passage key or the indexer throws. When the drawn link is null, which
        // an empty body line produces, or is not a known title, the method calls itself with the
        // same key to draw again.
        TwinePassage twin = twinePassages[getType];
        string verb = twin.GetRandomLink();

        if (verb != null && FindTitle(verb))
		{
            return twinePassages[verb];
        }
        else
		{
            return GetVerb(getType);
        }
	}

	public virtual StoryBeat WriteStoryBeat()
	{
		string beat = null;
		string domain = null;
		string verb = null;

		StoryCharacter c = GetCharacter();
		domain = c.GetDomain();

		TwinePassage verbPassage = GetVerb(domain);
        verb = verbPassage.title;

		// The verb title is used as a lookup key here, so it must itself be a passage title.
		TwinePassage actionPassage = GetVerb(verb);
		Beat b = actionPassage.GetBeat();

		// construct the functional beat
		beat = c._cn + " " + verbPassage.title + " " + actionPassage.title + ".";
		
		// replace the subtitution tags for story beat variations
		beat = beat.Replace("%PP", c._pp);
		beat = beat.Replace("%PN", c._pn);
		beat = beat.Replace("%ON", c._on);
		beat = beat.Replace("%FF", c._ff);
		beat = beat.Replace("%NN", c._nn);
		
		return new StoryBeat(beat, b, c);
	}

    public virtual void Start()
	{
		StoryCharacter duke = new StoryCharacter(
			"Duke", "he", "his", "Herzog", "the group", "the undead", new string[]{"generic", "justice", "chaos"}, false);
		StoryCharacter herzog = new StoryCharacter(
			"Herzog", "he", "his", "Duke", "his congregation", "the undead", new string[]{"generic", "gain", "order"}, false);
		StoryCharacter maggie = new StoryCharacter(
			"Maggie", "she", "her", "Herzog", "the group", "the militia", new string[]{"generic", "justice", "order"}, false);
		StoryCharacter jil = new StoryCharacter(
			"Bubonic Jil", "she", "her", "Maggie", "the militia", "the congregation", new string[]{"generic", "gain", "chaos"}, false);
        
        this.scriptCharacters = new StoryCharacter[]{ duke, herzog, maggie, jil };
		
        this.twinePassages = twineManager.GetComponent<TwineManager>().GetPassages();
        this.twineTitles = twineManager.GetComponent<TwineManager>().GetTitles();
        
		string b = null;
        b = this.WriteStoryBeat()._text;
		
		GameObject txt = Instantiate(textBoxPrefab, new Vector3(0, 0, 0), Quaternion.identity);
		txt.GetComponent<TextBoxClass>().SetText(b);
    }
}
