/*
 * Kur rebuilds the whole scene: it resets the engine's lists, then makes every object through Yap,
 * which parents it, gives it a Collider2D, sets whether it starts shown and appends it to
 * Nesneler. Screens and levels are made before their contents, so each script's fields can be
 * filled with objects that already exist. Of the root objects only Kamera and Intro start shown,
 * and GameObject.Find reaches nothing under a hidden screen. The host lists changes in Nesneler's
 * order.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene, built in code as the engine would load it: objects under the names the scripts check,
/// the scripts on them and their public fields filled. The start program and the tests build it here.
/// </summary>
public static class Sahne
{
	/// <summary>Every object of the scene, in the order made.</summary>
	public static readonly List<GameObject> Nesneler = new List<GameObject>();

	public static void Kur()
	{
		// NewScene empties GameObject.all, the script list and pending keys, so it must run before
		// any object is made; Nesneler is cleared too, so a second Kur, as the tests do, keeps
		// nothing of the last scene.
		Engine.NewScene();
		Nesneler.Clear();
		// The tests expect the camera back at (-1, 6, -10) after a level is finished.
		GameObject kamera = Yap("Kamera", null);
		kamera.transform.position = new Vector3(-1f, 6f, -10f);
		GameObject intro = Yap("Intro", null);
		GameObject anaMenu = Yap("Ana_Menu", null, false);
		GameObject levelSec = Yap("Level_Sec", null, false);
		GameObject oyun = Yap("Oyun", null, false);
		GameObject puan = Yap("Puan", null, false);
		GameObject olmeEkran = Yap("Olme_Ekran", null, false);
		GameObject dovmeEkran = Yap("Dovme_Ekran", null, false);

		// Kontrol takes the arms from child index 2 and 3.
		GameObject karakter = Yap("Karakter", oyun);
		// Children keep the order made: the feet are children 0 and 1, the arms 2 and 3.
		foreach (string ad in new[] { "On_Ayak", "Arka_Ayak", "On_Kol", "Arka_Kol" })
		{
			Yap(ad, karakter);
		}
		karakter.AddComponent<Rigidbody2D>();
		karakter.AddComponent<AudioSource>();
		Kontrol kontrol = karakter.AddComponent<Kontrol>();
		kontrol.hiz = 5f;
		kontrol.Karakter = karakter;
		kontrol.Main_Cam = kamera;
		kontrol.Puan = puan;
		kontrol.Anim = karakter.AddComponent<Animator>();
		// Para_Toplama gets the TextMesh on Puan; the host reports that text as the Puan text
		// line.
		karakter.AddComponent<Para_Toplama>().Puan_Text = puan.AddComponent<TextMesh>();

		GameObject[] bolum = new GameObject[3];
		GameObject[] bas = new GameObject[3];
		GameObject[] bakir = new GameObject[3];
		GameObject[] gumus = new GameObject[3];
		GameObject[] altin = new GameObject[3];
		GameObject[] zemin = new GameObject[3];
		for (int n = 0; n < 3; n++)
		{
			// The levels are made in a loop of their own because the first level's Bitis already
			// needs bolum[1] and bolum[2].
			bolum[n] = Yap("Bolum_" + (n + 1), oyun, false);
		}
		for (int n = 0; n < 3; n++)
		{
			bas[n] = Yap("Karakter_Bas_" + (n + 1), bolum[n]);
			// Markers sit 10 apart along x: level 1 at (10, 1, 0), level 3 at (30, 1, 0).
			bas[n].transform.position = new Vector3(10f * (n + 1), 1f, 0f);
			// Each level gets pieces with the same names; while one level is shown, Find resolves
			// a name to that level's piece.
			bakir[n] = Grup("Bakır_Paralar", "Bakır_Para", "Bakır_Para", bolum[n]);
			gumus[n] = Grup("Gumus_Paralar", "Gümüs_Para", "Gümüs_Para", bolum[n]);
			altin[n] = Grup("Altın_Paralar", "Altın_Para", "Altın_Para", bolum[n]);
			zemin[n] = Grup("Zeminler", "Zemin", "Çatlak Ağaç", bolum[n]);
			for (int i = 0; i < 2; i++)
			{
				// Both pieces Grup made, Zemin and Çatlak Ağaç, get the Zemin tag.
				zemin[n].transform.GetChild(i).gameObject.tag = "Zemin";
			}
			Bitis bitis = Yap("Bitis_" + (n + 1), bolum[n]).AddComponent<Bitis>();
			bitis.dövme_ekran = dovmeEkran;
			bitis.oyun = oyun;
			bitis.bolum1 = bolum[0];
			bitis.bolum2 = bolum[1];
			bitis.bolum3 = bolum[2];
			bitis.Kamera = kamera;
			bitis.Puan_gm = puan;
			Olme_Kod olme = Yap("Olme_" + (n + 1), bolum[n]).AddComponent<Olme_Kod>();
			olme.Karakter = karakter;
			olme.Karakter_baslangic = bas[n];
			olme.Olme_Ekran = olmeEkran;
			olme.Oyun = oyun;
			olme.Kamera = kamera;
			olme.Puan = puan;
			olme.Krk_knt_kod = kontrol;
		}

		// Intro gets the same button script and fields as the three menu buttons.
		foreach (GameObject nesne in new[] { intro, Yap("Basla", anaMenu), Yap("Dovmeler", anaMenu), Yap("Cık", anaMenu) })
		{
			Ana_Menu_Button buton = nesne.AddComponent<Ana_Menu_Button>();
			buton.Ana_Menu = anaMenu;
			buton.Intro = intro;
			buton.Puan = puan;
			buton.level_sec_ekran = levelSec;
			buton.Dövme = dovmeEkran;
		}

		foreach (string ad in new[] { "1_Bolum_Buton", "2_Bolum_Buton", "3_Bolum_Buton" })
		{
			Level_buton buton = Yap(ad, levelSec).AddComponent<Level_buton>();
			buton.Bolum_1 = bolum[0];
			buton.Bolum_2 = bolum[1];
			buton.Bolum_3 = bolum[2];
			buton.Karakter = karakter;
			buton.Oyun = oyun;
			buton.Puan = puan;
			buton.Level_Ekranı = levelSec;
			buton.Bolum_1_Bakır_Paralar = bakir[0];
			buton.Bolum_1_Gumus_Paralar = gumus[0];
			buton.Bolum_1_Altın_Paralar = altin[0];
			buton.Bolum_2_Bakır_Paralar = bakir[1];
			buton.Bolum_2_Gumus_Paralar = gumus[1];
			buton.Bolum_2_Altın_Paralar = altin[1];
			buton.Bolum_3_Bakır_Paralar = bakir[2];
			buton.Bolum_3_Gumus_Paralar = gumus[2];
			buton.Bolum_3_Altın_Paralar = altin[2];
			buton.Bolum_1_Zeminler = zemin[0];
			buton.Bolum_2_Zeminler = zemin[1];
			buton.Bolum_3_Zeminler = zemin[2];
			buton.Karakter_Bas_1 = bas[0];
			buton.Karakter_Bas_2 = bas[1];
			buton.Karakter_Bas_3 = bas[2];
		}

		// Ana_Menu_button differs in case from the tattoo screen's Ana_Menu_Buton, so the two
		// names stay distinct.
		foreach (string ad in new[] { "Ana_Menu_button", "Restart", "Çık" })
		{
			Olme_Sahne_Buton buton = Yap(ad, olmeEkran).AddComponent<Olme_Sahne_Buton>();
			buton.Olme_ekranı = olmeEkran;
			buton.Ana_Menu = anaMenu;
			buton.level_select = levelSec;
			buton.Puan = puan;
		}

		TextMesh para = Yap("Para", dovmeEkran).AddComponent<TextMesh>();
		GameObject fakir = Yap("Fakir", dovmeEkran, false);
		GameObject[] fiyat = new GameObject[5];
		GameObject[] yeni = new GameObject[5];
		GameObject[] eski = new GameObject[5];
		// For each tattoo, price and old picture start shown, the new picture hidden.
		for (int i = 0; i < 5; i++)
		{
			fiyat[i] = Yap("Fiyat" + (i + 1), dovmeEkran);
			yeni[i] = Yap("Yeni" + (i + 1), dovmeEkran, false);
			eski[i] = Yap("Eski" + (i + 1), dovmeEkran);
		}
		foreach (string ad in new[] { "Ana_Menu_Buton", "Tattoos1", "Tattoos2", "Tattoos3", "Tattoos4", "Tattoos5", "Fakir" })
		{
			// Fakir already exists, made hidden above, so it gets the script instead of a second
			// object of that name.
			dövme_buton buton = (ad == "Fakir" ? fakir : Yap(ad, dovmeEkran)).AddComponent<dövme_buton>();
			buton.Ana_Menu = anaMenu;
			buton.Puan = puan;
			buton.Dövme_ekran = dovmeEkran;
			buton.Fakir = fakir;
			buton.para = para;
			// Each button gets its own array; none is shared.
			buton.dövme_acık = new string[5];
			buton.Dövme_fiyat = fiyat;
			buton.Dövme_Yeni = yeni;
			buton.Dövme_Eski = eski;
		}
	}

	/// <summary>Makes an object under the parent, with the Collider2D that clicks and contacts need.</summary>
	private static GameObject Yap(string ad, GameObject ust, bool acik = true)
	{
		GameObject nesne = new GameObject(ad);
		// A null parent makes a root object; SetParent keeps the world position, here the origin.
		nesne.transform.SetParent(ust?.transform);
		// touch reads each object's Collider2D, so every object carries one.
		nesne.AddComponent<Collider2D>();
		nesne.SetActive(acik);
		Nesneler.Add(nesne);
		return nesne;
	}

	/// <summary>A group object with two pieces directly under it.</summary>
	private static GameObject Grup(string ad, string parca1, string parca2, GameObject ust)
	{
		// Yap adds children in order, so parca1 is child 0 and parca2 child 1.
		GameObject grup = Yap(ad, ust);
		Yap(parca1, grup);
		Yap(parca2, grup);
		return grup;
	}
}
