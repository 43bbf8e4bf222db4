/*
 * Runs the dövme_ekran screen. Start restores which of five entries were bought, and Update shows
 * the banked "max_Para" total. OnMouseDown uses the clicked object's name to return to the menu,
 * buy an entry, or close Fakir. A purchase deducts its price and stores "true" under "dövme_acık0"
 * to "dövme_acık4". It then updates the three arrays at the same index: the Dövme_fiyat and
 * Dövme_Eski objects are hidden and the Dövme_Yeni one is shown.
 */
using UnityEngine;

public class dövme_buton : MonoBehaviour
{
	public GameObject Oyun;

	public GameObject Ana_Menu;

	public GameObject Puan;

	public GameObject Dövme_ekran;

	public GameObject Fakir;

	public TextMesh para;

	public SpriteRenderer dövme1;

	public SpriteRenderer dövme2;

	public SpriteRenderer dövme3;

	public SpriteRenderer dövme4;

	public SpriteRenderer dövme5;

	/// <summary>
	/// Keeps the stored flags in memory. This array and the three GameObject arrays need at least
	/// five entries each, or indexing throws.
	/// </summary>
	public string[] dövme_acık;

	public GameObject[] Dövme_fiyat;

	public GameObject[] Dövme_Yeni;

	public GameObject[] Dövme_Eski;

	private int max_para;

	private void Start()
	{
		// Restores the display before the flag array is refilled below.
		if (PlayerPrefs.GetString("dövme_acık0") == "true")
		{
			Dövme_Yeni[0].SetActive(true);
			Dövme_fiyat[0].SetActive(false);
			Dövme_Eski[0].SetActive(false);
		}
		if (PlayerPrefs.GetString("dövme_acık1") == "true")
		{
			Dövme_Yeni[1].SetActive(true);
			Dövme_fiyat[1].SetActive(false);
			Dövme_Eski[1].SetActive(false);
		}
		if (PlayerPrefs.GetString("dövme_acık2") == "true")
		{
			Dövme_Yeni[2].SetActive(true);
			Dövme_fiyat[2].SetActive(false);
			Dövme_Eski[2].SetActive(false);
		}
		if (PlayerPrefs.GetString("dövme_acık3") == "true")
		{
			Dövme_Yeni[3].SetActive(true);
			Dövme_fiyat[3].SetActive(false);
			Dövme_Eski[3].SetActive(false);
		}
		if (PlayerPrefs.GetString("dövme_acık4") == "true")
		{
			Dövme_Yeni[4].SetActive(true);
			Dövme_fiyat[4].SetActive(false);
			Dövme_Eski[4].SetActive(false);
		}
		Debug.Log(dövme_acık[0]);
		// The array is refilled from PlayerPrefs so the purchase checks reject entries bought in
		// earlier sessions.
		dövme_acık[0] = PlayerPrefs.GetString("dövme_acık0");
		dövme_acık[1] = PlayerPrefs.GetString("dövme_acık1");
		dövme_acık[2] = PlayerPrefs.GetString("dövme_acık2");
		dövme_acık[3] = PlayerPrefs.GetString("dövme_acık3");
		dövme_acık[4] = PlayerPrefs.GetString("dövme_acık4");
	}

	private void Update()
	{
		max_para = PlayerPrefs.GetInt("max_Para");
		para.text = "x" + max_para;
		Debug.Log(max_para + "," + PlayerPrefs.GetInt("max_Para"));
	}

	private void OnMouseDown()
	{
		// The balance is read fresh on each click, so totals banked by Bitis since Start are
		// counted.
		max_para = PlayerPrefs.GetInt("max_Para");
		if (gameObject.name == "Ana_Menu_Buton")
		{
			Ana_Menu.SetActive(true);
			Puan.SetActive(false);
			Dövme_ekran.SetActive(false);
		}
		if (gameObject.name == "Tattoos1")
		{
			// Example: with 400 banked, Tattoos1 costs 250 and leaves 150 stored. A second click
			// then fails the flag test.
			if (max_para >= 250 && dövme_acık[0] != "true")
			{
				max_para -= 250;
				PlayerPrefs.SetInt("max_Para", max_para);
				PlayerPrefs.SetString("dövme_acık0", "true");
				dövme_acık[0] = "true";
				Dövme_fiyat[0].SetActive(false);
				Dövme_Yeni[0].SetActive(true);
				Dövme_Eski[0].SetActive(false);
			}
			else
			{
				// Fakir is shown both when money is short and when the entry is already owned.
				Fakir.SetActive(true);
			}
		}
		// The remaining entries cost 300, 300, 350 and 500, with otherwise identical steps.
		if (gameObject.name == "Tattoos2")
		{
			if (max_para >= 300 && dövme_acık[1] != "true")
			{
				max_para -= 300;
				PlayerPrefs.SetInt("max_Para", max_para);
				PlayerPrefs.SetString("dövme_acık1", "true");
				dövme_acık[1] = "true";
				Dövme_fiyat[1].SetActive(false);
				Dövme_Yeni[1].SetActive(true);
				Dövme_Eski[1].SetActive(false);
			}
			else
			{
				Fakir.SetActive(true);
			}
		}
		if (gameObject.name == "Tattoos3")
		{
			if (max_para >= 300 && dövme_acık[2] != "true")
			{
				max_para -= 300;
				PlayerPrefs.SetInt("max_Para", max_para);
				PlayerPrefs.SetString("dövme_acık2", "true");
				dövme_acık[2] = "true";
				Dövme_fiyat[2].SetActive(false);
				Dövme_Yeni[2].SetActive(true);
				Dövme_Eski[2].SetActive(false);
			}
			else
			{
				Fakir.SetActive(true);
			}
		}
		if (gameObject.name == "Tattoos4")
		{
			if (max_para >= 350 && dövme_acık[3] != "true")
			{
				max_para -= 350;
				PlayerPrefs.SetInt("max_Para", max_para);
				PlayerPrefs.SetString("dövme_acık3", "true");
				dövme_acık[3] = "true";
				Dövme_fiyat[3].SetActive(false);
				Dövme_Yeni[3].SetActive(true);
				Dövme_Eski[3].SetActive(false);
			}
			else
			{
				Fakir.SetActive(true);
			}
		}
		if (gameObject.name == "Tattoos5")
		{
			if (max_para >= 500 && dövme_acık[4] != "true")
			{
				max_para -= 500;
				PlayerPrefs.SetInt("max_Para", max_para);
				PlayerPrefs.SetString("dövme_acık4", "true");
				dövme_acık[4] = "true";
				Dövme_fiyat[4].SetActive(false);
				Dövme_Yeni[4].SetActive(true);
				Dövme_Eski[4].SetActive(false);
			}
			else
			{
				Fakir.SetActive(true);
			}
		}
		// The Fakir object carries this component too, so clicking it hides it.
		if (gameObject.name == "Fakir")
		{
			Fakir.SetActive(false);
		}
	}
}
