/*
 * Plays rounds of the Play1 scene and checks its tiles, scrolling, speed, sounds, round ends,
 * scores, diamonds, ads and buttons. The Play1 property reads the round's state from the script on
 * the main camera, and the helpers tap tiles, wait for frames and read tile positions and sprites.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class Play1Tests : Game
{
	/// <summary>
	/// Looks the script up on each use, so it follows the scene reloaded by a replay.
	/// </summary>
	static Play1Script Play1 { get { return GameObject.Find ("Main Camera").GetComponent<Play1Script> (); } }

	[Fact]
	public void RoundStartsWithTheSongTheModeAndFourBlackTiles ()
	{
		PlayerPrefs.SetInt ("Buy1", 0);
		Start ();
		Buy (7);
		Play ("Play0Cl");
		Assert.Equal ("Inside Out", Text ("TextSong").text);
		Assert.Equal ("Tiles Easy", Text ("TextMode").text);
		// 1000 + 30000 - 2000 for song 7 = 29000; this scene's label has no leading colon.
		Assert.Equal ("29000", Text ("TextDiamonds").text);
		Assert.Equal (new[] { 6, 11, 14, 20 }, Black ());
		Assert.True (On ("CanvasGuide"));
		// The note table is stored in prefs, with an entry under index 60.
		Assert.True (PlayerPrefs.HasKey ("InitSound60"));
		int firstNote = Pref ("InitSound0");
		Do ("click RePlayClick");
		// Replaying the same song keeps the same first note.
		Assert.Equal (firstNote, Pref ("InitSound0"));
		Printed ();
		Do ("click Button6Click");
		// The first tile plays a chord of four piano files.
		Assert.Equal ("play s16.wav\nplay s20.wav\nplay s23.wav\nplay s35.wav\n", Printed ());
		Do ("click HomeClick");
		Do ("click NhacCuClick");
		Play ("Play1Cl", 1);
		Assert.Equal ("Closer", Text ("TextSong").text);
		Assert.Equal ("Tiles Hard", Text ("TextMode").text);
		Assert.NotEqual (firstNote, Pref ("InitSound0"));
		Do ("click Button6Click");
		// After switching to guitar, the notes and files change to the g-prefixed set.
		Assert.StartsWith ("play g2.wav\nplay g9.wav", Printed ());
	}

	[Fact]
	public void FirstTapStartsTheRowsAndBlackTilesTurnBlue ()
	{
		Play ("Play0Cl");
		Do ("wait 0.1");
		// Before the first tap the rows do not move, so the top row stays at 240.
		Assert.Equal (240, Y (1));
		Do ("click Button6Click");
		Assert.False (On ("CanvasGuide"));
		Assert.Equal ("Blue", Tile (6));
		Assert.Equal (1, Play1.CrScore);
		Do ("click Button11Click");
		Assert.Equal (2, Play1.CrScore);
		// Once started, the rows scroll down.
		Assert.True (Y (1) < 240);
	}

	[Fact]
	public void HardModeRowOfTwoNeedsBothTilesWithinAFifthOfASecond ()
	{
		int[] pair = FirstRowOfTwo ("Play1Cl");
		Assert.Equal (2, pair.Length);
		Assert.All (pair, i => Assert.True (i < 5));
		Do ("click Button" + pair[0] + "Click");
		// In hard mode one tile of a row of two plays nothing; the chord comes on the second tap.
		Assert.Equal ("", Printed ());
		Do ("click Button" + pair[1] + "Click");
		Assert.Equal ("play s15.wav\nplay s18.wav\nplay s23.wav\nplay s44.wav\n", Printed ());
		Do ("wait 0.25");
		Assert.False (Play1.KetThuc);

		pair = FirstRowOfTwo ("Play1Cl");
		Do ("click Button" + pair[0] + "Click");
		// Leaving the second tile untapped for 0.25 s ends the round, and the untapped tile
		// blinks.
		Do ("wait 0.25");
		Assert.True (Play1.KetThuc);
		Assert.Equal ("Button" + pair[1], Play1.ButtonBiBlink);
	}

	[Fact]
	public void RowsScrollAndComeBackOnTopWithANewBlackTile ()
	{
		Play ("Play0Cl");
		Do ("click Button6Click");
		Do ("wait 0.2");
		// At a speed of 1600 per second, 0.2 s moves 320; the upper bound of 368 allows for frame
		// steps.
		Assert.InRange (240 - Y (1), 1600 * 0.2f, 1600 * 0.23f);
		Do ("wait 0.15");
		// Past 1900 means the top row has wrapped back on top, and it gets exactly one new black
		// tile.
		Assert.True (Y (1) > 1900);
		Assert.Single (Black (), i => i < 5);
	}

	[Fact]
	public void SpeedRisesEveryNineTurnsOfTheTopRow ()
	{
		Play ("Play0Cl");
		Assert.Equal (9, TurnsUntilSpeedRises (() => Play1.Speed));
		// After nine turns the speed rises by 1100 * 0.15: 1600 + 165 = 1765.
		Assert.Equal (1600 + 1100 * 0.15f, Play1.Speed, 2);
		Assert.False (Play1.KetThuc);
	}

	[Fact]
	public void MissedBlackTileEndsTheRoundWithItsRowBackInView ()
	{
		Play ("Play0Cl");
		Do ("click Button6Click");
		Do ("wait 1");
		Assert.True (Play1.KetThuc);
		// Tile 11 was the next black tile after 6, so missing it ends the round and it is scrolled
		// back to 240.
		Assert.Equal ("Button11", Play1.ButtonBiBlink);
		Assert.Equal (240, Y (11), 2);
		Assert.Contains (Tile (11), new[] { "Red", "Black" });
		// A score of 1 adds 1 diamond to 1000.
		Assert.Equal ("1001", Text ("TextDiamonds").text);
		Assert.Equal ("1", Text ("ScoreGO").text);
		Do ("wait 0.5");
		Assert.Contains (Tile (11), new[] { "Red", "Black" });
		string blink = Tile (11);
		Do ("wait 0.1");
		// After half a second the missed tile still blinks, switching sprite within 0.1 s.
		Assert.NotEqual (blink, Tile (11));
	}

	[Fact]
	public void WhiteTileEndsTheRoundAddsDiamondsAndKeepsTheBestPerMode ()
	{
		Play ("Play0Cl");
		Do ("click Button6Click");
		Do ("click Button5Click");
		Assert.Equal ("1001", Text ("TextDiamonds").text);
		Assert.Equal (1, Pref ("HighScorePlay0"));
		Assert.Equal ("NEW BEST SCORE", Text ("EasyGO").text);
		// A new best shows the green image; a lower score later shows red.
		Assert.Equal ("Green", Image ("ImageGO").sprite.name);
		Do ("wait 1.2");
		Assert.DoesNotContain ("interstitial", Printed ());
		Assert.False (On ("CanvasGO"));
		Do ("wait 0.4");
		// The interstitial comes between 1.2 and 1.6 s after the end, together with the game-over
		// canvas.
		Assert.Contains ("AdmobMIRETRA interstitial shown", Printed ());
		Assert.True (On ("CanvasGO"));
		Assert.False (On ("CanvasPlay"));

		Do ("click RePlayClick");
		Do ("click Button6Click");
		// Tapping 14 while 11 is still due ends the round on 11, yet the best rises to 2.
		Do ("click Button14Click");
		Assert.True (Play1.KetThuc);
		Assert.Equal ("Button11", Play1.ButtonBiBlink);
		Assert.Equal (2, Pref ("HighScorePlay0"));
		Do ("click RePlayClick");
		Assert.Equal ("BEST SCORE: 2", Text ("EasyGO").text);
		Do ("click Button6Click");
		Do ("click Button5Click");
		Assert.Equal ("BEST SCORE: 2", Text ("EasyGO").text);
		Assert.Equal ("Red", Image ("ImageGO").sprite.name);

		Start ();
		UnityPurchasing.TestPays = true;
		Do ("click InApp2CL");
		Play ("Play1Cl");
		Do ("click Button6Click");
		Do ("click Button5Click");
		// Hard mode keeps its best under its own key.
		Assert.Equal (1, Pref ("HighScorePlay1"));
		Do ("wait 2");
		// With DaNoAds bought, no interstitial shows even after 2 s.
		Assert.DoesNotContain ("interstitial", Printed ());
		Assert.True (On ("CanvasGO"));
	}

	[Fact]
	public void AchievementsAreReportedOnceWhenSignedIn ()
	{
		PlayerPrefs.SetInt ("SoLanPlayNew", 20);
		PlayerPrefs.SetInt ("HighScorePlay0", 700);
		Play ("Play0Cl");
		// Without sign-in, entering a round reports nothing.
		Assert.Equal (0, Pref ("Un1"));
		Start ();
		Do ("click PlayGameClick");
		Do ("click Play0Cl");
		// After sign-in, a play count of 20 and a best of 700 set flags 1, 2, 8 and 9.
		Assert.Equal (new[] { 1, 1, 0, 0, 0, 0, 0, 1, 1, 0, 0 }, Enumerable.Range (1, 11).Select (i => Pref ("Un" + i)));
	}

	[Fact]
	public void BackKeyPausesAndHomeReplayQuitLeaveTheRound ()
	{
		Play ("Play0Cl");
		Do ("click Button6Click");
		Do ("key Escape");
		Assert.True (On ("CanvasQuit"));
		float y = Y (1);
		Do ("wait 0.5");
		// Escape pauses the round, so the rows do not move.
		Assert.Equal (y, Y (1));
		Do ("key Escape");
		Assert.False (On ("CanvasQuit"));
		Assert.True (Y (1) < y);
		Do ("key Escape");
		Do ("click ResumeClick");
		Assert.False (On ("CanvasQuit"));
		Assert.Equal (1, Time.timeScale);
		int starts = Pref ("SoLanPlayNew");
		Do ("click RePlayClick");
		Assert.Equal ("Play1", Host.Scene);
		// Each replay adds one to SoLanPlayNew and reloads the scene with its rows reset.
		Assert.Equal (starts + 1, Pref ("SoLanPlayNew"));
		Assert.Equal (240, Y (1));
		Do ("key Escape");
		Do ("click HomeClick");
		Assert.Equal ("Menu", Host.Scene);
		// Going home from a paused round restores the time scale.
		Assert.Equal (1, Time.timeScale);
		Do ("click Play0Cl");
		Do ("click QuitClick");
		Assert.True (Host.Quit);
	}

	[Fact]
	public void ShareRateMoreGamesAndTop ()
	{
		Play ("Play0Cl");
		Do ("click ShareClick");
		string shared = Printed ();
		Assert.StartsWith ("startActivity android.content.Intent.createChooser(android.content.Intent().setAction(android.intent.action.SEND).setType(text/plain)"
			+ ".putExtra(android.intent.extra.SUBJECT, Chainsmokers Endless Tiles).putExtra(android.intent.extra.TEXT, Get Chainsmokers Endless Tiles On GooglePlay:", shared);
		Assert.EndsWith (", Share Via)\n", shared);
		Do ("click RateClick");
		Do ("click MoreGameClick");
		Assert.Equal ("open market://details?id=obvevik.thechainsmokerspianotiles\nopen https://play.google.com/store/apps/developer?id=zalvaZo+Games\n", Printed ());
		int best = NewBest ();
		PlayerPrefs.SetInt ("HighScorePlay0", best);
		Do ("click TopClick");
		Assert.Equal (1, Pref ("DaLogin"));
		// The mode-0 best goes to board 0.
		Assert.Single (Printed ().Split ('\n'), line => line == "leaderboard YOUR_LEADERBOARD_ID_0: " + best);
	}
}
