using System.Collections.Generic;
using System.Linq;
using Xunit;

public class PitchTests
{
	// Every domain leads to one verb and one action, after a link that names no passage.
	private static readonly string Story = string.Concat(new[] { "generic", "justice", "chaos", "gain", "order" }
		.Select(d => ":: " + d + " [domain]\n[[nowhere]]\n[[warns %ON of %PN fear]]\n"))
		+ ":: warns %ON of %PN fear [verb drama]\n[[that %PP and %FF face %NN]]\n:: that %PP and %FF face %NN [action]\n";

	/// <summary>
	/// Expected sentence per character name, keyed like beat._role._cn; comparing with the story
	/// shows the placeholders are filled per character, e.g. for Maggie %PN becomes her and %NN the
	/// militia.
	/// </summary>
	private static readonly Dictionary<string, string> Sentences = new Dictionary<string, string>
	{
		{ "Duke", "Duke warns Herzog of his fear that he and the group face the undead." },
		{ "Herzog", "Herzog warns Duke of his fear that he and his congregation face the undead." },
		{ "Maggie", "Maggie warns Herzog of her fear that she and the group face the militia." },
		{ "Bubonic Jil", "Bubonic Jil warns Maggie of her fear that she and the militia face the congregation." },
	};

	[Fact]
	public void StartPitchesTheBeatIntoTheTextBox()
	{
		PitchManager pitch = null;
		string log = Logs.Capture(() => pitch = Example.Run(Story));
		// Passes if any printed line equals any expected sentence, so it holds whichever character
		// was chosen.
		Assert.Contains(log.Split('\n'), Sentences.Values.Contains);

		StoryBeat beat = pitch.WriteStoryBeat();
		// Every link in the story reaches the single action passage, so each beat ends as Action.
		Assert.Equal(Sentences[beat._role._cn], beat._text);
		Assert.Equal(Beat.Action, beat._beat);
	}

	[Fact]
	public void BrokenLinksAreSkippedAndLogged()
	{
		PitchManager pitch = null;
		Logs.Capture(() => pitch = Example.Run(Story));

		Assert.Equal("warns %ON of %PN fear", pitch.GetVerb("generic").title);
		// Exactly one line must be printed for the missing title.
		Assert.Equal("broken link: nowhere\n", Logs.Capture(() => Assert.False(pitch.FindTitle("nowhere"))));
	}
}
