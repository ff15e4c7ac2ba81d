/*
 * Holds one parsed Twine passage. FindLinks turns a domain or verb passage's body lines into link
 * titles, GetRandomLink draws one, and GetBeat maps tags to a Beat.
 */
using UnityEngine;

[System.Serializable]
public class TwinePassage
{
    public string title;
    public string[] tags;
    public string body;
    public string[] links;

    public TwinePassage() { }

    public virtual bool CheckTag(string txt)
	{
        // Headers without brackets leave tags null.
        if (tags == null)
		{
            return false;
        }

        for (int t = 0; t < tags.Length; t++)
		{
            if (txt == tags[t])
			{
                return true;
            }
        }
        return false;
    }

    public virtual void FindLinks()
	{
        if (this.CheckTag("domain") || this.CheckTag("verb"))
		{
            // Only domain and verb passages get links; others leave links null. Each line is one
            // link, and the trailing newline from parsing leaves a final empty entry.
            links = body.Replace("\r", string.Empty).Split("\n"[0]);

            string link = null;
            int len = 0;

            for (int i = 0; i < links.Length; i++)
			{
                link = links[i];
                len = link.Length;
                if (len > 0)
				{
                    // Drops two characters from each end, so "[[run]]" becomes "run".
                    link = link.Substring(2, len - 4);
                    links[i] = link;
                }
            }
        }
    }

    public virtual string GetRandomLink()
	{
        string id = null;
        if (links.Length > 0)
		{
            int idx = UnityEngine.Random.Range(0, links.Length);
            id = links[idx];

            // An empty entry yields null so GetVerb draws again.
            if (id.Length <= 0) { return null; } else { return id; }
        }
        else
		{
            return null;
        }
    }

    public virtual void DebugPassage()
	{
        Debug.Log(this.title);
        for (int i = 0; tags != null && i < tags.Length; i++)
		{
            Debug.Log(tags[i]);
        }
        Debug.Log(body);
        for (int i = 0; links != null && i < links.Length; i++)
		{
            Debug.Log(links[i]);
        }
    }

    public virtual Beat GetBeat()
	{
        Beat beat;

        // Checks run in order, so tags "action drama" give Drama; no matching tag gives Null.
        if (CheckTag("drama"))
		{
            beat = Beat.Drama;
        }
        else if (CheckTag("action"))
		{
            beat = Beat.Action;
        }
        else if (CheckTag("break"))
		{
            beat = Beat.Break;
        }
        else
		{
            beat = Beat.Null;
        }

        return beat;
    }
	
}

[System.Serializable]
public enum Beat{ Drama, Action, Break, Null };
