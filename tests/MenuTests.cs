/*
 * Tests the menu scene. Each test starts the host through the Play helpers with prefs written as
 * key=value pairs, presses widgets by name through Run, and reads the drawn widgets and labels
 * from Show and the prefs file from Saved. Restart starts again on the same prefs file, so it
 * checks what the menu kept.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests {
	[Fact]
	public void OpeningShowsTheSavedBalanceScoresAndUnlocksWithThePanelsClosed() {
		Start("yildizparasi=70 u1=1 HighScore=900 HighScore4=20");
		string screen = Show();
		Assert.Contains("label yildizpara 70", screen);
		Assert.Contains("label skorlar0 900", screen);
		Assert.Contains("label skorlar4 20", screen);
		Assert.Contains("widget cr80c cr80 ", screen);
		Assert.Contains("widget cr120c cr120k ", screen);
		foreach (string panel in new[] { "highcod", "opcod", "roketsecmeesccol", "modsecmeesccol" })
			Assert.DoesNotContain("widget " + panel, screen);
		// Saved gives -1 for a missing key, so these checks show that the first opening writes u2,
		// sound and lang.
		Assert.Equal(0, Saved("u2"));
		Assert.Equal(0, Saved("sound"));
		Assert.Equal(1, Saved("lang"));
	}

	[Fact]
	public void SoundOffIsSavedAndMutesTheMenuAndTheLevel() {
		Start("tut=1");
		Run("press Ses");
		Assert.Equal(1, Saved("sound"));
		Assert.False(Get<UICheckbox>("soundcheck").isChecked);
		Assert.True(Get<AudioSource>("Menu").mute);
		Run("press roketsec", "wait 1");
		// The saved setting also mutes the level's start sound.
		Assert.True(Get<AudioSource>("TTPlay").mute);
	}

	[Fact]
	public void LanguageShowsItsLabelSetAndIsKeptForTheNextStart() {
		Start();
		Run("press trl");
		string screen = Show();
		Assert.Contains("widget tr tr alpha 1", screen);
		Assert.Contains("widget eng eng alpha 0.5", screen);
		Assert.Contains("label langtr0", screen);
		Assert.DoesNotContain("langeng0", screen);
		Assert.Equal(0, Saved("lang"));
		Run("press trl");
		// Pressing the language that is already chosen changes nothing on screen.
		Assert.Equal(screen, Show());
		Restart();
		// Restart reuses the prefs file, so the Turkish choice is still shown.
		Assert.Contains("widget selecttr hazirim", Show());
		Run("press engl");
		Assert.Contains("widget select select 1", Show());
		Assert.Equal(1, Saved("lang"));
	}

	[Fact]
	public void RocketChoiceCyclesWithWrapAndShowsPriceAndSelectSprite() {
		Start();
		// Rockets 1 and 2 show their prices, 150 and 500. A third next wraps to rocket 0, which
		// has no price, and prev wraps back to rocket 2.
		Run("press next");
		Assert.Contains("widget select unlock", Show());
		Assert.Contains("label selectyazi 150", Show());
		Assert.Contains("widget yildsl", Show());
		Run("press next");
		Assert.Contains("label selectyazi 500", Show());
		Run("press next");
		Assert.Contains("widget select select 1", Show());
		Assert.Contains("label selectyazi \n", Show());
		Assert.DoesNotContain("widget yildsl", Show());
		Run("press prev");
		Assert.Contains("label selectyazi 500", Show());
	}

	[Fact]
	public void UnlockTakesTheStarsAndIsSaved() {
		Start("yildizparasi=200");
		Run("press next", "press unlockcr80");
		// 200 - 150 = 50 is shown and saved, and it is still there after Restart.
		Assert.Contains("label yildizpara 50", Show());
		Assert.Contains("widget cr80c cr80 ", Show());
		Assert.Contains("widget select select 1", Show());
		Assert.Equal(1, Saved("u1"));
		Assert.Equal(50, Saved("yildizparasi"));
		Restart();
		Assert.Contains("label yildizpara 50", Show());
		Assert.Contains("widget cr80c cr80 ", Show());
	}

	[Fact]
	public void UnlockIsRefusedShortOfStarsOnAnotherRocketOrOnceUnlocked() {
		Start("yildizparasi=499");
		// 499 is short of cr120's 500, and unlockcr120 is refused again while rocket 1 is shown.
		// The second unlockcr80 takes nothing, leaving 499 - 150 = 349.
		Run("press next", "press next", "press unlockcr120", "press prev", "press unlockcr120");
		Assert.Contains("label yildizpara 499", Show());
		Assert.Equal(0, Saved("u2"));
		Run("press unlockcr80", "press unlockcr80");
		Assert.Contains("label yildizpara 349", Show());
	}

	[Fact]
	public void PlayLoadsTheChosenRocketsLevelOnceUnlocked() {
		Start("tut=1");
		// Rocket 1 is locked here, so play stays in the menu.
		Run("press next", "press roketsec");
		Assert.Equal("Menu", Engine.scene);
		Run("press prev", "press roketsec", "wait 1");
		Assert.Equal("Roket4", Engine.scene);
		Assert.True(Get<Player>("Player").cr40);
		foreach (string level in new[] { "Roket8", "Roket" }) {
			Start("tut=1 u1=1 u2=1");
			// The second command is next only for Roket, which gives rocket 2. For Roket8 a wait
			// takes its place, which keeps rocket 1.
			Run("press next", level == "Roket" ? "press next" : "wait", "press roketsec", "wait 1");
			Assert.Equal(level, Engine.scene);
			Assert.Equal(level, Get<skor>("skor").loadinglevel);
			Assert.True(level == "Roket" ? Get<Player>("Player").cr120 : Get<Player>("Player").cr80);
		}
	}

	[Fact]
	public void PanelsOpenAndClose() {
		Start();
		string[][] steps = {
			new[] { "highcol", "highcod" }, new[] { "opcol", "opcod" },
			new[] { "roketsecmeesc", "roketsecmeesccol" }, new[] { "modsecmeesc", "modsecmeesccol" } };
		foreach (string[] step in steps) {
			Run("press " + step[0]);
			Assert.Contains("widget " + step[1], Show());
		}
		Run("press highcold", "press opcold", "press modsecmeescd");
		Assert.DoesNotContain("widget highcod", Show());
		Assert.DoesNotContain("widget opcod", Show());
		Assert.DoesNotContain("widget modsecmeesccol", Show());
		// Closing the rocket panel brings the mode panel back, and opening the rocket panel again
		// hides the mode panel.
		Run("press roketsecmeescd");
		Assert.DoesNotContain("widget roketsecmeesccol", Show());
		Assert.Contains("widget modsecmeesccol", Show());
		Run("press roketsecmeesc");
		Assert.Contains("widget roketsecmeesccol", Show());
		Assert.DoesNotContain("widget modsecmeesccol", Show());
	}

	[Fact]
	public void LinksPrintTheirAddressAndExitEndsTheHost() {
		Start();
		// The output is captured because OpenURL in the stub prints the address, and the console
		// is restored before any assertion can throw.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Run("press face", "press twit");
		Console.SetOut(console);
		Assert.Contains("open https://www.facebook.com/", output.ToString());
		Assert.Contains("open https://twitter.com/", output.ToString());
		Assert.False(Engine.quit);
		Run("press exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void StoredSoundIsTheInverseOfTheCheckbox() {
		// sound=1 means muted and unchecked, and pressing Ses stores 0 and unmutes.
		Start("sound=1");
		Assert.False(Get<UICheckbox>("soundcheck").isChecked);
		Assert.True(Get<AudioSource>("Menu").mute);
		Run("press Ses");
		Assert.True(Get<UICheckbox>("soundcheck").isChecked);
		Assert.Equal(0, Saved("sound"));
		Assert.False(Get<AudioSource>("Menu").mute);
	}
}
