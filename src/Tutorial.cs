/*
 * Runs a first-play tutorial over the game scene while the "realizoTutorial" pref is 0. It works
 * by freezing and releasing the character's Rigidbody2D and the stopTime/stopChange flags on Guias
 * and FuncionamientoPersonaje. It first asks whether to take the tutorial, and choosing to leave
 * marks it done and reloads the game. While NubePrincipalFuncion's cont is 1 it cycles touch
 * hints, and once the character rises high enough it waits for a tap before play goes on. When the
 * Guias time reaches 9 it shows the counters banner until another tap, unless activadorMenuPerder
 * reports a loss.
 */
using UnityEngine;

public class Tutorial : EscaladoPosicionado {
		
		private GameObject flechitaTag;
		private GameObject cartelColores;
		private GameObject cartelContadores;
		private GameObject gelatinaTag;
		private GameObject personajeTag;
		private GameObject perGuiasTag;
		private GameObject activadorMenuPerderTag;
		private GameObject okTutorial;
		private GameObject salirTutorial;
		private GameObject preguntaTutorial;
		private GameObject[] toquesTag;
		private NubePrincipalFuncion gelatinaFuncion; 
		private Guias guias;
		private SpriteRenderer renderGelatina;
		private SpriteRenderer renderPersonaje;
		private FuncionamientoPersonaje personajeFuncion;
		private int cantToquesTag;
		private activadorMenuPerder activMenPerd;
		private Animator flechitaAnim;
		private Animator cartelContAnim;
		private Animator cartelColAnim;
		private Animator preguntaAnim;
		private Animator[] toqueAnim;
		private float tiempo;
		private bool entroCartelCont;
		private bool finalTutorial;
		private bool entroPregunta;
		private Color colorAnterior;
		private Color primerColor;
		public Sprite realizarIN;
		public Sprite realizarES;
		public Sprite tocarIN;
		public Sprite tocarES;
		public Sprite masColoresIN;
		public Sprite masColoresES;
		private string idioma;
		void Awake () {
				preguntaTutorial = GameObject.FindGameObjectWithTag("preguntaTutorial");
				okTutorial = GameObject.FindGameObjectWithTag("okTutorial");
				salirTutorial = GameObject.FindGameObjectWithTag("salirTutorial");
				activadorMenuPerderTag = GameObject.FindGameObjectWithTag("activadorMenu");
				flechitaTag = GameObject.FindGameObjectWithTag("flechita");
				perGuiasTag = GameObject.FindGameObjectWithTag("personajesGuias");
				gelatinaTag = GameObject.FindGameObjectWithTag("nubePrincipal");
				cartelContadores = GameObject.FindGameObjectWithTag("cartcont");
				cartelColores = GameObject.FindGameObjectWithTag("cartcol");
				// At least four objects tagged "toque" are required, because the layout below
				// indexes toquesTag[0] to [3] directly.
				cantToquesTag = GameObject.FindGameObjectsWithTag("toque").Length;
				personajeTag = GameObject.FindGameObjectWithTag("personaje");
				toquesTag = new GameObject[cantToquesTag];
				
				idioma = PlayerPrefs.GetString("idioma");
				
				// Any other saved language leaves the sprites already set on these objects
				// unchanged.
				if(idioma=="espanol") {
						preguntaTutorial.GetComponent<SpriteRenderer>().sprite = realizarES;
						cartelColores.GetComponent<SpriteRenderer>().sprite = tocarES;
						cartelContadores.GetComponent<SpriteRenderer>().sprite = masColoresES;
				}
				if(idioma=="ingles") {
						preguntaTutorial.GetComponent<SpriteRenderer>().sprite = realizarIN;
						cartelColores.GetComponent<SpriteRenderer>().sprite = tocarIN;
						cartelContadores.GetComponent<SpriteRenderer>().sprite = masColoresIN;
				}
		
				flechitaAnim = flechitaTag.GetComponent<Animator>();
				cartelContAnim = cartelContadores.GetComponent<Animator>();
				cartelColAnim = cartelColores.GetComponent<Animator>();
				preguntaAnim = preguntaTutorial.GetComponent<Animator>();
				toqueAnim = new Animator[cantToquesTag];
				for (int i = 0; i < cantToquesTag; i++){
						// Each pass fills both arrays at the same index, so toqueAnim[i] is the
						// Animator of toquesTag[i].
						toquesTag[i] = GameObject.FindGameObjectsWithTag("toque")[i];
						toquesTag[i].AddComponent<EscaladoPosicionado>();
						toqueAnim[i] = toquesTag[i].GetComponent<Animator>();
				}
				//Posicionado de los sprites
				preguntaTutorial.AddComponent<EscaladoPosicionado>().respectoAlAncho(0.95f);
				preguntaTutorial.transform.position = movimientoDesdeCentroPantalla(0,0,0);
				cartelColores.AddComponent<EscaladoPosicionado>().respectoAlAlto(0.2f);
				cartelColores.transform.position = movimientoDesdeCentroPantalla(0,Screen.height*0.25f,-8);
				cartelContadores.AddComponent<EscaladoPosicionado>().respectoAlAlto(0.2f);
				cartelContadores.transform.position = movimientoDesdeCentroPantalla(0,-Screen.height*0.22f,-5);
				flechitaTag.AddComponent<EscaladoPosicionado>().respectoAlAlto(0.07f);
				// The arrow sits at the bottom centre, lifted by 1.8 times its own sprite height
				// so it sits clear of the bottom edge.
				flechitaTag.transform.position = movimientoDesdePrincipioPantalla(Screen.width*0.5f,0,-5) + new Vector3(0,flechitaTag.GetComponent<EscaladoPosicionado>().tamanoSprite().y*1.8f,0);
				toquesTag[0].GetComponent<EscaladoPosicionado>().respectoAlAlto(0.1f);
				toquesTag[0].transform.position = movimientoDesdePrincipioPantalla(Screen.width*0.1f,Screen.height*0.8f,-5);
				toquesTag[1].GetComponent<EscaladoPosicionado>().respectoAlAlto(0.1f);
				toquesTag[1].transform.position = movimientoDesdePrincipioPantalla(Screen.width*0.8f,Screen.height*0.6f,-5);
				toquesTag[2].GetComponent<EscaladoPosicionado>().respectoAlAlto(0.1f);
				toquesTag[2].transform.position = movimientoDesdeCentroPantalla(-Screen.width*0.35f,-Screen.height*0.35f,-0);
				toquesTag[3].GetComponent<EscaladoPosicionado>().respectoAlAlto(0.1f);
				toquesTag[3].transform.position = movimientoDesdePrincipioPantalla(Screen.width*0.85f,Screen.height*0.2f,-5);
				gelatinaFuncion = gelatinaTag.GetComponent<NubePrincipalFuncion>();
				personajeFuncion = personajeTag.GetComponent<FuncionamientoPersonaje>();
				guias = perGuiasTag.GetComponent<Guias>();
				renderGelatina = gelatinaTag.GetComponent<SpriteRenderer>();
				renderPersonaje = personajeTag.GetComponent<SpriteRenderer>();
				activMenPerd = activadorMenuPerderTag.GetComponent<activadorMenuPerder>();
				// The starting colour is kept so the first-layer step can restore it while colour
				// changes are frozen.
				primerColor = renderPersonaje.color;
				// Colour changes are frozen from the start, so nothing is recoloured until the
				// player answers the question.
				if(PlayerPrefs.GetInt("realizoTutorial") == 0) {
						personajeFuncion.stopChange = true;
						guias.stopChange = true;
				}
		}
		
