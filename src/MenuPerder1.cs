/*
 * Builds the game-over menu: it localizes the best-score graphic, gives each button a scaling
 * component, lays the buttons out relative to that graphic's size, and handles taps and the Escape
 * key every frame. Restart and Menu taps start an animation and record the time, and
 * cargaDeNieveles loads the scene 1.5 s later so the animation can play. Ranking and achievements
 * open the Google Play Games screens once signed in and otherwise request sign-in. The social
 * buttons open web pages.
 */
using UnityEngine;
using GooglePlayGames;

public class MenuPerder1 : EscaladoPosicionado {

	private GameObject bestScoreNumTag;
	private GameObject reiniciarTag;
	private GameObject menuTag;
	private GameObject facebookTag;
	private GameObject twitterTag;
	private GameObject rankingTag;
	private GameObject logrosTag;
	private GameObject bestScoreGraficoTag;

	private float anchoP;
	private float altoP;

	/// <summary>
	/// Time.time of the restart or menu tap; it is only read once the matching entro flag is set.
	/// </summary>
	private float tiempoReinicio;
	private float tiempoMenu;

	private Animator animReiniciar;
	private Animator animMenu;
	private Animator animFacebook;
	private Animator animTwitter;
	private Animator animRanking;
	private Animator animLogros;

	/// <summary>
	/// Latches, so repeated taps during the delay don't restart the wait or replay the sound.
	/// </summary>
	private bool entroReiniciar;
	private bool entroMenu;

	public Sprite bestES;
	public Sprite bestIN;

	string idioma;

	
	// Use this for initialization
	void Awake () {
		anchoP = Screen.width;
		altoP = Screen.height;

		bestScoreNumTag = GameObject.FindGameObjectWithTag ("bestscoremarcador");
		reiniciarTag = GameObject.FindGameObjectWithTag ("reiniciar");
		menuTag = GameObject.FindGameObjectWithTag ("menu");
		facebookTag = GameObject.FindGameObjectWithTag ("facebook");
		twitterTag = GameObject.FindGameObjectWithTag ("twitter");
		logrosTag = GameObject.FindGameObjectWithTag("logros");
		rankingTag = GameObject.FindGameObjectWithTag("ranking");
		bestScoreGraficoTag = GameObject.FindGameObjectWithTag ("bestScoreGrafico");

		idioma = PlayerPrefs.GetString ("idioma");
		if (idioma == "espanol") {
			bestScoreGraficoTag.GetComponent<SpriteRenderer>().sprite = bestES;
		}
		if (idioma == "ingles") {
			bestScoreGraficoTag.GetComponent<SpriteRenderer>().sprite = bestIN;
		}

		// The buttons get EscaladoPosicionado here so the layout below can scale them by screen
		// height.
		reiniciarTag.AddComponent<EscaladoPosicionado> ();
		menuTag.AddComponent<EscaladoPosicionado> ();
		facebookTag.AddComponent<EscaladoPosicionado> ();
		twitterTag.AddComponent<EscaladoPosicionado> ();
		logrosTag.AddComponent<EscaladoPosicionado>();
		rankingTag.AddComponent<EscaladoPosicionado>();
		bestScoreGraficoTag.AddComponent<EscaladoPosicionado> ();

		animReiniciar = reiniciarTag.GetComponent<Animator>();
		animMenu = menuTag.GetComponent<Animator>();
		animFacebook = facebookTag.GetComponent<Animator>();
		animTwitter = twitterTag.GetComponent<Animator>();
		animRanking = rankingTag.GetComponent<Animator>();
		animLogros = logrosTag.GetComponent<Animator>();

		bestScoreGraficoTag.GetComponent<EscaladoPosicionado> ().respectoAlAlto (0.4f);
		// The graphic is scaled to 40% of screen height and offset by 20% of the height on y. Its
		// sprite size then anchors every button position below.
		bestScoreGraficoTag.transform.position = movimientoDesdeCentroPantalla ( 0, Screen.height * 0.2f, -7f);

		bestScoreNumTag.transform.position = this.transform.position;
		// Screen pixels: on 1920×1080 the offset is about (1067, 771) and the font size is 216.
		bestScoreNumTag.guiText.pixelOffset = new Vector3 (anchoP / 1.8f, altoP / 1.4f, 0);
		bestScoreNumTag.guiText.fontSize = (int)(Screen.height * 0.2f);

		menuTag.GetComponent<EscaladoPosicionado>().respectoAlAlto (0.1f);
		// Menu sits 1/2.2 of the graphic's height below center and restart 1/4.9 below. Ranking
		// and achievements sit at ±0.3 of its width, 1/4.7 below. Facebook and Twitter sit 1.06
		// heights above, left of center.
		menuTag.transform.position = new Vector3(posicionCentroPantalla ().x, posicionCentroPantalla().y - bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y /2.2f, -8.91f);
  
		reiniciarTag.GetComponent<EscaladoPosicionado> ().respectoAlAlto (0.14f);
		reiniciarTag.transform.position = new Vector3(posicionCentroPantalla ().x, posicionCentroPantalla().y - bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y / 4.9f, -8.91f);

		facebookTag.GetComponent<EscaladoPosicionado> ().respectoAlAlto (0.05f);
		facebookTag.transform.position = new Vector3(posicionCentroPantalla().x - bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().x/3.3f, posicionCentroPantalla().y + bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y * 1.06f, -8.91f);
 
		twitterTag.GetComponent<EscaladoPosicionado> ().respectoAlAlto (0.05f);
		twitterTag.transform.position = new Vector3(posicionCentroPantalla ().x - bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().x/2.3f, posicionCentroPantalla ().y + bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y * 1.06f, -8.91f);

		logrosTag.GetComponent<EscaladoPosicionado> ().respectoAlAlto (0.11f);
		logrosTag.transform.position = new Vector3(posicionCentroPantalla ().x + bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().x * 0.3f, posicionCentroPantalla().y -  bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y / 4.7f, -8.91f);

		rankingTag.GetComponent<EscaladoPosicionado> ().respectoAlAlto (0.11f);
		rankingTag.transform.position = new Vector3(posicionCentroPantalla ().x - bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().x * 0.3f, posicionCentroPantalla().y - bestScoreGraficoTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y / 4.7f, -8.91f);

	}
	
