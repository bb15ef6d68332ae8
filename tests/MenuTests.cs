/*
 * Drives the menu through clicks and key presses and checks PlayerPrefs, canvases, sprites and
 * printed output. It covers first-start defaults, saving to a file, instrument and Play Games
 * toggles, buying songs and store items, play buttons and scenes, the leaderboard, the back key
 * and cross-promotion prompts.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void FirstStartSetsDefaultsAndTurnsOldPlayCountIntoDiamonds ()
	{
		Start ();
		// A new install starts with 1000 diamonds and only song 1 owned.
		Assert.Equal (":1000", Text ("TextDiamonds").text);
		Assert.Equal (1, Pref ("Buy1"));
		Assert.Equal (0, Pref ("Buy2"));
		Assert.Equal (9999, Pref ("HighScorePlay2"));
		Assert.True (On ("CanvasStart"));
		Assert.Contains ("AdmobVNTIS banner shown", Printed ());
		// An old play count of 7 gives 700, not 1000 + 700, so the count sets the diamonds rather
		// than adding to them, and it is then cleared.
		PlayerPrefs.SetInt ("SoLanPlay", 7);
		Start ();
		Assert.Equal (":700", Text ("TextDiamonds").text);
		Assert.Equal (0, Pref ("SoLanPlay"));
	}

	[Fact]
	public void ProgressIsKeptInTheNamedFileBetweenStarts ()
	{
		// The temporary folder is deleted in the finally block whether or not the asserts pass.
		string file = Path.Combine (Directory.CreateTempSubdirectory ().FullName, "playerprefs.txt");
		try {
			UnityPurchasing.TestPays = true;
			// Each input line is one command, read by Program.Main until input ends.
			Console.SetIn (new StringReader ("click InApp1CL\nclick ButtonBuy2CL\nclick QuitCL\n"));
			Program.Main (new[] { file });
			// Clearing memory between runs means the second run can only see the purchase by
			// loading the file: 1000 + 30000 - 2000 = 29000.
			PlayerPrefs.DeleteAll ();
			Console.SetIn (new StringReader ("click MoreSongClick\n"));
			Program.Main (new[] { file });
			Assert.Equal (":29000", Text ("TextDiamonds").text);
			Assert.False (Image ("ImageSong2").enabled);
		} finally {
			Directory.Delete (Path.GetDirectoryName (file), true);
		}
	}

	[Fact]
	public void InstrumentTogglesBetweenPianoAndGuitar ()
	{
		Start ();
		Assert.Equal ("NCPiano", Image ("ButtonNhacCu").sprite.name);
		Do ("click NhacCuClick");
		Assert.Equal ("NCGuitar", Image ("ButtonNhacCu").sprite.name);
		// Piano is 0 while the guitar is chosen, and the choice survives a restart.
		Assert.Equal (0, Pref ("Piano"));
		Start ();
		Assert.Equal ("NCGuitar", Image ("ButtonNhacCu").sprite.name);
		Do ("click NhacCuClick");
		Assert.Equal (1, Pref ("Piano"));
	}

	[Fact]
	public void PlayGamesTogglesAndSignsIn ()
	{
		Start ();
		Do ("click PlayGameClick");
		Assert.Equal ("PlayGameGach", Image ("ButtonPlayGame").sprite.name);
		Assert.Equal (1, Pref ("DaLogin"));
		Start ();
		Assert.Equal (1, Pref ("DaLogin"));
		Do ("click PlayGameClick");
		Assert.Equal ("PlayGame", Image ("ButtonPlayGame").sprite.name);
		// Clicking again signs out, clearing both PlayGame and DaLogin.
		Assert.Equal (0, Pref ("PlayGame"));
		Assert.Equal (0, Pref ("DaLogin"));
	}

	[Fact]
	public void SongListHidesBoughtLocksAndChoosesASong ()
	{
		Start ();
		Buy (5);
		// Clears output from the purchase so the next assert sees only what opening the song list
		// printed.
		Printed ();
		Do ("click MoreSongClick");
		Assert.True (On ("CanvasSong"));
		Assert.Contains ("AdmobVNTIS banner hidden", Printed ());
		// A bought song hides its lock image, buy button and price text; unbought song 2 keeps its
		// lock.
		Assert.False (Image ("ImageSong5").enabled);
		Assert.False (Image ("ButtonBuy5").enabled);
		Assert.False (Text ("TextSong5").enabled);
		Assert.True (Image ("ImageSong2").enabled);
		Do ("click Button5CC");
		Assert.Equal (5, Pref ("BaiChon"));
		Assert.False (On ("CanvasSong"));
		Assert.Contains ("AdmobVNTIS banner shown", Printed ());
		Do ("click Button0CC");
		Assert.Equal (0, Pref ("BaiChon"));
	}

	[Fact]
	public void BuyingASongCostsTwoThousandDiamondsOrOpensTheAdsCanvas ()
	{
		Start ();
		Do ("click ButtonBuy3CL");
		// With 1000 diamonds the 2000 price cannot be paid, so nothing is spent and the ads canvas
		// opens instead.
		Assert.Equal (0, Pref ("Buy3"));
		Assert.Equal (1000, Pref ("Diamonds"));
		Assert.True (On ("CanvasADS"));
		Assert.True (Image ("ImageSong3").enabled);
		Do ("click AdsNoCL");
		Assert.False (On ("CanvasADS"));
		Buy (2);
		Assert.Equal (1, Pref ("Buy2"));
		// 1000 + 30000 from the pack - 2000 for the song = 29000.
		Assert.Equal (":29000", Text ("TextDiamonds").text);
		Assert.False (Image ("ImageSong2").enabled);
		Assert.False (Image ("ButtonBuy2").enabled);
		Assert.False (Text ("TextSong2").enabled);
		Assert.False (On ("CanvasADS"));
	}

	[Fact]
	public void PlayButtonsSetTheModeAndLoadTheirScene ()
	{
		Start ();
		Do ("click Play1Cl");
		Assert.Equal ("Play1", Host.Scene);
		Assert.Equal (0, Pref ("EasyMode"));
		Do ("click HomeClick");
		// Play0Cl and Play1Cl load the same scene and differ only in EasyMode.
		Do ("click Play0Cl");
		Assert.Equal ("Play1", Host.Scene);
		Assert.Equal (1, Pref ("EasyMode"));
		Do ("click HomeClick");
		Do ("click Play3Cl");
		// Play3Cl asks for Play2, which cannot load, so the menu stays.
		Assert.Equal ("Menu", Host.Scene);
		Assert.Contains ("Scene 'Play2' is not in this build", Printed ());
	}

	[Fact]
	public void LeaderboardReportsSixScores ()
	{
		Start ();
		// Each board keeps only a better score, so values above any earlier test's are needed to
		// be shown.
		int best = NewBest ();
		for (int i = 0; i < 6; i++) {
			PlayerPrefs.SetInt ("HighScorePlay" + i, best + i);
		}
		Do ("click TopClick");
		Assert.Equal (1, Pref ("PlayGame"));
		Assert.Equal (1, Pref ("DaLogin"));
		string shown = Printed ();
		for (int i = 0; i < 6; i++) {
			// Board i gets exactly the score stored under HighScorePlay i.
			Assert.Single (shown.Split ('\n'), line => line == "leaderboard YOUR_LEADERBOARD_ID_" + i + ": " + (best + i));
		}
	}

	[Fact]
	public void InAppPurchasesGrantOnlyWhenTheStorePaid ()
	{
		Start ();
		// Without TestPays the store does not pay, so neither click grants anything.
		Do ("click InApp1CL");
		Do ("click InApp2CL");
		Assert.Equal (":1000", Text ("TextDiamonds").text);
		Assert.Equal (0, Pref ("DaNoAds"));
		UnityPurchasing.TestPays = true;
		Do ("click InApp1CL");
		Assert.Equal (":31000", Text ("TextDiamonds").text);
		Do ("click InApp2CL");
		Assert.Equal (1, Pref ("DaNoAds"));
		Assert.Contains ("AdmobVNTIS banner hidden", Printed ());
		Start ();
		// With DaNoAds set, a new start no longer shows the banner.
		Assert.DoesNotContain ("banner shown", Printed ());
	}

	[Fact]
	public void BackKeyClosesAdsThenSongsThenTogglesQuit ()
	{
		Start ();
		Do ("click WatchADSCL");
		Do ("click MoreSongClick");
		// Escape closes the innermost open canvas first: ads, then the song list, then it toggles
		// the quit canvas.
		Do ("key Escape");
		Assert.False (On ("CanvasADS"));
		Assert.True (On ("CanvasSong"));
		Do ("key Escape");
		Assert.False (On ("CanvasSong"));
		Do ("key Escape");
		Assert.True (On ("CanvasQuit"));
		Do ("key Escape");
		Assert.False (On ("CanvasQuit"));
		Do ("click QuitMeNu");
		Do ("click ResumeClick");
		Assert.False (On ("CanvasQuit"));
		Do ("click QuitCL");
		Assert.True (Host.Quit);
	}

	[Fact]
	public void CrossPromotionShowsOnEvenStartsFromTheFourthUntilAnswered ()
	{
		// With the count preset to 2, the starts below are the third to tenth: the Kpop prompt
		// comes on the fourth, none on the fifth, the Troll prompt on the sixth and eighth.
		PlayerPrefs.SetInt ("SoLanPlayNew", 2);
		Start ();
		Assert.False (On ("CanvasED") || On ("CanvasTROLL"));
		Start ();
		Assert.True (On ("CanvasED"));
		Do ("click YesKpop");
		Assert.False (On ("CanvasED"));
		Assert.Contains ("open market://details?id=obvevik.kpoppianotiles", Printed ());
		Start ();
		Assert.False (On ("CanvasED") || On ("CanvasTROLL"));
		Start ();
		Assert.True (On ("CanvasTROLL"));
		Do ("click NoTroll");
		// Answering No records SoLanNo but does not stop the Troll prompt, which returns two
		// starts later.
		Assert.Equal (1, Pref ("SoLanNo"));
		Start ();
		Start ();
		Do ("click YesTroll");
		Assert.Contains ("open market://details?id=obvevik.pianotroll", Printed ());
		Start ();
		Start ();
		// Once both prompts were answered Yes, the tenth start shows neither.
		Assert.False (On ("CanvasED") || On ("CanvasTROLL"));
	}
}
