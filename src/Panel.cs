using UnityEngine;

public class Panel : EscaladoPosicionado {
	
	// Use this for initialization
	void Awake () {
		// Pauses time-scaled motion while this panel exists; nothing here restores it.
		Time.timeScale = 0;
		// Screen centre pushed 8 units toward the camera so the panel draws in front of sprites at
		// depth 10.
		this.transform.position = movimientoDesdeCentroPantalla(0,0,-8);
		respectoAnchoYAlto(1,1);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
