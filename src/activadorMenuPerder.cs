/*
 * Shows the game-over screen once perdio is set. The menuPerder object starts hidden. When perdio
 * turns true, it plays the music, plays the fireworks sound if the record was beaten, and shows an
 * AdMob interstitial. After that, on every frame it writes the saved best score, hides the
 * tutorial banners, counters and guide characters, shows and animates the menu, and places the
 * character on the gelatina. superoPuntaje is set by Puntaje and also starts the fireworks
 * animation.
 */
using UnityEngine;

public class activadorMenuPerder : EscaladoPosicionado {
		public bool perdio;
		public bool audioActivado; 
		public bool menuActivado = true;
		public bool superoPuntaje;
		private GameObject menuPerderTag;
		private GameObject contadoresTag;
		private GameObject perGuiasTag;
		private GameObject bestScoreMarcTag;
		private GameObject gelatinaTag;
		private GameObject personajeTag;
		private GameObject cartelGuiaTag;
		private GameObject cartelFlechaTag;
		private GameObject fuegosArtTag;
		private GameObject cartelColo;
		private Animator animMenuPerder;
		private Animator animFuegos;
		private admobScript admob;
		private SpriteRenderer renderCartelGuia;
		private SpriteRenderer renderFlecha;
		private SpriteRenderer renderCartelCol;
		// se encarga de activar el sprite de menuPerder, añade un anuncio a la escena, desactiva todos los elementos que no son necesarios con menuPerder y posiciona a menuPerder

		void Awake () {
				cartelColo = GameObject.FindGameObjectWithTag("cartcol");
				fuegosArtTag =  GameObject.FindGameObjectWithTag("fuegosArtificiales");
				cartelFlechaTag = GameObject.FindGameObjectWithTag("flechita");
				cartelGuiaTag = GameObject.FindGameObjectWithTag("cartcont");
				gelatinaTag = GameObject.FindGameObjectWithTag("nubePrincipal");
				personajeTag = GameObject.FindGameObjectWithTag("personaje");	
				admob = Camera.main.GetComponent<admobScript>();
				menuPerderTag = GameObject.FindGameObjectWithTag("menuPerder");
				perGuiasTag = GameObject.FindGameObjectWithTag("personajesGuias");
				contadoresTag = GameObject.FindGameObjectWithTag("contadores");
				bestScoreMarcTag = GameObject.FindGameObjectWithTag("bestscoremarcador");
				animMenuPerder = menuPerderTag.GetComponent<Animator>();
				animFuegos = fuegosArtTag.GetComponent<Animator>();
				// The menu is hidden at startup and is switched on only by Update after a loss.
				menuPerderTag.gameObject.SetActive(false);
				renderCartelCol = cartelColo.GetComponent<SpriteRenderer>();
				renderFlecha = cartelFlechaTag.GetComponent<SpriteRenderer>();
				renderCartelGuia = cartelGuiaTag.GetComponent<SpriteRenderer>();
				fuegosArtTag.AddComponent<EscaladoPosicionado>().respectoAlAlto(0.8f);
				fuegosArtTag.transform.position = movimientoDesdeCentroPantalla(0,Screen.height/6,0);
		}
		void Update () {
				if(perdio) {
						// Audio and the ad are gated by audioActivado so they start once; everything
						// after this block runs on every frame while perdio stays true.
						if(!audioActivado){
								// Music follows the "musica" pref while the fireworks sound
								// follows "sonido", so each can be muted on its own.
								if(PlayerPrefs.GetInt("musica") == 1) {
										audio.Play();
								}
								if(superoPuntaje && PlayerPrefs.GetInt("sonido") == 1) {
										fuegosArtTag.audio.Play();
								}
								admob.ShowInterstitial();
								audioActivado = true;
						}
						
						// The value is read straight from PlayerPrefs, which Puntaje writes as
						// soon as a record is beaten, so a record set this run is shown.
						bestScoreMarcTag.guiText.text = PlayerPrefs.GetInt("bestScore").ToString();
						// These are the renderers of the tutorial's colour banner, arrow and
						// counters banner, hidden so they do not overlap the menu.
						renderCartelCol.enabled = false;
						renderFlecha.enabled = false;
						renderCartelGuia.enabled = false;
						animMenuPerder.SetBool("perdio",true);
						contadoresTag.gameObject.SetActive(false);
						perGuiasTag.gameObject.SetActive(false);
						menuPerderTag.gameObject.SetActive(true);
						// Only x and y are copied from the gelatina. The character keeps its own
						// z, so its depth ordering does not change.
						personajeTag.transform.position = new Vector3(gelatinaTag.transform.position.x,gelatinaTag.transform.position.y,personajeTag.transform.position.z);
						if(superoPuntaje) {
								animFuegos.SetBool("fuegos",true);
						}
						
				}		
		} 
}
