/*
 * Animates the menu background. On wake it places the rays and two circle sprites relative to the
 * screen and scales them by height. Each frame it turns the rays 5 degrees per second, shows one
 * circle per whole second, and starts its own audio once when "musica" is 1.
 */
using UnityEngine;
using GooglePlayGames;

public class Fondo : EscaladoPosicionado {
	private GameObject fondoRayos, fondoCir1, fondoCir2;
	private float tiempo;
	private int segundos;
	private bool entro;
	// Use this for initialization
	void Awake () {
		fondoRayos = GameObject.FindGameObjectWithTag("fondoRayos");
		fondoCir1 = GameObject.FindGameObjectWithTag("fondoCirculo1");
		fondoCir2 = GameObject.FindGameObjectWithTag("fondoCirculo2");

		// The rays end up 13 units from the camera and the circles 12; the circles sit a quarter
		// of the screen height above and below center.
		fondoRayos.transform.position = this.movimientoDesdePrincipioPantalla(Screen.width/2,0,3);
		fondoCir1.transform.position = this.movimientoDesdeCentroPantalla(0,Screen.height/4,2);
		fondoCir2.transform.position = this.movimientoDesdeCentroPantalla(0,Screen.height/-4,2);

		// A factor of 2 makes the rays twice the screen height.
		fondoRayos.AddComponent<EscaladoPosicionado>().respectoAlAlto(2f);
		fondoCir1.AddComponent<EscaladoPosicionado>().respectoAlAlto(0.6f);
		fondoCir2.AddComponent<EscaladoPosicionado>().respectoAlAlto(0.6f);

	
	}
	
	// Update is called once per frame
	void Update () {
		tiempo += Time.deltaTime;
		segundos = (int)tiempo;

		fondoRayos.transform.Rotate(0f, 0f, Time.deltaTime*5f);

		// Even seconds show circle 2 and odd seconds show circle 1; for example, tiempo 2.7 gives
		// 2, which shows circle 2.
		if(segundos % 2==0){
			fondoCir1.GetComponent<SpriteRenderer>().enabled = false;
			fondoCir2.GetComponent<SpriteRenderer>().enabled = true;
		}
		else{
			fondoCir1.GetComponent<SpriteRenderer>().enabled = true;
			fondoCir2.GetComponent<SpriteRenderer>().enabled = false;
		}
		// entro allows one Play call, made on the first frame that music is on, even if that is
		// later in the scene.
		if(PlayerPrefs.GetInt("musica")==1 && !entro){
			this.audio.Play();
			entro = true;
		}
	}
}
