/*
 * Collects coins. A trigger hit on an object with one of three coin names adds 50, 25 or 10 to the
 * "Puan" score in PlayerPrefs. The coin is then hidden and this object's audio plays. Update shows
 * the stored score every frame.
 */
using UnityEngine;

public class Para_Toplama : MonoBehaviour
{
	public TextMesh Puan_Text;

	private GameObject Para;

	private int puan;

	private void Start()
	{
		// The score starts at zero whenever this component starts, whatever was saved before.
		PlayerPrefs.SetInt("Puan", 0);
	}

	private void OnTriggerEnter2D(Collider2D Other)
	{
		if (Other.gameObject.name == "Altın_Para")
		{
			puan = PlayerPrefs.GetInt("Puan");
			// Example: one "Altın_Para" and two "Bakır_Para" give 50 + 10 + 10 = 70, shown as
			// "x70".
			puan += 50;
			PlayerPrefs.SetInt("Puan", puan);
			Other.gameObject.SetActive(false);
			audio.Play();
		}
		if (Other.gameObject.name == "Gümüs_Para")
		{
			puan = PlayerPrefs.GetInt("Puan");
			puan += 25;
			PlayerPrefs.SetInt("Puan", puan);
			Other.gameObject.SetActive(false);
			audio.Play();
		}
		if (Other.gameObject.name == "Bakır_Para")
		{
			puan = PlayerPrefs.GetInt("Puan");
			puan += 10;
			PlayerPrefs.SetInt("Puan", puan);
			Other.gameObject.SetActive(false);
			audio.Play();
		}
	}

	private void Update()
	{
		// The score is read every frame, so resets made by Bitis or Olme_Kod show at once.
		puan = PlayerPrefs.GetInt("Puan");
		Puan_Text.text = "x" + puan;
	}
}
