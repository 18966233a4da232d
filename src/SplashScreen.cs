using UnityEngine;

/// <summary>
/// Shows the splash, then sends the player to the language picker or the main menu.
/// </summary>
public class SplashScreen : EscaladoPosicionado {
		
		private bool inicio;
	
		// se encarga de mostrar la imagen y de cambiar de escena

		void Awake () {
				transform.position = posicionCentroPantalla();  // se posiciona el splash
				respectoAlAlto(0.4f); // se ajusta el splash de acuerdo a la pantalla
		}
		
		void Update () {
				// Time.time counts from application start, so the switch happens about three
				// seconds after launch.
				if(Time.time > 3 && !inicio) {// luego de tres segundos se cambia de escena
						// Any stored value other than the two known languages, including none at
						// all, opens the language picker.
						if(PlayerPrefs.GetString("idioma")!="espanol" && PlayerPrefs.GetString("idioma")!="ingles") {
								Application.LoadLevel("Seleccion idioma");
						} else{
						Application.LoadLevel("MenuIniciar");
						}					
						// Setting the flag stops LoadLevel from being called again on later
						// frames.
						inicio = true;
				}
		}
}
