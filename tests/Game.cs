// Starts each test from a new install and runs the game as the example host does.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Game
{
	/// <summary>
	/// Static, so the scores keep rising across every test in the run.
	/// </summary>
	static int best = 1000000;
	protected readonly StringWriter Out = new StringWriter ();

	protected Game ()
	{
		// Prefs, the store switch, Time and Console are shared static state, which is why tests
		// here never run in parallel.
		PlayerPrefs.DeleteAll ();
		UnityPurchasing.TestPays = false;
		Time.timeScale = 1;
		Console.SetOut (Out);
	}

	protected void Start () { Program.Start (); }
	protected void Do (string command) { Program.Command (command); }
	protected static Text Text (string name) { return GameObject.Find (name).GetComponent<Text> (); }
	protected static Image Image (string name) { return GameObject.Find (name).GetComponent<Image> (); }
	protected static bool On (string canvas) { return GameObject.Find (canvas).GetComponent<Canvas> ().enabled; }
	protected static int Pref (string key) { return PlayerPrefs.GetInt (key); }
	protected static float Y (int tile) { return GameObject.Find ("Button" + tile).transform.position.y; }
	protected static string Tile (int tile) { return Image ("Button" + tile).sprite.name; }
	/// <summary>
	/// Indices 1 to 20 of the tiles now drawn black, in ascending order.
	/// </summary>
	protected static int[] Black () { return Enumerable.Range (1, 20).Where (i => Tile (i) == "Black").ToArray (); }
	// Buys a song as a player does, with diamonds from the store, which only a test can make pay.
	protected void Buy (int song)
	{
		UnityPurchasing.TestPays = true;
		Do ("click InApp1CL");
		Do ("click ButtonBuy" + song + "CL");
	}

	protected void Play (string button, int song = 0)
	{
		Start ();
		if (song > 1) {
			Buy (song);
		}
		Do ("click Button" + song + "CC");
		Do ("click " + button);
		Printed ();
	}

	protected void TapLowest ()
	{
		// Lowest on screen first; with no black tile it waits one frame of about 1/60 s.
		int[] black = Black ().OrderBy (Y).ToArray ();
		Do (black.Length == 0 ? "wait 0.017" : "click Button" + black[0] + "Click");
	}

	// Plays "Kanye" in hard mode up to its first row of two black tiles, at the top.
	protected int[] FirstRowOfTwo (string button)
	{
		Play (button, 8);
		foreach (string tile in new[] { "6", "11", "14", "20" }) {
			Do ("click Button" + tile + "Click");
		}
		// Waits until row 1 is back above 1000, for at most 60 frames.
		for (int frame = 0; Y (1) < 1000 && frame < 60; frame++) {
			Do ("wait 0.017");
		}
		Printed ();
		return Black ();
	}

	// Taps the lowest black tile each frame until the speed changes; counts the top row's turns back on top.
	protected int TurnsUntilSpeedRises (Func<float> speed)
	{
		float start = speed (), last = Y (17);
		int turns = 0;
		// Ten turns bound the loop if the speed never changes.
		while (speed () == start && turns < 10) {
			TapLowest ();
			turns += Y (17) > last ? 1 : 0;
			last = Y (17);
		}
		return turns;
	}

	// Play Games keeps the best score ever reported, so each test reports a new one.
	protected static int NewBest () { return best += 100; }
	protected string Printed () { string s = Out.ToString (); Out.GetStringBuilder ().Clear (); return s; }
}
