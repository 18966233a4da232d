/*
 * Reacts to the character's 2D collisions. On contact it sets the Animator's "colision" flag and
 * rolls a number from 1 to 9. For rolls 1 to 4 it swaps the sprite on the "expresiones" object and
 * raises one praise flag on the LanzadorFelicitaciones animator, and for every roll it loads a
 * jump clip into the shared AudioSource. PersonajeSonidos on the same object plays that clip when
 * the contact ends, so the clip chosen here is the one heard. Leaving the contact clears all of
 * these flags.
 */
using UnityEngine;

public class PersonajeAnimaciones : MonoBehaviour {
		
		private Animator animPersonaje;
		private GameObject expresionesTag;
		private GameObject lanzadorFeliTag;
		public Sprite muestraDientes;
		public Sprite contento;
		public Sprite asustado;
		public Sprite enfermo;
		public Sprite muerto;
		private int randomAnim;
		private PersonajeSonidos personajeSonidos;
		private LanzadorFelicitaciones  lanzadorFelicitaciones;
		
		void Awake() {
				// Awake needs objects tagged "lanFeli" and "expresiones", plus PersonajeSonidos
				// and an Animator on this object, or the collision handlers get null references.
				lanzadorFeliTag = GameObject.FindGameObjectWithTag("lanFeli"); 
				lanzadorFelicitaciones = lanzadorFeliTag.GetComponent<LanzadorFelicitaciones>();
				personajeSonidos = GetComponent<PersonajeSonidos>(); 
				animPersonaje = GetComponent<Animator>();
				expresionesTag = GameObject.FindGameObjectWithTag("expresiones");
		}
		
		void Update () {
				
		}
		
		void OnCollisionEnter2D(Collision2D col){
				animPersonaje.SetBool("colision",true);
				// The int overload excludes the upper bound, so the roll is 1 to 9. Four of nine
				// contacts show an expression and a praise banner, and the other five only queue
				// salto1.
				randomAnim = Random.Range(1,10);
				switch (randomAnim) {
				case 1 :			
						expresionesTag.GetComponent<SpriteRenderer>().sprite = muestraDientes;
						audio.clip = personajeSonidos.salto4;
						lanzadorFelicitaciones.animFeli.SetBool("asombroso",true);
						break;
				case 2 :
						expresionesTag.GetComponent<SpriteRenderer>().sprite = contento;
						audio.clip = personajeSonidos.salto5;
						lanzadorFelicitaciones.animFeli.SetBool("perfecto",true);
						break;
				case 3 : 
						expresionesTag.GetComponent<SpriteRenderer>().sprite = asustado;
						audio.clip = personajeSonidos.salto2;
						lanzadorFelicitaciones.animFeli.SetBool("excelente",true);
						break;
				case 4 : 
						expresionesTag.GetComponent<SpriteRenderer>().sprite = enfermo;
						audio.clip = personajeSonidos.salto1;
						lanzadorFelicitaciones.animFeli.SetBool("genial",true);
						break;
				case 5 : 
						audio.clip = personajeSonidos.salto1;
						break;
				case 6 : 
						audio.clip = personajeSonidos.salto1;
						break;
				case 7 : 
						audio.clip = personajeSonidos.salto1;
						break;
				case 8 : 
						audio.clip = personajeSonidos.salto1;
						break;
				case 9 : 
						audio.clip = personajeSonidos.salto1;
						break;
				default :
						break;
				}
		}
		
		void OnCollisionExit2D(Collision2D col) {
				animPersonaje.SetBool("colision",false);
				
				// All four flags are cleared whichever one was raised, so the next contact starts
				// with no banner set.
				lanzadorFelicitaciones.animFeli.SetBool("asombroso",false);
				lanzadorFelicitaciones.animFeli.SetBool("excelente",false);
				lanzadorFelicitaciones.animFeli.SetBool("perfecto",false);
				lanzadorFelicitaciones.animFeli.SetBool("genial",false);
		}
		
		void OnTriggerEnter2D(Collider2D trigger) {
		
		}
		
		public GameObject getExpresionesTag() {
				return expresionesTag;
		}
		
		public Sprite getMuerto() {
				return muerto;
		}
}
