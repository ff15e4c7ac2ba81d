using UnityEngine;

/// <summary>
/// Pairs the finished sentence with the beat kind of its action passage and the character who acts.
/// </summary>
[System.Serializable]
public class StoryBeat 
{
    public string _text;
    public Beat _beat;
    public StoryCharacter _role;

    public StoryBeat(string text, Beat beat, StoryCharacter role)
	{
		_text = text;
		_beat = beat;
		_role = role;
	}
}
