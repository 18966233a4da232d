/*
 * Recolors the character when a new touch begins, taking the color from the Guias component on the
 * "personajesGuias" object, unless activadorMenuPerder reports a loss or stopChange is set.
 */
using UnityEngine;

public class FuncionamientoPersonaje : EscaladoPosicionado {
	public float fuerzaDeSalto = 300f;
	private GameObject personajesGuiasTag;
	private GameObject manejadorMenuTag;
	private bool perdio;
	private activadorMenuPerder activadorMenu;
	public bool stopChange;

	// Use this for initialization
	void Awake () {
		personajesGuiasTag = GameObject.FindGameObjectWithTag("personajesGuias");
		manejadorMenuTag = GameObject.FindGameObjectWithTag("activadorMenu");
		activadorMenu = manejadorMenuTag.GetComponent<activadorMenuPerder>();
	}

	// Update is called once per frame
	void Update () {

		cambioDeColor();
		cargaEscenaPerder();
	}

	void cambioDeColor(){
		// Read again every frame so a loss takes effect at once.
		perdio = activadorMenu.perdio;

		if(Input.touchCount>0){
			// Only the first touch is checked, and only in the frame it begins.
			if(Input.GetTouch(0).phase == TouchPhase.Began && !perdio && !stopChange){
				GetComponent<SpriteRenderer>().color=personajesGuiasTag.GetComponent<Guias>().
					getColorParaAsignar(personajesGuiasTag.GetComponent<Guias>().getContToques()); 
			}
		}
	}
	void cargaEscenaPerder(){
	}
}
