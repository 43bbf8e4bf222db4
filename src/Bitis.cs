/*
 * Handles the finish trigger of a level. The object's name picks the level. The run score kept in
 * PlayerPrefs under "Puan" is added to the "max_Para" total, and a "bitis_n" flag is stored. The
 * game view is then replaced by the dövme_ekran screen. Level_buton reads "bitis_1" and "bitis_2"
 * to unlock levels, and dövme_buton spends "max_Para".
 */
using UnityEngine;

public class Bitis : MonoBehaviour
{
	public GameObject dövme_ekran;

	public GameObject oyun;

	public GameObject bolum1;

	public GameObject bolum2;

	public GameObject bolum3;

	public GameObject Kamera;

	public GameObject Puan_gm;

	private int max_para;

	private int puan;

	private void Start()
	{
		// This only seeds the field, since each trigger reads the stored total again.
		max_para = PlayerPrefs.GetInt("max_Para");
	}

	/// <summary>
	/// Any collider that enters counts; only this object's own name is checked.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (gameObject.name == "Bitis_1")
		{
			puan = PlayerPrefs.GetInt("Puan");
			max_para = PlayerPrefs.GetInt("max_Para");
			// Example: a stored total of 120 and a run score of 60 store 180. "Puan" is then
			// zeroed, so the same run is not banked twice.
			PlayerPrefs.SetInt("max_Para", max_para += puan);
			PlayerPrefs.SetInt("Puan", 0);
			// The flag is stored as the exact string "true", which is the value Level_buton
			// compares against.
			PlayerPrefs.SetString("bitis_1", "true");
			dövme_ekran.SetActive(true);
			bolum1.SetActive(false);
			oyun.SetActive(false);
			Puan_gm.SetActive(false);
			// The camera is moved to a fixed position for the screen shown next.
			Kamera.transform.position = new Vector3(-1f, 6f, -10f);
		}
		if (gameObject.name == "Bitis_2")
		{
			puan = PlayerPrefs.GetInt("Puan");
			max_para = PlayerPrefs.GetInt("max_Para");
			PlayerPrefs.SetInt("max_Para", max_para += puan);
			PlayerPrefs.SetInt("Puan", 0);
			PlayerPrefs.SetString("bitis_2", "true");
			dövme_ekran.SetActive(true);
			bolum2.SetActive(false);
			oyun.SetActive(false);
			Puan_gm.SetActive(false);
			Kamera.transform.position = new Vector3(-1f, 6f, -10f);
		}
		if (gameObject.name == "Bitis_3")
		{
			puan = PlayerPrefs.GetInt("Puan");
			max_para = PlayerPrefs.GetInt("max_Para");
			PlayerPrefs.SetInt("max_Para", max_para += puan);
			PlayerPrefs.SetInt("Puan", 0);
			PlayerPrefs.SetString("bitis_3", "true");
			dövme_ekran.SetActive(true);
			bolum3.SetActive(false);
			oyun.SetActive(false);
			Puan_gm.SetActive(false);
			Kamera.transform.position = new Vector3(-1f, 6f, -10f);
		}
	}
}
