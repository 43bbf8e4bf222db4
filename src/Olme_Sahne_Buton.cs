/*
 * Handles the buttons on the Olme_ekranı screen by the clicked object's name. "Ana_Menu_button"
 * returns to the main menu, "Restart" opens level select, and "Çık" quits.
 */
using UnityEngine;

public class Olme_Sahne_Buton : MonoBehaviour
{
	public GameObject Olme_ekranı;

	public GameObject Ana_Menu;

	public GameObject level_select;

	public GameObject Puan;

	private int max_para;

	private void Start()
	{
	}

	private void OnMouseDown()
	{
		if (gameObject.name == "Ana_Menu_button")
		{
			Olme_ekranı.SetActive(false);
			Ana_Menu.SetActive(true);
			Puan.SetActive(false);
		}
		if (gameObject.name == "Restart")
		{
			Olme_ekranı.SetActive(false);
			level_select.SetActive(true);
			Puan.SetActive(false);
		}
		if (gameObject.name == "Çık")
		{
			// Application.Quit has no effect while running inside the Unity editor.
			Application.Quit();
		}
	}
}
