/*
 * Shows the main menu once the intro ends, and runs the main menu buttons. Start resets a frame
 * counter and Update counts frames with it. OnMouseDown checks the clicked object's own name, so
 * one component serves several buttons.
 */
using UnityEngine;

public class Ana_Menu_Button : MonoBehaviour
{
	public GameObject Oyun;

	public GameObject Ana_Menu;

	public GameObject Puan;

	public GameObject level_sec_ekran;

	public GameObject Dövme;

	public GameObject Intro;

	public int kare_sayi;

	private void Start()
	{
		kare_sayi = 0;
	}

	private void Update()
	{
		// The counter stops at 160. From frame 151 onward, every Update hides the intro and shows
		// the menu again.
		if (kare_sayi < 160)
		{
			kare_sayi++;
		}
		if (kare_sayi > 150)
		{
			Intro.SetActive(false);
			Ana_Menu.SetActive(true);
		}
	}

	private void OnMouseDown()
	{
		if (gameObject.name == "Basla")
		{
			level_sec_ekran.SetActive(true);
			Ana_Menu.SetActive(false);
		}
		if (gameObject.name == "Dovmeler")
		{
			Dövme.SetActive(true);
			Ana_Menu.SetActive(false);
			Puan.SetActive(false);
		}
		if (gameObject.name == "Cık")
		{
			Application.Quit();
		}
	}
}
