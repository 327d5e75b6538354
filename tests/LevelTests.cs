/*
 * Plays the game's levels through the Play helpers. Each test starts a fresh host with its own
 * prefs through Start or Fly, sends commands to Run, and checks the screen from Show, the prefs
 * from Saved, objects from At and Get, and the scripts' static fields. Crash and Below move the
 * ship by hand, so that a hit or a pickup happens within the next waits. Some tests first set a
 * meter or a power-up time on a script to reach a state quickly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests {
	// The ship flies into a bar of the first platform, beside its gap, and the explosion plays out.
	static void Crash() {
		Transform platform = At("p1"), ship = At("Player");
		// Example: a platform at x = 3 puts the ship at x = -2, and one at x = -3 puts it at x =
		// 2, in both cases 1.6 below the platform's y.
		float x = platform.position.x >= 0 ? platform.position.x - 5 : platform.position.x + 5;
		ship.position = new Vector3(x, platform.position.y - 1.6f, ship.position.z);
		Run("wait 60");
	}

	static void NoPlatforms() {
		// Deactivates the three platforms, so the waits that follow run with none of them in the
		// ship's way.
		foreach (string platform in new[] { "p1", "p2", "p3" })
			GameObject.Find(platform).active = false;
	}

	[Fact]
	public void TapStartsTheFrozenLevelAndEscapeBeforeItReturnsToTheMenu() {
		Start("tut=1 lang=0");
		Run("press roketsec", "wait 1");
		Assert.Contains("timeScale 0", Show());
		Assert.Contains(" tscreentr\n", Show());
		Assert.Null(GameObject.Find("Boost"));
		Run("click tts");
		Assert.Contains("timeScale 1", Show());
		Assert.DoesNotContain("tscreen", Show());
		Assert.True(Get<AudioSource>("TTPlay").isPlaying);
		Run("wait 1");
		Assert.NotNull(GameObject.Find("Boost"));
		Fly();
		// Escape while flying keeps Roket4 loaded. Escape on the frozen start screen, checked next
		// after a fresh start, returns to the menu.
		Run("key Escape");
		Assert.Equal("Roket4", Engine.scene);
		Start("tut=1");
		Run("press roketsec", "wait 1", "key Escape", "wait 1");
		Assert.Equal("Menu", Engine.scene);
	}

	[Fact]
	public void TutorialPagesShowOnceWhileFrozenAndYWipesThePrefs() {
		Start("HighScore=500");
		Run("press roketsec", "wait 1");
		for (int page = 1; page <= 5; page++) {
			Assert.Contains(" tut" + page + "\n", Show());
			Assert.Contains("timeScale 0", Show());
			Run("click tuto");
		}
		Run("wait 1");
		Assert.Null(GameObject.Find("tuto"));
		Assert.Equal(1, Saved("tut"));
		Run("click tts");
		Assert.Contains("timeScale 1", Show());
		Run("key Y");
		// Saved gives -1 for a key missing from the file, so Y removed the saved high score.
		Assert.Equal(-1, Saved("HighScore"));
		Fly();
		// A full-screen label with an empty name would be drawn as this line, and the level
		// started after the wipe must draw none.
		Assert.DoesNotContain("gui 0,0 640x960 \n", Show());
	}

	[Fact]
	public void ShipClimbsSteersTiltsAndTheCameraFollowsPastCT() {
		Start("tut=1 u2=1");
		Run("press prev", "press roketsec", "wait 1", "click tts");
		Transform ship = At("Player");
		float y = ship.position.y;
		Run("wait 10");
		// Ten waits at 25 × 0.015 each give a climb of 3.75, checked to three decimals.
		Assert.Equal(y + 10 * 25 * 0.015f, ship.position.y, 3);
		Assert.Equal(ship.position.y + 10, At("Main Camera").position.y, 0.4);
		Run("touch sol 10");
		Assert.True(ship.position.x < -1);
		Assert.True(ship.rotation.z > 0);
		Assert.True(At("atessol").localScale.x > 0.5f);
		Run("wait 10");
		Assert.Equal(0, At("atessol").localScale.x);
		ship.position = new Vector3(8.5f, ship.position.y, 0);
		Run("touch sag 10");
		// Starting from x = 8.5, steering right for ten waits stops at exactly 9.
		Assert.Equal(9, ship.position.x);
		Assert.True(ship.rotation.z < 0);
	}

	[Fact]
	public void PassedPlatformsTilesAndPlanetMoveOnAndTheMeteorComesBack() {
		Fly();
		Below("1");
		Run("wait 2");
		// After the ship passes the object named 1, platform p1 is moved to y = 100.
		Assert.Equal(100, At("p1").position.y, 3);
		NoPlatforms();
		Below("bg1");
		Run("wait 2");
		// Passing bg1 and then bg2 moves tiles a1 and a2 to 135 and 180, and the planet to 40 and
		// then to 50 above the ship.
		Assert.Equal(135, At("a1").position.y, 3);
		Assert.Equal(40, At("Gezegen").position.y, 3);
		Below("bg2");
		Run("wait 2");
		Assert.Equal(180, At("a2").position.y, 3);
		Assert.Equal(At("Player").position.y + 50, At("Gezegen").position.y, 0.5);
		Assert.StartsWith("gezegenler", Get<SpriteRenderer>("Gezegen").sprite.name);
		Transform meteor = At("Goktasi");
		int frames = 0;
		// Steps one wait at a time until the meteor rises above -100. The 1300 cap, just over 21 ×
		// 60 = 1260, ends the loop so that InRange fails instead of the test hanging.
		while (meteor.position.y < -100 && frames < 1300) {
			Run("wait");
			frames++;
		}
		Assert.InRange(frames, 11 * 60, 21 * 60);
		Assert.Equal(At("Player").position.y + 50, meteor.position.y, 0.5);
		float x = meteor.position.x;
		Run("wait 10");
		// A meteor at x near 0 has no side to come from, so the check that it moves toward x = 0
		// runs only when x rounds to some other value.
		if (Math.Round(x) != 0)
			Assert.True(x > 0 ? meteor.position.x < x : meteor.position.x > x);
		meteor.position = At("Player").position + new Vector3(0, 0, 2);
		Run("wait 1");
		Assert.True(Get<Player>("Player").a);
	}

	[Fact]
	public void ScoreRisesAndAStarAddsFortyAndMovesOn() {
		Fly();
		Run("wait 30");
		Assert.InRange(skor.score, 3, 6);
		Assert.Contains(" X 0\n", Show());
		float score = skor.score;
		Below("yildiz");
		Run("wait 2");
		Assert.Contains(" X 1\n", Show());
		// The star adds 40, and the range allows up to 2 more over the two waits.
		Assert.InRange(skor.score, score + 40, score + 42);
		Assert.InRange(At("yildiz").position.y - At("Player").position.y, 39, 45);
		Assert.Equal(At("yildiz").position.y, At("Starcol").position.y, 3);
		Transform star = At("yildiz");
		star.position = new Vector3(8, star.position.y, 0.1f);
		float before = star.position.y;
		// The ship reaches Starcol's height at x = -8, away from the star at x = 8. The star is
		// moved on, but the total stays at 1.
		Below("Starcol");
		At("Player").position = new Vector3(-8, At("Player").position.y, 0);
		Run("wait 2");
		Assert.True(star.position.y > before + 30);
		Assert.Equal(1, Yildizdest.yildiztoplam);
	}

	[Fact]
	public void FullMeterStartsABoostThatObstaclesPassAndThatEnds() {
		Fly();
		Yildizdest.booster = 24;
		Below("yildiz");
		Run("wait 2");
		Assert.Contains("sprite boostsprite progressboost25 ", Show());
		Assert.Contains("sprite boostdoldu ", Show());
		float y = At("Player").position.y;
		Run("touch Boost 1");
		Assert.True(skor.powerup);
		Assert.Equal(-1.65f, At("Player").position.z, 2);
		// The boost's group is taken to be the first object whose name ends in (Clone), which
		// holds only while no other clone exists.
		GameObject group = Engine.objects.Find(o => o.name.EndsWith("(Clone)"));
		Assert.Equal(y + 35, group.transform.position.y, 0.5);
		List<GameObject> stars = Engine.objects.FindAll(o => o.transform.parent == group.transform);
		Assert.Equal(3, stars.Count);
		Assert.Contains("sprite boostsprite progressboost0 ", Show());
		float regular = At("yildiz").position.y, taken = stars[0].transform.position.y;
		Below("boostyildiz");
		Run("wait 2");
		Assert.False(Get<SpriteRenderer>("boostyildiz").enabled);
		// During the boost, touching a boost star hides its sprite but moves neither it nor the
		// regular star.
		Assert.Equal(taken, stars[0].transform.position.y);
		Assert.Equal(regular, At("yildiz").position.y);
		Run("wait 300");
		Assert.False(Get<Player>("Player").a);
		// No hit after 300 waits, and a climb of more than 300 × 30 × 0.015 = 135.
		Assert.True(At("Player").position.y > y + 300 * 30 * 0.015f);
		At("DestroyLine").position = stars[0].transform.position - new Vector3(0, 1.2f, 0);
		Run("wait 2");
		Assert.True(stars[0].gone);
		Run("wait 300");
		Assert.False(skor.powerup);
		Assert.Equal(0, At("Player").position.z, 2);
		Assert.True(Yildizdest.boosterbool);
		Yildizdest.booster = 24;
		Below("yildiz");
		Run("wait 2", "touch Boost 1", "wait 60");
		Assert.True(skor.powerup);
	}

	[Fact]
	public void MagnetPullsAStarInItsAreaWhileItLasts() {
		Fly();
		Get<Player>("Player").magnetsure = 1;
		// The copy placed 20 below the original Magnet is the one taken, so the original's own
		// place, y = 60, can be checked on its own.
		GameObject.Instantiate(GameObject.Find("Magnet"), At("Magnet").position - new Vector3(0, 20, 0), Quaternion.identity);
		Below("Magnet(Clone)");
		Run("wait 2");
		Assert.True(At("Magnet(Clone)").position.y > At("Player").position.y + 700);
		Assert.Equal(60, At("Magnet").position.y);
		Assert.True(Magnet.magnet);
		foreach (string part in new[] { "kirmizi", "gucdolmaa", "magnetgorunum" })
			Assert.Contains("sprite " + part + " ", Show());
		GameObject.Instantiate(GameObject.Find("yildiz"), At("Player").position + new Vector3(0, 30, 0.1f), Quaternion.identity);
		float far = At("yildiz(Clone)").position.y;
		At("yildiz").position = At("Player").position + new Vector3(2, 4, 0.1f);
		// The star 2 to the right of the ship and 4 above it is counted within 12 waits, while the
		// copy 30 above stays where it is.
		Run("wait 12");
		Assert.Contains(" X 1\n", Show());
		Assert.Equal(far, At("yildiz(Clone)").position.y);
		Run("wait 60");
		Assert.False(Magnet.magnet);
		Assert.DoesNotContain("sprite kirmizi ", Show());
		At("Magnet").position = At("gileri").position + new Vector3(5, 0, 0.1f);
		Run("wait 2");
		Assert.True(At("Magnet").position.y > At("Player").position.y + 700);
	}

	[Fact]
	public void InvisibilityLetsObstaclesPassForItsTime() {
		Fly();
		Get<Player>("Player").gorunmezliksure = 2;
		GameObject.Instantiate(GameObject.Find("hs"), At("hs").position - new Vector3(0, 20, 0), Quaternion.identity);
		Below("hs(Clone)");
		Run("wait 2");
		// Invisibility moves the ship to z = -1.65, as the boost does, and shows the playerhide
		// sprite and its bar.
		Assert.Equal(-1.65f, At("Player").position.z, 2);
		Assert.Equal("playerhide", Get<SpriteRenderer>("Player").sprite.name);
		Assert.Contains("sprite mavi ", Show());
		Assert.Contains("sprite gucdolma ", Show());
		Assert.True(At("hs(Clone)").position.y > At("Player").position.y + 700);
		Assert.Equal(110, At("hs").position.y);
		Crash();
		Assert.False(Get<Player>("Player").a);
		Run("wait 70");
		Assert.Equal(0, At("Player").position.z);
		Assert.Equal("playernormal", Get<SpriteRenderer>("Player").sprite.name);
		Assert.DoesNotContain("sprite mavi ", Show());
		At("hs").position = At("gileri").position + new Vector3(5, 0, 0.1f);
		Run("wait 2");
		Assert.True(At("hs").position.y > At("Player").position.y + 700);
	}

	[Fact]
	public void SlowMotionChargesSlowsTheClimbAndChargesAgain() {
		Start("tut=1");
		Run("press roketsec");
		// The charge time and the slow-motion time are set before the tap, so the level runs with
		// these short values.
		SlowDown slow = Get<SlowDown>("SlowDown");
		slow.yenilenmesure = 1;
		slow.slowdownsure = 1.3f;
		Run("wait 1", "click tts");
		NoPlatforms();
		Run("wait 60");
		Assert.True(SlowDown.slowcomp);
		Assert.True(slow.slowetraf.enabled);
		Run("touch slowcol 1");
		Assert.True(SlowDown.sd);
		// Slow motion lowers hiz from 15 to 10 and the music pitch to 0.8.
		Assert.Equal(10, Get<Player>("Player").hiz);
		Assert.Equal(0.8f, slow.arkaplanmsc.pitch);
		Assert.True(slow.sdmusic.isPlaying);
		Assert.False(slow.sdrewind.isPlaying);
		Run("wait 60");
		// The rewind sound starts before slow motion ends, and slow motion ends within the next 20
		// waits.
		Assert.True(slow.sdrewind.isPlaying);
		Run("wait 20");
		Assert.False(SlowDown.sd);
		Assert.Equal(1, slow.arkaplanmsc.pitch);
		Assert.Equal(15, Get<Player>("Player").hiz);
		Run("wait 62");
		Assert.True(SlowDown.slowcomp);
	}

	[Fact]
	public void BoostAndSlowMotionAreRefusedUntilChargedAndTheMeterStopsAt25() {
		Fly();
		Run("touch Boost 1", "touch slowcol 1");
		Assert.False(skor.powerup);
		Assert.False(SlowDown.sd);
		Yildizdest.booster = 24;
		Below("yildiz");
		Run("wait 2");
		Below("yildiz");
		Run("wait 2");
		// Two stars starting from 24 add 2 to the total but leave the meter at 25.
		Assert.Equal(2, Yildizdest.yildiztoplam);
		Assert.Equal(25, Yildizdest.booster);
	}

	[Fact]
	public void PauseFreezesResumeGoesOnAndMainMenuReturns() {
		Fly();
		Run("click pause");
		Assert.Contains("timeScale 0", Show());
		Assert.Contains(" resumes\n", Show());
		Assert.Contains(" mainmenu\n", Show());
		float y = At("Player").position.y;
		Run("wait 10");
		Assert.Equal(y, At("Player").position.y);
		Run("click resume", "wait 1");
		Assert.Contains("timeScale 1", Show());
		Assert.Contains(" pauses\n", Show());
		Assert.True(At("Player").position.y > y);
		Run("key Escape");
		Assert.Contains(" resumes\n", Show());
		Run("click mainmenu", "wait 1");
		Assert.Equal("Menu", Engine.scene);
	}

	[Fact]
	public void CrashEndsTheRunSavesTheScoreAndAddsTheStarsOnce() {
		Fly("yildizparasi=10");
		Below("yildiz");
		Run("wait 2");
		Crash();
		string screen = Show();
		Assert.Contains("timeScale 0", screen);
		foreach (string texture in new[] { "restart", "skormenu", "gameover" })
			Assert.Contains(" " + texture + "\n", screen);
		int score = (int)skor.score;
		Assert.Contains(" " + score + "\n", screen);
		Assert.Null(GameObject.Find("Player"));
		Assert.NotNull(GameObject.Find("restart"));
		Assert.Equal(score, Saved("HighScore"));
		// With one star taken, star is saved as 1 and the balance goes from 10 to 11 only once,
		// which the menu then shows.
		Assert.Equal(1, Saved("star"));
		Assert.Equal(11, Saved("yildizparasi"));
		Run("wait 10", "key Escape", "click mainmenu", "wait 1");
		Assert.Contains("label yildizpara 11", Show());
		Assert.Contains("label skorlar0 " + score, Show());
	}

	[Fact]
	public void HighScoresTakeABetterScoreInItsSlotAndMoveTheRestDown() {
		Fly("HighScore=1000 HighScore1=100 HighScore2=10");
		skor.score = 500;
		Crash();
		Assert.Equal(1000, Saved("HighScore"));
		// 500 is below 1000 and above 100, so it takes slot 1, and 100 and 10 each move down one
		// slot. The range allows for score gained during the crash's waits.
		Assert.InRange(Saved("HighScore1"), 500, 520);
		Assert.Equal(100, Saved("HighScore2"));
		Assert.Equal(10, Saved("HighScore3"));
		Fly("HighScore=1000");
		skor.score = 2000;
		Crash();
		Assert.InRange(Saved("HighScore"), 2000, 2020);
		Assert.Equal(1000, Saved("HighScore1"));
	}

	[Fact]
	public void RestartAfterGameOverLoadsTheSameLevelAfresh() {
		Start("tut=1 u1=1");
		Run("press next", "press roketsec", "wait 1", "click tts");
		Below("Magnet");
		Run("wait 2");
		Crash();
		Run("click restart", "wait 1");
		Assert.Equal("Roket8", Engine.scene);
		Assert.Contains("timeScale 0", Show());
		Assert.Contains(" tscreen\n", Show());
		// The restarted level is frozen again, with the ship at y = 0, a score of zero and no
		// magnet bar.
		Assert.Equal(0, At("Player").position.y);
		Assert.Equal(0, skor.score);
		Assert.DoesNotContain("sprite gucdolmaa ", Show());
	}

	[Fact]
	public void FrameRateShowsAFigureEveryHalfSecond() {
		Fly();
		Run("wait 31");
		Assert.NotEqual("", Get<GUIText>("fps").text);
		Run("wait 30");
		Assert.Equal("60.00", Get<GUIText>("fps").text);
	}

	[Fact]
	public void TabletWidensTheBarsAndSmallScreensMoveTheGameOverText() {
		Fly("", 768, 1024);
		Assert.Equal(1.98f, At("mavi").localScale.x);
		Assert.Equal(1.98f, At("kirmizi").localScale.x);
		Fly();
		Assert.Equal(1, At("mavi").localScale.x);
		Fly("", 320, 480);
		Crash();
		// On a 320 × 480 screen, the game-over texture is drawn at 48, 110.4 with a size of 228.6
		// × 480.
		Assert.Contains("gui 48,110.4 228.6x480 gameover\n", Show());
	}
}
