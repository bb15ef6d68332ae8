/*
 * Moves each falling tile down at the speed set by the camera's Play3Script once BatDau is true,
 * and recycles the tile when it touches Button0 below the screen. The tile is lifted by kcc. Only
 * the first tile of a row redraws that row: it whitens all four images, or sets the speed to 0 and
 * records the black tile that was missed. It then advances the song and random positions and
 * blackens one or two tiles of the new row. Each ninth pass of Button17 raises the speed, up to a
 * cap.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonMove3 : MonoBehaviour
{
	private float SPEEDMAX = 2000;
	/// <summary>
	/// Three column pairs, read as HaiPhim[2n] and HaiPhim[2n+1] for n from 0 to 2: columns 1 and
	/// 3, 1 and 4, or 2 and 4.
	/// </summary>
	private int[] HaiPhim = { 1, 3, 1, 4, 2, 4 };	//cac cot den khi hang can an 2 phim
	GameObject Cam;
	Image ImaX;
	int DemTangToc;
	Play3Script Play3S;

	void Start ()
	{
		if (PlayerPrefs.GetInt ("EasyMode") == 1) {
			SPEEDMAX = 2260;
		}
		Cam = GameObject.Find ("Main Camera");
		Play3S = Cam.GetComponent<Play3Script> ();
	}

	void Update ()
	{
		if (Play3S.BatDau == true) {
			transform.Translate (Vector3.down * Play3S.Speed * Time.deltaTime);
		}
	}

	void OnTriggerEnter2D (Collider2D collider)
	{
		if (collider.name == "Button0") {
			Vector3 pos = transform.position;
			pos.y += Play3S.kcc;
			transform.position = pos;

			int Nhom = int.Parse (transform.name.Substring (6));	//phim dau cua hang: 1, 5, 9, 13, 17
			if (Nhom % 4 != 1) {
				return;
			}
			for (int i = Nhom; i < Nhom + 4; i++) {
				ImaX = GameObject.Find ("Button" + i).GetComponent<Image> ();
				if (ImaX.sprite == Play3S.BlackS) {
					Play3S.Speed = 0;
					Play3S.KTChuyenNguoc = true;
					Play3S.MauBiBlink = Play3S.BlackS;
					Play3S.ButtonBiBlink = "Button" + i;
					Play3S.NhomBi = Nhom;
				} else {
					ImaX.sprite = Play3S.WhiteS;
				}
			}

			if (Play3S.BienChayMau < Play3S.DoDaiBai - 1) {
				Play3S.BienChayMau += 1;
			} else {
				Play3S.BienChayMau = 0;
			}
			if (Play3S.PosRD < 100) {
				Play3S.PosRD += 1;
			} else {
				Play3S.PosRD = 0;
			}

			if (Play3S.BaiDuocChon [Play3S.BienChayMau] == "") {
				//o trong cua bai: hang khong co phim den
			} else if (Play3S.EasyM == true || Play3S.MotHai [Play3S.BienChayMau] == 1) {
				ImaX = GameObject.Find ("Button" + (Nhom - 1 + Play3S.RanDArray [Play3S.PosRD])).GetComponent<Image> ();
				ImaX.sprite = Play3S.BlackS;
			} else {
				int SoNgauNhien = Random.Range (0, 3);
				for (int k = 0; k < 2; k++) {
					ImaX = GameObject.Find ("Button" + (Nhom - 1 + HaiPhim [SoNgauNhien * 2 + k])).GetComponent<Image> ();
					ImaX.sprite = Play3S.BlackS;
				}
			}

			if (Nhom == 17) {
				DemTangToc++;
				if (DemTangToc == 9) {
					DemTangToc = 0;
					// With a screen height of 1920 the cap is SPEEDMAX itself, 2000 or 2260 in
					// easy mode, and each step adds 1100 * 0.15 = 165.
					if (Play3S.Speed < SPEEDMAX * Screen.height / 1920) {
						Play3S.Speed += 1100f * Screen.height / 1920f * 0.15f;
					}
				}
			}
		}
	}
}
