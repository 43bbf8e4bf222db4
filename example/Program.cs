using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host: builds the scene, then carries out one command a line from standard input and prints
/// what it changed that a player would see, until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main()
	{
		bool bitti = false;
		Application.quitting += () => bitti = true;
		Sahne.Kur();
		string satir;
		while (!bitti && (satir = Console.ReadLine()) != null)
		{
			List<string> once = Gorunen();
			string mesaj = Komut(satir.Trim());
			List<string> sonra = Gorunen();
			for (int i = 0; i < sonra.Count; i++)
			{
				if (sonra[i] != once[i])
				{
					Console.WriteLine(sonra[i]);
				}
			}
			if (mesaj != null)
			{
				Console.WriteLine(mesaj);
			}
		}
		if (bitti)
		{
			Console.WriteLine("The game quit.");
		}
	}

	/// <summary>Carries out one command; returns a message where it names no such command, key or active object.</summary>
	public static string Komut(string satir)
	{
		string[] parca = satir.Split(' ', 2);
		string arguman = parca.Length > 1 ? parca[1] : "";
		switch (parca[0])
		{
			case "":
				return null;
			case "frame":
				if (!int.TryParse(arguman == "" ? "1" : arguman, out int kare))
				{
					return "frame takes a number: " + arguman;
				}
				for (int i = 0; i < kare; i++)
				{
					Engine.Frame();
				}
				return null;
			case "press":
			case "release":
				if (!Enum.TryParse(arguman, out KeyCode tus))
				{
					return "No key " + arguman;
				}
				if (parca[0] == "press")
				{
					Input.Press(tus);
				}
				else
				{
					Input.Release(tus);
				}
				return null;
			case "click":
				GameObject nesne = GameObject.Find(arguman);
				if (nesne == null)
				{
					return "No active object " + arguman;
				}
				nesne.SendMessage("OnMouseDown", null);
				return null;
			case "touch":
				string[] adlar = arguman.Split(' ', 2);
				GameObject bir = GameObject.Find(adlar[0]);
				GameObject iki = adlar.Length > 1 ? GameObject.Find(adlar[1]) : null;
				if (bir == null || iki == null)
				{
					return "No two active objects " + arguman;
				}
				bir.SendMessage("OnTriggerEnter2D", iki.GetComponent<Collider2D>());
				iki.SendMessage("OnTriggerEnter2D", bir.GetComponent<Collider2D>());
				return null;
		}
		return "Unknown command: " + satir;
	}

	/// <summary>A line for each thing a player sees of each object.</summary>
	private static List<string> Gorunen()
	{
		List<string> satirlar = new List<string>();
		foreach (GameObject nesne in Sahne.Nesneler)
		{
			Animator anim = nesne.GetComponent<Animator>();
			satirlar.Add(nesne.name + (nesne.activeSelf ? " shown" : " hidden"));
			satirlar.Add(nesne.name + " at " + nesne.transform.position);
			satirlar.Add(nesne.name + (nesne.transform.eulerAngles.y == 180f ? " faces left" : " faces right"));
			satirlar.Add(nesne.name + " text " + nesne.GetComponent<TextMesh>()?.text);
			satirlar.Add(nesne.name + " velocity " + nesne.GetComponent<Rigidbody2D>()?.velocity);
			satirlar.Add(nesne.name + " Yuruyor " + anim?.GetBool("Yuruyor") + ", Zıplayor " + anim?.GetBool("Zıplayor"));
		}
		return satirlar;
	}
}
