/*
 * Scrolls rows of tile images downward each frame and, when a row's leader touches the trigger
 * object named Button0, lifts it back up and deals the row a new black-and-white pattern. Speed
 * and the other shared game state live on the Play1Script component of the Main Camera, which
 * Start fetches and the later methods read and write. On each wrap, a leader checks its four
 * tiles. A tile still black stops play by zeroing Speed and recording which tile it was, while the
 * other tiles are set to white. The leader then advances the shared cursors BienChayMau and PosRD,
 * uses them to pick one or two new black tiles, and the Button17 row also raises Speed on every
 * ninth wrap while Speed is under a cap.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ButtonMove : MonoBehaviour
{
    /// <summary>
    /// Upper bound for the shared Speed before it is scaled to the screen. Start raises it to 2260
    /// when EasyMode is 1.
    /// </summary>
    private float SPEEDMAX = 2000;
    GameObject Cam, Butt0, Butt5, Butt1, ButtonX;
    Image ImaX;
    /// <summary>
    /// DemTangToc counts wraps toward the next speed increase.
    /// </summary>
    int DemTangToc, RandX;
    Play1Script Play1S;
    /// <summary>
    /// Scratch references for the two-tile pattern branches. Each is reassigned before it is used,
    /// so stale values never carry over.
    /// </summary>
    GameObject bt1, bt2, bt3, bt4;
    Image im1, im2, im3, im4;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the higher cap applies only when
        // EasyMode was stored as 1.
        if (PlayerPrefs.GetInt("EasyMode") == 1)
        {
            SPEEDMAX = 2260;
        }

        Cam = GameObject.Find("Main Camera");
        Butt0 = GameObject.Find("Button0");
        
        // Update and OnTriggerEnter2D both dereference Play1S, so a Main Camera with a Play1Script
        // component must exist when Start runs.
        Play1S = Cam.GetComponent<Play1Script>();
    }


    void Update()
    {

        // Movement waits for BatDau. Because Speed is multiplied by Time.deltaTime it is in units
        // per second, and setting it to 0 freezes every object running this script.
        if (Play1S.BatDau == true)
        {
            transform.Translate(Vector3.down * Play1S.Speed * Time.deltaTime);
        }
        

    }

    /// <summary>
    /// Only a collision with the object named Button0 has any effect. The upward shift applies to
    /// any object with this script, but the checks and new pattern run only for objects named
    /// Button1, Button5, Button9, Button13 or Button17.
    /// </summary>
    void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.name == "Button0")
        {
            // Lifts this object by Play1S.kcc, so a row that has scrolled down onto Button0 is
            // placed higher and falls again.
            Vector3 pos = transform.position;
            pos.y += Play1S.kcc;
            transform.position = pos;

            if (transform.name == "Button1")
            {
                // Each leader owns four consecutive names, here Button1 to Button4. A tile still
                // showing BlackS when its row wraps stops play. If several are black, the
                // highest-numbered one is recorded, because later iterations overwrite the earlier
                // ones. Black tiles are left black, and the others are reset to WhiteS.
                for (int i = 1; i < 5; i++)
                {
                    ButtonX = GameObject.Find("Button" + i);
                    ImaX = ButtonX.GetComponent<Image>();
                    if (ImaX.sprite == Play1S.BlackS)
                    {
                        Play1S.Speed = 0;
                        Play1S.KTChuyenNguoc = true;
                        Play1S.MauBiBlink = Play1S.BlackS;
                        Play1S.ButtonBiBlink = "Button" + i;
                        Play1S.NhomBi = 1;
                    }
                    else
                    {
                        ImaX.sprite = Play1S.WhiteS;
                    }
                }

				// BienChayMau cycles from 0 to DoDaiBai-1 and indexes MotHai below. With DoDaiBai
				// 5 it runs 0,1,2,3,4,0. It is advanced before being read, so each wrap uses the
				// next entry.
				if(Play1S.BienChayMau < Play1S.DoDaiBai - 1)
				{
					Play1S.BienChayMau += 1;
				}
				else
				{
					Play1S.BienChayMau = 0;
				}
				
				// PosRD cycles through 0 to 100 inclusive, which is 101 positions, so RanDArray
				// needs at least 101 entries. For example, 99 becomes 100, then 100 becomes 0.
				if(Play1S.PosRD < 100)
				{
					Play1S.PosRD += 1;
				}
				else
				{
					Play1S.PosRD = 0;
				}

				// Easy mode, or a MotHai entry of 1, blackens a single tile. RanDArray[PosRD] is
				// used directly as the tile number here, so its values must be 1 to 4 to stay
				// inside this group; an entry of 3 picks Button3.
				if (Play1S.EasyM == true)
				{
					ButtonX = GameObject.Find("Button" + Play1S.RanDArray[Play1S.PosRD]);
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else if(Play1S.MotHai[Play1S.BienChayMau] == 1)
				{
					ButtonX = GameObject.Find("Button" + Play1S.RanDArray[Play1S.PosRD]);
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else
				{
					bt1 = GameObject.Find("Button" + 1);
					bt2 = GameObject.Find("Button" + 2);
					bt3 = GameObject.Find("Button" + 3);
					bt4 = GameObject.Find("Button" + 4);
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
                    im4 = bt4.GetComponent<Image>();
					 
					// Random.Range with int arguments excludes the upper bound, so SoNgauNhien is
					// 0, 1 or 2. These pick tiles 1 and 3, tiles 1 and 4, or tiles 2 and 4 to be
					// black. The pair 2 and 3 never occurs.
					int SoNgauNhien = UnityEngine.Random.Range(0, 3);
					if (SoNgauNhien == 0)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					}
					else if (SoNgauNhien == 1)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
					else if (SoNgauNhien == 2)
					{
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}
            }
            else if (transform.name == "Button5")
            {
                // Same steps as the Button1 branch for Button5 to Button8, with NhomBi 5 and 4
                // added to the RanDArray entry. For example, an entry of 2 blackens Button6.
                for (int i = 5; i < 9; i++)
                {
                    ButtonX = GameObject.Find("Button" + i);
                    ImaX = ButtonX.GetComponent<Image>();
                    if (ImaX.sprite == Play1S.BlackS)
                    {
                        Play1S.Speed = 0;
                        Play1S.KTChuyenNguoc = true;
                        Play1S.MauBiBlink = Play1S.BlackS;
                        Play1S.ButtonBiBlink = "Button" + i;
                        Play1S.NhomBi = 5;
                    }
                    else
                    {
                        ImaX.sprite = Play1S.WhiteS;
                    }
                }

				if(Play1S.BienChayMau < Play1S.DoDaiBai - 1)
				{
					Play1S.BienChayMau += 1;
				}
				else
				{
					Play1S.BienChayMau = 0;
				}
				if(Play1S.PosRD <100)
				{
					Play1S.PosRD +=1;
				}
				else
				{
					Play1S.PosRD = 0;
				}

				if (Play1S.EasyM == true)
				{
					// The +4 offset maps RanDArray's 1 to 4 onto this group's Button5 to Button8.
					ButtonX = GameObject.Find("Button" + (4 + Play1S.RanDArray[Play1S.PosRD]));
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else if(Play1S.MotHai[Play1S.BienChayMau] == 1)
				{
					ButtonX = GameObject.Find("Button" + (4 + Play1S.RanDArray[Play1S.PosRD]));
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else
				{
					bt1 = GameObject.Find("Button" + 5);
					bt2 = GameObject.Find("Button" + 6);
					bt3 = GameObject.Find("Button" + 7);
					bt4 = GameObject.Find("Button" + 8);
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
                    im4 = bt4.GetComponent<Image>();

					int SoNgauNhien = UnityEngine.Random.Range(0, 3);
					if (SoNgauNhien == 0)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					}
					else if (SoNgauNhien == 1)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
					else if (SoNgauNhien == 2)
					{
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}

            }
            else if (transform.name == "Button9")
            {
                // Same steps for Button9 to Button12, with NhomBi 9 and an offset of 8.
                for (int i = 9; i < 13; i++)
                {
                    ButtonX = GameObject.Find("Button" + i);
                    ImaX = ButtonX.GetComponent<Image>();
                    if (ImaX.sprite == Play1S.BlackS)
                    {
                        Play1S.Speed = 0;
                        Play1S.KTChuyenNguoc = true;
                        Play1S.MauBiBlink = Play1S.BlackS;
                        Play1S.ButtonBiBlink = "Button" + i;
                        Play1S.NhomBi = 9;
                    }
                    else
                    {
                        ImaX.sprite = Play1S.WhiteS;
                    }
                }

				if(Play1S.BienChayMau < Play1S.DoDaiBai - 1)
				{
					Play1S.BienChayMau += 1;
				}
				else
				{
					Play1S.BienChayMau = 0;
				}
				
				if(Play1S.PosRD < 100)
				{
					Play1S.PosRD += 1;
				}
				else
				{
					Play1S.PosRD = 0;
				}

				if (Play1S.EasyM == true)
				{
					// An entry of 4 gives 8 + 4, which is Button12, the last tile of this group.
					ButtonX = GameObject.Find("Button" + (8 + Play1S.RanDArray[Play1S.PosRD]));
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else if(Play1S.MotHai[Play1S.BienChayMau] == 1)
				{
					ButtonX = GameObject.Find("Button" + (8 + Play1S.RanDArray[Play1S.PosRD]));
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else
				{
					bt1 = GameObject.Find("Button" + 9);
					bt2 = GameObject.Find("Button" + 10);
					bt3 = GameObject.Find("Button" + 11);
					bt4 = GameObject.Find("Button" + 12);
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
                    im4 = bt4.GetComponent<Image>();

					int SoNgauNhien = UnityEngine.Random.Range(0, 3);
					if (SoNgauNhien == 0)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					}
					else if (SoNgauNhien == 1)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
					else if (SoNgauNhien == 2)
					{
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}

            }
            else if (transform.name == "Button13")
            {
                // Same steps for Button13 to Button16, with NhomBi 13 and an offset of 12.
                for (int i = 13; i < 17; i++)
                {
                    ButtonX = GameObject.Find("Button" + i);
                    ImaX = ButtonX.GetComponent<Image>();
                    if (ImaX.sprite == Play1S.BlackS)
                    {
                        Play1S.Speed = 0;
                        Play1S.KTChuyenNguoc = true;
                        Play1S.MauBiBlink = Play1S.BlackS;
                        Play1S.ButtonBiBlink = "Button" + i;
                        Play1S.NhomBi = 13;
                    }
                    else
                    {
                        ImaX.sprite = Play1S.WhiteS;
                    }
                }
				

				if(Play1S.BienChayMau < Play1S.DoDaiBai - 1)
				{
					Play1S.BienChayMau += 1;
				}
				else
				{
					Play1S.BienChayMau = 0;
				}
				
				if(Play1S.PosRD < 100)
				{
					Play1S.PosRD += 1;
				}
				else
				{
					Play1S.PosRD = 0;
				}
				
				if (Play1S.EasyM == true)
				{
					// An entry of 1 gives 12 + 1, which is Button13.
					ButtonX = GameObject.Find("Button" + (12 + Play1S.RanDArray[Play1S.PosRD]));
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else if(Play1S.MotHai[Play1S.BienChayMau] == 1)
				{
					ButtonX = GameObject.Find("Button" + (12 + Play1S.RanDArray[Play1S.PosRD]));
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else
				{
					bt1 = GameObject.Find("Button" + 13);
					bt2 = GameObject.Find("Button" + 14);
					bt3 = GameObject.Find("Button" + 15);
					bt4 = GameObject.Find("Button" + 16);
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
                    im4 = bt4.GetComponent<Image>();

					int SoNgauNhien = UnityEngine.Random.Range(0, 3);
					if (SoNgauNhien == 0)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					}
					else if (SoNgauNhien == 1)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
					else if (SoNgauNhien == 2)
					{
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}


            }
            else if (transform.name == "Button17")
            {
                // Same steps for Button17 to Button20, with NhomBi 17 and an offset of 16. This is
                // the only branch that also counts wraps toward a speed increase.
                for (int i = 17; i < 21; i++)
                {
                    ButtonX = GameObject.Find("Button" + i);
                    ImaX = ButtonX.GetComponent<Image>();
                    if (ImaX.sprite == Play1S.BlackS)
                    {
                        Play1S.Speed = 0;
                        Play1S.KTChuyenNguoc = true;
                        Play1S.MauBiBlink = Play1S.BlackS;
                        Play1S.ButtonBiBlink = "Button" + i;
                        Play1S.NhomBi = 17;
                    }
                    else
                    {
                        ImaX.sprite = Play1S.WhiteS;
                    }
                }


				if(Play1S.BienChayMau < Play1S.DoDaiBai - 1)
				{
					Play1S.BienChayMau += 1;
				}
				else
				{
					Play1S.BienChayMau = 0;
				}
				
				if(Play1S.PosRD < 100)
				{
					Play1S.PosRD += 1;
				}
				else
				{
					Play1S.PosRD = 0;
				}
			
				if (Play1S.EasyM == true)
				{
					// The +16 offset maps RanDArray's 1 to 4 onto Button17 to Button20.
					ButtonX = GameObject.Find("Button" + (16 + Play1S.RanDArray[Play1S.PosRD]));
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else if(Play1S.MotHai[Play1S.BienChayMau] == 1)
				{
					ButtonX = GameObject.Find("Button" + (16 + Play1S.RanDArray[Play1S.PosRD]));
                	ImaX = ButtonX.GetComponent<Image>();
                	ImaX.sprite = Play1S.BlackS;		
				}
				else
				{
					bt1 = GameObject.Find("Button" + 17);
					bt2 = GameObject.Find("Button" + 18);
					bt3 = GameObject.Find("Button" + 19);
					bt4 = GameObject.Find("Button" + 20);
					im1 = bt1.GetComponent<Image>();
					im2 = bt2.GetComponent<Image>();
					im3 = bt3.GetComponent<Image>();
                    im4 = bt4.GetComponent<Image>();
					
					int SoNgauNhien = UnityEngine.Random.Range(0, 3);
					if (SoNgauNhien == 0)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.BlackS;
						im4.sprite = Play1S.WhiteS;
					}
					else if (SoNgauNhien == 1)
					{
						im1.sprite = Play1S.BlackS;
						im2.sprite = Play1S.WhiteS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
					else if (SoNgauNhien == 2)
					{
						im1.sprite = Play1S.WhiteS;
						im2.sprite = Play1S.BlackS;
						im3.sprite = Play1S.WhiteS;
						im4.sprite = Play1S.BlackS;
					}
				}
                // DemTangToc belongs to this instance and only this branch increments it, so it
                // counts wraps of the Button17 row alone.
                DemTangToc++;

                // On the ninth wrap the count resets to 0, so an increase is considered once per
                // nine wraps of this row.
                if (DemTangToc == 9)
                {
                    DemTangToc = 0;
                    // The cap and the step both scale with Screen.height relative to 1920. At a
                    // height of 1920 the cap is 2000, or 2260 in easy mode, and each step is 1100
                    // × 0.15 = 165. At a height of 960 both halve, to 1000 and 82.5. The check
                    // happens before the add, so Speed can pass the cap by less than one step; for
                    // example, 1900 becomes 2065 and then stops rising.
                    if (Play1S.Speed < SPEEDMAX * Screen.height / 1920)
                    {
                        // Speed is written directly on Play1S, so every object reading it in
                        // Update speeds up together.
                        Play1S.Speed += 1100f * Screen.height / 1920f * 0.15f;
                    }
                }
            }
        }
    }

}
