/*
 * Sets up a row of five colored guide characters and a staged timer that reveals guides 2, 3 and 4
 * one at a time, each stage with its own countdown text and clock sprite. Awake shuffles five
 * colors, places and tints the guides, and hides the later stages. Each Update first advances the
 * timer and then moves the tap-selected highlight. Other scripts read the shuffled colors, the
 * guides, the tap counter and the timer through the getters.
 */
using UnityEngine;

public class Guias : EscaladoPosicionado {

	/// <summary>
	/// Awake reads indices 0–4 and the timer reveals 2–4, so at least five objects tagged
	/// personGuia must exist.
	/// </summary>
	private GameObject[] perGuias;
	/// <summary>
	/// Clock j is placed on guide j+2, and indices 0–2 are used, so three clocks are expected.
	/// </summary>
	private GameObject[] relojJerry;

	private GameObject primerConTag;
	private GameObject segundoConTag;
	private GameObject tercerConTag;

	private GameObject nubePrincipalTag;
	private GameObject personajeTag;

	private int cantPerGuias;
	private int cantRelJerry;

	private int contToques;
	/// <summary>
	/// Starts at 1, so on the first frame guide 0 is enlarged and guide 1 is set to normal size.
	/// </summary>
	private int toqueAnterior = 1;


	private float tiempo;
	private float tiempoEnSegundos;

	private SpriteRenderer spriteRenderer;
	private Color[] coloresParaAsignar;

	/// <summary>
	/// Each flag latches its stage so it fires once, even though the second count stays past the
	/// threshold.
	/// </summary>
	private bool entrada1;
	private bool entrada2;
	private bool entrada3;

	/// <summary>
	/// While true, spawnGuias freezes the timer and the countdown texts.
	/// </summary>
	public bool stopTime;
	public bool stopChange;

	void Awake(){ 

		cantPerGuias = GameObject.FindGameObjectsWithTag("personGuia").Length;
		cantRelJerry = GameObject.FindGameObjectsWithTag("relojJerry").Length;
		perGuias = new GameObject[cantPerGuias];
		relojJerry = new GameObject[cantRelJerry];
		personajeTag = GameObject.FindGameObjectWithTag("personaje"); 

		primerConTag = GameObject.FindGameObjectWithTag ("primerContador");
		segundoConTag = GameObject.FindGameObjectWithTag ("segundoContador");
		tercerConTag = GameObject.FindGameObjectWithTag ("tercerContador");

		nubePrincipalTag = GameObject.FindGameObjectWithTag ("nubePrincipal");

		spriteRenderer = GetComponent<SpriteRenderer>();

		colorAleatorio(); 

		for (int i = 0; i < cantPerGuias; i++) {
			perGuias[i] = GameObject.FindGameObjectsWithTag("personGuia")[i];
			perGuias[i].AddComponent<EscaladoPosicionado>().respectoAlAlto(0.07f);
			// x is Screen.width*0.15*(i+1.32) from the screen start, so i=0 gives 0.198 of the
			// width and i=4 gives 0.798; y then gets two thirds of the guide's sprite height
			// added.
			perGuias[i].transform.position = movimientoDesdePrincipioPantalla ((Screen.width * (0.15f * (i + 1.32f))), 0, 0) + new Vector3(0, (perGuias[i].GetComponent<EscaladoPosicionado>().tamanoSprite().y)/1.5f, 0);
			perGuias[i].GetComponent<SpriteRenderer>().color = coloresParaAsignar[i];
		}

		// The main cloud and the personaje start with guide 0's color, the guide highlighted on
		// the first frame.
		nubePrincipalTag.GetComponent<SpriteRenderer> ().color = perGuias [0].GetComponent<SpriteRenderer> ().color;
		personajeTag.GetComponent<SpriteRenderer> ().color = perGuias [0].GetComponent<SpriteRenderer> ().color;

		for (int j = 0; j < cantRelJerry; j++) {
			relojJerry[j] = GameObject.FindGameObjectsWithTag("relojJerry")[j];
			relojJerry[j].AddComponent<EscaladoPosicionado>().respectoAlAlto(0.08f);
			relojJerry[j].transform.position = perGuias[j+2].transform.position;
		}

		// Zeroing the text object leaves pixelOffset alone to place each countdown at the screen
		// point of guide 2, 3 or 4.
		primerConTag.transform.position = new Vector3 (0 ,0, 0);
		primerConTag.guiText.pixelOffset = Camera.main.WorldToScreenPoint (perGuias [2].transform.position);
		// Font size is 3% of screen height, e.g. 1080 px gives 32.
		primerConTag.guiText.fontSize = (int)(Screen.height * 0.03f);

		segundoConTag.transform.position = new Vector3 (0 ,0, 0);
		segundoConTag.guiText.pixelOffset = Camera.main.WorldToScreenPoint (perGuias [3].transform.position);
		segundoConTag.guiText.fontSize = (int)(Screen.height * 0.03f);

		tercerConTag.transform.position = new Vector3 (0 ,0, 0);
		tercerConTag.guiText.pixelOffset = Camera.main.WorldToScreenPoint (perGuias [4].transform.position);
		tercerConTag.guiText.fontSize = (int)(Screen.height * 0.03f);


		// Only the first counter and clock 0 stay visible at the start; the timer stages reveal
		// the rest.
		perGuias[2].GetComponent<SpriteRenderer>().enabled = false;
		perGuias[3].GetComponent<SpriteRenderer>().enabled = false;
		perGuias[4].GetComponent<SpriteRenderer>().enabled = false;

		relojJerry [1].GetComponent<SpriteRenderer> ().enabled = false;
		relojJerry [2].GetComponent<SpriteRenderer>().enabled = false;

		segundoConTag.guiText.enabled = false;
		tercerConTag.guiText.enabled = false;
	}

