/*
 * Runs the main menu scene. Awake writes first-run defaults into PlayerPrefs, counts launches and
 * sets button sprites. Start looks up the canvases and the five audio sources that every handler
 * shares, and decides whether a promotional prompt appears. UI callbacks then read and write the
 * same PlayerPrefs keys: choosing a song index, toggling the instrument and sign-in flags,
 * spending diamonds to unlock songs, and loading a play scene with an easy-mode flag. Awake must
 * run before Start, and Start before any handler or Update, because those use the canvases and the
 * ClickS and BuyS sources that Start assigns.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GooglePlayGames;

/// <summary>
/// The public sprites are assigned in the Unity Inspector. Everything else is looked up at runtime
/// by GameObject name, so the scene must contain active objects with the exact names used below.
/// </summary>
public class MainScript : MonoBehaviour {
	public Sprite BlackS; public Sprite WhiteS; public Sprite TranS;
	public Sprite BlueS; public Sprite RedS; public Sprite GreenS;
	public Sprite PlayGameS, PlayGameGachS; 
    public Sprite NCPiano, NCGuitar;
	/// <summary>
	/// The audio sources are filled in Start from this GameObject's AudioSource components, in
	/// component order.
	/// </summary>
	AudioSource ClickS;
	AudioSource FinishS;
	AudioSource FailS;
	AudioSource HSS;
	AudioSource BuyS;
	/// <summary>
	/// These are scratch references that handlers overwrite on each call. They carry no state from
	/// one call to the next.
	/// </summary>
	Image imt; Button btt; Text txt;
	/// <summary>
	/// Panels are shown and hidden by toggling Canvas.enabled, so their GameObjects stay active.
	/// GameObject.Find can still locate children such as ImageSong2 while a canvas is hidden.
	/// </summary>
	Canvas CanStart;
	Canvas CanSong;
	Canvas CanNen;
	Canvas CanQuit;
	Canvas CanADS;
    Canvas CanTroll;
    Canvas CanEd;
	AudioSource[] Au;
	/// <summary>
	/// These are scratch references for whichever button is currently being restyled.
	/// </summary>
	GameObject gox;
	Image imx;
	void Awake () {
        // DaLoadSound and DaLogin are reset on every launch, unlike the HasKey-guarded keys below,
        // which keep their saved values.
        PlayerPrefs.SetInt("DaLoadSound", 0);
        // The HasKey guard writes a default only when the key has never been stored, so choices
        // and purchases survive restarts.
        if (!PlayerPrefs.HasKey("DaNoAds")) {
            PlayerPrefs.SetInt("DaNoAds", 0);
        }
        if (!PlayerPrefs.HasKey("Piano")) {
            PlayerPrefs.SetInt("Piano", 1);
        }    
		if (!PlayerPrefs.HasKey("PlayGame")) {
			PlayerPrefs.SetInt("PlayGame", 0);
		}
        if (!PlayerPrefs.HasKey("SoLanYes")) {
            PlayerPrefs.SetInt("SoLanYes", 0);
        }
        if (!PlayerPrefs.HasKey("SoLanNo")) {
            PlayerPrefs.SetInt("SoLanNo", 0);
        }
        // Only a successful Authenticate callback sets DaLogin back to 1, so the value reflects
        // sign-in during the current session.
        PlayerPrefs.SetInt("DaLogin", 0);
        // GameObject.Find returns null when the name is missing or the object is inactive, and
        // GetComponent would then throw.
        gox = GameObject.Find("ButtonNhacCu");
        imx = gox.GetComponent<Image>();
        // A Piano value of 1 shows the piano sprite, and any other value shows the guitar sprite.
        if (PlayerPrefs.GetInt("Piano") == 1) {
            imx.sprite = NCPiano;
        } else {
            imx.sprite = NCGuitar;
        }
		gox = GameObject.Find("ButtonPlayGame");
        imx = gox.GetComponent<Image>();
        // A player who opted in earlier is signed in again automatically. The callback is
        // asynchronous, so DaLogin can still be 0 when Start and the first handlers run.
        if (PlayerPrefs.GetInt("PlayGame") == 1) {
        	imx.sprite = PlayGameGachS;
        	PlayGamesPlatform.Activate();
			Social.localUser.Authenticate((bool success) => {
			    if (success) {
			        PlayerPrefs.SetInt("DaLogin", 1);
			    }
			});
        } else {
        	imx.sprite = PlayGameS;
        }
        // Buy1 starts at 1, so song 1 is unlocked from the beginning. Buy2 to Buy15 start at 0,
        // which matches the 2 to 15 range that MoreSongClick and the ButtonBuyNCL handlers cover.
        if (!PlayerPrefs.HasKey("Buy1")) {
			PlayerPrefs.SetInt("Buy1", 1);
		}
		if (!PlayerPrefs.HasKey("Buy2")) {
			PlayerPrefs.SetInt("Buy2", 0);
		}
		if (!PlayerPrefs.HasKey("Buy3")) {
			PlayerPrefs.SetInt("Buy3", 0);
		}
		if (!PlayerPrefs.HasKey("Buy4")) {
			PlayerPrefs.SetInt("Buy4", 0);
		}
		if (!PlayerPrefs.HasKey("Buy5")) {
			PlayerPrefs.SetInt("Buy5", 0);
		}
		if (!PlayerPrefs.HasKey("Buy6")) {
			PlayerPrefs.SetInt("Buy6", 0);
		}
		if (!PlayerPrefs.HasKey("Buy7")) {
			PlayerPrefs.SetInt("Buy7", 0);
		}
		if (!PlayerPrefs.HasKey("Buy8")) {
			PlayerPrefs.SetInt("Buy8", 0);
		}
		if (!PlayerPrefs.HasKey("Buy9")) {
			PlayerPrefs.SetInt("Buy9", 0);
		}
		if (!PlayerPrefs.HasKey("Buy10")) {
			PlayerPrefs.SetInt("Buy10", 0);
		}
		if (!PlayerPrefs.HasKey("Buy11")) {
			PlayerPrefs.SetInt("Buy11", 0);
		}
		if (!PlayerPrefs.HasKey("Buy12")) {
			PlayerPrefs.SetInt("Buy12", 0);
		}
		if (!PlayerPrefs.HasKey("Buy13")) {
			PlayerPrefs.SetInt("Buy13", 0);
		}
		if (!PlayerPrefs.HasKey("Buy14")) {
			PlayerPrefs.SetInt("Buy14", 0);
		}
		if (!PlayerPrefs.HasKey("Buy15")) {
			PlayerPrefs.SetInt("Buy15", 0);
		}
		// This keeps the device screen from dimming or locking while the app runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (!PlayerPrefs.HasKey("EasyMode")) {
			PlayerPrefs.SetInt("EasyMode", 1);
		}
		if (!PlayerPrefs.HasKey("Diamonds")) {
			// A new player starts with 1000 diamonds, while each song unlock below needs 2000, so
			// an unlock needs more diamonds first.
			PlayerPrefs.SetInt("Diamonds", 1000);
		}
		if (!PlayerPrefs.HasKey("Un1")) {
			PlayerPrefs.SetInt("Un1", 0);
		}
		if (!PlayerPrefs.HasKey("Un2")) {
			PlayerPrefs.SetInt("Un2", 0);
		}
		if (!PlayerPrefs.HasKey("Un3")) {
			PlayerPrefs.SetInt("Un3", 0);
		}
		if (!PlayerPrefs.HasKey("Un4")) {
			PlayerPrefs.SetInt("Un4", 0);
		}
		if (!PlayerPrefs.HasKey("Un5")) {
			PlayerPrefs.SetInt("Un5", 0);
		}
		if (!PlayerPrefs.HasKey("Un6")) {
			PlayerPrefs.SetInt("Un6", 0);
		}
		if (!PlayerPrefs.HasKey("Un7")) {
			PlayerPrefs.SetInt("Un7", 0);
		}
		if (!PlayerPrefs.HasKey("Un8")) {
			PlayerPrefs.SetInt("Un8", 0);
		}
		if (!PlayerPrefs.HasKey("Un9")) {
			PlayerPrefs.SetInt("Un9", 0);
		}
		if (!PlayerPrefs.HasKey("Un10")) {
			PlayerPrefs.SetInt("Un10", 0);
		}
		if (!PlayerPrefs.HasKey("Un11")) {
			PlayerPrefs.SetInt("Un11", 0);
		}	
		// BaiChon holds the selected song index. It defaults to 0 and is overwritten by the
		// ButtonNCC handlers.
		if (!PlayerPrefs.HasKey("BaiChon")) {
			PlayerPrefs.SetInt("BaiChon", 0);
		}
		// TopClick reports these six values as leaderboard scores. HighScorePlay2 and
		// HighScorePlay3 are seeded with 9999 instead of 0, so 9999 is what gets reported for them
		// until they are overwritten.
		if (!PlayerPrefs.HasKey("HighScorePlay0")) {
			PlayerPrefs.SetInt("HighScorePlay0", 0);
		}
		if (!PlayerPrefs.HasKey("HighScorePlay1")) {
			PlayerPrefs.SetInt("HighScorePlay1", 0);
		}
		if (!PlayerPrefs.HasKey("HighScorePlay2")) {
			PlayerPrefs.SetInt("HighScorePlay2", 9999);
		}
		if (!PlayerPrefs.HasKey("HighScorePlay3")) {
			PlayerPrefs.SetInt("HighScorePlay3", 9999);
		}
		if (!PlayerPrefs.HasKey("HighScorePlay4")) {
			PlayerPrefs.SetInt("HighScorePlay4", 0);
		}
		if (!PlayerPrefs.HasKey("HighScorePlay5")) {
			PlayerPrefs.SetInt("HighScorePlay5", 0);
		}
		if (!PlayerPrefs.HasKey("SoLanPlayNew")) {
			PlayerPrefs.SetInt("SoLanPlayNew", 0);
		}
		// The launch counter rises by one on every Awake, so the first launch stores 1. Start uses
		// the counter to decide when a prompt may appear.
		PlayerPrefs.SetInt("SoLanPlayNew", PlayerPrefs.GetInt("SoLanPlayNew")+1);
	}

    void Start() {

		// When SoLanPlay is positive, Diamonds is replaced rather than increased by SoLanPlay
		// times 100, and SoLanPlay is then zeroed so this runs once. For example, SoLanPlay 7 sets
		// Diamonds to 700 whatever the previous balance was.
		if (PlayerPrefs.HasKey("SoLanPlay")) {
			if (PlayerPrefs.GetInt("SoLanPlay") > 0){
				PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("SoLanPlay")*100);
				PlayerPrefs.SetInt("SoLanPlay", 0);
			}
		}

		// The banner is requested only while DaNoAds is 0. Any other stored value suppresses it
		// here.
		if (PlayerPrefs.GetInt("DaNoAds") == 0) {
			AdmobVNTIS._showBanner();
		}
		// Only CanStart starts visible, and every other canvas is hidden. Later handlers assume
		// all seven lookups succeeded.
		CanStart = GameObject.Find("CanvasStart").GetComponent<Canvas>();
		CanStart.enabled = true;
		CanSong = GameObject.Find("CanvasSong").GetComponent<Canvas>();
		CanSong.enabled = false;
		CanNen = GameObject.Find("CanvasNen").GetComponent<Canvas>();
		CanNen.enabled = false;
        CanQuit = GameObject.Find("CanvasQuit").GetComponent<Canvas>();
        CanQuit.enabled = false;
		CanADS = GameObject.Find("CanvasADS").GetComponent<Canvas>();
        CanADS.enabled = false;
        CanEd = GameObject.Find("CanvasED").GetComponent<Canvas>();
        CanEd.enabled = false;
        CanTroll = GameObject.Find("CanvasTROLL").GetComponent<Canvas>();
        CanTroll.enabled = false;
        // A prompt is considered only on even launch counts above 3. For example, counts 4, 6 and
        // 8 qualify, while 3 and 5 do not. The SoLanYesKpop and SoLanNoKpop keys have no seeded
        // default, and GetInt returns 0 for a missing key, so the first check passes at first.
        if (PlayerPrefs.GetInt("SoLanPlayNew")>3 && (PlayerPrefs.GetInt("SoLanPlayNew")%2==0)) {
            // CanEd has priority. It stops appearing after one YesKpop answer or two NoKpop
            // answers.
            if (PlayerPrefs.GetInt("SoLanYesKpop")<1 && PlayerPrefs.GetInt("SoLanNoKpop")<2) {
               CanEd.enabled = true; 
            }
            // CanTroll is considered only when CanEd stayed hidden, so at most one prompt shows
            // per launch.
            if (CanEd.enabled==false) {
                if (PlayerPrefs.GetInt("SoLanYes")<1 && PlayerPrefs.GetInt("SoLanNo")<2) {
                    CanTroll.enabled = true;
                }
            }
        }
        txt = GameObject.Find("TextDiamonds").GetComponent<Text>();
        // The balance is displayed with a leading colon. The buy handlers rewrite it in the same
        // format after each purchase.
        txt.text = ":"+PlayerPrefs.GetInt("Diamonds").ToString();
		gox = GameObject.Find("ButtonPlayGame");
        imx = gox.GetComponent<Image>();
        if (PlayerPrefs.GetInt("PlayGame") == 1) {
        	imx.sprite = PlayGameGachS;
        } else {
        	imx.sprite = PlayGameS;
        }
        // GetComponents returns the components in their order on the GameObject. Fewer than five
        // AudioSource components would make the indexing below throw.
        Au = GetComponents<AudioSource>();         
        ClickS = Au[0];        
        FinishS = Au[1];        
        FailS = Au[2];
		HSS = Au[3];
		BuyS = Au[4];
    }
	/// <summary>
	/// This flips Piano between 1 and 0 and swaps the button sprite to match. The new value
	/// persists across launches.
	/// </summary>
	public void NhacCuClick() {
        gox = GameObject.Find("ButtonNhacCu");
        imx = gox.GetComponent<Image>();
        if (PlayerPrefs.GetInt("Piano") == 1) {
            imx.sprite = NCGuitar;
            PlayerPrefs.SetInt("Piano", 0);
        } else {
            imx.sprite = NCPiano;
            PlayerPrefs.SetInt("Piano", 1);
        }
    }

	/// <summary>
	/// Turning the opt-in off clears PlayGame and DaLogin. Turning it on activates the platform and
	/// starts sign-in, and DaLogin becomes 1 only if that succeeds, so a failure leaves it at 0.
	/// </summary>
	public void PlayGameClick() {
		ClickS.Play ();
		gox = GameObject.Find("ButtonPlayGame");
        imx = gox.GetComponent<Image>();
        if (PlayerPrefs.GetInt("PlayGame") == 1) {
        	imx.sprite = PlayGameS;
        	PlayerPrefs.SetInt("PlayGame", 0);
        	PlayerPrefs.SetInt("DaLogin", 0);
        } else {
        	imx.sprite = PlayGameGachS;
        	PlayerPrefs.SetInt("PlayGame", 1);
			PlayGamesPlatform.Activate();
			Social.localUser.Authenticate((bool success) => {
			    if (success) {
			        PlayerPrefs.SetInt("DaLogin", 1);
			    }
			});
        }
	}

	/// <summary>
	/// Each ButtonNCC handler stores song index N in BaiChon, closes the song list, and shows the
	/// banner again, which MoreSongClick had hidden.
	/// </summary>
	public void Button0CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 0);
		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button1CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 1);
		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button2CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 2);
		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	/// <summary>
	/// This is the same as the other song handlers. Showing the banner before hiding the list
	/// changes nothing, because both are set in the same frame.
	/// </summary>
	public void Button3CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 3);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}

	public void Button4CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 4);
		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button5CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 5);
		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button6CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 6);
		CanSong.enabled = false;
		AdmobVNTIS._showBanner();
	}

	public void Button7CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 7);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}

	public void Button8CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 8);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}

	public void Button9CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 9);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}
	public void Button10CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 10);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}
	public void Button11CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 11);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}
	public void Button12CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 12);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}
	public void Button13CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 13);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}
	public void Button14CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 14);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}
	/// <summary>
	/// Index 15 is the highest song slot that the unlock loop and the buy handlers cover.
	/// </summary>
	public void Button15CC() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("BaiChon", 15);
		AdmobVNTIS._showBanner();
		CanSong.enabled = false;
	}		
    /// <summary>
    /// Escape closes one panel per press, in priority order: CanADS, then CanSong, then the quit
    /// panel toggles. For example, with the song list open and the quit panel hidden, the first
    /// press closes the list, the second opens the quit panel and the third closes it.
    /// </summary>
    void Update()  {            
	    if (Input.GetKeyDown(KeyCode.Escape))             
	    {
            ClickS.Play(); 
	        if (CanADS.enabled == true)
	        {
	            CanADS.enabled = false;
	        }
	        else if (CanSong.enabled == true)
                {
                    CanSong.enabled = false;
                }
	        else if (CanQuit.enabled == false)
	        {
				CanQuit.enabled = true;
	        }
	        else if (CanQuit.enabled == true)
	        {
				CanQuit.enabled = false;
	        }
	    }
    }

	/// <summary>
	/// Each Play handler writes EasyMode before loading. PlayerPrefs persists across the scene
	/// change, so the loaded scene can read it. Play0 and Play1 load Play1, Play2 and Play3 load
	/// Play2, and Play4 and Play5 load Play3, each pair differing only in EasyMode.
	/// </summary>
	public void Play0Cl() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("EasyMode", 1);
		SceneManager.LoadScene("Play1");
	}

	public void Play1Cl() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("EasyMode", 0);
		SceneManager.LoadScene("Play1");
	}

	public void Play2Cl() {
		ClickS.Play ();
		PlayerPrefs.SetInt ("EasyMode", 0);
		SceneManager.LoadScene("Play2");
	}

	public void Play3Cl() {
		PlayerPrefs.SetInt ("EasyMode", 1);
		ClickS.Play ();
		SceneManager.LoadScene("Play2");
	}

	public void Play4Cl() {
		PlayerPrefs.SetInt ("EasyMode", 1);
		ClickS.Play ();
		SceneManager.LoadScene("Play3");
	}

	public void Play5Cl() {
		PlayerPrefs.SetInt ("EasyMode", 0);
		ClickS.Play ();
		SceneManager.LoadScene("Play3");
	}

	/// <summary>
	/// This opens the song list and hides the banner while it is visible. For every purchased song,
	/// it hides the lock image, the buy button graphic and the price text.
	/// </summary>
	public void MoreSongClick() {
		ClickS.Play ();
		CanSong.enabled = true;
		AdmobVNTIS._hideBanner();
		// Because the condition is i less than 16, index 15 is included. The loop starts at 2
		// because Buy1 is seeded as unlocked.
		for (int i = 2; i<16;i++) {
			if (PlayerPrefs.GetInt("Buy"+i.ToString()) == 1) {
				imt = GameObject.Find("ImageSong"+i.ToString()).GetComponent<Image>();
				imt.enabled = false;
				btt = GameObject.Find("ButtonBuy"+i.ToString()).GetComponent<Button>();
				btt.image.enabled = false;
				txt = GameObject.Find("TextSong"+i.ToString()).GetComponent<Text>();
				txt.enabled = false;
			}
		}
	}

	/// <summary>
	/// This hides the quit panel without quitting, the same effect as a second Escape press.
	/// </summary>
	public void ResumeClick() {
		ClickS.Play ();
		CanQuit.enabled = false;
	}
	/// <summary>
	/// This opens an external store page through the operating system and leaves the app running.
	/// </summary>
	public void MoreGameClick() {
		ClickS.Play ();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=zalvaZo+Games");
	}

    public void TrollGameClick() {
        ClickS.Play();
        Application.OpenURL("market://details?id=obvevik.pianotroll");
    }

	/// <summary>
	/// The leaderboard path forces the opt-in flag on and swaps the sprite, then signs in again,
	/// even if the player is already signed in.
	/// </summary>
	public void TopClick() {
		ClickS.Play ();
		if (PlayerPrefs.GetInt("PlayGame") == 0) {
			gox = GameObject.Find("ButtonPlayGame");
        	imx = gox.GetComponent<Image>();
        	imx.sprite = PlayGameGachS;
        	PlayerPrefs.SetInt("PlayGame", 1);
		}
		PlayGamesPlatform.Activate();
		Social.localUser.Authenticate((bool success) => {
		    if (success) {
		        PlayerPrefs.SetInt("DaLogin", 1);
				// The report callbacks ignore their success flag. A failed report is silent.
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay0"), "YOUR_LEADERBOARD_ID_0", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay1"), "YOUR_LEADERBOARD_ID_1", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay2"), "YOUR_LEADERBOARD_ID_2", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay3"), "YOUR_LEADERBOARD_ID_3", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay4"), "YOUR_LEADERBOARD_ID_4", (bool x) => {
				});
				Social.ReportScore (PlayerPrefs.GetInt ("HighScorePlay5"), "YOUR_LEADERBOARD_ID_5", (bool x) => {
				});
				// The leaderboard UI opens only after a successful sign-in. On failure the click
				// has no visible effect beyond the sound.
				Social.ShowLeaderboardUI ();
		    }
		});
	}
		
	/// <summary>
	/// Application.Quit has no effect inside the Unity editor.
	/// </summary>
	public void QuitCL() {
		Application.Quit();
	}
	public void QuitMeNu() {
		ClickS.Play ();
		CanQuit.enabled = true;
	}
	/// <summary>
	/// This delegates to the IAPManager singleton. This class itself changes neither Diamonds nor
	/// DaNoAds here.
	/// </summary>
	public void InApp1CL() {
		IAPManager.Instance.Buy30000 ();
	}

	public void InApp2CL() {
		IAPManager.Instance.Buynoads ();
	}
		
	/// <summary>
	/// This closes the panel that the buy handlers open when the balance is too low.
	/// </summary>
	public void AdsNoCL() {		
		CanADS.enabled = false;
	}
	/// <summary>
	/// An unlock costs 2000 diamonds. For example, a balance of 3500 passes, Buy2 becomes 1, the
	/// balance drops to 1500 and the label reads ":1500". A balance of 1999 instead opens CanADS,
	/// and nothing is spent.
	/// </summary>
	public void ButtonBuy2CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong2").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy2").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong2").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy2", 1);
			// The check against 2000 just above keeps this subtraction from taking the balance
			// below zero.
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	/// <summary>
	/// This is the same purchase flow as ButtonBuy2CL, for song slot 3.
	/// </summary>
	public void ButtonBuy3CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong3").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy3").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong3").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy3", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	public void ButtonBuy4CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong4").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy4").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong4").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy4", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	/// <summary>
	/// This shows the same panel that a failed purchase opens.
	/// </summary>
	public void WatchADSCL() {
		CanADS.enabled = true;
	}
	public void ButtonBuy5CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong5").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy5").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong5").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy5", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	public void ButtonBuy6CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong6").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy6").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong6").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy6", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	/// <summary>
	/// This is the same flow for slot 7. Each handler writes only its own BuyN key, so buying one
	/// song never unlocks another.
	/// </summary>
	public void ButtonBuy7CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong7").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy7").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong7").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy7", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	public void ButtonBuy8CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong8").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy8").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong8").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy8", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	public void ButtonBuy9CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong9").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy9").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong9").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy9", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	public void ButtonBuy10CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong10").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy10").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong10").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy10", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	public void ButtonBuy11CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong11").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy11").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong11").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy11", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	/// <summary>
	/// This is the same flow for slot 12. Hiding the images takes effect at once, and MoreSongClick
	/// re-applies it on later openings from the saved BuyN flag.
	/// </summary>
	public void ButtonBuy12CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong12").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy12").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong12").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy12", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	public void ButtonBuy13CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong13").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy13").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong13").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy13", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	public void ButtonBuy14CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong14").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy14").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong14").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy14", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}
	/// <summary>
	/// This is the last slot. Here, as in every ButtonBuyNCL handler, Diamonds is read twice,
	/// before and after the check, with nothing in between that changes it.
	/// </summary>
	public void ButtonBuy15CL() {
		if (PlayerPrefs.GetInt ("Diamonds") >= 2000) {
			imt = GameObject.Find ("ImageSong15").GetComponent<Image> ();
			imt.enabled = false;
			btt = GameObject.Find ("ButtonBuy15").GetComponent<Button> ();
			btt.image.enabled = false;
			txt = GameObject.Find ("TextSong15").GetComponent<Text> ();
			txt.enabled = false;
			PlayerPrefs.SetInt ("Buy15", 1);
			PlayerPrefs.SetInt ("Diamonds", PlayerPrefs.GetInt ("Diamonds") - 2000);
			txt = GameObject.Find ("TextDiamonds").GetComponent<Text> ();
			txt.text = ":" + PlayerPrefs.GetInt ("Diamonds").ToString();
			BuyS.Play ();
		} else {
			CanADS.enabled = true;
		}
	}

    /// <summary>
    /// Each accepted CanTroll prompt adds one to SoLanYes. Because Start requires SoLanYes below 1,
    /// one acceptance stops the prompt permanently.
    /// </summary>
    public void YesTroll() {
        ClickS.Play();
        PlayerPrefs.SetInt("SoLanYes", PlayerPrefs.GetInt("SoLanYes") + 1);
        Application.OpenURL("market://details?id=obvevik.pianotroll");
        CanTroll.enabled = false;
    }

    /// <summary>
    /// Start allows the prompt only while SoLanNo is below 2, so the second decline is the last
    /// time it can appear.
    /// </summary>
    public void NoTroll() {
        CanTroll.enabled = false;
        PlayerPrefs.SetInt("SoLanNo", PlayerPrefs.GetInt("SoLanNo") + 1);
    }

    /// <summary>
    /// One acceptance raises SoLanYesKpop to 1, which fails the check in Start, so CanEd never
    /// reappears.
    /// </summary>
    public void YesKpop() {
        ClickS.Play();
        PlayerPrefs.SetInt("SoLanYesKpop", PlayerPrefs.GetInt("SoLanYesKpop") + 1);
        Application.OpenURL("market://details?id=obvevik.kpoppianotiles");
        CanEd.enabled = false;
    }

    /// <summary>
    /// After two declines, SoLanNoKpop reaches 2 and CanEd stops appearing, which lets CanTroll be
    /// considered on qualifying launches instead.
    /// </summary>
    public void NoKpop() {
        CanEd.enabled = false;
        PlayerPrefs.SetInt("SoLanNoKpop", PlayerPrefs.GetInt("SoLanNoKpop") + 1);
    }
}
