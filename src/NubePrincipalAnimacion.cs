/*
 * Drives the main cloud's Animator: a collision state while something touches it, played at double
 * speed, and a lost state once the activadorMenu object's perdio flag is true.
 */
using UnityEngine;

public class NubePrincipalAnimacion : MonoBehaviour {

	private GameObject activadorMenuPerder;
	private activadorMenuPerder activador;

	private Animator animNube; 

	// Use this for initialization
	void Awake () {
		activadorMenuPerder = GameObject.FindGameObjectWithTag ("activadorMenu");
		activador = activadorMenuPerder.GetComponent<activadorMenuPerder> ();

		animNube = GetComponent<Animator> (); 
	}
	
	// Update is called once per frame
	void Update () {
		if (activador.perdio == true) {
			animNube.SetBool("perdio", true);
		}
	}

	void OnCollisionEnter2D(Collision2D col) { 
		// Speed stays at 2 after the first hit, since nothing here sets it back.
		animNube.speed = 2;
		animNube.SetBool ("colision", true);
	}

	void OnCollisionExit2D(Collision2D col) {
		animNube.SetBool ("colision", false);
	}

}