		void Update () {
				if(PlayerPrefs.GetInt("realizoTutorial") == 0) { // solo ejecuta el tutorial en caso de no haberlo realizado anteriormente
						// entroPregunta limits this setup to the first frame. It freezes the
						// character, stops the Guias clock and colour changes, and starts the
						// question animation.
						if(!entroPregunta) {
								personajeTag.rigidbody2D.isKinematic = true;
								guias.stopChange = true;
								guias.stopTime = true;
								preguntaAnim.SetBool("tutorial",true);
								entroPregunta = true;
						}
						for(int i = 0; i<Input.touchCount;i++) 
						{
								if(Input.GetTouch(i).phase == TouchPhase.Began) 
								{
										RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position),Vector2.zero);
										if(hit) { // detecta lo que se toco y actua acorde a esto
												if(hit.transform.CompareTag("okTutorial")) {
														// With both button colliders off, later taps can no
														// longer hit them, so the question cannot be
														// answered twice.
														okTutorial.gameObject.collider2D.enabled = false;
														salirTutorial.gameObject.collider2D.enabled = false;
														guias.stopTime = false;
														guias.stopChange = false;
														personajeTag.rigidbody2D.isKinematic = false;
														if(PlayerPrefs.GetInt("sonido") == 1) {
																audio.Play();
														}
														preguntaAnim.SetBool("okTutorial",true);
														preguntaAnim.SetBool("tutorial",false);		
												}
												if(hit.transform.CompareTag("salirTutorial")) {
														if(PlayerPrefs.GetInt("sonido") == 1) {
																audio.Play();
														}
														preguntaAnim.SetBool("salirTutorial",true);
														preguntaAnim.SetBool("tutorial",false);
														// The flag is saved before "Juego" reloads, so the
														// reloaded scene takes the else branch and the
														// tutorial stays off.
														PlayerPrefs.SetInt("realizoTutorial",1);
														
														Application.LoadLevel("Juego");
												}
										}
								}
						}
						// This step lasts only while cont equals 1, and the tap handled below
						// increments cont to end it.
						if(gelatinaFuncion.cont == 1) { // cuando cae la primer capa
								renderGelatina.color = guias.getColorParaAsignar(1);
								if(personajeFuncion.stopChange) {
										renderPersonaje.color = primerColor;
								}
								// tiempo counts seconds and drives the hint cycle: hint 0 shows
								// between 1 and 2, hint 1 between 2 and 3, hint 2 between 3 and 4,
								// and hint 3 between 4 and 5. At 5 or more it resets to 0. For
								// example, at 3.4 hint 1 has just been switched off and hint 2 is
								// on.
								tiempo+=Time.deltaTime;
								cartelColAnim.SetBool("cartelcolor",true);
								if(tiempo > 1 && tiempo < 2) {
										toqueAnim[0].SetBool("toque",true);
								}
								if(tiempo > 2 && tiempo < 3) {
										toqueAnim[0].SetBool("toque",false);
										toqueAnim[1].SetBool("toque",true);
								}
								if(tiempo > 3 && tiempo < 4) {
										toqueAnim[1].SetBool("toque",false);
										toqueAnim[2].SetBool("toque",true);
								}
								if(tiempo > 4 && tiempo < 5) {
										toqueAnim[2].SetBool("toque",false);
										toqueAnim[3].SetBool("toque",true);
								}
								if(tiempo >= 5) {
										toqueAnim[3].SetBool("toque",false);
										tiempo = 0;
								}
								// The height threshold is the screen centre plus 8% of the screen
								// height. From there the character is held still and colour
								// changes are allowed again, but the Guias clock stays paused.
								if(personajeTag.transform.position.y >= movimientoDesdeCentroPantalla(0,Screen.height*0.08f,0).y) { // detenemos el cambio de color en el sprite y en la gelatina
										personajeTag.rigidbody2D.isKinematic = true;
										personajeFuncion.stopChange = false;
										guias.stopTime = true;
										guias.stopChange = false;
										if(Input.touchCount > 0) {
												// Only the first touch is checked, and any spot on
												// the screen counts. Incrementing cont makes the
												// enclosing check fail from the next frame on.
												if(Input.GetTouch(0).phase == TouchPhase.Began) { // al presionar cualquier parte de la pantalla se ocultan los carteles y la gelatina vuelve a caer
														guias.stopTime = false;
														cartelColAnim.SetBool("cartelcolor",false);
														gelatinaFuncion.cont++;
														toqueAnim[0].SetBool("toque",false);
														toqueAnim[1].SetBool("toque",false);
														toqueAnim[2].SetBool("toque",false);
														toqueAnim[3].SetBool("toque",false);
														personajeTag.rigidbody2D.isKinematic = false;
												}
										}
								}
						}
						
