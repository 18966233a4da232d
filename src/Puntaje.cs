/*
 * Keeps the current and best scores and shows the score in the GUIText every frame. When the score
 * passes the best, it saves the new best in the "bestScore" pref and reports it to the
 * leaderboard. It also starts the "supero" animation and sets activadorMenuPerder's superoPuntaje.
 * Both scores are stored XOR-masked with a fresh random key on each write. Achievements are
 * re-reported every frame for each threshold the best has reached.
 */
using UnityEngine;

public class Puntaje : EscaladoPosicionado {
		
		private int key1;
		private int key2;
		private int _bestScore;
		private int _score;
		private GameObject bestScoreTag;
		private GameObject newBestTag;
		private GameObject menuPerderTag;
		private GameObject activMenPerdTag;
		private Animator animatorBest;
		private activadorMenuPerder activMenPerd;
		
		public int score {
				get {
						// The stored value is unmasked because x ^ k ^ k == x. For example, 7
						// stored with key 5 becomes 2, and 2 ^ 5 gives back 7.
						return _score ^ key1;
				}
				set {
						// A new key is drawn on every write, so the masked field changes even when
						// the same score is set again.
						key1 = Random.Range(0, int.MaxValue);
						_score = value ^ key1;
				}
		}
		
		public int bestScore {
				get {
						return _bestScore ^ key2;
				}
				set {
						key2 = Random.Range(0, int.MaxValue);
						_bestScore = value ^ key2;
				}
		}
		
		// se encarga de mostrar el puntaje, el mejor puntaje y el activador de la aparición de medallas
		
		void Awake () {
				activMenPerdTag = GameObject.FindGameObjectWithTag("activadorMenu");
				activMenPerd = activMenPerdTag.GetComponent<activadorMenuPerder>();
				menuPerderTag = GameObject.FindGameObjectWithTag("menuPerder");
				Social.ReportScore(PlayerPrefs.GetInt("bestScore"), "LEADERBOARD_ID", success => {});  //aumenta el mejor score en la clasificación
				
				newBestTag = GameObject.FindGameObjectWithTag("newbest");
				transform.position = new Vector3(0,0,0);		
				guiText.pixelOffset = Camera.main.WorldToScreenPoint(movimientoDesdePrincipioPantalla(Screen.width/2,Screen.height*0.9f,0)); //se adapta la posicion de el puntaje a cualquier tipo de pantalla
				guiText.fontSize = (int)(Screen.height*0.1f);//se adapta el tamaño de el puntaje a cualquier tipo de pantalla
				// GetInt returns 0 for a key that was never saved, so a first run starts with a
				// best of 0.
				bestScore = PlayerPrefs.GetInt("bestScore"); 
				
				newBestTag.AddComponent<EscaladoPosicionado>().respectoAlAlto(0.05f);
				newBestTag.transform.position = movimientoDesdeCentroPantalla(0,Screen.height*0.3f,-7f);
				animatorBest = newBestTag.GetComponent<Animator>();
				
		}
		
		void Update () {
				muestraPuntaje();
				maximoPuntaje();
				activadorDeMedallas();
		}
		
		public void setScore(int score) {
				this.score = score;
		}
		
		private void muestraPuntaje() {
				guiText.text = score.ToString();
		}
		
		private void maximoPuntaje() {
				// Because bestScore is raised right here, this block runs once per new record, not
				// on every frame.
				if(score > bestScore){
						animatorBest.SetBool("supero",true);
						bestScore = score;
						activMenPerd.superoPuntaje = true;
						PlayerPrefs.SetInt("bestScore",score);
						Social.ReportScore(bestScore, "LEADERBOARD_ID", success => {});  //actualiza el mejor puntaje en la clasificion
				}
		}
		
		public void activadorDeMedallas() {
				// Each test passes if either the saved or the in-memory best is high enough. With
				// a best of 45, the 25 and 40 achievements are reported, and again on every frame.
				if(PlayerPrefs.GetInt("bestScore") >= 25 || bestScore >=25) { 
						Social.ReportProgress("ACHIEVEMENT_ID_25", 100.0, success => {});
				}
				if(PlayerPrefs.GetInt("bestScore") >= 40 || bestScore >=40) {
						Social.ReportProgress("ACHIEVEMENT_ID_40", 100.0, success => {});
				}
				if(PlayerPrefs.GetInt("bestScore") >= 60 || bestScore >=60) {
						Social.ReportProgress("ACHIEVEMENT_ID_60", 100.0, success => {});
				}
				if(PlayerPrefs.GetInt("bestScore") >= 80 || bestScore >=80) {
						Social.ReportProgress("ACHIEVEMENT_ID_80", 100.0, success => {});
				} 
				if(PlayerPrefs.GetInt("bestScore") >= 150 || bestScore >=150) {
						Social.ReportProgress("ACHIEVEMENT_ID_150", 100.0, success => {});
				}
				if(PlayerPrefs.GetInt("bestScore") >= 250 || bestScore >=250) {
						Social.ReportProgress("ACHIEVEMENT_ID_250", 100.0, success => {});
				}
				if(PlayerPrefs.GetInt("bestScore") >= 350 || bestScore >=350) {
						Social.ReportProgress("ACHIEVEMENT_ID_350", 100.0, success => {});
				}
				if(PlayerPrefs.GetInt("bestScore") >= 450 || bestScore >=450) {
						Social.ReportProgress("ACHIEVEMENT_ID_450", 100.0, success => {});
				}
		}
}