	void Update () {
		spawnGuias();
		seleccionGuia ();
	}

	void colorAleatorio() {
		coloresParaAsignar = new Color[5];

		int[] semilla = new int[5];

		Color[] guardaColores = new Color[5];

		guardaColores [0] = new Color ((255f / 255f),  (149f / 255f), (254f / 255f), 255f / 255f); //rosa
		guardaColores [1] = new Color ((241f / 255f), (92f / 255f), (62f / 255f), 255f / 255f); //rojo
		guardaColores [2] = new Color ((0f / 255f), (152f / 255f), (100f / 255f), 255f / 255f); // verde
		guardaColores [3] = new Color ((255f / 255f), (245f / 255f), (83f / 255f), 255f / 255f); //amarillo
		guardaColores [4] = new Color ((83f / 255f), (109f / 255f), (243f / 255f), 255f / 255f); //azul

		string numeroC = "-";

		// Draws 0–4 until a value appears that is not yet marked in numeroC as "-j-" (e.g. "-3-1-"
		// after drawing 3 then 1), so semilla ends as a permutation of 0..4 and each color is used
		// once.
		for (int i = 0; i<5 ;i++) {
			int j = Random.Range (0, 5);
			while (numeroC.Contains ("-" + j.ToString () + "-")) {
				j = Random.Range (0, 5);
			}
			numeroC += j.ToString () + "-";
			semilla [i] = j;
		}

		for (int i = 0; i < 5; i++) {
			coloresParaAsignar[i] = guardaColores[semilla[i]];
		}
	}

