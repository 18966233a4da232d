/*
 * Lays out a language chooser scaled to the screen width and waits for a touch on the Spanish or
 * English button. A touch saves the choice in the "idioma" pref and plays that button's sound and
 * animation. 1.5 seconds after the last such touch, the MenuIniciar scene loads. accionBotones
 * records the touch time and the flag that cargaEscena reads every frame.
 */
using UnityEngine;

public class SeleccionIdioma : EscaladoPosicionado {
		
		private GameObject espanol;
		private GameObject ingles;
		private GameObject idioma;
		private GameObject fondo;
		private float tiempo;
		private bool entroIdioma;
		void Awake () {
				espanol = GameObject.FindGameObjectWithTag("espanol");
				ingles = GameObject.FindGameObjectWithTag("ingles");
				idioma = GameObject.FindGameObjectWithTag("idioma");
				fondo = GameObject.FindGameObjectWithTag("fondo");
				fondo.AddComponent<EscaladoPosicionado>().respectoAlAncho(1f);
				// The background is pinned to the bottom centre and raised by half its sprite
				// height, so its lower edge sits on the bottom of the screen.
				fondo.transform.position = fondo.GetComponent<EscaladoPosicionado>().movimientoDesdePrincipioPantalla(Screen.width/2,0,5) + new Vector3(0,fondo.GetComponent<EscaladoPosicionado>().tamanoSprite().y/2,0);
				espanol.AddComponent<EscaladoPosicionado>().respectoAlAncho(0.5f);
				espanol.transform.position = movimientoDesdeCentroPantalla(0,0,-2);
				ingles.AddComponent<EscaladoPosicionado>().respectoAlAncho(0.5f);
				ingles.transform.position = movimientoDesdeCentroPantalla(0,-Screen.height*0.12f,-2);
				idioma.AddComponent<EscaladoPosicionado>().respectoAlAncho(0.4f);
				idioma.transform.position = movimientoDesdeFinPantalla(-Screen.width/2,-Screen.height*0.35f,-2);
		}
		
		void Update () {
				accionBotones();
				cargaEscena();
		}
		
		private void accionBotones() { // al tocar el idioma correspondiente se guarda la variable
				for(int i = 0; i<Input.touchCount;i++) {
						if(Input.GetTouch(i).phase == TouchPhase.Began) {
								// A zero-length ray returns the collider under the touch point,
								// which is how a tap is matched to a button.
								RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position),Vector2.zero);
								if(hit) {
										if(hit.transform.CompareTag("espanol")) {
												PlayerPrefs.SetString("idioma","espanol");
												espanol.audio.Play();
												espanol.GetComponent<Animator>().SetBool("espanol",true);
												// Every new tap resets the start time, so tapping
												// again pushes the scene load back by another 1.5
												// seconds.
												tiempo = Time.time;
												entroIdioma = true;
										}
										if(hit.transform.CompareTag("ingles")) {
												PlayerPrefs.SetString("idioma","ingles");
												ingles.audio.Play();
												ingles.GetComponent<Animator>().SetBool("ingles",true);
												tiempo = Time.time;
												entroIdioma = true;
										}
								}
						}
				}
		}
		
		private void cargaEscena() { // a los 1.5 segundos de tocar un idioma se carga la escena
				if(Time.time-tiempo > 1.5f && entroIdioma) {
						Application.LoadLevel("MenuIniciar");
				}
		}
}
