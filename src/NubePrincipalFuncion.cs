/*
 * Applies the bounce rule on the main cloud. On each contact it compares the personaje's color
 * with the cloud's: a match gives an upward impulse and one point, a mismatch sets perdio. When a
 * contact ends, the cloud takes a new random color from the guides revealed so far. After a loss,
 * Update waits for the personaje to fall to the plate, pins it there with a dead face, and 4 s
 * after the loss tells the menu activator to show the menu.
 */
using UnityEngine;

public class NubePrincipalFuncion : MonoBehaviour {

	private GameObject personajesGuiasTag;
	private GameObject primerConTag;
	private GameObject segundoConTag;
	private GameObject tercerConTag;
	
	private GameObject fondoTag;
	private GameObject personajeTag;
	private GameObject brilloTag;
	private GameObject platoTag;
	private GameObject puntajeTag;
	private GameObject activadorMenuTag;
	
	public float fuerzaDeImpulso = 350f;
	public float tiempo;
	public float tiempoEnQuePerdio;
	
	public bool perdio;
	
	private int puntaje;
	/// <summary>
	/// Counts ended contacts; it is not read here.
	/// </summary>
	public int cont; 

	private Vector3 posicionAntes;
	private Vector3 posicionActual;
	
	
	/// <summary>
	/// Latches, so the menu trigger and the score hiding run once.
	/// </summary>
	private bool menu;

	// Use this for initialization
	void Awake () {
		fondoTag = GameObject.FindGameObjectWithTag ("fondo");

		personajesGuiasTag = GameObject.FindGameObjectWithTag ("personajesGuias");
		primerConTag = GameObject.FindGameObjectWithTag ("primerContador");
		segundoConTag = GameObject.FindGameObjectWithTag ("segundoContador");
		tercerConTag = GameObject.FindGameObjectWithTag ("tercerContador");
		
		personajeTag = GameObject.FindGameObjectWithTag ("personaje");
		brilloTag = GameObject.FindGameObjectWithTag ("brillo");
		platoTag = GameObject.FindGameObjectWithTag("plato");
		puntajeTag = GameObject.FindGameObjectWithTag ("puntaje");
		
		activadorMenuTag = GameObject.FindGameObjectWithTag ("activadorMenu");
		
	}
	
	// Update is called once per frame
	void Update () {
		if(perdio == true){
			if(personajeTag.transform.position.y <= platoTag.transform.position.y)
			{
				// Made kinematic so physics stops moving it; it is then placed at the plate with z
				// reduced by 2.
				personajeTag.rigidbody2D.isKinematic = true;
				personajeTag.transform.position = platoTag.transform.position - new Vector3 (0, 0, 2);
				personajeTag.transform.Rotate(0, 0, Time.deltaTime * 2);
				personajeTag.GetComponent<PersonajeAnimaciones>().getExpresionesTag().GetComponent<SpriteRenderer>().sprite = personajeTag.GetComponent<PersonajeAnimaciones>().getMuerto();
				
				// Example: a loss at 20.0 triggers the menu on the first frame from 24.0 in which
				// the personaje is already on the plate.
				if((Time.time - tiempoEnQuePerdio) >= 4 && menu == false){
					activadorMenuTag.GetComponent<activadorMenuPerder>().perdio = true;
					puntajeTag.guiText.enabled = false; 
					menu = true;
				}
			}
		} 
		
	}
	
	void OnCollisionEnter2D(Collision2D col) {
		detectorDeColores ();
	}
	
	void OnCollisionExit2D(Collision2D col) {
		cont +=1;
		randomColor();
	}
	 
	void randomColor(){
		// Random.Range with ints excludes the upper bound. In stage one only guides 0 and 1 are
		// visible, so r is 0 or 1, and each later stage adds one more, up to 0–4. Any other
		// combination of visible counters leaves the color unchanged.
		if (primerConTag.guiText.enabled == true && segundoConTag.guiText.enabled == false && tercerConTag.guiText.enabled == false) { 
			int r = Random.Range (0, 2);
			GetComponent<SpriteRenderer> ().color = personajesGuiasTag.GetComponent<Guias> ().getColorParaAsignar (r);
		}
		
		if (primerConTag.guiText.enabled == false && segundoConTag.guiText.enabled == true && tercerConTag.guiText.enabled == false) { 
			int r = Random.Range (0, 3);
			GetComponent<SpriteRenderer> ().color = personajesGuiasTag.GetComponent<Guias> ().getColorParaAsignar (r);
		}
		
		if (primerConTag.guiText.enabled == false && segundoConTag.guiText.enabled == false && tercerConTag.guiText.enabled == true) {
			int r = Random.Range (0, 4);
			GetComponent<SpriteRenderer> ().color = personajesGuiasTag.GetComponent<Guias> ().getColorParaAsignar (r);
		}
		
		if (primerConTag.guiText.enabled == false && segundoConTag.guiText.enabled == false && tercerConTag.guiText.enabled == false) {
			int r = Random.Range (0, 5);
			GetComponent<SpriteRenderer> ().color = personajesGuiasTag.GetComponent<Guias> ().getColorParaAsignar (r);
		}
		
	}
	
	void detectorDeColores(){
		// Colors must match exactly. The perdio guard means only the first mismatch records
		// tiempoEnQuePerdio.
		if (personajeTag.GetComponent<SpriteRenderer> ().color != GetComponent<SpriteRenderer> ().color && perdio == false) {
			fondoTag.audio.Stop();
			personajeTag.collider2D.enabled = false;
			GetComponent<Animator>().SetBool("colision", false);
			personajeTag.GetComponent<Animator>().enabled = false;
			perdio = true;
			tiempoEnQuePerdio = Time.time;
		} else {
			personajeTag.rigidbody2D.AddForce (new Vector2 (0f, fuerzaDeImpulso));
			// puntaje += 1 increments the field and passes the new total.
			puntajeTag.GetComponent<Puntaje>().setScore(puntaje += 1);
		}
	}
}
