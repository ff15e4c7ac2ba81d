/*
 * Tests the Twine parser and passage helpers without the pitch manager. Load builds a TwineManager
 * alone, sets its source and calls Awake, so parsing is done before any query. The tests cover
 * passage order, bodies, tags and links for LF and CRLF text, how tags map to beats, the debug
 * dump, and whether the shipped story has complete domain, verb and action chains.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TwineTests
{
	public static TwineManager Load(string source)
	{
		TwineManager twine = new GameObject().AddComponent<TwineManager>();
		twine.twineSourceAsset = new TextAsset(source);
		twine.Awake();
		return twine;
	}

	[Fact]
	public void AwakeParsesPassagesTagsAndLinks()
	{
		// The text before the first :: header belongs to no passage and must not appear among the
		// titles.
		TwineManager twine = Load("dropped\n:: Start [domain]\n[[Wake]]\n\n:: Wake [verb drama]\n[[Run]]\n:: Run [action]\n");
		var passages = twine.GetPassages();

		Assert.Equal(new[] { "Start", "Wake", "Run" }, twine.GetTitles());
		// GetTitles must list titles in the same order as the passage dictionary's keys.
		Assert.Equal(passages.Keys, twine.GetTitles());
		Assert.Equal("[[Wake]]\n\n", passages["Start"].body);
		// The expected arrays show how links are kept: the body "[[Wake]]\n\n" gives Wake plus two
		// empty strings, "[[Run]]\n" gives Run plus one, and an empty body leaves links null.
		Assert.Equal(new[] { "Wake", "", "" }, passages["Start"].links);
		Assert.Equal(new[] { "verb", "drama" }, passages["Wake"].tags);
		Assert.Equal(new[] { "Run", "" }, passages["Wake"].links);
		Assert.Null(passages["Run"].links);

		// CRLF input must give the same links and tags, so no carriage return may remain in them.
		var crlf = Load(":: Start [domain]\r\n[[Wake]]\r\n\r\n:: Wake [verb drama]\r\n").GetPassages();
		Assert.Equal(new[] { "Wake", "", "" }, crlf["Start"].links);
		Assert.Equal(new[] { "verb", "drama" }, crlf["Wake"].tags);
	}

	[Fact]
	public void PassageRules()
	{
		TwinePassage p = new TwinePassage();
		// A new passage with no tags answers false instead of failing.
		Assert.False(p.CheckTag("drama"));
		p.tags = new[] { "break", "action", "drama" };
		// Drama wins over action, action over break, and none of the three gives Null.
		Assert.Equal(Beat.Drama, p.GetBeat());
		p.tags = new[] { "break", "action" };
		Assert.Equal(Beat.Action, p.GetBeat());
		p.tags = new[] { "break" };
		Assert.Equal(Beat.Break, p.GetBeat());
		p.tags = new[] { "verb" };
		Assert.Equal(Beat.Null, p.GetBeat());
		p.links = new[] { "" };
		// A links array holding only empty strings yields no link.
		Assert.Null(p.GetRandomLink());
	}

	[Fact]
	public void DebugPassageLogsTitleTagsBodyAndLinks()
	{
		TwinePassage wake = Load(":: Wake [verb drama]\n[[Run]]").GetPassages()["Wake"];

		// The dump prints the title, each tag on its own line, then the body and the links.
		Assert.Equal("Wake\nverb\ndrama\n[[Run]]\n\nRun\n\n", Logs.Capture(wake.DebugPassage));

		TwinePassage notes = Load(":: Notes\nno tags, no links").GetPassages()["Notes"];
		Assert.Equal("Notes\nno tags, no links\n\n", Logs.Capture(notes.DebugPassage));
	}

	[Fact]
	public void ShippedStoryHasEveryCastDomainAndNoBrokenLink()
	{
		// Pitch.txt is read from the build output folder, as Example.Main does when given no path.
		var passages = Load(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Pitch.txt"))).GetPassages();

		// Each non-empty domain link must name a verb passage, and each non-empty verb link must
		// name a passage whose beat is drama, action or break.
		foreach (string domain in new[] { "generic", "justice", "chaos", "gain", "order" })
		{
			Assert.True(passages.ContainsKey(domain) && passages[domain].CheckTag("domain"), "no domain passage: " + domain);
			foreach (string verb in passages[domain].links.Where(l => l != ""))
			{
				Assert.True(passages.ContainsKey(verb) && passages[verb].CheckTag("verb"), "broken link: " + verb);
				foreach (string action in passages[verb].links.Where(l => l != ""))
				{
					Assert.True(passages.ContainsKey(action) && passages[action].GetBeat() != Beat.Null, "broken link: " + action);
				}
			}
		}
	}
}
