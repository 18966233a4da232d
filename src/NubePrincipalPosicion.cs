/*
 * Places the main cloud at half width and quarter height, scaled to 30% of screen height.
 */
using UnityEngine;

public class NubePrincipalPosicion : EscaladoPosicionado {

	// Use this for initialization
	void Awake () {
		this.transform.position = movimientoDesdePrincipioPantalla (Screen.width / 2, Screen.height / 4, -2.0f);
		this.respectoAlAlto (0.3f);
	}

	void Update () {

	}
}
