// The host's part: lays out the scenes' named objects as Unity's scene files would,
// starts on "Menu" and takes one command a line from standard input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main (string[] args)
	{
		// Reads saved preferences from the file named by the first argument, or from
		// playerprefs.txt; Save at the end writes them back to that same file.
		PlayerPrefs.Load (args.Length > 0 ? args[0] : "playerprefs.txt");
		Start ();
		string line;
		// Stops when the input runs out or a script calls Application.Quit, which sets Host.Quit.
		while (!Host.Quit && (line = Console.ReadLine ()) != null) {
			Command (line);
		}
		PlayerPrefs.Save ();
	}

	public static void Start ()
	{
		// Layouts must be registered before LoadScene, since Host refuses a scene name it does not
		// know.
		Host.Register ("Menu", Menu);
		Host.Register ("Play1", () => Play<Play1Script, ButtonMove> ());
		Host.Register ("Play3", () => Play<Play3Script, ButtonMove3> ());
		Host.Quit = false;
		SceneManager.LoadScene ("Menu");
		// LoadScene only marks Menu as pending; this frame builds it and runs its scripts' Awake,
		// Start and first Update.
		Host.Frame ();
	}

	public static void Command (string line)
	{
		string[] words = line.Trim ().Split (' ');
		float seconds;
		KeyCode key;
		// Invokes the first public parameterless method with that name declared by a script's own
		// class, searching objects and their scripts in creation order; inherited methods such as
		// StartCoroutine are not found.
		if (words[0] == "click" && words.Length == 2) {
			foreach (MonoBehaviour script in Host.Objects.SelectMany (o => o.GetComponents<MonoBehaviour> ())) {
				MethodInfo method = script.GetType ().GetMethod (words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (method != null) {
					method.Invoke (script, null);
					Host.Frame ();
					return;
				}
			}
			Console.WriteLine ("no method " + words[1] + " in scene " + Host.Scene);
		} else if (words[0] == "wait" && words.Length == 2 && float.TryParse (words[1], out seconds)) {
			// Runs 60 frames per second of game time: wait 1.5 runs 90 frames, a fraction rounds
			// up (0.01 runs one frame), and zero or a negative number runs none.
			for (int i = 0; i < seconds * 60; i++) {
				Host.Frame ();
			}
		} else if (words[0] == "key" && words.Length == 2 && Enum.TryParse (words[1], out key)) {
			// The key counts as down during the next frame only.
			Host.Press (key);
			Host.Frame ();
		} else if (words[0] == "show") {
			foreach (GameObject o in Host.Objects) {
				Canvas canvas = o.GetComponent<Canvas> ();
				Image image = o.GetComponent<Image> ();
				Text text = o.GetComponent<Text> ();
				Console.WriteLine (o.name
					+ (canvas == null ? "" : " canvas " + (canvas.enabled ? "on" : "off"))
					+ (image == null ? "" : " image " + (image.sprite == null ? "none" : image.sprite.name) + " " + (image.enabled ? "on" : "off"))
					+ (text == null ? "" : " text \"" + text.text + "\"" + (text.enabled ? "" : " off"))
					+ " y " + o.transform.position.y);
			}
		} else {
			Console.WriteLine ("unknown command: " + line);
		}
	}

	static GameObject Add (string name, float x, float y)
	{
		GameObject o = new GameObject (name);
		o.transform.position = new Vector3 (x, y, 0);
		return o;
	}

	static void Sprites (MonoBehaviour script, params string[] fields)
	{
		foreach (string field in fields) {
			// Gives each named public field a new Sprite named after the field with one trailing S
			// dropped, so BlackS gives Black while NCPiano keeps its name.
			script.GetType ().GetField (field).SetValue (script, new Sprite { name = field.EndsWith ("S") ? field.Substring (0, field.Length - 1) : field });
		}
	}

	static void Menu ()
	{
		GameObject cam = Add ("Main Camera", 0, 0);
		Sprites (cam.AddComponent<MainScript> (), "BlackS", "WhiteS", "TranS", "BlueS", "RedS", "GreenS", "PlayGameS", "PlayGameGachS", "NCPiano", "NCGuitar");
		for (int i = 0; i < 5; i++) {
			cam.AddComponent<AudioSource> ();
		}
		Add ("IAPManager", 0, 0).AddComponent<IAPManager> ();
		Add ("ButtonNhacCu", 0, 0).AddComponent<Image> ();
		Add ("ButtonPlayGame", 0, 0).AddComponent<Image> ();
		foreach (string canvas in new[] { "CanvasStart", "CanvasSong", "CanvasNen", "CanvasQuit", "CanvasADS", "CanvasED", "CanvasTROLL" }) {
			Add (canvas, 0, 0).AddComponent<Canvas> ();
		}
		Add ("TextDiamonds", 0, 0).AddComponent<Text> ();
		// Songs 2 to 15 each get an image, a buy button and a price text that starts at 2000.
		for (int i = 2; i < 16; i++) {
			Add ("ImageSong" + i, 0, 0).AddComponent<Image> ();
			GameObject buy = Add ("ButtonBuy" + i, 0, 0);
			buy.AddComponent<Image> ();
			buy.AddComponent<Button> ();
			Add ("TextSong" + i, 0, 0).AddComponent<Text> ().text = "2000";
		}
	}

	/// <summary>
	/// Both play scenes share this layout; they differ only in the camera's script and in the
	/// script on each tile.
	/// </summary>
	static void Play<TScript, TMove> () where TScript : MonoBehaviour, new() where TMove : MonoBehaviour, new()
	{
		GameObject cam = Add ("Main Camera", 0, 0);
		Sprites (cam.AddComponent<TScript> (), "BlackS", "WhiteS", "TranS", "BlueS", "RedS", "GreenS");
		for (int i = 0; i < 4; i++) {
			cam.AddComponent<AudioSource> ();
		}
		for (int i = 1; i < 21; i++) {
			// Twenty tiles in five rows of four. Column (i-1)%4 puts x at 135, 405, 675 or 945,
			// and each row sits Screen.height/4 = 480 higher, so Button1 is at (135, 240) and
			// Button17 is at (135, 2160).
			GameObject tile = Add ("Button" + i, 135 + 270 * ((i - 1) % 4), 240 + Screen.height / 4 * ((i - 1) / 4));
			tile.AddComponent<Image> ();
			tile.AddComponent<BoxCollider2D> ().size = new Vector2 (270, Screen.height / 4);
			tile.AddComponent<TMove> ();
		}
		Add ("Button100", 0, -240);
		// Button0 spans y from -1480 to -480 and x from 0 to 1080. A 270 by 480 tile overlaps it
		// once the tile's centre drops below -240, that is, once its top edge passes below 0.
		Add ("Button0", 540, -980).AddComponent<BoxCollider2D> ().size = new Vector2 (1080, 1000);
		foreach (string canvas in new[] { "CanvasGO", "CanvasWait", "CanvasPlay", "CanvasGuide", "CanvasQuit" }) {
			Add (canvas, 0, 0).AddComponent<Canvas> ();
		}
		foreach (string text in new[] { "TextSong", "TextDiamonds", "TextMode", "EasyGO", "ScoreGO" }) {
			Add (text, 0, 0).AddComponent<Text> ();
		}
		Add ("ImageGO", 0, 0).AddComponent<Image> ();
		Add ("TextGO", 0, 0);
		Add ("HardGO", 0, 0);
	}
}
