/*
 * Runs the main menu scene. On wake it seeds default audio preferences, finds the tagged buttons,
 * gives each one an EscaladoPosicionado component, sizes and places them against the screen, then
 * sets the animators and audio to match the stored preferences. Each frame it copies the Google
 * sign-in state onto animGoogle and handles touches through a 2D raycast. After play is pressed it
 * waits 1.5 seconds and then loads the "Juego" scene, and it quits on Escape. The "musica" and
 * "sonido" preferences are stored in PlayerPrefs as 1 or 0, and Fondo also reads "musica".
 */
using UnityEngine;
using GooglePlayGames;

public class AjustesMenu : EscaladoPosicionado {
	/// <summary>
	/// None of these are assigned in this code; it only sets their bool parameters.
	/// </summary>
	public Animator animConfig, animMusica, animSonido, animSalir, animRanking, animPlay, animGoogle, animLogros;
	private GameObject rankingTag,sonidoTag,musicaTag, salirTag,okTag,playTag,googleTag,logrosTag;
	/// <summary>
	/// entroConfig and entroSalir track whether the config and exit panels are open; each touch
	/// flips them.
	/// </summary>
	private bool entroConfig=false;
	/// <summary>
	/// Once true, further play touches are ignored and Update measures the delay from tiempo.
	/// </summary>
	private bool entroPlay=false;
	private bool entroSalir=false;
	private float tiempo;
	private string idioma;

