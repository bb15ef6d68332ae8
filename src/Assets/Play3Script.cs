/*
 * Runs one round of a falling-tile piano game on a grid of twenty buttons laid out in rows of
 * four. A correct tap on a black tile turns it blue and scores a point. Once every tile a song
 * step needs has been tapped, the step's notes play and the song advances, looping back to its
 * start at the end. Awake loads or restores the native note sounds and builds the column sequence
 * in RanDArray, then Start picks and encodes the song, prepares the canvases and reports
 * achievements. All tap handlers share the step index BienChay, the column flags Kt5 to Kt8 and
 * the end flag KetThuc with Update, which enforces the two-tile time window, blinks the losing
 * tile, saves diamonds and best score once, then shows ads and the game-over canvas.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Runtime.InteropServices;
using UnityEngine.Purchasing;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

/// <summary>
/// Needs four AudioSource components on the same object, in the order click, finish, fail and high
/// score. The scene must also contain objects named Button1 to Button20, Button100, the canvases
/// and the texts looked up in Awake and Start; GameObject.Find returns null for a missing name, and
/// the next GetComponent call then fails.
/// </summary>
public class Play3Script : MonoBehaviour {

	/// <summary>
	/// Scratch references, reassigned on each use; bti and imi are also used by BlinkB, so after a
	/// loss imi points at the blinking tile's Image.
	/// </summary>
	private GameObject bti;
	private GameObject btj;
	public Sprite BlackS;
	public Sprite WhiteS;
	public Sprite TranS;
	public Sprite BlueS;
	public Sprite RedS;
	public Sprite GreenS;
	/// <summary>
	/// UI objects of the game-over panel, looked up once in Start and updated again by the
	/// once-only end block in Update.
	/// </summary>
	private GameObject ImageGO;
	private GameObject TextGO;
	private GameObject EasyGO;
	private GameObject HardGO;
	private GameObject ScoreGO;
	private Image imi;
	private Image imj;
	/// <summary>
	/// Shared scratch slots. Inside each tap handler gox must keep pointing at the tapped button
	/// for the whole lower-tile scan, which is why the scan uses gox1 and imx1 instead.
	/// </summary>
	private GameObject gox;
	private GameObject gox1;
	private Image imx;
	private Image imx1;
	private AudioSource ClickS;
	private AudioSource FinishS;
	private AudioSource FailS;
	private AudioSource HSS;
	/// <summary>
	/// Shows the chosen song's title; Start sets it together with BaiDuocChon.
	/// </summary>
	private Text textSong;
	private float TGChuyenMau;
	private Canvas CanGO;
	private Canvas CanPlay;
	private Canvas CanGuide;
	private Canvas CanQuit;
	private Canvas CanWait;
	/// <summary>
	/// All AudioSource components on this object in component order; Start splits them into ClickS,
	/// FinishS, FailS and HSS by index 0 to 3.
	/// </summary>
	private AudioSource[] Au;
	/// <summary>
	/// Number of tiles that must be tapped for each song step, either 1 or 2, filled by Init. A tap
	/// handler compares it with how many column flags are set to decide whether the step is
	/// complete.
	/// </summary>
	public int[] MotHai;
	/// <summary>
	/// Subject and text handed to the Android share chooser by ShareAndroidText.
	/// </summary>
	string subject = "Chainsmokers Endless Tiles";
	string body = "Get Chainsmokers Endless Tiles On GooglePlay: https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID or Apple Store: https://itunes.apple.com/app/idYOUR_APPLE_APP_ID";
	/// <summary>
	/// Length of the chosen song in steps. It bounds the wrap-around in ChuyenMau and the
	/// rest-skipping loop in FixBienChaySpace.
	/// </summary>
	public int DoDaiBai;

	/// <summary>
	/// KTPhim1 is true while a two-tile step has had only its first tile tapped, and TGPhim1
	/// records when that tap happened. If the second tap doesn't come within TGGiuaHaiPhim seconds
	/// (0.2), Update ends the game.
	/// </summary>
	private bool KTPhim1;
	private float TGPhim1;
	private float TGGiuaHaiPhim = 0.2f;
	/// <summary>
	/// Set when the round beat the stored best score, which makes Update pulse the "NEW BEST SCORE"
	/// text.
	/// </summary>
	private bool KTHighScore;
	/// <summary>
	/// Starts high so the first comparison in Awake replaces it; Awake then lowers it to the
	/// smallest length among Bai1 to Bai7.
	/// </summary>
	private int DoDaiMin = 9999;

	#region Bai1
	string TenBai1 = "Closer";
	/// <summary>
	/// Each entry is one song step. Every character in it names one note sound through CharToNum,
	/// and an empty entry is a rest that FixBienChaySpace skips. In hard mode Init turns any entry
	/// of two or more characters into a step that needs two tiles. Start encodes the chosen array
	/// in place, so after Start every character has become a two-digit sound index.
	/// </summary>
	string[] Bai1 = {"!%qWY", "", "", "", "W", "", "", "", "", "", "@^(", "(", "^wWY", "Y", "Y", "",

		"48qWY", "", "t", "t", "", "E", "", "E", "", "W", "@^", "(", "@^wWY", "", "@^wY", "",

		"!%qWY", "", "t", "t", "", "E", "E", "", "t", "", "@^(", "(", "^wWt", "", "E", "",

		"48WY", "", "", "", "W", "", "", "", "", "", "@^WoO", "", "@^WoO", "", "@^wo", "",


		"!%qWY", "", "", "", "W", "", "", "", "", "", "@^(", "", "^wWY", "", "Y", "",

		"48qWY", "", "t", "t", "t", "", "E", "E", "", "W", "@^wW", "", "@^wW", "W", "@^wt", "",

		"!%qWt", "", "E", "", "E", "", "W", "", "W", "", "@^(", "", "^wW", "", "wWt", "E",

		"48Wt", "", "W", "", "", "", "E", "", "", "", "@^wWY", "", "Y", "", "(o", "",


		"!%WYO", "", "%", "", "W", "O", "%O", "WYO", "", "@^EYP", "", "@^EYP", "",

		"W", "", "48tYO", "", "8O", "O", "WtO", "O", "8O", "tO", "WtO", "",

		"@^EYP", "", "@^EYP", "", "@^WYO", "", "!%WY", "", "%", "", "W", "",

		"%O", "", "WO", "", "@^EYP", "", "@^EYP", "", "W", "",

		"48tYO", "", "8O", "O", "WtO", "O", "8O", "tO", "WtO", "",

		"@^EYP", "", "@^EYP", "", "@^WYO", "", "!%iOD", "", "%", "s", "WiP", "",

		"%", "O", "WY", "", "@^EY", "", "@^EYs", "", "W", "tYP",

		"48", "", "8O", "", "WO", "", "8P", "", "WP", "", "@^EoO", "",

		"@^EoO", "", "@^oOD", "", "!%iOD", "", "%", "s", "WiP", "",

		"%", "O", "WY", "", "@^EY", "", "@^EYs", "", "W", "tYP",

		"48", "", "8O", "", "W", "", "8P", "", "WP", "", "@^WoO", "",

		"@^WoO", "", "@^EP", "", "!%YiP", "", "s", "", "O", "", "P", "", "P", "", "@^Yis", "",

		"O", "", "P", "", "48YiP", "", "s", "", "O", "", "P", "", "P", "", "@^YiO", "",

		"O", "", "P", "", "!%YiP", "", "O", "", "O", "", "P", "", "P", "", "@^Yi", "",

		"O", "", "P", "", "48YiP", "", "s", "", "O", "", "P", "", "P", "", "@^YiO", "",

		"O", "", "P", "", "!%YiP", "", "s", "", "O", "", "P", "", "P", "", "@^Yis", "",

		"O", "", "P", "", "48YiP", "", "s", "", "O", "", "P", "", "P", "", "@^Yi", "",

		"O", "", "P", "", "!%YiP", "", "O", "", "O", "", "P", "", "P", "", "@^YiO", "",

		"O", "", "s", "", "48Yis", "", "O", "", "O", "", "P", "", "P", "", "@^YiO", "",

		"H", "", "J", "", "!%DgJ", "", "H", "", "*WH", "", "J", "", "J", "", "@^DgH", "",

		"@^DgH", "", "l", "", "48DgHl", "", "H", "", "qtH", "", "J", "", "J", "",

		"@^DgH", "", "@^DgH", "", "@^DgJ", "", "!%DgJ", "", "H", "", "*WH", "", "J", "", "J", "",

		"@^Dg", "", "@^YiO", "", "s", "", "48Yis", "", "O", "", "qtO", "", "P", "",

		"P", "", "@^YiO", "", "@^DgH", "", "@^DgJ", "", "!%DgJ", "",

		"l", "", "*WH", "", "J", "", "J", "", "@^DgH", "", "@^DgH", "",

		"l", "", "48DgHl", "", "H", "", "qtH", "", "J", "", "J", "",

		"@^DgH", "", "@^DgH", "", "@^DgJ", "", "!%DgJ", "", "H", "", "*WH", "", "J", "", "J", "",

		"@^Dg", "", "@^YiO", "", "s", "", "48Yis", "", "O", "", "qtO", "", "P", "", "P", "", "@^YiO", "",

		"@^oO", "", "@^o", "", "!%iO", "", "", ""};
	#endregion

	#region Bai2
	/// <summary>
	/// Second selectable song, stored in the same step format as Bai1 and chosen when BaiChon is 2
	/// or by the random pick.
	/// </summary>
	string TenBai2 = "Don't Let Me Down";
	string[] Bai2 = {"0WrH", "", "", "H", "", "", "G", "", "QrYZ", "", "", "Z", "", "", "Z", "", 

		"*QEJ", "", "", "J", "", "", "J", "", "(WrJ","k","", "k", "", "", "J", "", 

		"0WrH", "", "", "H", "", "", "G", "", "QrYZ", "", "", "Z", "", "", "Z", "", 

		"*QEJ", "", "" /* We could be together, if you want. */, "J", "", "", "J", "", "(WrJ","k","", "k", "", "", "J", "", 

		"0WrH", "", "", "", "a", "", "O", "", "QrY", "", "", "", "a", "a", "a", "P", 

		"*QE", "", "", "", "a", "", "O", "", "(Wra", "", "O", "", "a", "a", "a", "O", 

		"0Wr", "", "O", "O", "a", "", "O", "", "QrYa", "", "O", "", "a", "a", "a", "P", 

		"*QEJ", "", "", "J", "", "", "J", "", "(WrJ","k","", "k", "", "", "J", "", 


		"0WrH", "", "", "", "a", "", "O", "", "QrY", "", "", "", "a", "a", "a", "P", 

		"*QE", "", "", "", "a", "", "O", "", "(Wra", "", "O", "", "a", "a", "a", "O", 

		"0Wr", "", "O", "O", "a", "", "O", "", "QrYa", "", "O", "", "a", "a", "a", "P", 

		"*QEJ", "", "", "J", "", "", "J", "", "(WrJ","k","", "k", "",

		"", "","O", "0Wrf", "D", "S", "f", "D", "S", "QrYf", "D", "S", "a","", "",

		"*QE", "G", "G", "G", "G", "G", "G", "H", "(Wr", "D", "" /* Think it's funny, but. */, "", "","", "",

		"a", "0Wrf", "D", "S", "f", "D", "S", "QrYf", "D", "S", "a","", "",

		"*QE", "G", "G", "G", "G", "G", "G", "H", "(Wr", "D", "" /* Oh my god, I could die in your arms. */, "D", "S", "a",

		"0Wrf", "", "", "0Wrf", "D", "f", "QrYG", "", "", "QrYG", "D", "G",

		"*QEH", "", "a", "", "*QEH", "D", "S", "(WrS", "a", "", "(Wr", "",

		"O", "0Wrk", "J", "H", "0Wrk", "J", "H", "QrYk", "J", "H", "QrYG", "", "",

		"*QE", "", "", "*QEH", "G", "f", "(WrD","","" /* I've been waitin' for the night to fall. */, "", "","",

		"0Wr","","", "0Wr","","","QrY","S","S","S","QrYS","D","","","*QE","S","S","S","*QES","D","","","(Wr","S","S","S","(WrS","D","a","P"};
	#endregion

	#region Bai3
	string TenBai3 = "Setting Fires";
	/// <summary>
	/// Entries here carry no rests, so every step is a tap.
	/// </summary>
	string[] Bai3 = {"3H","7D","OG","S","D","a","S","O","P","I","O","O","O","O","O","Wr","Wr","Y","QE","QE","r","H",
		"D7","GO","S","D","a","S","O","P$","I*","QO","3O","O","O","O0","Wr","Y","r","QE","r",
		"E","3","G","G","G","G","G","f","D","%","D","D","D","D","D","S","a","3","a","a","a","S","O","O","O",
		"%","(","W","$","*","GQ",
		"H0W","H","H","G0W","H","G","G","HrW","H","H","G","H","G","HQE","G","H","H",
		"H","JW0","H","0W","H","H","H","G","H","G","H","G","H","H","H","G","H","G","G","H",
		"H","H","G","H","G","H","G","H0W","H","H","J","H","k","J","H","G","H","G","H","3",
		"Q","W","D","S","D","O","S","a%","S","I","O","T$","$","Y",
		"Q","W","D","S","D","O","S","a%","S","I","O","T$","$","Y",
		"Q","W","D","S","D","O","S","a%","S","I","O","T$","$","Y"
	};
	#endregion

	#region Bai4
	string TenBai4 = "All We Know";
	/// <summary>
	/// Stored in the same step format; Start selects it for BaiChon 4 or the fourth purchased slot.
	/// </summary>
	string[] Bai4 = {"tu","s","s","tis","","s","d","f","","eu","s","s",
		"s","s","h","f","","tu","s","s","tis","","d","f","","eu","s",
		"","","tu","s","s","tis","","s","d","f","","eu","s","s",
		"s","s","h","f","","tu","s","s","tis","","d","f","","eu","s",
		"","","s","ej","j","j","h","","h","h","qf","h","d","",
		"s","8w","","s","ej","j","j","h","","h","h","qf","h","d",
		"","s","8w","","s","es","s","s",
		"f","qd","f","d","s","a","8ws","","s","es","s","s","f","qd","f",
		"d","s","a","8wp","o",
		"s","","s","s","s","qtd","f","s","s","wyo","","s","s","eud","f","s",
		"s","d","s","s","s","qtd","f","s","s","wyo","","s","s","eud","f","s",
		"s","d","s","s","s","qtd","f","s",
		"s","wyo","","s","s","eud","f","s","s","d","s",
		"","s","qts","s","s","f","wyd","f","d","s","a","eup","o",
		"s",
		"","","ed","f","f","","sf","sf","q","sf","sf","","8w","d","f","f",
		"","sf","sf","","sf","sf","ed","f","f","","sf","sf","q","sf","sf","",
		"8w","d","f","f","","sf","sf","","sf","sf","ed","f","f",
		"","sf","sf","q","sf","sf","","8w","d","f","f","","sf","sf",
		"","sf","sf","ed","f","f","","sf","sf","q","sf","sf","",
		"8w","d","f","f","","sf","sf","","sf","sf",""
	};
	#endregion

	#region Bai5
	string TenBai5 = "Roses";
	string[] Bai5 = {"0u","u","u","0Wu","u","r","r","u",
		"0","u","r","0Qr","u","I","O",
		"0","","0Wu","a","O","O","O","0I","","I",
		"0(u","I",
		"u","u","","0","T","","0Wr","u","r","r","u",
		"0","u","r",
		"0(r","u","","u","I",
		"0O","","0Wu","a","O","O","O","0I","","I",
		"0(u","I","","u","","!WT","","!T","O","T",
		"O","","T","","TO","T","T","O",
		"3T","T","r","3","","","3Oa","a","a","3",
		"O","I","I","u","!Tu","","!T","O",
		"T","T","O","","T","","T","O",
		"T","T","O","3T","T","Wr","3",
		"","","3Oa","a","O","O","I",
		"I","I","u","*Tu","T","Tu","T","Tu",
		"r","","u","T","6Tu","T","Tu","T",
		"Tu","r","u","u","3u","u","u",
		"u","u","u","u","u","u",
		"u","u","uI","I","uI","I","uI","*Tu",
		"T","Tu","T","Tu","T","T","6Tu",
		"T","Tu","T","Tu","r","u","u","3u","u","u",
		"u","u","u","u","u","ua","a","O","O","I","I","I","u",
		"*",
		"S","a","","a","*O","O",
		"O","I","","u","6u","u","u",
		"uI","6uI","uI","I","uI",
		"3","S","a","","a","3O","O","O","I",
		"","u","3ua","a","O","O","3I",
		"I","I","u","*","S","a","","a","*O","O",
		"O","I","","u","6u","u","u","uI","6uI",
		"I","uI","I","uI","3","S","a",
		"","a","3O","O","O","I","","u","u",
		"u","u","u","u","u",""
	};
	#endregion

	#region Bai6
	string TenBai6 = "Paris";
	string[] Bai6 = {"5","","9y","","w","","","","9","y","wu",
		"u","9u","u","7","y","Q","y","ry",
		"","I","","u","","Q","","ru","u","","u","6","u","0u","u","eu","",
		"y","","u","", "e","","eu","u","0","u","$","u","*u","u","Qu","",
		"y","","u","","*","","Qu","u","u","u","5","","9y","","wu","",
		"","","9u","u","wu","u","9u","u","7","y","Q","","ry","",
		"I","","u","","Q","","ru","u","","u","6","y","0u","","eu","",
		"y","","u","","0","","eu","u","0","u","$","y","*","","Qy","",
		"I","","u","","*","","Q","","y","",
		"5y","",
		"9","","wI","","","","u","","","9","","wy","","9","","7y","",
		"QI","","ru","","y","u","y","Q","","r","","y","","6u","",
		"0y","","eu","","y","","u","I","0","u","e",
		"","0y","","$u","","*y","",
		"Qu","","y","","u","y","*","","Q","","y","",
		"5y","",
		"9","","wI","","","","u","","","9","","wy","","9","","7y","",
		"QI","","ru","","y","u","y","Q","","r","","y","","6u","",
		"0y","","eu","","y","","u","I","0","u","e",
		"","0y","","$u","","*y","",
		"Qu","","y","","u","y","*","","Q","","","",""
	};
	#endregion

	#region Bai7
	string TenBai7 = "Inside Out";
	/// <summary>
	/// Start's random pick and BaiChon 7 both lead to this array.
	/// </summary>
	string[] Bai7 = {
		"(wEP","s","id","is","y","yd","",
		"(wE","s","s","iP","io","y","yd","",
		"wEyd","","","i","i","y","y","","qet","","","i","id","ys",
		"yP","s","(wE",
		"","d","i","i","y","y","",
		"(wE","","","i","id","y","ys",
		"P",
		"wEy","s","","id","is","y",
		"y","","qet","","","i","i","y","yP",
		"P",

		"(wEP","","s","id","is","y","yd","",
		"(wE","s","s","iP","io","y","yd","",
		"wEyd","","","i","i","y","y","","qet","","","i","id","ys",
		"yP","s","(wE",
		"d","","","i","i","y","y","",
		"(wE","","","io","id","ys","yP",
		"s",
		"wEys","","i","i","y","y","","qet","",
		"","i","i","y","y","",
		"(wEh","h","h","g",
		"(wEh","","","g",
		"(wEh","","","g",
		"(wEh","","g","h",
		"8(wd","","","",
		"8(w","","","",
		"9qe","","","P","9qeP","P","P","g","(wEd","","s",
		"","(wEP","","","",
		"(wE","","","o","(wEo","o","o","g",
		"wEyd","","s","","wEyd","s",
		"","","qet","","","","qet","",
		"","",
		"(wEh","h","h","g",
		"(wEh","","","g",
		"(wEh","","","g",
		"(wEh","","g","h",
		"8(wd","","","",
		"8(w","","","",
		"9qe","","","P","9qeP","P","P","g","(wEd","","s",
		"","(wEP","","","",
		"(wE","","","o","(wEo","o","o","g",
		"wEyd","","s","","wEyo","",
		"","","qet","","","","qet","",
		"","",""
	};
	#endregion

	#region Bai8
	string TenBai8 = "Kanye";
	string[] Bai8 = {"9qEJ","l","j","J","9qEh",
		"j","g","","9wEd","D","d","D","9wEd",
		"D","g","","9qE","","s","d","9qed",
		"d","d","g","9wE","","","d","9wE",
		"","","","9qEJ","l","j","J","9qEh",
		"j","g","","9wEd","D","d","D","9wEd",
		"D","g","","9qE","","s","d","9qed",
		"d","g","","9wE","","","d","9wE",
		"","","",
		
		
		"9qEg","","g","","g","9qEh","","h",
		"","h","9wEj","","j","","j","9wEh",
		"","g","","d","9qEg","","D","d",
		"","9qE","","g","","d","9wEg","",
		"D","d","","s","9wEP","","","","",
		
		"9qEg","","g","","g","9qEh","","h",
		"","h","9wEj","","j","","j","9wEh",
		"","g","","d","9qEg","","D","d",
		"","9qE","","g","","d","9wEg","",
		"D","d","","s","9wEP","","","","",
		
		"9wE","l","z","z","9wEz","",
		"","l","","9qel","","","","9qeJ",
		"","","(wE","l","z","z","(wEz","l",
		"l","","9wEl","","","","9wEJ",
		"g","h","","8qe","l","z","z",
		"8qec","z","l","J","9qEl",
		"","","","9qEJ","","","","(wEj",
		"","","","(wEh","","h","","9wED",
		"","","","9wED","J","J","","8qe",
		"D","D","J","8qeJ",
		"","","","9qEJ","","J","","9qEJ",
		"","j","","(wEhJ","","J","g","(wEJ",
		"","J","","9wEJ","","J","","9wEJ",
		"","j","","8qej","","","","8qe",
		"","l","","9qEl","","","","9qEJ",
		"","","","(wEj","","","","(wEh",
		"","","","9wED","","","","9wED",
		"J","J","","8qe","D","D","J","J",
		"","","","9qEP","P","P","9qEP","P",
		"9qEo","P","9qEs","(wEd","d","d",
		"(wEd","d","(wEd","d","(wEs","9wEd","d",
		"d","9wEd","d","9wEd","d",
		"9wEP","8qes","s","s","8qes","s","8qes","P","8qeo","9qEP",
		"P","P","9qEP","P","9qEo","P","9qEs","(wEd",
		"d","d","(wEd","d","(wEd","d","(wEs","9wEd",
		"d","d","9wEd","d","9wEd","d","9wEP","8qes",
		"sl","sz","8qesz","sz","8qesl","Pl","8qeo","9","","9",
		"","9","","9","","9","","9","","9","",
		"9","","9",""};
	#endregion

	#region Bai9
	string TenBai9 = "Something Just Like This";

	/// <summary>
	/// Many entries here hold three or more characters. ChuyenMau plays all of their notes at once,
	/// but in hard mode the step still asks for exactly two tiles.
	/// </summary>
	string[] Bai9 = {"wyd", "d", "d", "j", "d", "eud", "d", "j", "rId", "d", "d", "d", "d", "euj", "j", "S",
		"wyd", "d", "d", "j", "d", "eud", "d", "j", "rId", "d", "d", "d", "d", "euS", "S", "S",
		"wyo", "", "", "d", "d", "eud", "f", "S", "rId", "", "", "", "a", "euS", "S", "d",
		"wyo", "", "", "d", "d", "eud", "G", "S", "rId", "", "", "d", "a", "euG", "G", "G",
		"wyh", "", "", "G", "f", "euf", "f", "G", "rIG", "", "", "", "", "eud", "d", "G",
		"wyG", "f", "f", "f", "f", "eud", "f", "d", "rId", "d", "d", "d", "G", "euj", "j", "j",

		"59rdk", "", "", "dk", "dk", "60rdj", "j", "h", "7QrG", "", "G", "G", "G", "60rG", "G", "j",
		"59rj", "f", "f", "f", "f", "60rf", "h", "G", "7QrG", "", "", "d", "G", "60rj", "j", "j",

		"5k", "9", "r", "k", "k", "6j", "0j", "Th", "7G", "Q", "y", "G", "G", "6", "0G", "TG",
		"5G", "9f", "r", "f", "f", "6f", "0h", "TG", "7G", "Q", "yd", "G", "G", "6f", "0f", "Tf",
		"5d", "9d", "e", "9d", "rG", "6d", "0f", "T", "7", "Q", "y", "Qd", "TG", "6d", "0", "Td",
		"5", "9", "r", "d", "G", "6d", "0G", "T", "7", "Qa", "rf", "yG", "Tf", "6f", "0f", "Tf",
		"5d", "9d", "e", "9z", "rC", "6z", "0C", "T", "7", "Q", "r", "Qz", "yC", "6z", "0", "Tz",
		"5", "9", "e", "9z", "rC", "6z", "0C", "T", "7", "Qk", "rx", "QC", "yx", "x", "60ex", "x",

		"59z", "z", "y", "p", "y", "60y", "y", "p", "7Qy", "y", "y", "p", "y", "60T", "T", "T",
		"59y", "y", "y", "p", "y", "60y", "y", "p", "7Qy", "y", "y", "p", "y", "60T", "T", "T",
		"59y", "y", "y", "p", "y", "60y", "y", "p", "7Qy", "y", "y", "p", "y", "60T", "T", "T",
		"59y", "y", "y", "p", "y", "60y", "y", "p", "7Qy", "y", "y", "p", "y", "60T", "T", "T",
		"5ey", "", "", ""
	};
	#endregion

	#region Bai10
	string TenBai10 = "The One";
	string[] Bai10 = {"d","f","rG","","","","","","d","","wf","","d",
		"","a","","p","","yf","","f","f","","f","","",
		"yf","","d","","p","","p","","rf","","f","f",
		"","","d","","wf","","d","d","","","a","p",
		"yf","","f","f","","","G","","yf","","d","d",
		"","d","f","","rG","","","","","","",
		"d","","wf","","d","","","","","","yf","",
		"f","f","","f","G","","fy","d","","p","",
		"","p","","rf","","d","f","","","d","",
		"wf","","d","f","","","d","","yf","","d","f",
		"","","d","","yf","d","","","","","","",
		"rz","","","","rL","","","","wk","","","","wj",
		"","j","","y","","G","","y","","","","y",
		"","","","yG","","z","","r","","","","rL","",
		"","","wk","","","","wj","","z","","y","",
		"","y","","","","y","","z","","yz","","z",
		"","r","","z","","rC","","","","wk","",
		"","","wj","","z","","y","","","","yL","",
		"k","","y","","j","","y","","d","","r","",
		"","","rh","","f","","w","","","","wd","",
		"G","","y","","","","y","","","","y","",
		"","","yd","","d","","r","","","","rh","",
		"f","","w","","","","wd","","d","","y","",
		"","","y","","","","","","","","rd",
		"","","d","","","d","","w","","j","","",
		"j","","","9G","","","G","","","G","","9",
		"","j","","","f","","","rd","","","d","",
		"","d","","w","","j","","","j","","","9G",
		"","","G","","","G","","9","","j","","",
		"f","","","rd","","","d","","","d","","w",
		"","j","","","j","","","9G","","","G","",
		"","G","","9","","j","","","f","","","rd","",
		"r","d","r","","rd","","w","","wj","","w","j","w","",
		"9G","","9","G","9","","9G","","9","","9j","","9","f","9",
		"","rd","","r","d","r","","rd","","w","","wj","","w",
		"j","w","","9G","","9","G","9","","9G","","9","",
		"9j","","9","f","*","","7d","","","d","7","",
		"d","","5","","j","","5","j","","","9G","",
		"","G","9","","G","","9","","j","","9","f",
		"","","7d","","","d","7","","d","","5","",
		"j","","5","j","","","9G","","","G","9","",
		"G","","9","","j","","9","f","","","az","",
		"","z","","","z","","o","","b","","","b","",
		"","yC","","","C","","","C","","","","b","",
		"","x","","","az","","","z","","","z","",
		"o","","b","","","b","","","yC","","","C","",
		"","C","","","","b","","","x","","","yz","",
		"","","","","",""};
	#endregion

	#region Bai11
	string TenBai11 = "Young";
	/// <summary>
	/// Selected for BaiChon 11; uses the same step format as the other songs.
	/// </summary>
	string[] Bai11 = {"0l","k","k","uk","j","G","L","k","k","uk","j","G",
		"ej","","p","","","u","p","","WL","k","k","Ok","j","G",
		"L","k","k","Ok","j","G","Qj","T","kI","","","T","I","",
		"0","r","ux","k","x","rk","uk","","e","u","px","k","x","uk",
		"pk","","W","u","Ox","k","x","uk","Ok","j","QTIL","x","z","QTIL","k","j",
		"QTIj","j","QruL","x","z","0ruL","k","","0ru","j","eupL","x","z","eupL",
		"k","j","eupj","j","WuOL","x","z","WuOL","k","","WuO","j",
		"QTIL","x","z","QTIL","k","j","QTIj","j","0ruL","x","z","0ruL","k","",
		"0ru","","eup","L","k","k","L","k","WuOk","j","","j","k","j",
		"j","","$*Q","","","pf","$*Q","S","","uO","370","p","","pf","370","S","","uO",
		"60e","I","","pf","60e","S","","pS","%0W","a","","j","%0Wk","j","j","",
		"$","*","Q","efx","T","eSL","Q","eOH","3","7pj","0","Wfx","r","WSL",
		"0","WOH","6","0IG","e","Tfx","u","TSL","e","TSL","%",
		"0ak","W","rSL","u","ak","","$SGj","*","Q","","","*","Q",""};
	#endregion

	#region Bai12
	string TenBai12 = "My Type";
	string[] Bai12 = {"wi","y","","wyi","","","wyi","J","J","wEi","j","j","qti",
		"","g","h","wEiJ","","j","wEih","j","","wEig","h","",
		"wEig","","","t","","","","wyi","","","wyi","","","wyiJ","J","J",
		"wyi","j","j","qtij","","g","h","wEiJ","","j","wEig","h","g",
		"wEi","h","","wEi","g","","wEi","","","","wi","y","","wyi","","h",
		"wyiJ","l","z","wEi","J","","qtig","","","","wEi","",
		"J","wEil","z","","wEiJ","","l","wEi","","",
		"t","","","","wyi","","","wyi","","","wyiJ","J","J",
		"wyi","j","","qtij","","","h","wEiJ","","","wEij","h",
		"g","wEih","","","wEi","g","","wEil","","J","",
		"wic","y","","wyi","v","","wiy","","z","wEi","","",
		"qti","","","","wEi","","z","wEi","l","","wEiJ","","l","wEi",
		"z","","tl","","J","","wyic","","","wyi","v","",
		"wyi","","z","wyi","","","qti","","","","wEi","","z",
		"wEi","l","","wEiJ","","l","wEi","z","","wEil","","J",
		"","wic","y","","wyi","v","","wyi","","z","wEi","","",
		"qti","","","","wEi","","z","wEi","l","","wEiJ","","l","wEi",
		"z","","tl","","J","","wyic","","","wyi","v","","wyi","",
		"z","wyi","","","qtil","","J","","wEic","","","wEi","v","",
		"wEi","","z","wEi","","","l","","J","","wyi","","wyi",
		"","wyi","","wyi","","","","","qti","","qti","","(Eigc","",
		"(Ei","","(Eihv","",
		"(Ei","","dz","","","","qti","","qti","","wyi","","wyi",
		"","wyi","","wyi","","","","","qtisl","","qtiPJ","","(Eigc","",
		"(Ei","","(Eihv","",
		"(Ei","","dz","","","","qtisl","","qtiPJ","","wyi","","wyi","",
		"wyi","","wyi","","","","","","qti","","qti","","(Eigc",
		"","(Ei","","(Eihv","","(Ei","","dz","","","","qti","",
		"qti","","wyi","","wyi","","wyi","","wyi","","","","","",
		"qtisl","","qtiPJ","","(Eigc","","(Ei","","(Eihv","","(Ei","","dz",
		"","","","qtisl","","qtiPJ",""};
	#endregion

	#region Bai13
	string TenBai13 = "Bloodstream";
	/// <summary>
	/// Chosen for BaiChon 13; long runs of empty entries are rests that FixBienChaySpace jumps over
	/// before a tap is judged.
	/// </summary>
	string[] Bai13 = {"*0W","","","","O","u","","O","","u","","O","","u","u",
		"","0Wru","","","","","","","","r","T","u","","u","","Y",
		"","*0WT","","u","","O","","u","","O","u","","","O","",
		"u","","0WrO","","","","u","","","Y","","T","",
		"O","","O","","I","*0WO","","","I","O","I","O","",
		"O","","u","","O","","u","","0Wr",
		"","u","","","","","","r","T","u","","u","O","YI",
		"","*0WTO","","","I","O","I","O","","O","","u",
		"","O","","u","","0Wr","","u","",
		"","","","","","","","","",
		
		"*0W","","","","O","u","","O","","u","","O","","u","u",
		"","0Wru","","","","","","","","r","T","u","","u","","Y",
		"","*0WT","","u","","O","","u","","O","u","","","O","",
		"u","","0WrO","","","","u","","","Y","","T","",
		"O","","O","","I","*0WO","","","I","O","I","O","",
		"O","","u","","O","","u","","0Wr",
		"","u","","","","","","r","T","u","","u","O","YI",
		"","*0WTO","","","I","O","I","O","","O","","u",
		"","O","","u","","0Wr","","u","","","","","",
		
		
		"","","","","u","","6*I","","","0O","","","eu","","*I","","","0O",
		"","","eu","","30I","","","WO","","","ru","","0I","","","WO",
		"","","ru","","6*I","","","0O","","","eu","","*I","","","0",
		"u","","eu","","30I","","","WO","","","ru","","I","0","u","",
		"W","","u","","6*O","","","0I","O","I","e0","","*O","","","0",
		"u","","eI","","30I","","","Wu","","","r","","0","","","W",
		"u","I","rO","","6*O","","","0I","O","I","eO","","*O","",
		"","0I","O","I","eI","I","30","I","","W","u","",
		"","","","","","","","","","",
		"!O","","*","","0","","WI","","6*O","","0","u","W","","0I","",
		"3*O","","0","","W","","rH","G","0","","WH","G","ra","","0S","",
		"!f","","*","","0","","WI","","6*O","","0","u","W","","0I","",
		"3*O","","0","","Wu","","rI","","0I","","W","u","ra","","0S","",
		"!O","","*","","0","","WI","","6*O","","0","u","W","","0I","",
		"3*O","","0","","W","","rH","G","0","","WH","G","ra","","0S","",
		"!f","","*","","0","","WI","","6*O","","0","u","W","","0I","",
		"3*O","","0","","W","","rH","G","0","","WH","G","r","","0",""};
	#endregion

	#region Bai14
	string TenBai14 = "Sick Boy";
	string[] Bai14 = {"ruo","","","f","h","","ryIG","","G","","d","f","G","G","G","","yIp","",
		"","","G","h","TupG","","G","","d","f","G","G","f","","ruo","",
		"","G","h","h","ryIG","","G","","","f","G","","f","","yIpf","",
		"","G","","Tupf","","f","","","","f","","d","","ruo","",
		"d","f","h","h","ryIG","","G","","d","f","G","G","G","","yIp","",
		"","","G","h","TupG","","G","","d","f","G","G","f","","ruo","",
		"","G","h","h","ryIG","","G","","","f","G","","f","","yIpf","",
		"","G","","Tupf","","f","","","","f","","d","","ruo","",
		"","","G","f","G","f","G","f","d","a","","","a","G",
		"Tup","f","G","f","G","","G","f","ryIG","","G","f","G","f","d","a",
		"ryo","f","G","f","G","","G","f","G","f","d","a","","",
		"a","G","yIp","f","G","f","G","","G","f","G","f","G","f","","",
		"d","","ryo","","G","f","","","d","","ryoG","","G","G","f","","d",
		"","TupG","","G","G","f","","d","d","TIpG","","G","G","f","","d",
		"","ryI","","","","G","f","G","f","ryIG","f","d","a","","",
		"","","Tup","f","G","f","G","f","G","f","TupG","f","G","f","","",
		"","","ruo","","","a","h","","ryIG","","f","","d","a","G","f","d",
		"","yIp","","","","G","h","TupG","","G","","d","f","G","G","f",
		"","ruo","","","G","h","h","ryIG","","G","","","f","G","",
		"f","","yIpf","","","G","","Tupf","","f","","","","f","","d","",
		"ruo","","","a","h","","ryIG","","f","","d","a","G","f","d","","yIp","",
		"","","G","h","TupG","","G","","d","f","G","G","f","","ruo","",
		"","G","h","h","ryIG","","G","","","f","G","","f","","yIpf","",
		"","G","","Tupf","","f","","","","f","","d","","ryoG","",
		"","","a","","d","","ryoa","","z","","","","j","",
		"TupG","f","","f","G","f","","f","ryIG","f","","f","d","a",
		"","ryoG","","","","a","","d","","ryoa","","z","","","",
		"j",
		"","yIpG","f","","f","G","f","","f","yIpG","f","","f","d","","ryoG","",
		"","","a","","d","","ryoa","","z","","","","j","",
		"Tup","","G","","f","","d","","TIpG","","G","G","f","","d","",
		"ryIG","","","","a","","d","","ryIa","","z","","","","j",
		"","Tup","","G","","f","","d","d","TIpG","","G","","f","","d","",
		"ryo","","","","","","ryI","","","","","","","",
		"","n","","","","","","","","","","","","","",""};
	#endregion

	#region Bai15
	string TenBai15 = "You Owe Me";
	/// <summary>
	/// Last of the fifteen songs, matching purchase key "Buy15" and BaiChon 15.
	/// </summary>
	string[] Bai15 = {"*0ep","S","p","S","","","","",
		"*0WI","","","","O","","","","*Qep","","","",
		"","","","","9QeI","p","","","","","","",
		"*0ep","S","p","S","","","","",
		"*0WI","","","","O","","","","*Qep","","","",
		"","","","","9QeI","p","","","","","","",
		"*0e","","","","p","","p","","*0WO","","u","",
		"T","","O","","*Qe","","I","","",
		"","","","9Qe","","","","","",
		"","",
		"*0e","","u","","p","","p",
		"","*0WO","","u","","T","","T","",
		"*Qe","","","","","","","",
		"9Qe","","","","","","","",
		"*0e","","","","p","","p","",
		"*0Wp","","S","","","p","p","p",
		"*Qep","","S","","O","","O",""
		,"9Qe","","I","u","","","",
		"*0e","","u","","p","","p",
		"","*0WO","","u","","T","","T","",
		"*Qe","","","","","","","",
		"9Qe","","","","","","","",
		"*0e","","","","p","","p",
		"","*0WO","","u","","T","","O",
		"","*Qe","","I","","","","","",
		"9Qe","","","","","","","",
				
		"*Qe","","","","p","","p",
		"","*0WO","","u","","T","","O","","*Qe",
			"","I","","","","u","u","9Qe",
			"","","","","","","","*0e",
				"","","I","p","p","p","p",
				"*0Wp","","S","","","p","p","p",
				"*Qep","","S","","O","","O",""
				,"9Qe","","I","u","","","",
			"*Qe","","u","","p","","p",
			"","*0WO","","u","","T","","T","",
			"*Qe","","","","","","","",
			"9Qe","","","","","","","",
			"*Qe","","","","f","S","",
			"f","9Qr","","G","","p","","a"
			,"","0Wrf","","S","S","","S",
			"","S","*0e","","a","p","","O",
			"","","*QeI"
			,"","I","","S","","I","a","9Qr","",
			"","","f","","f","","0Wrf","",
			"O","O","","f","","f","*0e",
			"","O","O","","I","","","*Qe",
			"","","","f","S","",
			"f","9Qr","","G","","p","","a"
			,"","0Wrf","","S","S","","S",
			"","S","*0e","","a","p","","O",
			"","","*QeI"
			,"","I","","S","","S","a","9Qr","",
			"","","f","","f","","0Wrf","",
			"O","O","","f","","f","*0e",
			"","O","O","","I","","",
		};
	#endregion

	/// <summary>
	/// Index of the current song step. ChuyenMau advances it and FixBienChaySpace moves it past
	/// rests. It indexes BaiDuocChon and MotHai, and it wraps to 0 after the last step so the song
	/// repeats.
	/// </summary>
	public int BienChay;
	public int BienChayMau = 3;
	/// <summary>
	/// Reset to 3 in Awake, the index of the last of the four fixed entries in RanDArray.
	/// </summary>
	public int PosRD = 3;
	/// <summary>
	/// Blink state for the losing tile. BDDemBlink is the time the game ended, ButtonBiBlink names
	/// the tile, and MauBiBlink is the sprite it alternates with red: white for a wrong tap, black
	/// for a missed tile.
	/// </summary>
	private float DemBlink;
	public float BDDemBlink;
	private bool KTBlink;
	public string ButtonBiBlink;
	public Sprite MauBiBlink;
	/// <summary>
	/// Points in this round, one per correct tile. At the end it is added to the stored diamond
	/// count and compared with the best score.
	/// </summary>
	public int CrScore;
	private Text textnewbest;
	/// <summary>
	/// PlayerPrefs key for the best score; Start replaces it with "HighScorePlay5" in hard mode and
	/// "HighScorePlay4" otherwise.
	/// </summary>
	private string HIGHSCORE = "HighScorePlay4";
	/// <summary>
	/// BatDau becomes true when Button6 is tapped at step 0. KetThuc is the game-over flag: once
	/// set, taps are ignored and Update runs the end sequence.
	/// </summary>
	public bool BatDau;
	public bool KetThuc;
	public float TongTG;
	/// <summary>
	/// When another component sets this, the next Update shifts the grid up one row, whitens the
	/// row starting at NhomBi, and ends the game.
	/// </summary>
	public bool KTChuyenNguoc;
	/// <summary>
	/// One flag per column, for the first to fourth button of each row of four. A tap sets its
	/// column's flag, and ChuyenMau clears all four when a step completes.
	/// </summary>
	public bool Kt5;
	public bool Kt6;
	public bool Kt7;
	public bool Kt8;
	/// <summary>
	/// Seconds after the game ends before Update swaps the play canvas for the game-over canvas.
	/// </summary>
	private float tgblink = 1.5f;
	private Vector3 Vt3Tam1;
	private Vector3 Vt3Tam;
	/// <summary>
	/// Vertical distance from Button1 to Button5, measured in Awake. KTChuyenNguoc moves every
	/// button by this amount.
	/// </summary>
	private float kc;
	private Text TextDM;
	/// <summary>
	/// Number of songs whose "Buy" key is 1, counted in Start for the random pick.
	/// </summary>
	private int SoBaiUnlock;
	/// <summary>
	/// Number of the first of the four buttons that KTChuyenNguoc resets to Button1's original
	/// height.
	/// </summary>
	public int NhomBi = 1;
	/// <summary>
	/// Once-only guards for the interstitial ad and the wait canvas after a game ends.
	/// </summary>
	private bool kthienqc;
	private bool kthiencanwait;
	/// <summary>
	/// Vertical distance from Button100 to Button20, measured in Awake.
	/// </summary>
	public float kcc;

	#region RanDArray
	/// <summary>
	/// Column (1 to 4) for each tile, 101 entries. The fixed first four, 2, 3, 2, 4, match the
	/// columns of the starting black tiles Button6, Button11, Button14 and Button20. Awake fills
	/// the rest so that no entry repeats the one before it.
	/// </summary>
	public int[] RanDArray;
	#endregion

	/// <summary>
	/// Mirrors the "EasyMode" preference, read in Awake.
	/// </summary>
	public bool EasyM;
	/// <summary>
	/// The chosen song. It refers to the same array as one of the Bai fields, so Start's in-place
	/// encoding also rewrites that field.
	/// </summary>
	public string[] BaiDuocChon;
	public int ktint;

	/// <summary>
	/// Runs after Awake. It shows the banner ad, sets speed, resets the grid, reports achievements,
	/// wires up the UI and picks the song. It then computes MotHai from the raw song and encodes
	/// the song into sound indices, and both steps must run in that order.
	/// </summary>
	void Start () {

		AdmobVNTIS._showBanner();

		kthienqc = false;

		// Speed is scaled from a 1920-pixel reference height. On a 1080-pixel screen easy gives
		// 1650 × 1080 / 1920 = 928.125 and hard gives 1450 × 1080 / 1920 = 815.625.
		if (PlayerPrefs.GetInt("EasyMode") == 1) {
			Speed = 1650f * Screen.height / 1920f;
		} else {
			Speed = 1450f * Screen.height / 1920f;
		}

		BienChay = 0;
		BienChayMau = 3;
		// Whitens all twenty buttons; the starting black tiles are set further down.
		for (int hi = 1; hi < 21; hi++) {
			gox = GameObject.Find ("Button" + hi.ToString ());
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;

		}
		// Achievements are reported only after a login was recorded earlier. The play counter is
		// already incremented by Awake, so a session counts toward its own thresholds. Each flag
		// is stored before the report's callback runs and the callback ignores its result, so each
		// achievement is sent at most once from here.
		if (PlayerPrefs.GetInt ("DaLogin") == 1) {
			if (PlayerPrefs.GetInt ("Un1") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 10) {
				PlayerPrefs.SetInt ("Un1", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_1", 100.0, (bool success) => {
				});

			}
			if (PlayerPrefs.GetInt ("Un2") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 20) {
				PlayerPrefs.SetInt ("Un2", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_2", 100.0, (bool success) => {
				});

			}
			if (PlayerPrefs.GetInt ("Un3") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 50) {
				PlayerPrefs.SetInt ("Un3", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_3", 100.0, (bool success) => {
				});

			}
			if (PlayerPrefs.GetInt ("Un4") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 100) {
				PlayerPrefs.SetInt ("Un4", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_4", 100.0, (bool success) => {
				});

			}
			if (PlayerPrefs.GetInt ("Un5") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 200) {
				PlayerPrefs.SetInt ("Un5", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_5", 100.0, (bool success) => {
				});

			}
			if (PlayerPrefs.GetInt ("Un6") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 300) {
				PlayerPrefs.SetInt ("Un6", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_6", 100.0, (bool success) => {
				});

			}
			if (PlayerPrefs.GetInt ("Un7") == 0 && PlayerPrefs.GetInt ("SoLanPlayNew") > 500) {
				PlayerPrefs.SetInt ("Un7", 1);
				Social.ReportProgress ("ACHIEVEMENT_ID_7", 100.0, (bool success) => {
				});

			}
			// Fires when either stored score from the first two modes is above 300.
			if (PlayerPrefs.GetInt ("Un8") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay0") > 300 || PlayerPrefs.GetInt ("HighScorePlay1") > 300) {
					PlayerPrefs.SetInt ("Un8", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_8", 100.0, (bool success) => {
					});

				}
			}
			if (PlayerPrefs.GetInt ("Un9") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay0") > 600 || PlayerPrefs.GetInt ("HighScorePlay1") > 600) {
					PlayerPrefs.SetInt ("Un9", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_9", 100.0, (bool success) => {
					});

				}
			}
			// Compares with "less than", so a score key that was never written reads as 0 and
			// satisfies it.
			if (PlayerPrefs.GetInt ("Un10") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay2") < 300 || PlayerPrefs.GetInt ("HighScorePlay3") < 300) {
					PlayerPrefs.SetInt ("Un10", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_10", 100.0, (bool success) => {
					});

				}
			}
			if (PlayerPrefs.GetInt ("Un11") == 0) {
				if (PlayerPrefs.GetInt ("HighScorePlay2") < 200 || PlayerPrefs.GetInt ("HighScorePlay3") < 200) {
					PlayerPrefs.SetInt ("Un11", 1);
					Social.ReportProgress ("ACHIEVEMENT_ID_11", 100.0, (bool success) => {
					});

				}
			}
		}

		// Only the play and guide canvases start visible; wait, game-over and quit start hidden.
		CanWait = GameObject.Find ("CanvasWait").GetComponent<Canvas> ();
		CanWait.enabled = false;
		CanGO = GameObject.Find ("CanvasGO").GetComponent<Canvas> ();
		CanGO.enabled = false;
		CanPlay = GameObject.Find ("CanvasPlay").GetComponent<Canvas> ();
		CanPlay.enabled = true;
		CanGuide = GameObject.Find ("CanvasGuide").GetComponent<Canvas> ();
		CanGuide.enabled = true;
		CanQuit = GameObject.Find ("CanvasQuit").GetComponent<Canvas> ();
		CanQuit.enabled = false;
		textSong = GameObject.Find ("TextSong").GetComponent<Text> ();
		TextDM = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
		TextDM.text = PlayerPrefs.GetInt ("Diamonds").ToString();
		ImageGO = GameObject.Find ("ImageGO");
		TextGO = GameObject.Find ("TextGO");
		EasyGO = GameObject.Find ("EasyGO");
		HardGO = GameObject.Find ("HardGO");
		ScoreGO = GameObject.Find ("ScoreGO");
		imi = ImageGO.GetComponent<Image> ();
		imi.sprite = RedS;
		Text texti = GameObject.Find ("TextMode").GetComponent<Text> ();
		// The mode text and the best-score key are chosen together, so the score shown on the
		// panel is the one Update later compares against.
		if (PlayerPrefs.GetInt ("EasyMode") == 0) {
			texti.text = "Tiles Hard";
			HIGHSCORE = "HighScorePlay5";
		} else {
			HIGHSCORE = "HighScorePlay4";
			texti.text = "Tiles Easy";
		}
		texti = EasyGO.GetComponent<Text> ();
		texti.text = "BEST SCORE: " + PlayerPrefs.GetInt (HIGHSCORE).ToString ();
		texti = ScoreGO.GetComponent<Text> ();
		texti.text = "";
		// Collects the audio sources here; they are split into named fields after the song is
		// encoded.
		Au = GetComponents<AudioSource> ();
		// Starting black tiles, one per row, in columns 2, 3, 2 and 4. They stand for the first
		// four song steps and match the fixed start of RanDArray.
		btj = GameObject.Find ("Button6");
		imj = btj.GetComponent<Image> ();
		imj.sprite = BlackS;
		btj = GameObject.Find ("Button11");
		imj = btj.GetComponent<Image> ();
		imj.sprite = BlackS;
		btj = GameObject.Find ("Button14");
		imj = btj.GetComponent<Image> ();
		imj.sprite = BlackS;
		btj = GameObject.Find ("Button20");
		imj = btj.GetComponent<Image> ();
		imj.sprite = BlackS;
		// BaiChon 0 means a random song among the purchased ones. Values 1 to 15 pick that song
		// directly, and any other value leaves BaiDuocChon at its serialized value.
		if (PlayerPrefs.GetInt ("BaiChon") == 0) {
			SoBaiUnlock = 0;
			for (int i = 1; i < 16; i++) {
				if (PlayerPrefs.GetInt ("Buy" + i.ToString ()) == 1) {
					SoBaiUnlock++;
				}
			}
			// Picks the n-th purchased song. For example, with "Buy2", "Buy5" and "Buy9" set,
			// SoBaiUnlock is 3 and randon is 1, 2 or 3; a randon of 2 stops the second loop at i =
			// 5 and selects Bai5. With nothing purchased, Random.Range(1, 1) returns 1, no slot
			// matches, and BaiDuocChon is not assigned here.
			int randon = Random.Range (1, SoBaiUnlock + 1);
			int baihopdangkiem = 0;
			for (int i = 1; i < 16; i++) {
				if (PlayerPrefs.GetInt ("Buy" + i.ToString ()) == 1) {
					baihopdangkiem++;
					if (baihopdangkiem == randon) {
						switch (i) {
						case 1:
							BaiDuocChon = Bai1;
							textSong.text = TenBai1;
							break;
						case 2:
							BaiDuocChon = Bai2;
							textSong.text = TenBai2;
							break;
						case 3:
							BaiDuocChon = Bai3;
							textSong.text = TenBai3;
							break;
						case 4:
							BaiDuocChon = Bai4;
							textSong.text = TenBai4;
							break;
						case 5:
							BaiDuocChon = Bai5;
							textSong.text = TenBai5;
							break;
						case 6:
							BaiDuocChon = Bai6;
							textSong.text = TenBai6;
							break;
						case 7:
							BaiDuocChon = Bai7;
							textSong.text = TenBai7;
							break;
						case 8:
							BaiDuocChon = Bai8;
							textSong.text = TenBai8;
							break;
						case 9:
							BaiDuocChon = Bai9;
							textSong.text = TenBai9;
							break;
						case 10:
							BaiDuocChon = Bai10;
							textSong.text = TenBai10;
							break;
						case 11:
							BaiDuocChon = Bai11;
							textSong.text = TenBai11;
							break;
						case 12:
							BaiDuocChon = Bai12;
							textSong.text = TenBai12;
							break;
						case 13:
							BaiDuocChon = Bai13;
							textSong.text = TenBai13;
							break;
						case 14:
							BaiDuocChon = Bai14;
							textSong.text = TenBai14;
							break;
						case 15:
							BaiDuocChon = Bai15;
							textSong.text = TenBai15;
							break;
						}
					}
				}
			}
		} else if (PlayerPrefs.GetInt ("BaiChon") == 1) {
			BaiDuocChon = Bai1;
			textSong.text = TenBai1;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 2) {
			BaiDuocChon = Bai2;
			textSong.text = TenBai2;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 3) {
			BaiDuocChon = Bai3;
			textSong.text = TenBai3;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 4) {
			BaiDuocChon = Bai4;
			textSong.text = TenBai4;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 5) {
			BaiDuocChon = Bai5;
			textSong.text = TenBai5;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 6) {
			BaiDuocChon = Bai6;
			textSong.text = TenBai6;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 7) {
			BaiDuocChon = Bai7;
			textSong.text = TenBai7;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 8) {
			BaiDuocChon = Bai8;
			textSong.text = TenBai8;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 9) {
			BaiDuocChon = Bai9;
			textSong.text = TenBai9;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 10) {
			BaiDuocChon = Bai10;
			textSong.text = TenBai10;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 11) {
			BaiDuocChon = Bai11;
			textSong.text = TenBai11;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 12) {
			BaiDuocChon = Bai12;
			textSong.text = TenBai12;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 13) {
			BaiDuocChon = Bai13;
			textSong.text = TenBai13;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 14) {
			BaiDuocChon = Bai14;
			textSong.text = TenBai14;
		} else if (PlayerPrefs.GetInt ("BaiChon") == 15) {
			BaiDuocChon = Bai15;
			textSong.text = TenBai15;
		}
		// Init measures raw character counts, so it must run before the encoding below. Otherwise
		// every non-empty step would have at least two characters and count as two tiles.
		Init (BaiDuocChon);
		// Replaces each character with its two-digit sound index from CharToNum. An entry of n
		// characters becomes 2n digits, and an empty entry stays empty.
		for (int i = 0; i < BaiDuocChon.Length; i++) {
			string tam = "";
			for (int k = 0; k < BaiDuocChon[i].Length; k++) {
				tam += CharToNum (BaiDuocChon [i] [k]);
			}
			BaiDuocChon [i] = tam;
		}
		ClickS = Au[0];
		FinishS = Au[1];
		FailS = Au[2];
		HSS = Au[3];
		// A starting black tile is whitened when its song step is a rest, so the player is never
		// asked to tap a step that has no notes.
		if (BaiDuocChon [1].Length == 0) {
			
			gox = GameObject.Find ("Button11");
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;
		}
		if (BaiDuocChon [2].Length == 0) {
			
			gox = GameObject.Find ("Button14");
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;
		}
		if (BaiDuocChon [3].Length == 0) {
			
			gox = GameObject.Find ("Button20");
			imx = gox.GetComponent<Image> ();
			imx.sprite = WhiteS;
		}
	}

	/// <summary>
	/// Plays the click, then starts the share coroutine, which waits for the end of the frame
	/// before opening the chooser.
	/// </summary>
	public void ShareClick()
	{
		ClickS.Play();
		StartCoroutine(ShareAndroidText());
	}
	/// <summary>
	/// Opens the app's store listing through a market URI.
	/// </summary>
	public void RateClick()
	{
		ClickS.Play ();
		Application.OpenURL("market://details?id=YOUR_PACKAGE_ID");
	}


	#region HighScore
	/// <summary>
	/// Activates the Google Play Games platform and records that the player chose it, which lets
	/// Awake log in quietly in later sessions. On a successful login it uploads all six stored best
	/// scores to their leaderboards and opens the leaderboard screen.
	/// </summary>
	public void TopClick()
	{
		ClickS.Play ();
		GooglePlayGames.PlayGamesPlatform.Activate();
		PlayerPrefs.SetInt ("PlayGame", 1);
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				PlayerPrefs.SetInt ("DaLogin", 1);
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay0"), "LEADERBOARD_ID_PLAY0", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay1"), "LEADERBOARD_ID_PLAY1", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay2"), "LEADERBOARD_ID_PLAY2", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay3"), "LEADERBOARD_ID_PLAY3", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay4"), "LEADERBOARD_ID_PLAY4", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay5"), "LEADERBOARD_ID_PLAY5", (bool x) => {
				});
				Social.ShowLeaderboardUI ();
			}
		});
		// A second authentication request, made while no login is recorded yet; its callback only
		// stores the login flag.
		if (PlayerPrefs.GetInt ("DaLogin") == 0) {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					PlayerPrefs.SetInt ("DaLogin", 1);
				}
			});
		}
	}
	#endregion

	/// <summary>
	/// Runs before Start. It sets the frame rate, prepares the note sounds, builds the column
	/// sequence, measures row spacing, and bumps the play counter.
	/// </summary>
	void Awake () {
		Application.targetFrameRate = 80;
		// s holds the native sound handles for the 61 note samples, and p holds the stream ids
		// returned when one is played.
		s = new int[61];
		p = new int[61];

		// The sample name prefix is "s" unless the "Piano" preference is 0, in which case it is
		// "g"; files are named prefix + 1..61 + ".wav".
		string FolderPath="s";
		if(PlayerPrefs.GetInt("Piano")==0){
			FolderPath="g";
		}

		// The pool is filled only on the first run. The handles are kept in "InitSound0" to
		// "InitSound60", and later scene loads, including RePlayClick, read them back instead of
		// loading again.
		if (PlayerPrefs.GetInt ("DaLoadSound") == 0) {
			AndroidNativeAudio.makePool ();
			for (int i = 0; i < 61; i++) {
				s[i] =  AndroidNativeAudio.load(FolderPath+(i+1).ToString()+".wav",false);
				PlayerPrefs.SetInt ("InitSound"+i.ToString(), s[i]);
			}
			PlayerPrefs.SetInt ("DaLoadSound", 1);
		} else {
			for (int i = 0; i < 61; i++) {
				s [i] = PlayerPrefs.GetInt ("InitSound" + i.ToString ());
			}
		}
		if (PlayerPrefs.GetInt ("EasyMode") == 1) {
			EasyM = true;
		} else {
			EasyM = false;
		}
		// Every entry from index 4 on is redrawn until it differs from the one before it, and
		// Random.Range(1, 5) yields 1 to 4.
		RanDArray = new int[101];
		RanDArray [0] = 2;
		RanDArray [1] = 3;
		RanDArray [2] = 2;
		RanDArray [3] = 4;
		PosRD = 3;
		for (int i = 4; i < 101; i++) {
			do {
				RanDArray [i] = Random.Range (1, 5);
			}
			while(RanDArray[i] == RanDArray[i-1]);
		}
		// Together these two checks leave entry 100 never equal to 2 and never equal to entry 99.
		// For example, if entry 99 is 1 and entry 100 is 2, the first check gives 1 and the second
		// gives 3.
		if (RanDArray[100] == 2) {
			RanDArray [100] = 1;
		}
		if(RanDArray[99]==1) {
			RanDArray [100] = 3;
		}
		// Both distances are measured from scene positions before anything moves. Vt3Day1 keeps
		// Button1's starting position for the KTChuyenNguoc reset.
		gox1 = GameObject.Find ("Button100");
		gox = GameObject.Find ("Button20");
		kcc = gox.transform.position.y - gox1.transform.position.y;
		gox1 = GameObject.Find ("Button1");
		Vt3Day1 = gox1.transform.position;
		gox = GameObject.Find ("Button5");
		kc = gox.transform.position.y - gox1.transform.position.y;

		if (DoDaiMin > Bai1.Length) {
			DoDaiMin = Bai1.Length;
		}
		if (DoDaiMin > Bai2.Length) {
			DoDaiMin = Bai2.Length;
		}
		if (DoDaiMin > Bai3.Length) {
			DoDaiMin = Bai3.Length;
		}
		if (DoDaiMin > Bai4.Length) {
			DoDaiMin = Bai4.Length;
		}
		if (DoDaiMin > Bai5.Length) {
			DoDaiMin = Bai5.Length;
		}
		if (DoDaiMin > Bai6.Length) {
			DoDaiMin = Bai6.Length;
		}
		if (DoDaiMin > Bai7.Length) {
			DoDaiMin = Bai7.Length;
		}
		// Stops the screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Logs in without a prompt only if the player chose Play Games before (TopClick) and no
		// login is recorded.
		if (PlayerPrefs.GetInt ("PlayGame") == 1 && PlayerPrefs.GetInt ("DaLogin") == 0) {
			Social.localUser.Authenticate ((bool success) => {
				if (success) {
					PlayerPrefs.SetInt ("DaLogin", 1);
				}
			});
		}
		// Counts sessions; Start reads this value for the play-count achievements.
		PlayerPrefs.SetInt ("SoLanPlayNew", PlayerPrefs.GetInt ("SoLanPlayNew") + 1);
	}

	/// <summary>
	/// Fills MotHai from the raw step strings. In hard mode ("EasyMode" 0), an entry of zero or one
	/// character needs one tile and an entry of two or more needs two. In easy mode every step
	/// needs one. For example, a three-character step needs 2 in hard mode and 1 in easy mode.
	/// </summary>
	private void Init (string[] bdc) {
		DoDaiBai = bdc.Length;
		MotHai = new int[DoDaiBai];
		if (PlayerPrefs.GetInt ("EasyMode") == 0) {
			for (int i = 0; i < DoDaiBai; i++) {
				if (bdc [i].Length < 2) {
					MotHai [i] = 1;
				} else {
					MotHai [i] = 2;
				}
			}
			// The first four steps are forced to one tile because each has a single starting black
			// tile. This assumes the song has at least four entries.
			MotHai [0] = 1;
			MotHai [1] = 1;
			MotHai [2] = 1;
			MotHai [3] = 1;
		} else {
			for (int i = 0; i < DoDaiBai; i++) {
				MotHai [i] = 1;
			}
		}
	}

	/// <summary>
	/// Handles a tap on the first button of the row Button5 to Button8. Rests are skipped first. A
	/// black tile turns blue, sets Kt5 and scores a point, and any other sprite ends the game with
	/// the tile blinking white. The handler then checks whether any black tile in another row sits
	/// lower than the tapped one.
	/// </summary>
	public void Button5Click() {
		gox = GameObject.Find("Button5");
		imx = gox.GetComponent<Image> ();
		// Moves BienChay past rests before MotHai[BienChay] is read, so the required tile count
		// belongs to the next step that has notes.
		FixBienChaySpace ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				// Counts the tapped tile plus any other columns already tapped in this step. For a
				// two-tile step, the first tap gives 1, which is not 2, so the timer starts; a
				// second tap in another column gives 2 and completes the step.
				int demsp = 1;
				if (Kt6)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					// Starts the two-tile window. If the matching tap does not arrive within
					// TGGiuaHaiPhim, Update ends the game.
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				// A tap on a white or blue tile stops the tiles, marks the end, and records this
				// button and the white sprite for BlinkB.
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button5";
				PlayFail ();
				KTBlink = true;
			}
		}
		// A black tile in another row that sits lower on screen than the tapped button was
		// skipped, so the game ends and that tile blinks black. This loop has no inner KetThuc
		// check, so if several are found, each one replays the fail sound and the last one found
		// is the one that blinks.
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Same tap logic as Button5Click for the second column, setting Kt6. Button6 is also the start
	/// tile: a tap while BienChay is 0 sets BatDau and hides the guide before the tap is judged, so
	/// the first black tile both starts the game and scores.
	/// </summary>
	public void Button6Click() {
		gox = GameObject.Find("Button6");
		imx = gox.GetComponent<Image> ();
		FixBienChaySpace ();
		if (BienChay == 0) {
			BatDau = true;
			CanGuide.enabled = false;
		}
		if (BatDau && !KetThuc) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button6";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {
					gox1 = GameObject.Find ("Button" + i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row Button5 to Button8. It sets Kt7 and otherwise behaves like
	/// Button5Click.
	/// </summary>
	public void Button7Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button7");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt6)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button7";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 5 && i != 6 && i != 7 && i != 8) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink = true;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row Button5 to Button8. It sets Kt8 and otherwise behaves like
	/// Button5Click.
	/// </summary>
	public void Button8Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button8");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt6)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button8";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 5 && i != 6 && i != 7 && i!=8) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							Speed = 0;
							KetThuc = true;
							BDDemBlink = Time.time;
							MauBiBlink = BlackS;
							ButtonBiBlink = "Button" + i.ToString ();
							PlayFail ();
							KTBlink = true;
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// First column of the row Button1 to Button4, so it sets Kt5. The lower-tile scan skips this
	/// row.
	/// </summary>
	public void Button1Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button1");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int demsp = 1;
				if (Kt6)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button1";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 1 && i != 2  && i != 3 && i !=4 ) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
								// The KetThuc guard makes the first lower black tile found the one
								// that blinks, and PlayFail runs at most once.
								if (!KetThuc) {
									Speed = 0;
									KetThuc = true;
									BDDemBlink = Time.time;
									MauBiBlink = BlackS;
									ButtonBiBlink = "Button" + i.ToString ();
									PlayFail ();
									KTBlink = true;
								}								
							}
					}
				}
			}
		}
	}

	/// <summary>
	/// Second column of the row Button1 to Button4. It sets Kt6 and scans the other rows for lower
	/// black tiles.
	/// </summary>
	public void Button2Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button2");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button2";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 1 && i != 2  && i != 3 && i !=4 ) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row Button1 to Button4. It sets Kt7 and uses the same guarded scan as
	/// Button1Click.
	/// </summary>
	public void Button3Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button3");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt6)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button3";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row Button1 to Button4. It sets Kt8 and uses the same guarded scan as
	/// Button1Click.
	/// </summary>
	public void Button4Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button4");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt6)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button4";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 1 && i != 2 && i != 3 && i != 4) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}


	/// <summary>
	/// First column of the row Button9 to Button12. It sets Kt5 and skips its own row in the
	/// lower-tile scan.
	/// </summary>
	public void Button9Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button9");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int demsp = 1;
				if (Kt6)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button9";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Second column of the row Button9 to Button12. It sets Kt6 and otherwise behaves like
	/// Button9Click.
	/// </summary>
	public void Button10Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button10");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button10";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row Button9 to Button12. It sets Kt7 and otherwise behaves like
	/// Button9Click.
	/// </summary>
	public void Button11Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button11");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt6)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button11";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Fourth column of the row Button9 to Button12. It sets Kt8 and otherwise behaves like
	/// Button9Click.
	/// </summary>
	public void Button12Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button12");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt6)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button12";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 9 && i != 10 && i != 11 && i != 12) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// First column of the row Button13 to Button16. It sets Kt5 and skips its own row in the
	/// lower-tile scan.
	/// </summary>
	public void Button13Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button13");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int demsp = 1;
				if (Kt6)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button13";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Second column of the row Button13 to Button16. It sets Kt6 and otherwise behaves like
	/// Button13Click.
	/// </summary>
	public void Button14Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button14");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button14";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row Button13 to Button16. It sets Kt7 and otherwise behaves like
	/// Button13Click.
	/// </summary>
	public void Button15Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button15");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt6)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button15";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row Button13 to Button16. It sets Kt8 and otherwise behaves like
	/// Button13Click.
	/// </summary>
	public void Button16Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button16");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt6)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button16";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 13 && i != 14 && i != 15 && i != 16) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// First column of the row Button17 to Button20. It sets Kt5 and skips its own row in the
	/// lower-tile scan.
	/// </summary>
	public void Button17Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button17");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt5 = true;
				CrScore++;
				int demsp = 1;
				if (Kt6)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button17";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Second column of the row Button17 to Button20. It sets Kt6 and otherwise behaves like
	/// Button17Click.
	/// </summary>
	public void Button18Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button18");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt6 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt7)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button18";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Third column of the row Button17 to Button20. It sets Kt7 and otherwise behaves like
	/// Button17Click.
	/// </summary>
	public void Button19Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button19");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt7 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt6)
					demsp++;
				if (Kt8)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button19";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Fourth column of the row Button17 to Button20. It sets Kt8 and otherwise behaves like
	/// Button17Click.
	/// </summary>
	public void Button20Click() {
		FixBienChaySpace ();
		gox = GameObject.Find("Button20");
		imx = gox.GetComponent<Image> ();
		if (BatDau && KetThuc == false) {
			if (imx.sprite == BlackS) {
				imx.sprite = BlueS;
				Kt8 = true;
				CrScore++;
				int demsp = 1;
				if (Kt5)
					demsp++;
				if (Kt6)
					demsp++;
				if (Kt7)
					demsp++;
				if (demsp == MotHai[BienChay]) {
					ChuyenMau ();
					KTPhim1 = false;
				} else {
					KTPhim1 = true;
					TGPhim1 = Time.time;
				}
			} else {
				Speed = 0;
				KetThuc = true;
				BDDemBlink = Time.time;
				MauBiBlink = WhiteS;
				ButtonBiBlink = "Button20";
				PlayFail ();
				KTBlink = true;
			}
		}
		if (!KetThuc) {
			for (int i = 1; i < 21; i++) {
				if (i != 17 && i != 18 && i != 19 && i != 20) {
					gox1 = GameObject.Find ("Button"+i.ToString());
					imx1 = gox1.GetComponent<Image> ();
					if (imx1.sprite == BlackS) {
						if (gox.transform.position.y > gox1.transform.position.y) {
							if (!KetThuc) {
								Speed = 0;
								KetThuc = true;
								BDDemBlink = Time.time;
								MauBiBlink = BlackS;
								ButtonBiBlink = "Button" + i.ToString ();
								PlayFail ();
								KTBlink = true;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Advances BienChay over empty entries so that tap checks and ChuyenMau always work on a step
	/// with notes. Nothing happens if the current entry is not empty.
	/// </summary>
	private void FixBienChaySpace () {
		if (BaiDuocChon [BienChay] == "") {
			// The scan stops at index DoDaiBai - 2 at the latest. For example, with 10 steps and
			// entries 7 and 8 empty, starting at 7 it stops at 8; entry 8 is still empty, so
			// BienChay wraps to 0 and entry 9 is never reached.
			while (BaiDuocChon [BienChay] == "" && BienChay < DoDaiBai - 2) {
				BienChay++;
			}
			if (BaiDuocChon [BienChay] == "") {
				BienChay = 0;
			}
		}
	}


	/// <summary>
	/// Completes the current step. It plays every note in the encoded entry, clears the column
	/// flags for the next step, and advances BienChay, wrapping to 0 after the last step so the
	/// song repeats endlessly.
	/// </summary>
	private void ChuyenMau() {
		for (int i = 0; i < BaiDuocChon [BienChay].Length/2; i++) {
			// Reads the encoded entry two digits at a time; for example, "1017" plays sound
			// indices 10 and 17 together.
			int tam = int.Parse(BaiDuocChon [BienChay].Substring(i*2,2));
			// Filters out the "99" that CharToNum gives for characters it does not know.
			if(tam<80)
			{
				p[tam] = AndroidNativeAudio.play(s[tam],1,-1,1,0,1);
			}
		}
		Kt5 = false;
		Kt6 = false;
		Kt7 = false;
		Kt8 = false;
		// Uses the last index DoDaiBai - 1 as the wrap point, so every step, including the final
		// one, is played once per pass.
		if (BienChay < DoDaiBai - 1) {
			BienChay ++;
		} else {
			BienChay = 0;
		}
	}

	/// <summary>
	/// Shows the final score on the game-over text and plays sounds 10, 20 and 30 at once as the
	/// failure chord.
	/// </summary>
	private void PlayFail() {
		Text texti;
		texti = ScoreGO.GetComponent<Text> ();
		texti.text = CrScore.ToString ();
		p[10] = AndroidNativeAudio.play(s[10],1,-1,1,0,1);
		p[20] = AndroidNativeAudio.play(s[20],1,-1,1,0,1);
		p[30] = AndroidNativeAudio.play(s[30],1,-1,1,0,1);
	}

	/// <summary>
	/// Switches the named button between red and the given sprite every tenth of a second. At time
	/// 2.35, (int)(23.5) = 23 is odd and gives red; at 2.41, 24 is even and gives the given sprite.
	/// Update calls it every frame while KTBlink is set.
	/// </summary>
	private void BlinkB(string BtBl, Sprite Colo) {
		bti = GameObject.Find(BtBl);
		imi = bti.GetComponent<Image> ();
		if ((int)(Time.time*10) % 2 == 1) {
			imi.sprite = RedS;
		} else {
			imi.sprite = Colo;
		}

	}
	/// <summary>
	/// Each frame it runs the once-only end-of-game bookkeeping, the Escape pause toggle, the ad
	/// and canvas timeline after a loss, the two-tile timeout, the KTChuyenNguoc reset and the
	/// best-score text pulse. All end timings are measured from BDDemBlink.
	/// </summary>
	void Update () {
		// KTSetKetThuc makes this block run in only one frame per round, even though KetThuc stays
		// true, so diamonds are added only once.
		if (KetThuc && !KTSetKetThuc) {
			KTSetKetThuc = true;
			CanGuide.enabled = false;
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") + CrScore);
			TextDM.text = PlayerPrefs.GetInt ("Diamonds").ToString ();
			// Strict comparison: a score equal to the stored best takes the normal red panel and
			// fail sound, not the new-best path.
			if (CrScore > PlayerPrefs.GetInt (HIGHSCORE)) {
				imi = ImageGO.GetComponent<Image> ();
				imi.sprite = GreenS;
				PlayerPrefs.SetInt (HIGHSCORE, CrScore);
				textnewbest = EasyGO.GetComponent<Text> ();
				textnewbest.text = "NEW BEST SCORE";
				KTHighScore = true;
				Text texti = ScoreGO.GetComponent<Text> ();
				texti.text = CrScore.ToString ();
				HSS.Play ();
			} else {
				imi = ImageGO.GetComponent<Image> ();
				imi.sprite = RedS;
				Text texti = EasyGO.GetComponent<Text> ();
				texti.text = "BEST SCORE: " + PlayerPrefs.GetInt (HIGHSCORE).ToString ();
				texti = ScoreGO.GetComponent<Text> ();
				texti.text = CrScore.ToString ();
				FailS.Play ();
			}
		}



		// Escape (the Android back button) toggles the quit canvas and freezes game time while it
		// is shown. Time.time stops advancing at timeScale 0, so the end timings below pause as
		// well.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			ClickS.Play ();
			if (!CanQuit.enabled) {
				CanQuit.enabled = true;
				Time.timeScale = 0;
			} else {
				CanQuit.enabled = false;
				Time.timeScale = 1;
			}
		}


		// Ad timeline unless "DaNoAds" is set. For a game ending at 10.0 s, the wait canvas
		// appears on the first frame between 10.8 and 11.0, the interstitial is requested once
		// after 11.3, and the wait canvas is hidden after 11.5. If no frame lands in the
		// 0.2-second window, the wait canvas is skipped.
		if (KetThuc) {
			if (PlayerPrefs.GetInt("DaNoAds")==0) {
				if (Time.time - BDDemBlink > 0.8f && Time.time - BDDemBlink < 1.0f && !kthiencanwait) {
					CanWait.enabled = true;
					kthiencanwait = true;
				}
				if (Time.time - BDDemBlink > 1.5f && kthiencanwait) {
					CanWait.enabled = false;
					kthiencanwait = false;
				}
				if (Time.time - BDDemBlink > 1.3f && !kthienqc) {
					AdmobVNTIS_Interstitial._showInterstitialImmediately ();
					kthienqc = true;
				}
			}
		}

		if (KTBlink) {
			BlinkB (ButtonBiBlink, MauBiBlink);
			// After tgblink (1.5 s) the game-over canvas replaces the play canvas, while the
			// blinking continues underneath.
			if (Time.time - BDDemBlink > tgblink) {
				CanGO.enabled = true;
				CanPlay.enabled = false;
			}
		}
		// Ends without a blinking tile still reach the game-over canvas after the same delay.
		if (KetThuc && !KTBlink) {
			if (Time.time - BDDemBlink > tgblink) {
				CanGO.enabled = true;
				CanPlay.enabled = false;
			}
		}

		// The two-tile window has run out. The game ends on the lowest black tile on screen, which
		// is the one the player failed to tap.
		if (KTPhim1) {
			if (Time.time - TGPhim1 > TGGiuaHaiPhim) {
				Speed = 0;
				// 99999 is a sentinel above any screen y. If no black tile exists, VTMin stays 1
				// and Button1 blinks.
				float YMin = 99999;
				int VTMin = 1;
				for (int i = 1; i < 21; i++) {
					gox = GameObject.Find ("Button"+i.ToString());
					imx = gox.GetComponent<Image> ();
					if (imx.sprite == BlackS) {
						if (gox.transform.position.y < YMin) {
							YMin = gox.transform.position.y;
							VTMin = i;
						}
					}
				}
				KTPhim1 = false;
				ButtonBiBlink = "Button" + VTMin.ToString ();
				MauBiBlink = BlackS;
				BDDemBlink = Time.time;
				KTBlink = true;
				PlayFail ();
				KetThuc = true;
			}
		}


		// Consumes the flag set from outside. Every button moves up by one row spacing, then the
		// four buttons from NhomBi are placed back at Button1's original height and whitened.
		// After that the game ends with blinking on the last ButtonBiBlink. Because KetThuc is set
		// after the once-only block above, the bookkeeping runs on the next frame.
		if (KTChuyenNguoc) {
				for (int i = 1; i < 21; i++) {
					gox = GameObject.Find ("Button"+i.ToString());
					Vector3 Vt3Tam2 = gox.transform.position;
					Vt3Tam2.y += kc;
					gox.transform.position = Vt3Tam2;
				}
			// Thả màu
				for (int i = NhomBi; i < NhomBi + 4; i++) {
					// Only y is replaced, so the row keeps its own x positions.
					gox = GameObject.Find ("Button"+i.ToString());
					Vt3Tam = gox.transform.position;
					Vt3Tam.y = Vt3Day1.y;
					gox.transform.position = Vt3Tam;
					imx = gox.GetComponent<Image> ();
					imx.sprite = WhiteS;
				}
				KTChuyenNguoc = false;
				KetThuc = true;
				BDDemBlink = Time.time;
				KTBlink = true;
		}


		// Drives the text's alpha with sin(time × 40), a full cycle about every 0.157 s, while
		// keeping its color.
		if (KTHighScore) {
			textnewbest.color = new Color (textnewbest.color.r, textnewbest.color.g, textnewbest.color.b, Mathf.Sin (Time.time * 40));
		}
	}

	public bool KTDiChuyen;
	/// <summary>
	/// Guards the one-time end bookkeeping in Update.
	/// </summary>
	private bool KTSetKetThuc;
	/// <summary>
	/// Speed is set from the screen height in Start and zeroed on every loss.
	/// </summary>
	public float Speed;
	/// <summary>
	/// Button1's position recorded in Awake before any movement.
	/// </summary>
	private Vector3 Vt3Day1;
	/// <summary>
	/// s[i] is the native handle of sample i + 1 for i from 0 to 60. p stores the stream id of the
	/// last play of each index.
	/// </summary>
	public int[] s;
	public int[] p;

	/// <summary>
	/// Maps one song character to a two-digit sound index: digits and their shifted symbols come
	/// first, then letters. For example, '1' gives "00", '^' gives "10" and 'q' gives "17". Any
	/// unlisted character gives "99", so every character yields exactly two digits and ChuyenMau
	/// can split the result in fixed pairs.
	/// </summary>
	public string CharToNum(char c){
		string kq="";
		if (c == '1') {
			kq = "00";
		} else if (c == '!') {
			kq = "01";
		} else if (c == '2') {
			kq = "02";
		} else if (c == '@') {
			kq = "03";
		} else if (c == '3') {
			kq = "04";
		} else if (c == '4') {
			kq = "05";
		} else if (c == '$') {
			kq = "06";
		} else if (c == '5') {
			kq = "07";
		} else if (c == '%') {
			kq = "08";
		} else if (c == '6') {
			kq = "09";
		} else if (c == '^') {
			kq = "10";
		} else if (c == '7') {
			kq = "11";
		} else if (c == '8') {
			kq = "12";
		} else if (c == '*') {
			kq = "13";
		} else if (c == '9') {
			kq = "14";
		} else if (c == '(') {
			kq = "15";
		} else if (c == '0') {
			kq = "16";
		} else if (c == 'q') {
			kq = "17";
		} else if (c == 'Q') {
			kq = "18";
		} else if (c == 'w') {
			kq = "19";
		} else if (c == 'W') {
			kq = "20";
		} else if (c == 'e') {
			kq = "21";
		} else if (c == 'E') {
			kq = "22";
		} else if (c == 'r') {
			kq = "23";
		} else if (c == 't') {
			kq = "24";
		} else if (c == 'T') {
			kq = "25";
		} else if (c == 'y') {
			kq = "26";
		} else if (c == 'Y') {
			kq = "27";
		} else if (c == 'u') {
			kq = "28";
		} else if (c == 'i') {
			kq = "29";
		} else if (c == 'I') {
			kq = "30";
		} else if (c == 'o') {
			kq = "31";
		} else if (c == 'O') {
			kq = "32";
		} else if (c == 'p') {
			kq = "33";
		} else if (c == 'P') {
			kq = "34";
		} else if (c == 'a') {
			kq = "35";
		} else if (c == 's') {
			kq = "36";
		} else if (c == 'S') {
			kq = "37";
		} else if (c == 'd') {
			kq = "38";
		} else if (c == 'D') {
			kq = "39";
		} else if (c == 'f') {
			kq = "40";
		} else if (c == 'g') {
			kq = "41";
		} else if (c == 'G') {
			kq = "42";
		} else if (c == 'h') {
			kq = "43";
		} else if (c == 'H') {
			kq = "44";
		} else if (c == 'j') {
			kq = "45";
		} else if (c == 'J') {
			kq = "46";
		} else if (c == 'k') {
			kq = "47";
		} else if (c == 'l') {
			kq = "48";
		} else if (c == 'L') {
			kq = "49";
		} else if (c == 'z') {
			kq = "50";
		} else if (c == 'Z') {
			kq = "51";
		} else if (c == 'x') {
			kq = "52";
		} else if (c == 'c') {
			kq = "53";
		} else if (c == 'C') {
			kq = "54";
		} else if (c == 'v') {
			kq = "55";
		} else if (c == 'V') {
			kq = "56";
		} else if (c == 'b') {
			kq = "57";
		} else if (c == 'B') {
			kq = "58";
		} else if (c == 'n') {
			kq = "59";
		} else if (c == 'm') {
			kq = "60";
		} else if (c == 'M') {
			kq = "61";
		} else if (c == '?') {
			kq = "62";
		} else {
			// "99" marks an unknown character; ChuyenMau's check for indices below 80 skips it.
			kq = "99";
		}
		return kq;
	}

	/// <summary>
	/// Plays the note for one raw song character directly, using the same character order as
	/// CharToNum, and stores the stream id in p. Characters it does not list play nothing.
	/// </summary>
	private void PlayPiano(char C)
	{
		switch (C) {
		case '1':
			p[0] = AndroidNativeAudio.play(s[0],1,-1,1,0,1);
			break;
		case '!':
			p[1] = AndroidNativeAudio.play(s[1],1,-1,1,0,1);
			break;
		case '2':
			p[2] = AndroidNativeAudio.play(s[2],1,-1,1,0,1);
			break;
		case '@':
			p[3] = AndroidNativeAudio.play(s[3],1,-1,1,0,1);
			break;
		case '3':
			p[4] = AndroidNativeAudio.play(s[4],1,-1,1,0,1);
			break;
		case '4':
			p[5] = AndroidNativeAudio.play(s[5],1,-1,1,0,1);
			break;
		case '$':
			p[6] = AndroidNativeAudio.play(s[6],1,-1,1,0,1);
			break;
		case '5':
			p[7] = AndroidNativeAudio.play(s[7],1,-1,1,0,1);
			break;
		case '%':
			p[8] = AndroidNativeAudio.play(s[8],1,-1,1,0,1);
			break;
		case '6':
			p[9] = AndroidNativeAudio.play(s[9],1,-1,1,0,1);
			break;
		case '^':
			p[10] = AndroidNativeAudio.play(s[10],1,-1,1,0,1);
			break;
		case '7':
			p[11] = AndroidNativeAudio.play(s[11],1,-1,1,0,1);
			break;
		case '8':
			p[12] = AndroidNativeAudio.play(s[12],1,-1,1,0,1);
			break;
		case '*':
			p[13] = AndroidNativeAudio.play(s[13],1,-1,1,0,1);
			break;
		case '9':
			p[14] = AndroidNativeAudio.play(s[14],1,-1,1,0,1);
			break;
		case '(':
			p[15] = AndroidNativeAudio.play(s[15],1,-1,1,0,1);
			break;
		case '0':
			p[16] = AndroidNativeAudio.play(s[16],1,-1,1,0,1);
			break;
		case 'q':
			p[17] = AndroidNativeAudio.play(s[17],1,-1,1,0,1);
			break;
		case 'Q':
			p[18] = AndroidNativeAudio.play(s[18],1,-1,1,0,1);
			break;
		case 'w':
			p[19] = AndroidNativeAudio.play(s[19],1,-1,1,0,1);
			break;
		case 'W':
			p[20] = AndroidNativeAudio.play(s[20],1,-1,1,0,1);
			break;
		case 'e':
			p[21] = AndroidNativeAudio.play(s[21],1,-1,1,0,1);
			break;
		case 'E':
			p[22] = AndroidNativeAudio.play(s[22],1,-1,1,0,1);
			break;
		case 'r':
			p[23] = AndroidNativeAudio.play(s[23],1,-1,1,0,1);
			break;
		case 't':
			p[24] = AndroidNativeAudio.play(s[24],1,-1,1,0,1);
			break;
		case 'T':
			p[25] = AndroidNativeAudio.play(s[25],1,-1,1,0,1);
			break;
		case 'y':
			p[26] = AndroidNativeAudio.play(s[26],1,-1,1,0,1);
			break;
		case 'Y':
			p[27] = AndroidNativeAudio.play(s[27],1,-1,1,0,1);
			break;
		case 'u':
			p[28] = AndroidNativeAudio.play(s[28],1,-1,1,0,1);
			break;
		case 'i':
			p[29] = AndroidNativeAudio.play(s[29],1,-1,1,0,1);
			break;
		case 'I':
			p[30] = AndroidNativeAudio.play(s[30],1,-1,1,0,1);
			break;
		case 'o':
			p[31] = AndroidNativeAudio.play(s[31],1,-1,1,0,1);
			break;
		case 'O':
			p[32] = AndroidNativeAudio.play(s[32],1,-1,1,0,1);
			break;
		case 'p':
			p[33] = AndroidNativeAudio.play(s[33],1,-1,1,0,1);
			break;
		case 'P':
			p[34] = AndroidNativeAudio.play(s[34],1,-1,1,0,1);
			break;
		case 'a':
			p[35] = AndroidNativeAudio.play(s[35],1,-1,1,0,1);
			break;
		case 's':
			p[36] = AndroidNativeAudio.play(s[36],1,-1,1,0,1);
			break;
		case 'S':
			p[37] = AndroidNativeAudio.play(s[37],1,-1,1,0,1);
			break;
		case 'd':
			p[38] = AndroidNativeAudio.play(s[38],1,-1,1,0,1);
			break;
		case 'D':
			p[39] = AndroidNativeAudio.play(s[39],1,-1,1,0,1);
			break;
		case 'f':
			p[40] = AndroidNativeAudio.play(s[40],1,-1,1,0,1);
			break;
		case 'g':
			p[41] = AndroidNativeAudio.play(s[41],1,-1,1,0,1);
			break;
		case 'G':
			p[42] = AndroidNativeAudio.play(s[42],1,-1,1,0,1);
			break;
		case 'h':
			p[43] = AndroidNativeAudio.play(s[43],1,-1,1,0,1);
			break;
		case 'H':
			p[44] = AndroidNativeAudio.play(s[44],1,-1,1,0,1);
			break;
		case 'j':
			p[45] = AndroidNativeAudio.play(s[45],1,-1,1,0,1);
			break;
		case 'J':
			p[46] = AndroidNativeAudio.play(s[46],1,-1,1,0,1);
			break;
		case 'k':
			p[47] = AndroidNativeAudio.play(s[47],1,-1,1,0,1);
			break;
		case 'l':
			p[48] = AndroidNativeAudio.play(s[48],1,-1,1,0,1);
			break;
		case 'L':
			p[49] = AndroidNativeAudio.play(s[49],1,-1,1,0,1);
			break;
		case 'z':
			p[50] = AndroidNativeAudio.play(s[50],1,-1,1,0,1);
			break;
		case 'Z':
			p[51] = AndroidNativeAudio.play(s[51],1,-1,1,0,1);
			break;
		case 'x':
			p[52] = AndroidNativeAudio.play(s[52],1,-1,1,0,1);
			break;
		case 'c':
			p[53] = AndroidNativeAudio.play(s[53],1,-1,1,0,1);
			break;
		case 'C':
			p[54] = AndroidNativeAudio.play(s[54],1,-1,1,0,1);
			break;
		case 'v':
			p[55] = AndroidNativeAudio.play(s[55],1,-1,1,0,1);
			break;
		case 'V':
			p[56] = AndroidNativeAudio.play(s[56],1,-1,1,0,1);
			break;
		case 'b':
			p[57] = AndroidNativeAudio.play(s[57],1,-1,1,0,1);
			break;
		case 'B':
			p[58] = AndroidNativeAudio.play(s[58],1,-1,1,0,1);
			break;
		case 'n':
			p[59] = AndroidNativeAudio.play(s[59],1,-1,1,0,1);
			break;
		case 'm':
			p[60] = AndroidNativeAudio.play(s[60],1,-1,1,0,1);
			break;
		case 'M':
			p[61] = AndroidNativeAudio.play(s[61],1,-1,1,0,1);
			break;
		case '?':
			p[62] = AndroidNativeAudio.play(s[62],1,-1,1,0,1);
			break;
		}
	}

	/// <summary>
	/// Closes the quit canvas and restores normal time so the round continues.
	/// </summary>
	public void ResumeClick()
	{
		ClickS.Play();
		Time.timeScale = 1;
		CanQuit.enabled = false;
	}

	/// <summary>
	/// Opens the developer's store page.
	/// </summary>
	public void MoreGameClick()
	{
		ClickS.Play ();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	/// <summary>
	/// Frees every native sample handle and the pool before returning to the menu scene. Time scale
	/// is reset first so the menu does not start frozen if the quit canvas had paused the game.
	/// </summary>
	public void HomeClick()
	{
		for (int i = 0; i < 61; i++) {
			AndroidNativeAudio.unload (s[i]);
		}
		AndroidNativeAudio.releasePool ();
		ClickS.Play();
		Time.timeScale = 1;
		SceneManager.LoadScene("Menu");
	}

	/// <summary>
	/// Reloads this scene for a new round. The sound pool stays loaded, and Awake reads the stored
	/// handles back.
	/// </summary>
	public void RePlayClick()
	{
		ClickS.Play();
		Time.timeScale = 1;
		SceneManager.LoadScene("Play3");
	}

	public void QuitClick()
	{
		Application.Quit();
	}

	/// <summary>
	/// Waits for the end of the frame, then builds an Android ACTION_SEND intent with plain-text
	/// type and the subject and body fields. It wraps the intent in a chooser titled "Share Via"
	/// and starts it from the current Unity activity. It works only when running on Android.
	/// </summary>
	IEnumerator ShareAndroidText()
	{
		yield return new WaitForEndOfFrame();

		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		// Intent setters return the intent itself, hence the calls typed as AndroidJavaObject
		// whose results are discarded.
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), body);

		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		// createChooser lets the user pick the target app instead of sending to a default one.
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject> ("createChooser", intentObject, "Share Via");
		currentActivity.Call ("startActivity", jChooser);


	}
}
