/*
 * Plays rounds of the Play3 scene, whose songs have entries that may be empty, and checks its
 * tiles, sounds, scores, speed, round ends, diamonds and buttons. The Play3 property reads the
 * round's state from the script on the main camera.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Play3Tests : Game
{
	static Play3Script Play3 { get { return GameObject.Find ("Main Camera").GetComponent<Play3Script> (); } }

	[Fact]
	public void RoundStartsWithoutTheTilesOfEmptyFirstEntries ()
	{
		Play ("Play4Cl", 1);
		Assert.Equal ("Play3", Host.Scene);
		Assert.Equal ("Closer", Text ("TextSong").text);
		Assert.Equal ("Tiles Easy", Text ("TextMode").text);
		Assert.Equal ("1000", Text ("TextDiamonds").text);
		// Song 1's empty first entries leave only tile 6 black in easy mode.
		Assert.Equal (new[] { 6 }, Black ());
		Play ("Play5Cl", 3);
		Assert.Equal ("Setting Fires", Text ("TextSong").text);
		Assert.Equal ("Tiles Hard", Text ("TextMode").text);
		// Song 3 in hard mode starts with four black tiles.
		Assert.Equal (new[] { 6, 11, 14, 20 }, Black ());
	}

	[Fact]
	public void RowsOfEmptyEntriesComeBlankAndTapsPlayTheNextNonEmptyEntry ()
	{
		Play ("Play4Cl", 1);
		Do ("click Button6Click");
		Assert.Equal ("play s2.wav\nplay s9.wav\nplay s18.wav\nplay s21.wav\nplay s28.wav\n", Printed ());
		Do ("wait 0.35");
		Assert.True (Y (1) > 1900);
		int[] black = Black ();
		Assert.Single (black);
		Assert.True (black[0] < 5);
		// After another 0.3 s the next row has also wrapped, yet still only one tile is black, so
		// it came blank.
		Do ("wait 0.3");
		Assert.True (Y (5) > 1900);
		Assert.Single (Black ());
		Do ("click Button" + black[0] + "Click");
		// The next tap plays only the next non-empty entry.
		Assert.Equal ("play s21.wav\n", Printed ());
		Assert.Equal (2, Play3.CrScore);
		Play ("Play4Cl", 2);
		// Taps the lowest black tile each frame until BienChay reaches 52 or the round ends.
		while (Play3.BienChay < 52 && !Play3.KetThuc) {
			TapLowest ();
			// Split gives one more part than there are printed lines, so at most four files play
			// per step.
			Assert.True (Printed ().Split ('\n').Length <= 5);	// one entry: at most a chord of four notes
		}
		// By that point song 2 has given a score of 21.
		Assert.Equal (21, Play3.CrScore);
	}

	[Fact]
	public void MissedBlackTileEndsTheRoundAndSpeedRisesEveryNineTurnsOfTheTopRow ()
	{
		Play ("Play4Cl", 1);
		Assert.Equal (9, TurnsUntilSpeedRises (() => Play3.Speed));
		// This scene starts at 1650, so nine turns raise it to 1650 + 165 = 1815.
		Assert.Equal (1650 + 1100 * 0.15f, Play3.Speed, 2);
		int missed = Black ().OrderBy (Y).First ();
		Do ("wait 2.5");
		Assert.True (Play3.KetThuc);
		Assert.Equal ("Button" + missed, Play3.ButtonBiBlink);
		// Without taps the lowest black tile is missed; it blinks and is scrolled back to 240.
		Assert.Equal (240, Y (missed), 2);
	}

	[Fact]
	public void HardModeRowsOfSeveralNotesGetTwoBlackTiles ()
	{
		int[] pair = FirstRowOfTwo ("Play5Cl");
		Assert.Equal (2, pair.Length);
		Assert.All (pair, i => Assert.True (i < 5));
		Do ("click Button" + pair[0] + "Click");
		Do ("wait 0.25");
		Assert.True (Play3.KetThuc);
		// As in Play1, one tile of a pair left alone for 0.25 s ends the round on the other.
		Assert.Equal ("Button" + pair[1], Play3.ButtonBiBlink);
	}

	[Fact]
	public void RoundEndAddsDiamondsAndKeepsTheBestPerMode ()
	{
		Play ("Play5Cl", 3);
		Do ("click Button6Click");
		Do ("click Button5Click");
		Assert.True (Play3.KetThuc);
		// 1000 + 30000 - 2000 for song 3 = 29000, plus 1 for the score.
		Assert.Equal ("29001", Text ("TextDiamonds").text);
		Assert.Equal (1, Pref ("HighScorePlay5"));
		Assert.Equal ("NEW BEST SCORE", Text ("EasyGO").text);
		Do ("wait 1.6");
		Assert.Contains ("AdmobVNTIS interstitial shown", Printed ());
		Assert.True (On ("CanvasGO"));
		Do ("click RePlayClick");
		Assert.Equal ("Play3", Host.Scene);
		Assert.Equal ("BEST SCORE: 1", Text ("EasyGO").text);
		Do ("click Button6Click");
		Do ("click Button7Click");
		Assert.Equal ("BEST SCORE: 1", Text ("EasyGO").text);
		// A score equal to the best is not new, and the diamonds still grow by 1.
		Assert.Equal ("29002", Text ("TextDiamonds").text);
		Play ("Play4Cl");
		Do ("click Button6Click");
		Do ("click Button8Click");
		// Play4 keeps its best apart from Play5.
		Assert.Equal (1, Pref ("HighScorePlay4"));
	}

	[Fact]
	public void BackKeyHomeShareRateMoreGamesAndTop ()
	{
		Play ("Play4Cl");
		Do ("click Button6Click");
		Do ("key Escape");
		Assert.True (On ("CanvasQuit"));
		// The pause canvas stops time by setting the time scale to 0.
		Assert.Equal (0, Time.timeScale);
		Do ("click ResumeClick");
		Assert.False (On ("CanvasQuit"));
		Assert.Equal (1, Time.timeScale);
		Printed ();
		Do ("click ShareClick");
		Assert.Contains (".putExtra(android.intent.extra.SUBJECT, Chainsmokers Endless Tiles)", Printed ());
		Do ("click RateClick");
		Do ("click MoreGameClick");
		Assert.Equal ("open market://details?id=YOUR_PACKAGE_ID\nopen https://play.google.com/store/apps/developer?id=Example+Studio\n", Printed ());
		int best = NewBest ();
		PlayerPrefs.SetInt ("HighScorePlay4", best);
		Do ("click TopClick");
		// Play4's best goes to the board named for Play4.
		Assert.Single (Printed ().Split ('\n'), line => line == "leaderboard LEADERBOARD_ID_PLAY4: " + best);
		Do ("key Escape");
		Do ("click HomeClick");
		Assert.Equal ("Menu", Host.Scene);
		Assert.Equal (1, Time.timeScale);
		Do ("click Play4Cl");
		Do ("click QuitClick");
		Assert.True (Host.Quit);
	}
}
