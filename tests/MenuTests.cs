/*
 * Checks the title, credits and HUD by reading Engine.drawn, whose entries carry a "[box]" or
 * "[button]" prefix, and by clicking buttons by their label. Level 0 is the title screen, and each
 * button is checked by the marker object its level holds.
 */
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void TitleButtonsLoadTheirLevels() {
		foreach (var (label, marker) in new[] { ("Endless", "Waves"), ("Story", "Story waves"), ("Credits", "Credits") }) {
			Arena.Load(0);
			Engine.Step();
			Arena.Click(label);
			Assert.NotNull(GameObject.Find(marker));
			Assert.Null(GameObject.Find("Title"));
		}
	}

	[Fact]
	public void CreditsShowAndMainMenuGoesBackToTheTitle() {
		Arena.Load(3);
		Engine.Step();
		Assert.True(Arena.Drew("[box] Lead Coder- Alex Marlin"));
		Arena.Click("Main Menu");
		Assert.NotNull(GameObject.Find("Title"));
	}

	[Fact]
	public void HudShowsTimeHealthPointsMenuAndTheStoryIntroUntilTheFirstSwap() {
		Arena.Load(1);
		Arena.Quiet();
		Engine.Run(1);
		Assert.True(Arena.Drew("[box] Elapsed Time= "));
		Assert.True(Arena.Drew("[box] health=10"));
		Assert.True(Arena.Drew("[box] points=0"));
		Assert.True(Arena.Drew("[button] Main Menu"));
		Assert.False(Arena.Drew("Welcome"));

		Arena.Load(2);
		Arena.Quiet();
		Engine.Run(1);
		Assert.True(Arena.Drew("[box] health=10"));
		Assert.True(Arena.Drew("[box] Welcome to a 1st person"));
		Arena.Key("space");
		Engine.Step();
		Assert.False(Arena.Drew("Welcome"));
	}
}