	// Use this for initialization
	void Awake () {
		// GetInt returns 0 for a missing key, so the first launch turns on both music and sound.
		// The flag is then set so later launches keep the user's choice.
		if(PlayerPrefs.GetInt("iniciaPrimeraVez")==0){
			PlayerPrefs.SetInt("musica",1);
			PlayerPrefs.SetInt("sonido",1);
			PlayerPrefs.SetInt("iniciaPrimeraVez",1);
		}
		// Every one of these eight objects is dereferenced below, so each tag must exist in the
		// scene.
		rankingTag = GameObject.FindGameObjectWithTag("ranking");
		sonidoTag = GameObject.FindGameObjectWithTag("sonido");
		musicaTag = GameObject.FindGameObjectWithTag("musica");
		salirTag = GameObject.FindGameObjectWithTag("salir");
		okTag = GameObject.FindGameObjectWithTag("ok");
		playTag = GameObject.FindGameObjectWithTag("play");
		googleTag= GameObject.FindGameObjectWithTag("google");
		logrosTag = GameObject.FindGameObjectWithTag("logros");

		idioma = PlayerPrefs.GetString("idioma");

		// Only these two exact strings are matched; any other value, including an unset one, sets
		// neither animator bool.
		if(idioma == "espanol"){
			playTag.GetComponent<Animator>().SetBool("espanol",true);
			googleTag.GetComponent<Animator>().SetBool("espanol",true);
		}
		if(idioma == "ingles"){
			playTag.GetComponent<Animator>().SetBool("ingles",true);
			googleTag.GetComponent<Animator>().SetBool("ingles",true);
		}
		//son los que se le van asignar a los hijos , los que se van a escalar y posicionar
		rankingTag.AddComponent<EscaladoPosicionado>();
		sonidoTag.AddComponent<EscaladoPosicionado>();
		musicaTag.AddComponent<EscaladoPosicionado>();
		salirTag.AddComponent<EscaladoPosicionado>();
		okTag.AddComponent<EscaladoPosicionado>();
		playTag.AddComponent<EscaladoPosicionado>();
		googleTag.AddComponent<EscaladoPosicionado>();
		logrosTag.AddComponent<EscaladoPosicionado>();

		//primer llamado de escalado y posicionado
		this.respectoAlAlto(0.1f);

		// Each button is scaled so its height is the given fraction of the screen height: 5% here,
		// and 12% for play and google. Scaling has to come before positioning because tamanoSprite
		// reads the current, already scaled bounds.
		rankingTag.GetComponent<EscaladoPosicionado>().respectoAlAlto(0.05f);
		sonidoTag.GetComponent<EscaladoPosicionado>().respectoAlAlto(0.05f);
		musicaTag.GetComponent<EscaladoPosicionado>().respectoAlAlto(0.05f);
		salirTag.GetComponent<EscaladoPosicionado>().respectoAlAlto(0.05f);
		okTag.GetComponent<EscaladoPosicionado>().respectoAlAlto(0.05f);
		logrosTag.GetComponent<EscaladoPosicionado>().respectoAlAlto(0.05f);
		playTag.GetComponent<EscaladoPosicionado>().respectoAlAlto(0.12f);
		googleTag.GetComponent<EscaladoPosicionado>().respectoAlAlto(0.12f);
		
		// Moving the center half the sprite size in from the bottom-left corner makes the sprite
		// sit flush in that corner.
		this.transform.position = posicionPrincipioPantalla() +this.tamanoSprite()/2;

		// Subtracting half the width and half the height puts play flush in the top-right corner.
		playTag.transform.position = playTag.GetComponent<EscaladoPosicionado>().posicionFinPantalla()
			- new Vector3(playTag.GetComponent<EscaladoPosicionado>().tamanoSprite().x/2 , playTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y/2,0);
		// Offset by 1.5 times the height instead of half, so the google button sits just below play
		// in the same top-right corner.
		googleTag.transform.position = googleTag.GetComponent<EscaladoPosicionado>().posicionFinPantalla()
			- new Vector3(googleTag.GetComponent<EscaladoPosicionado>().tamanoSprite().x/2 , googleTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y*1.5f,0);
		
		
		// When music is off, only playOnAwake is cleared; when it is on, the camera's source is
		// started explicitly.
		if(PlayerPrefs.GetInt("musica")==0){
			animMusica.SetBool("musica",false);
			Camera.main.audio.playOnAwake = false;
		}
		else{
			animMusica.SetBool("musica",true);
			Camera.main.audio.Play();
		}

		if(PlayerPrefs.GetInt("sonido")==0){
			animSonido.SetBool("sonido",false);
			// this.audio is the click played on every button touch, so volume 0 silences those
			// Play calls.
			this.audio.volume = 0;
		}
		else{
			animSonido.SetBool("sonido",true);
			this.audio.volume = 1;
		}

		if(Social.localUser.authenticated){
			animGoogle.SetBool("conectado",true);
		}
		else{
			animGoogle.SetBool("conectado",false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame, so any animGoogle value set by a touch is replaced on the next
		// frame by the real authentication state.
		if(Social.localUser.authenticated){
			animGoogle.SetBool("conectado",true);
		}
		else{
			animGoogle.SetBool("conectado",false);
		}

		acconBotones ();
		// For example, if play is pressed at Time.time 10.0, the scene loads on the first frame
		// after 11.5, which leaves time for the play animation.
		if(Time.time-tiempo >1.5f && entroPlay){
			Application.LoadLevel("Juego");
		}
		accionBotonesFisicos();
	}
	void accionBotonesFisicos(){
		// GetKey is true on every frame the key is held, so quitting does not wait for a release.
		if(Input.GetKey(KeyCode.Escape)){
			Application.Quit();
		}
	}

	void acconBotones(){
		// Each touch that began this frame is cast with a zero direction, so it hits only the
		// collider under the point. The tags are checked with separate ifs.
		for(int i=0; i< Input.touchCount;i++){
			if(Input.GetTouch(i).phase==TouchPhase.Began){
				RaycastHit2D objetosTocados=Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position ), Vector2.zero);
				if(objetosTocados){
					if(objetosTocados.transform.CompareTag("configuraciones")){
						if(!entroConfig){
							animConfig.SetBool("config",true);
							entroConfig = true;
							this.audio.Play();
						}
						else{
							// Closing the config panel also closes the exit panel and resets
							// entroSalir.
							animConfig.SetBool("config",false);
							animSalir.SetBool("salir",false);
							entroConfig = false;
							entroSalir = false;
							this.audio.Play();
						}
					}
					if(objetosTocados.transform.CompareTag("musica")){
						// Turning music on also calls Play, because the music may never have
						// started when playOnAwake was cleared.
						if(PlayerPrefs.GetInt("musica") != 0){
							Camera.main.audio.volume = 0;
							PlayerPrefs.SetInt("musica",0);
							animMusica.SetBool("musica",false);
							this.audio.Play();
						}
						else{
							animMusica.SetBool("musica",true);
							Camera.main.audio.volume = 1;
							Camera.main.audio.Play();
							PlayerPrefs.SetInt("musica",1);
							this.audio.Play();
						}
					}
					if(objetosTocados.transform.CompareTag("sonido")){
						if(PlayerPrefs.GetInt("sonido") != 0){
							animSonido.SetBool("sonido",false);
							PlayerPrefs.SetInt("sonido",0);
							// Volume is zeroed before Play, so turning sound off makes no click;
							// turning it on sets volume 1 first, so the click is heard.
							this.audio.volume = 0;
							this.audio.Play();
						}
						else{
							animSonido.SetBool("sonido",true);
							this.audio.volume=1;
							PlayerPrefs.SetInt("sonido",1);
							this.audio.Play();
						}
					}
					if(objetosTocados.transform.CompareTag("ranking")){
						animRanking.SetBool("ranking",true);
						this.audio.Play();
						// When not signed in, the touch only starts authentication, and a second
						// touch is needed to open the leaderboard.
						if(Social.localUser.authenticated){
							((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID");
						}
						else{
							Social.localUser.Authenticate(delegate(bool succes) {
							});
						}
					}
					if(objetosTocados.transform.CompareTag("logros")){
						animLogros.SetBool("logros",true);
						this.audio.Play();
						if(Social.localUser.authenticated){
							Social.Active.ShowAchievementsUI();
						}
						else{
							Social.localUser.Authenticate(delegate(bool succes) {
							});
						}
					}
					if(objetosTocados.transform.CompareTag("salir")){
						if(!entroSalir){
							animSalir.SetBool("salir",true);
							entroSalir = true;
							this.audio.Play();
						}
						else{
							animSalir.SetBool("salir",false);
							entroSalir = false;
							this.audio.Play();
						}
					}
					if(objetosTocados.transform.CompareTag("ok")){
						this.audio.Play();
						Application.Quit();
					}
					// Checking !entroPlay keeps tiempo at the time of the first press.
					if(objetosTocados.transform.CompareTag("play") && !entroPlay){
						animPlay.SetBool("play",true);
						this.audio.Play();
						entroPlay = true;
						tiempo = Time.time;
					}
					// Signs out if already signed in, otherwise starts authentication.
					if(objetosTocados.transform.CompareTag("google")){
						if(Social.localUser.authenticated){
							animGoogle.SetBool("conectado",false);
							this.audio.Play();
							((PlayGamesPlatform)Social.Active).SignOut();
							
						}
						else{
							animGoogle.SetBool("conectado",true);
							this.audio.Play();
							Social.localUser.Authenticate(delegate(bool succes) {
							});
						}
					}
				}
			}
		}
	}
}