	void spawnGuias(){

		if (stopTime == false) {
			tiempo += Time.deltaTime;
			// Whole seconds, wrapped at 60.
			tiempoEnSegundos = (int)(tiempo % 60);

			// Because tiempo is reset at each stage, the second counter counts down from 20
			// starting at stage two, not from the start of play.
			primerConTag.guiText.text = "" + (10 - tiempoEnSegundos);
			segundoConTag.guiText.text = "" + (20 - tiempoEnSegundos);
			tercerConTag.guiText.text = "" + (30 - tiempoEnSegundos);


			// After 10 s, swaps clock 0 and counter one for counter two and clock 1 and shows
			// guide 2. Resetting tiempo means stage two fires 20 s later (30 s in total) and stage
			// three 30 s after that (60 s in total).
			if (tiempoEnSegundos >= 10 && entrada1 == false) {
				relojJerry [0].GetComponent<SpriteRenderer> ().enabled = false;
				primerConTag.guiText.enabled = false;
				segundoConTag.guiText.enabled = true;
				perGuias [2].GetComponent<SpriteRenderer> ().enabled = true;
				relojJerry [1].GetComponent<SpriteRenderer> ().enabled = true;
				tiempo = 0;
				entrada1 = true;
				// The sound plays only when the stored "sonido" preference is 1.
				if (PlayerPrefs.GetInt ("sonido") == 1) {
					audio.Play();
				}
			}

			if (tiempoEnSegundos >= 20 && entrada2 == false) {
				relojJerry [1].GetComponent<SpriteRenderer>().enabled = false;
				segundoConTag.guiText.enabled = false;
				tercerConTag.guiText.enabled = true;
				perGuias [3].GetComponent<SpriteRenderer>().enabled = true;
				relojJerry [2].GetComponent<SpriteRenderer>().enabled = true;
				tiempo = 0;
				entrada2 = true;
				if (PlayerPrefs.GetInt ("sonido") == 1) {
					audio.Play();
				}
			}

			// The last stage does not reset tiempo, so it keeps growing and tiempoEnSegundos wraps
			// through % 60.
			if (tiempoEnSegundos >= 30 && entrada3 == false) {
				relojJerry [2].GetComponent<SpriteRenderer>().enabled = false;
				tercerConTag.guiText.enabled = false;
				perGuias [4].GetComponent<SpriteRenderer>().enabled = true;
				entrada3 = true;
				if (PlayerPrefs.GetInt ("sonido") == 1) {
					audio.Play ();
				}
			}
		}

	}

	void seleccionGuia(){

		if (stopChange == false) {
			if (Input.touchCount > 0) {
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					// Each new first touch moves the selection one step and keeps the old index so
					// it can be shrunk.
					toqueAnterior = contToques;
					contToques++;
				}
			}
			
			// The wrap limit equals the number of visible guides: 2 while only counter one shows,
			// then 3, 4, and 5 once all counters are hidden. In stage one, contToques goes 0, 1,
			// then 2, which is reset to 0 in the same frame.
			if (primerConTag.guiText.enabled == true && contToques >= 2) {
				contToques = 0;
			}
			
			if (segundoConTag.guiText.enabled == true && contToques >= 3) {
				contToques = 0;
			}
			
			if (tercerConTag.guiText.enabled == true && contToques >= 4) {
				contToques = 0;
			} 
			if (tercerConTag.guiText.enabled == false && contToques >= 5) {
				contToques = 0;
			}
		}

				// Runs every frame, even with stopChange set. The previous guide is restored after
				// the selected one is enlarged, so if both indices are equal that guide ends at
				// normal size.
				perGuias [contToques].GetComponent<EscaladoPosicionado> ().respectoAlAlto (0.082f);
				perGuias [toqueAnterior].GetComponent<EscaladoPosicionado> ().respectoAlAlto (0.07f);

	}

	/// <summary>
	/// Takes an index 0–4 into the shuffled palette; NubePrincipalFuncion only asks for indices of
	/// guides already revealed.
	/// </summary>
	public Color getColorParaAsignar(int posicion){
		return coloresParaAsignar [posicion];
	}

	public GameObject getPerGuias(int posicion){
		return perGuias [posicion];
	}

	public int getContToques(){
		return contToques;
	}

	public float getTiempo() {
		return tiempo;
	}
}
