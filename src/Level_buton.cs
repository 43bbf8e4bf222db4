/*
 * Starts a level when its select button is clicked, using the button's own name to pick level 1, 2
 * or 3. Levels 2 and 3 open only after Bitis has stored "true" under "bitis_1" or "bitis_2".
 * Starting a level shows the game, the level and the score, and moves the character to the level's
 * start marker. It also hides the select screen. Finally it reactivates every direct child of the
 * level's three coin groups and its Zeminler group. This brings back objects hidden during an
 * earlier run, such as coins taken by Para_Toplama.
 */
using UnityEngine;

public class Level_buton : MonoBehaviour
{
	public GameObject Bolum_1;

	public GameObject Bolum_2;

	public GameObject Bolum_3;

	public GameObject Karakter;

	public GameObject Oyun;

	public GameObject Puan;

	public GameObject Level_Ekranı;

	public GameObject Bolum_1_Bakır_Paralar;

	public GameObject Bolum_1_Gumus_Paralar;

	public GameObject Bolum_1_Altın_Paralar;

	public GameObject Bolum_2_Bakır_Paralar;

	public GameObject Bolum_2_Gumus_Paralar;

	public GameObject Bolum_2_Altın_Paralar;

	public GameObject Bolum_3_Bakır_Paralar;

	public GameObject Bolum_3_Gumus_Paralar;

	public GameObject Bolum_3_Altın_Paralar;

	public GameObject Bolum_1_Zeminler;

	public GameObject Bolum_2_Zeminler;

	public GameObject Bolum_3_Zeminler;

	public GameObject Karakter_Bas_1;

	public GameObject Karakter_Bas_2;

	public GameObject Karakter_Bas_3;

	private GameObject child;

	private void OnMouseDown()
	{
		if (gameObject.name == "1_Bolum_Buton")
		{
			Oyun.SetActive(true);
			Bolum_1.SetActive(true);
			Puan.SetActive(true);
			// The character goes to the marker's world position, so each run starts there wherever
			// the last one ended.
			Karakter.transform.position = Karakter_Bas_1.transform.position;
			Level_Ekranı.SetActive(false);
			// Only direct children are reactivated; deeper descendants keep whatever state they
			// had.
			for (int i = 0; i < Bolum_1_Bakır_Paralar.transform.childCount; i++)
			{
				GameObject nesne = Bolum_1_Bakır_Paralar.transform.GetChild(i).gameObject;
				if (nesne != null)
				{
					nesne.SetActive(true);
				}
			}
			for (int i = 0; i < Bolum_1_Gumus_Paralar.transform.childCount; i++)
			{
				GameObject nesne = Bolum_1_Gumus_Paralar.transform.GetChild(i).gameObject;
				if (nesne != null)
				{
					nesne.SetActive(true);
				}
			}
			for (int i = 0; i < Bolum_1_Altın_Paralar.transform.childCount; i++)
			{
				GameObject nesne = Bolum_1_Altın_Paralar.transform.GetChild(i).gameObject;
				if (nesne != null)
				{
					nesne.SetActive(true);
				}
			}
			// The Zeminler children are restored the same way as the coins. Objects that Kontrol
			// hides on contact therefore return for a new run.
			for (int i = 0; i < Bolum_1_Zeminler.transform.childCount; i++)
			{
				GameObject nesne = Bolum_1_Zeminler.transform.GetChild(i).gameObject;
				if (nesne != null)
				{
					nesne.SetActive(true);
				}
			}
		}
		// The comparison is on the exact string "true"; any other stored value keeps level 2
		// locked.
		if (gameObject.name == "2_Bolum_Buton" && PlayerPrefs.GetString("bitis_1") == "true")
		{
			Oyun.SetActive(true);
			Bolum_2.SetActive(true);
			Puan.SetActive(true);
			Karakter.transform.position = Karakter_Bas_2.transform.position;
			Level_Ekranı.SetActive(false);
			for (int i = 0; i < Bolum_2_Bakır_Paralar.transform.childCount; i++)
			{
				GameObject nesne = Bolum_2_Bakır_Paralar.transform.GetChild(i).gameObject;
				if (nesne != null)
				{
					nesne.SetActive(true);
				}
			}
			for (int i = 0; i < Bolum_2_Gumus_Paralar.transform.childCount; i++)
			{
				GameObject nesne = Bolum_2_Gumus_Paralar.transform.GetChild(i).gameObject;
				if (nesne != null)
				{
					nesne.SetActive(true);
				}
			}
			for (int i = 0; i < Bolum_2_Altın_Paralar.transform.childCount; i++)
			{
				GameObject nesne = Bolum_2_Altın_Paralar.transform.GetChild(i).gameObject;
				if (nesne != null)
				{
					nesne.SetActive(true);
				}
			}
			for (int i = 0; i < Bolum_2_Zeminler.transform.childCount; i++)
			{
				GameObject nesne = Bolum_2_Zeminler.transform.GetChild(i).gameObject;
				if (nesne != null)
				{
					nesne.SetActive(true);
				}
			}
		}
		// Level 3 is written as an early exit. Any other button, or level 2 not yet finished,
		// returns here. The code below runs only for "3_Bolum_Buton" with "bitis_2" set. Because
		// this is the last block, the return skips nothing for levels 1 and 2.
		if (gameObject.name != "3_Bolum_Buton" || PlayerPrefs.GetString("bitis_2") != "true")
		{
			return;
		}
		// The same steps as the first two levels, using the Bolum_3 fields and Karakter_Bas_3.
		Oyun.SetActive(true);
		Bolum_3.SetActive(true);
		Puan.SetActive(true);
		Karakter.transform.position = Karakter_Bas_3.transform.position;
		Level_Ekranı.SetActive(false);
		for (int i = 0; i < Bolum_3_Bakır_Paralar.transform.childCount; i++)
		{
			GameObject nesne = Bolum_3_Bakır_Paralar.transform.GetChild(i).gameObject;
			if (nesne != null)
			{
				nesne.SetActive(true);
			}
		}
		for (int i = 0; i < Bolum_3_Gumus_Paralar.transform.childCount; i++)
		{
			GameObject nesne = Bolum_3_Gumus_Paralar.transform.GetChild(i).gameObject;
			if (nesne != null)
			{
				nesne.SetActive(true);
			}
		}
		for (int i = 0; i < Bolum_3_Altın_Paralar.transform.childCount; i++)
		{
			GameObject nesne = Bolum_3_Altın_Paralar.transform.GetChild(i).gameObject;
			if (nesne != null)
			{
				nesne.SetActive(true);
			}
		}
		for (int i = 0; i < Bolum_3_Zeminler.transform.childCount; i++)
		{
			GameObject nesne = Bolum_3_Zeminler.transform.GetChild(i).gameObject;
			if (nesne != null)
			{
				nesne.SetActive(true);
			}
		}
	}
}
