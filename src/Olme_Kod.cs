/*
 * Ends a run when a collider named "On_Ayak" or "Arka_Ayak" enters this trigger. It shows
 * Olme_Ekran and clears Kontrol's movement flags. It returns the character and camera to fixed
 * start spots and discards the unbanked score.
 */
using UnityEngine;

public class Olme_Kod : MonoBehaviour
{
	public GameObject Karakter;

	public GameObject Karakter_baslangic;

	public GameObject Olme_Ekran;

	public GameObject Oyun;

	public GameObject Kamera;

	public GameObject Puan;

	private bool Oyun_Bitti;

	public Kontrol Krk_knt_kod;

	private void OnTriggerEnter2D(Collider2D Other)
	{
		if (Other.gameObject.name == "On_Ayak" || Other.gameObject.name == "Arka_Ayak")
		{
			Olme_Ekran.SetActive(true);
			Oyun.SetActive(false);
			// Clearing the flags stops an arrow key that was held at death from moving the
			// character later.
			Krk_knt_kod.sag_bastı = false;
			Krk_knt_kod.sol_bastı = false;
			Krk_knt_kod.yukarı_bastı = false;
			Karakter.transform.position = Karakter_baslangic.transform.position;
			Kamera.transform.position = new Vector3(-1.6f, 4.3f, -10f);
			// Zeroing "Puan" means coins from a failed run never reach "max_Para".
			PlayerPrefs.SetInt("Puan", 0);
			Puan.SetActive(false);
		}
	}
}
