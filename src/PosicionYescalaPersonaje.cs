using UnityEngine;

/// <summary>
/// Scales and places the character relative to the screen size.
/// </summary>
public class PosicionYescalaPersonaje : EscaladoPosicionado {
		void Start () {		
				respectoAlAlto(0.12f); //se adapta la escala del personaje al tamano de la pantalla
				// Screen.height/5 is integer division, so a height of 1080 gives an offset of 216
				// pixels.
				transform.position = movimientoDesdeCentroPantalla(0,Screen.height/5,0);//se adapta la posicion del personaje al tamano de la pantalla
		}
		
		void Update () {
		
		}
	
}