						// entroCartelCont makes this run once. The character's current colour is
						// saved so the tap that closes the banner can give it back to both
						// character and gelatina.
						if(guias.getTiempo() >= 9 && !entroCartelCont && !activMenPerd.perdio) { // solo aparece el cartel con la informacion de puntajes si el jugador no perdio
								
								colorAnterior = renderPersonaje.color;
								personajeTag.rigidbody2D.isKinematic = true;
								cartelContAnim.SetBool("cartelcontador",true);
								flechitaAnim.SetBool("flechita",true);
								
								entroCartelCont = true;
						}
						if(!finalTutorial && entroCartelCont && !activMenPerd.perdio) { // mostramos el cartel de contadores y luego continua el juego
								
								// These flags are re-applied on every frame while the banner is
								// up, so the Guias clock and colour changes stay stopped until the
								// closing tap.
								guias.stopTime = true;
								guias.stopChange = true;
								if(Input.touchCount > 0) {
										if(Input.GetTouch(0).phase == TouchPhase.Began && !finalTutorial) {
												renderPersonaje.color = colorAnterior;
												renderGelatina.color = colorAnterior;
												personajeTag.rigidbody2D.isKinematic = false;
												cartelContAnim.SetBool("cartelcontador",false);
												flechitaAnim.SetBool("flechita",false);
												guias.stopTime = false;
												guias.stopChange = false;
												finalTutorial = true;
										}
								}
						}
				} else {
						// With the tutorial already done, the question's colliders are switched
						// off each frame so its buttons cannot catch a touch.
						okTutorial.gameObject.collider2D.enabled = false;
						salirTutorial.gameObject.collider2D.enabled = false;
				}
		}
}
