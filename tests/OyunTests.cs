/*
 * Each test drives the game with the host's command lines through Program.Komut, or Program.Main
 * for the console path, then reads object state from Sahne.Nesneler and values from PlayerPrefs.
 * The scene, GameObject.all, the prefs file and the console streams are static and shared, which
 * is why the assembly attribute turns off parallel runs. Nesne finds objects whether shown or not,
 * while commands reach only objects whose whole parent chain is active.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the game, driven through the start program's commands on the scene it builds, each
/// from cleared prefs and a fresh scene.
/// </summary>
public class OyunTests
{
	/// <summary>
	/// xUnit makes a new instance per test; prefs are cleared because their file outlives every
	/// scene.
	/// </summary>
	public OyunTests()
	{
		PlayerPrefs.DeleteAll();
		Sahne.Kur();
	}

	private static Rigidbody2D Govde => Nesne("Karakter").GetComponent<Rigidbody2D>();

	/// <summary>
	/// Komut returns null only on success, so a misspelled command or a hidden target fails the
	/// test at that line.
	/// </summary>
	private static void Calistir(params string[] satirlar)
	{
		foreach (string satir in satirlar)
		{
			Assert.Null(Program.Komut(satir));
		}
	}

	/// <summary>
	/// Sees hidden objects too; for names repeated in each level it returns level 1's, made first.
	/// </summary>
	private static GameObject Nesne(string ad) => Sahne.Nesneler.Find(n => n.name == ad);

	private static bool Acik(string ad) => Nesne(ad).activeSelf;

	private static Vector3 Yer(string ad) => Nesne(ad).transform.position;

	private static string Yazi(string ad) => Nesne(ad).GetComponent<TextMesh>().text;

	/// <summary>
	/// Basla is clickable only after 151 frames; the last frame lets the shown level's scripts run
	/// once.
	/// </summary>
	private static void Bolum1() => Calistir("frame 151", "click Basla", "click 1_Bolum_Buton", "frame");

	[Fact]
	public void IntroShowsFor150FramesThenTheMenu()
	{
		StringWriter cikti = new StringWriter();
		Console.SetOut(cikti);
		// Trace: frame 150 prints nothing, click Basla prints the message, and the last frame
		// prints Intro hidden then Ana_Menu shown, in Nesneler order.
		Console.SetIn(new StringReader("frame 150\nclick Basla\nframe\n"));
		Program.Main();
		Assert.Equal("No active object Basla\nIntro hidden\nAna_Menu shown\n", cikti.ToString());
	}

	[Fact]
	public void MainMenuOpensLevelSelectOrTattooShopOrQuits()
	{
		int cikis = 0;
		Application.quitting += () => cikis++;
		Calistir("frame 151", "click Basla");
		Assert.True(Acik("Level_Sec"));
		Assert.False(Acik("Ana_Menu"));
		// The menu was closed by the first click, so the scene is rebuilt to reach it again.
		Sahne.Kur();
		Calistir("frame 151", "click Dovmeler");
		Assert.True(Acik("Dovme_Ekran"));
		Assert.False(Acik("Ana_Menu"));
		Sahne.Kur();
		Calistir("frame 151", "click Cık");
		Assert.Equal(1, cikis);
	}

	[Fact]
	public void LevelOneStartsAtItsMarker()
	{
		Calistir("frame 151", "click Basla", "click 1_Bolum_Buton");
		Assert.True(Acik("Oyun") && Acik("Bolum_1") && Acik("Puan"));
		Assert.False(Acik("Level_Sec"));
		Assert.Equal(Yer("Karakter_Bas_1"), Yer("Karakter"));
	}

	[Fact]
	public void ArrowKeysRunAndJumpAndTheCameraFollows()
	{
		Bolum1();
		Animator anim = Nesne("Karakter").GetComponent<Animator>();
		Calistir("touch Karakter Zemin", "press LeftArrow", "frame");
		// 5 is the hiz Sahne sets; running left turns the y angle to 180.
		Assert.Equal(new Vector2(-5f, 0f), Govde.velocity);
		Assert.Equal(180f, Nesne("Karakter").transform.eulerAngles.y);
		Assert.True(anim.GetBool("Yuruyor"));
		Calistir("release LeftArrow", "frame");
		Assert.False(anim.GetBool("Yuruyor"));
		Calistir("press RightArrow", "frame", "release RightArrow", "frame");
		Assert.Equal(new Vector2(5f, 0f), Govde.velocity);
		Assert.Equal(0f, Nesne("Karakter").transform.eulerAngles.y);
		Assert.False(anim.GetBool("Yuruyor"));
		Calistir("press RightArrow", "frame", "press UpArrow", "frame");
		Assert.Equal(new Vector2(5f, 10f), Govde.velocity);
		Assert.True(anim.GetBool("Zıplayor"));
		Assert.False(anim.GetBool("Yuruyor"));
		// Rigidbody2D never moves the body, so the character is placed by hand before checking
		// what follows it.
		Nesne("Karakter").transform.position = new Vector3(3f, 4f, 0f);
		Calistir("frame", "touch Karakter Çatlak Ağaç");
		Assert.Equal(new Vector3(3f, -16f, -10f), Yer("Kamera"));
		Assert.Equal(new Vector3(-61f, 12f, 0f), Yer("Puan"));
		Assert.False(Acik("Çatlak Ağaç"));
		Assert.False(anim.GetBool("Zıplayor"));
	}

	[Fact]
	public void CoinsAddToTheRunScoreAndPlayTheSound()
	{
		// The prior 40 is dropped: a level's three coins come to 85 on their own.
		PlayerPrefs.SetInt("Puan", 40);
		Bolum1();
		StringWriter cikti = new StringWriter();
		Console.SetOut(cikti);
		Calistir("touch Karakter Altın_Para", "touch Karakter Gümüs_Para", "touch Karakter Bakır_Para", "frame");
		Assert.Equal("x85", Yazi("Puan"));
		Assert.False(Acik("Altın_Para") || Acik("Gümüs_Para") || Acik("Bakır_Para"));
		// Split gives one more piece than there are matches, so three coins mean three plays.
		Assert.Equal(3, cikti.ToString().Split("Karakter: sound plays").Length - 1);
	}

	[Fact]
	public void FinishBanksTheRunScoreOntoTheBalanceAndShowsTheShop()
	{
		PlayerPrefs.SetInt("max_Para", 300);
		Bolum1();
		Calistir("touch Karakter Altın_Para", "touch Karakter Gümüs_Para", "touch Karakter Bakır_Para", "touch Karakter Bitis_1", "frame");
		// 300 banked before plus the run's 85 gives 385.
		Assert.Equal("x385", Yazi("Para"));
		Assert.Equal(0, PlayerPrefs.GetInt("Puan"));
		Assert.True(Acik("Dovme_Ekran"));
		Assert.False(Acik("Oyun") || Acik("Bolum_1") || Acik("Puan"));
		Assert.Equal(new Vector3(-1f, 6f, -10f), Yer("Kamera"));
	}

	[Fact]
	public void FootInTheDeathZoneShowsTheDeathScreenAndLosesTheRunScore()
	{
		Bolum1();
		// Touching with the body itself does not kill; the foot below does.
		Calistir("touch Karakter Altın_Para", "touch Karakter Olme_1");
		Assert.False(Acik("Olme_Ekran"));
		// Moved away so the death can be seen to return the character to its marker.
		Nesne("Karakter").transform.position = new Vector3(3f, 4f, 0f);
		Calistir("touch On_Ayak Olme_1");
		Assert.True(Acik("Olme_Ekran"));
		Assert.False(Acik("Oyun") || Acik("Puan"));
		Assert.Equal(Yer("Karakter_Bas_1"), Yer("Karakter"));
		Assert.Equal(new Vector3(-1.6f, 4.3f, -10f), Yer("Kamera"));
		Calistir("click Restart", "click 1_Bolum_Buton", "frame");
		Assert.Equal("x0", Yazi("Puan"));
	}

	[Fact]
	public void DeathScreenGoesToMenuOrLevelSelectOrQuits()
	{
		int cikis = 0;
		Application.quitting += () => cikis++;
		Bolum1();
		Calistir("touch Arka_Ayak Olme_1", "click Ana_Menu_button");
		Assert.True(Acik("Ana_Menu"));
		Assert.False(Acik("Olme_Ekran"));
		Calistir("click Basla", "click 1_Bolum_Buton", "touch Arka_Ayak Olme_1", "click Restart");
		Assert.True(Acik("Level_Sec"));
		Assert.False(Acik("Olme_Ekran"));
		Calistir("click 1_Bolum_Buton", "touch Arka_Ayak Olme_1", "click Çık");
		Assert.Equal(1, cikis);
	}

	[Fact]
	public void TattooShopSellsEachTattooAtItsPrice()
	{
		PlayerPrefs.SetInt("max_Para", 1700);
		Calistir("frame 151", "click Dovmeler", "frame");
		Assert.Equal("x1700", Yazi("Para"));
		int bakiye = 1700;
		// The prices add up to 1700, so the balance reaches 0 after the fifth and one more click
		// shows Fakir.
		int[] fiyatlar = { 250, 300, 300, 350, 500 };
		for (int i = 1; i <= 5; i++)
		{
			Calistir("click Tattoos" + i, "frame");
			bakiye -= fiyatlar[i - 1];
			Assert.Equal("x" + bakiye, Yazi("Para"));
			Assert.True(Acik("Yeni" + i));
			Assert.False(Acik("Eski" + i) || Acik("Fiyat" + i) || Acik("Fakir"));
		}
		Calistir("click Tattoos5");
		Assert.True(Acik("Fakir"));
		Calistir("click Fakir", "click Ana_Menu_Buton");
		Assert.False(Acik("Fakir") || Acik("Dovme_Ekran"));
		Assert.True(Acik("Ana_Menu"));
	}

	[Fact]
	public void EachLevelOpensOnlyAfterThePreviousIsFinished()
	{
		// Levels 2 and 3 are locked, but their buttons are active, so the clicks succeed and Oyun
		// stays hidden.
		Calistir("frame 151", "click Basla", "click 2_Bolum_Buton", "click 3_Bolum_Buton");
		Assert.False(Acik("Oyun"));
		Calistir("click 1_Bolum_Buton", "touch Karakter Bitis_1", "click Ana_Menu_Buton", "click Basla", "click 3_Bolum_Buton");
		Assert.False(Acik("Oyun"));
		Calistir("click 2_Bolum_Buton");
		Assert.True(Acik("Bolum_2"));
		Calistir("touch Karakter Bitis_2", "click Ana_Menu_Buton", "click Basla", "click 3_Bolum_Buton");
		Assert.True(Acik("Bolum_3"));
	}

	[Fact]
	public void CoinsAndCrackedTreeTakenInARunAreBackWhenTheLevelStartsAgain()
	{
		Calistir("frame 151", "click Basla");
		for (int n = 1; n <= 3; n++)
		{
			Calistir($"click {n}_Bolum_Buton", "frame");
			Assert.True(Acik("Oyun") && Acik($"Bolum_{n}") && Acik("Puan") && !Acik("Level_Sec"));
			// Resolved with Find while this level is shown, so these are its own pieces; Nesne
			// would give level 1's.
			GameObject[] alinan = new[] { "Altın_Para", "Gümüs_Para", "Bakır_Para", "Çatlak Ağaç" }.Select(GameObject.Find).ToArray();
			foreach (GameObject nesne in alinan)
			{
				Calistir("touch Karakter " + nesne.name);
			}
			Calistir($"touch Karakter Bitis_{n}");
			Assert.False(Acik($"Bolum_{n}") || Acik("Oyun") || Acik("Puan"));
			Assert.Equal(new Vector3(-1f, 6f, -10f), Yer("Kamera"));
			Calistir("click Ana_Menu_Buton", "click Basla", $"click {n}_Bolum_Buton");
			Assert.Equal(Yer($"Karakter_Bas_{n}"), Yer("Karakter"));
			Assert.All(alinan, nesne => Assert.True(nesne.activeInHierarchy));
			Calistir($"touch Karakter Bitis_{n}", "click Ana_Menu_Buton", "click Basla");
		}
		// Each of three levels banks 85 onto a balance that started at 0.
		Assert.Equal(3 * 85, PlayerPrefs.GetInt("max_Para"));
	}

	[Fact]
	public void JumpsNeedGroundAndStopAtTwoAndLeftWinsOverRight()
	{
		Bolum1();
		Calistir("press UpArrow", "frame");
		Assert.Equal(0f, Govde.velocity.y);
		Calistir("touch Karakter Zemin");
		for (int i = 0; i < 3; i++)
		{
			// Zeroed each time because the body keeps its velocity; after one ground touch the
			// third jump gives 0.
			Govde.velocity = new Vector2(0f, 0f);
			Calistir("press UpArrow", "frame");
			Assert.Equal(i < 2 ? 10f : 0f, Govde.velocity.y);
		}
		// With both arrows pressed in one frame, left sets speed and facing.
		Calistir("press RightArrow", "press LeftArrow", "frame");
		Assert.Equal(-5f, Govde.velocity.x);
		Assert.Equal(180f, Nesne("Karakter").transform.eulerAngles.y);
	}

	[Fact]
	public void ArrowHeldAtDeathNoLongerDrivesTheCharacter()
	{
		Bolum1();
		Calistir("press RightArrow", "press LeftArrow", "frame", "touch On_Ayak Olme_1", "click Restart", "click 1_Bolum_Buton");
		// Zeroed so any x speed after the next frame could come only from arrows pressed before
		// death.
		Govde.velocity = new Vector2(0f, 0f);
		Calistir("frame");
		Assert.Equal(0f, Govde.velocity.x);
	}

	[Fact]
	public void TattooNeedsTheWholePriceAndIsSoldOnce()
	{
		// One short of the first tattoo's price, 250.
		PlayerPrefs.SetInt("max_Para", 249);
		Calistir("frame 151", "click Dovmeler", "frame", "click Tattoos1");
		Assert.True(Acik("Fakir"));
		Assert.False(Acik("Yeni1"));
		PlayerPrefs.SetInt("max_Para", 260);
		Calistir("click Fakir", "click Tattoos1");
		Assert.False(Acik("Fakir"));
		// 260 minus 250 leaves 10.
		Assert.Equal(10, PlayerPrefs.GetInt("max_Para"));
		PlayerPrefs.SetInt("max_Para", 500);
		Calistir("click Tattoos1");
		Assert.True(Acik("Fakir"));
		// Already owned, so Fakir shows and nothing is charged.
		Assert.Equal(500, PlayerPrefs.GetInt("max_Para"));
	}

	[Fact]
	public void TattoosBoughtInAnEarlierRunShowAsBought()
	{
		PlayerPrefs.SetInt("max_Para", 1700);
		Calistir("frame 151", "click Dovmeler", "frame", "click Tattoos1", "click Tattoos2", "click Tattoos3", "click Tattoos4", "click Tattoos5");
		// Kur leaves the prefs file alone, so the purchases carry into the new scene.
		Sahne.Kur();
		PlayerPrefs.SetInt("max_Para", 1700);
		Calistir("frame 151", "click Dovmeler", "frame");
		for (int i = 1; i <= 5; i++)
		{
			Assert.True(Acik("Yeni" + i));
			Assert.False(Acik("Eski" + i) || Acik("Fiyat" + i));
			Calistir("click Tattoos" + i);
			Assert.True(Acik("Fakir"));
			Calistir("click Fakir");
		}
		Assert.Equal(1700, PlayerPrefs.GetInt("max_Para"));
	}
}
