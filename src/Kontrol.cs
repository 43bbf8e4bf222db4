/*
 * Moves the player with the arrow keys. Update turns key presses into flags and writes the
 * Rigidbody2D velocity from them. Touching "Zemin"-tagged objects refills a jump budget.
 * FixedUpdate keeps the score display and the camera placed relative to the character. Olme_Kod
 * clears the three public flags when the character dies.
 */
using UnityEngine;

public class Kontrol : MonoBehaviour
{
	public float hiz;

	/// <summary>
	/// Jumps left. It is zero after Start, so no jump is possible until the first ground contact.
	/// </summary>
	private int zıp_sayi;

	public GameObject Karakter;

	public GameObject Karakter_On_Kol;

	public GameObject Karakter_Arka_Kol;

	public GameObject Main_Cam;

	public GameObject Karakter_Baslangic;

	public GameObject Puan;

	public bool sol_bastı;

	public bool sag_bastı;

	public bool yukarı_bastı;

	public Animator Anim;

	private void Start()
	{
		zıp_sayi = 0;
		yukarı_bastı = false;
		sol_bastı = false;
		sag_bastı = false;
		// The object needs at least four children, or GetChild throws.
		Karakter_On_Kol = gameObject.transform.GetChild(2).gameObject;
		Karakter_Arka_Kol = gameObject.transform.GetChild(3).gameObject;
	}

	private void OnTriggerEnter2D(Collider2D Other)
	{
		if (Other.gameObject.tag == "Zemin")
		{
			// The budget is set to 2 rather than incremented, so each landing allows exactly two
			// jumps.
			zıp_sayi = 2;
			Anim.SetBool("Zıplayor", false);
		}
		// Objects with this exact name are hidden on contact.
		if (Other.gameObject.name == "Çatlak Ağaç")
		{
			Other.gameObject.SetActive(false);
		}
	}

	private void FixedUpdate()
	{
		// Both positions come from Karakter's localPosition. The score sits 64 units left and 8
		// up; the camera sits 20 units below and keeps its own z.
		Puan.transform.position = new Vector2(Karakter.transform.localPosition.x - 64f, Karakter.transform.localPosition.y + 8f);
		Main_Cam.transform.position = new Vector3(Karakter.transform.localPosition.x, Karakter.transform.localPosition.y - 20f, Main_Cam.transform.localPosition.z);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			sag_bastı = true;
			Anim.SetBool("Yuruyor", true);
		}
		if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			sag_bastı = false;
			Anim.SetBool("Yuruyor", false);
		}
		// While the flag holds, velocity is rewritten every frame and vertical speed is kept. A y
		// rotation of 180 mirrors the character for leftward motion.
		if (sag_bastı)
		{
			rigidbody2D.velocity = new Vector2(hiz, rigidbody2D.velocity.y);
			transform.eulerAngles = new Vector3(0f, 0f, 0f);
		}
		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			sol_bastı = true;
			Anim.SetBool("Yuruyor", true);
		}
		if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			sol_bastı = false;
			Anim.SetBool("Yuruyor", false);
		}
		// If both arrows are held, this left branch runs last and wins.
		if (sol_bastı)
		{
			rigidbody2D.velocity = new Vector2(-hiz, rigidbody2D.velocity.y);
			transform.eulerAngles = new Vector3(0f, 180f, 0f);
		}
		// Example: after landing the budget is 2, so two presses give two jumps. A third press
		// does nothing until the next "Zemin" contact.
		if (Input.GetKeyDown(KeyCode.UpArrow) && zıp_sayi > 0)
		{
			yukarı_bastı = true;
			Anim.SetBool("Zıplayor", true);
			zıp_sayi--;
		}
		if (yukarı_bastı)
		{
			Anim.SetBool("Yuruyor", false);
			// Jump speed is twice the walking speed. The flag is cleared at once, so the upward
			// velocity is set for one frame only.
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, hiz * 2f);
			yukarı_bastı = false;
		}
	}
}