	// Update is called once per frame
	void Update () {
		accionBotones ();
		cargaDeNieveles ();
		accionBotonesFisicos ();
	}

	void accionBotonesFisicos(){
		// GetKey is true on every frame the key is held; on Android the Back button reports as
		// Escape.
		if (Input.GetKey (KeyCode.Escape)) 
		{
			Application.LoadLevel("MenuIniciar");
		}
	}
	
	void accionBotones(){
		// Every touch that began this frame is tested. A raycast with a zero direction returns the
		// collider under the touch point, if there is one.
		for (int i = 0; i < Input.touchCount; i++) {
			if (Input.GetTouch (i).phase == TouchPhase.Began){
				RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero);
				if (hit){ 
					if(hit.transform.CompareTag("reiniciar") && !entroReiniciar){
						if(PlayerPrefs.GetInt("sonido") == 1){
							audio.Play();
						}
						tiempoReinicio = Time.time;
						animReiniciar.SetBool("reiniciar", true);
						entroReiniciar = true;
					}
					
					// Not latched, so every tap replays the sound and reopens the board or asks
					// for sign-in again.
					if(hit.transform.CompareTag("ranking")){
						animRanking.SetBool("podio", true);
						if(PlayerPrefs.GetInt("sonido") == 1){
							audio.Play();
						}
						// The cast requires the active social platform to be PlayGamesPlatform.
						// The sign-in callback ignores the result, so the player has to tap again
						// after signing in.
						if(Social.Active.localUser.authenticated){
								// entonces ejecuta su ranking
							((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID");
						}else{
								// sino se loguea a google play
							Social.Active.localUser.Authenticate((bool succes) =>{});		
						}
						
					} 

					if(hit.transform.CompareTag("logros")){
						animLogros.SetBool("logros", true);
						if(PlayerPrefs.GetInt("sonido") == 1){
							audio.Play();
						}
						if(Social.Active.localUser.authenticated){
							Social.Active.ShowAchievementsUI();
						}else{
							Social.Active.localUser.Authenticate((bool succes) =>{});		
						}
					
					}else{
						// A tap on any other collider clears the achievements animation flag; the
						// other buttons' flags are never cleared here.
						animLogros.SetBool("logros", false);
					}

					if(hit.transform.CompareTag("menu") && !entroMenu){ 
						tiempoMenu = Time.time;
						animMenu.SetBool("menu", true);
						if(PlayerPrefs.GetInt("sonido") == 1){
							audio.Play();
						}
						entroMenu = true;
					}
					
					if(hit.transform.CompareTag("facebook")){
						animFacebook.SetBool("facebook", true);
						if(PlayerPrefs.GetInt("sonido") == 1){
							audio.Play();
						}
						Application.OpenURL("https://www.facebook.com/examplestudio");
					}

					if(hit.transform.CompareTag("twitter")){
						animTwitter.SetBool("twitter", true);
						if(PlayerPrefs.GetInt("sonido") == 1){
							audio.Play();
						}
						Application.OpenURL ("https://twitter.com/ExampleStudio");
					}
				}
			}
		}
	}

	void cargaDeNieveles(){
		// Example: restart tapped at Time.time 12.0 loads "Juego" on the first Update after 13.5.
		if (Time.time - tiempoReinicio > 1.5f && entroReiniciar == true) {
			Application.LoadLevel ("Juego");
		}
		
		if (Time.time - tiempoMenu > 1.5f && entroMenu == true) {
			Application.LoadLevel ("MenuIniciar");
		}
	}
}
