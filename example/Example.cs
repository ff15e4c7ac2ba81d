using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part of loading the scene: creates the objects, sets their fields as the
/// inspector would, then calls Awake before Start. A second argument names a passage to dump.
/// </summary>
public static class Example
{
	public static void Main(string[] args)
	{
		PitchManager pitchManager = Run(File.ReadAllText(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "Pitch.txt")));
		if (args.Length > 1)
		{
			pitchManager.twinePassages[args[1]].DebugPassage();
		}
	}

	public static PitchManager Run(string story)
	{
		TwineManager twineManager = new GameObject().AddComponent<TwineManager>();
		twineManager.twineSourceAsset = new TextAsset(story);

		GameObject textBoxPrefab = new GameObject();
		textBoxPrefab.AddComponent<Image>();
		textBoxPrefab.AddComponent<Text>();
		textBoxPrefab.AddComponent<TextBoxClass>();

		PitchManager pitchManager = new GameObject().AddComponent<PitchManager>();
		pitchManager.twineManager = twineManager.gameObject;
		pitchManager.textBoxPrefab = textBoxPrefab;

		twineManager.Awake();
		pitchManager.Start();
		return pitchManager;
	}
}
