// Starts each test from a new install and runs the game as the example host does.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Game
{
	protected readonly StringWriter Out = new StringWriter ();

	protected Game ()
	{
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
	protected string Printed () { string s = Out.ToString (); Out.GetStringBuilder ().Clear (); return s; }
}
