/*
 * Splits a Twine text asset into passages keyed by title. Awake reads the asset, parses it, then
 * copies the keys into titles, so readers must come after this Awake.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

[System.Serializable]
public class TwineManager : MonoBehaviour
{
    public TextAsset twineSourceAsset;
    public Dictionary<string, TwinePassage> passages;
    public string[] titles;

    // resides in external file on unity side.
    private string twineSource;

    public TwineManager()
    {
        passages = new Dictionary<string, TwinePassage>();
        titles = new string[0];
    }

    public virtual void Parse()
    {
        TwinePassage current = null;
        StringBuilder body = new StringBuilder();
        string[] lines = null;
        string[] header = null;

        // Lines keep any trailing carriage return; titles and tags are trimmed below, and
        // FindLinks strips it from bodies.
        lines = twineSource.Split("\n"[0]);
        
		for (int l = 0; l < lines.Length; l++)
		{
            // A :: line closes the previous passage and opens a new one; text before the first
            // header is skipped, and a repeated title makes Add throw.
            if (lines[l].StartsWith("::"))
			{
                if (current != null)
				{
                    current.body = body.ToString();
                    current.FindLinks();
					passages.Add(current.title, current);
                    body = new StringBuilder();
                }

                // e.g. ":: fight [verb action]" loses its ] and splits at [ into title "fight" and
                // tags "verb", "action"; with no brackets, tags stays null.
                header = lines[l].Substring(2).Replace("]", string.Empty).Split("["[0]);
                current = new TwinePassage();
                current.title = header[0].Trim();

                if (header.Length > 1)
				{
                    current.tags = header[1].Trim().Split(" "[0]);
                }
            }
            else if (current != null)
			{
                body.AppendLine(lines[l]);
            }
        }

        if (current != null)
		{
            current.body = body.ToString();
            current.FindLinks();
			passages.Add(current.title, current);
        }
    }

    public virtual Dictionary<string, TwinePassage> GetPassages()
	{
        return passages;
    }

    public virtual string[] GetTitles()
	{
        return titles;
    }
	
	public virtual void Awake()
	{
        twineSource = twineSourceAsset.text; // text from resource asset file
        this.Parse(); // builds list of passages

        this.titles = new string[passages.Count];
        passages.Keys.CopyTo(titles, 0);
    }
}
