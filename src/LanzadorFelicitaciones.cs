/*
 * Places the congratulation banner above the screen center, scales it to half the screen height,
 * and switches the four message sprites tagged excelente, asombroso, perfecto and genial to their
 * Spanish or English versions according to the stored "idioma" preference.
 */
using UnityEngine;

public class LanzadorFelicitaciones : EscaladoPosicionado {
	private GameObject excelente;
	private GameObject asombroso;
	private GameObject perfecto;
	private GameObject genial;
	
	public Animator animFeli;
	
	public Sprite excES;
	public Sprite excIN;
	public Sprite asES;
	public Sprite asIN;
	public Sprite perfES;
	public Sprite perfIN;
	public Sprite genES;
	public Sprite genIN;

	string idioma;

	
	// Use this for initialization
	void Awake () {
		animFeli = GetComponent<Animator>();
		// The y offset is Screen.height/3.5, about 309 px on a 1080 px screen.
		transform.position = movimientoDesdeCentroPantalla (0, Screen.height / 3.5f, 0);
		respectoAlAlto (0.5f);
		
		excelente = GameObject.FindGameObjectWithTag("excelente");
		asombroso = GameObject.FindGameObjectWithTag ("asombroso");
		perfecto = GameObject.FindGameObjectWithTag ("perfecto");
		genial = GameObject.FindGameObjectWithTag ("genial");

		idioma = PlayerPrefs.GetString ("idioma");

		// Any other stored value, including an unset preference, leaves the sprites as assigned in
		// the scene.
		if (idioma == "espanol") {
			excelente.GetComponent<SpriteRenderer> ().sprite = excES;
			asombroso.GetComponent<SpriteRenderer> ().sprite = asES;
			perfecto.GetComponent<SpriteRenderer> ().sprite = perfES;
			genial.GetComponent<SpriteRenderer> ().sprite = genES;
		}

		if (idioma == "ingles") {
			excelente.GetComponent<SpriteRenderer>().sprite = excIN;
			asombroso.GetComponent<SpriteRenderer>().sprite = asIN;
			perfecto.GetComponent<SpriteRenderer>().sprite = perfIN;
			genial.GetComponent<SpriteRenderer>().sprite = genIN;
		}
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
