/*
 * Plays the character's sounds through its AudioSource when the "sonido" pref is 1. The clip
 * queued on contact plays as the contact ends, and the death clip plays once, guarded by entro,
 * when the character drops to or below "plato".
 */
using UnityEngine;

public class PersonajeSonidos : MonoBehaviour {
		
		public AudioClip salto1;
		public AudioClip salto2;
		public AudioClip salto3;
		public AudioClip salto4;
		public AudioClip salto5;
		public AudioClip muerte;
		private bool entro;
		private GameObject platoTag;
	
		void Awake () {
				platoTag = GameObject.FindGameObjectWithTag("plato");
				audio.clip = this.salto4;
		}
		
		void Update () {
				if(transform.position.y <= platoTag.transform.position.y && !entro && PlayerPrefs.GetInt("sonido") == 1) {
						audio.clip = this.muerte;
						audio.Play ();
						entro = true;
				}
		}
		
		void OnCollisionExit2D(Collision2D col) {
				if(PlayerPrefs.GetInt("sonido") == 1) {
						audio.Play ();
				}
		}
}
