/*
 * Drives the game scene through Jugador's launch, tap, wait and play helpers, and checks what is
 * printed and the state of tagged objects. Guias and Mostradas look up the five guides on each
 * call, so they follow any reload. Jugar taps whenever the character's colour differs from the
 * cloud's, which keeps the score rising. That lets time rules, such as the guide unlocks at 10, 30
 * and 60 seconds, be checked on each side of their threshold.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game scene: background, guides, bounce, score and tutorial, and the rules they rest on.</summary>
public class JuegoTests : Jugador {
	static GameObject[] Guias() {
		return GameObject.FindGameObjectsWithTag("personGuia");
	}

	/// <summary>
	/// An unlocked guide is one whose SpriteRenderer is enabled.
	/// </summary>
	static int Mostradas() {
		return Guias().Count(g => g.GetComponent<SpriteRenderer>().enabled);
	}

	[Fact]
	public void ElFondoGiraAlternaLosCirculosYTocaLaMusica() {
		// Half a second after launch the rays have turned 2.5 degrees and the second circle is the
		// lit one; one more second flips the pair.
		Assert.Contains("AudioSource.Play: fondo", Partida() + Escribir("wait 0.5"));
		Assert.Equal(2.5f, Objeto("fondoRayos").transform.eulerAngles.z, 2);
		Assert.True(Objeto("fondoCirculo2").GetComponent<SpriteRenderer>().enabled);
		Assert.False(Objeto("fondoCirculo1").GetComponent<SpriteRenderer>().enabled);
		Escribir("wait 1");
		Assert.True(Objeto("fondoCirculo1").GetComponent<SpriteRenderer>().enabled);
		Assert.False(Objeto("fondoCirculo2").GetComponent<SpriteRenderer>().enabled);

		PlayerPrefs.SetInt("musica", 0);
		Assert.DoesNotContain("AudioSource.Play: fondo", Arrancar("Juego") + Escribir("wait 0.5"));
	}

	[Fact]
	public void LasGuiasSeDesbloqueanYCadaToqueDaElColorDeLaSiguiente() {
		Partida();
		Assert.Equal(5, Guias().Select(ColorDe).Distinct().Count());
		Assert.Equal(2, Mostradas());
		Escribir("tap 360 1000");
		Assert.Equal(ColorDe(Guias()[1]), ColorDe(Objeto("personaje")));
		// The guide just taken is enlarged to 0.82 while the others stay at 0.7.
		Assert.Equal(0.82f, Guias()[1].transform.localScale.x, 3);
		Assert.Equal(0.7f, Guias()[0].transform.localScale.x, 3);
		Escribir("tap 360 1000");
		Assert.Equal(ColorDe(Guias()[0]), ColorDe(Objeto("personaje")));

		int componentes = Guias()[0].componentes.Count;
		Assert.DoesNotContain("personajesGuias", Jugar(9.9f));
		Assert.Equal(componentes, Guias()[0].componentes.Count);
		Assert.Contains("AudioSource.Play: personajesGuias", Jugar(10.1f));
		Assert.Equal(3, Mostradas());
		Jugar(29.9f);
		Assert.Equal(3, Mostradas());
		Jugar(30.1f);
		Assert.Equal(4, Mostradas());
		Jugar(59.9f);
		Assert.Equal(4, Mostradas());
		Jugar(60.1f);
		Assert.Equal(5, Mostradas());
	}

	[Fact]
	public void LosToquesDanLaVueltaPorLasGuiasDesbloqueadasEnCadaEtapa() {
		Partida();
		Guias guias = Objeto("personajesGuias").GetComponent<Guias>();
		// The tap counter must cycle modulo the number of guides unlocked by each time; for
		// example, starting at 2 with 3 unlocked, the taps give 0, 1, 2.
		foreach (var (hasta, desbloqueadas) in new[] { (0f, 2), (10.1f, 3), (30.1f, 4), (60.1f, 5) }) {
			Jugar(hasta);
			int inicio = guias.getContToques();
			for (int i = 1; i <= desbloqueadas; i++) {
				Escribir("tap 360 1000");
				Assert.Equal((inicio + i) % desbloqueadas, guias.getContToques());
			}
		}
	}

	[Fact]
	public void ElPersonajeRebotaEnLaNubeDeSuColorYSumaPuntos() {
		Partida();
		// At start the character already matches the cloud, so after one second it has bounced
		// once: score 1, a rising velocity and the jump clip.
		Assert.Equal(ColorDe(Objeto("nubePrincipal")), ColorDe(Objeto("personaje")));
		string juego = Jugar(1);
		Assert.Equal("1", Objeto("puntaje").guiText.text);
		Assert.True(Objeto("personaje").rigidbody2D.velocity.y > 0);
		Assert.Contains("AudioSource.Play: personaje, clip salto", juego);
		Jugar(20);
		Assert.True(int.Parse(Objeto("puntaje").guiText.text) > 10);
		string[] caras = { "muestraDientes", "contento", "asustado", "enfermo" };
		Assert.Contains(Objeto("expresiones").GetComponent<SpriteRenderer>().sprite.name, caras);
	}

	[Fact]
	public void LaNubeTomaSoloColoresDeGuiasDesbloqueadas() {
		Partida();
		Color[] desbloqueados = Guias().Take(2).Select(ColorDe).ToArray();
		// Checks every 0.02 seconds until 9.5, before the third guide unlocks at 10, that the
		// cloud takes only the first two guides' colours.
		while (Time.time < 9.5f) {
			Jugar(Time.time + 0.02f);
			Assert.Contains(ColorDe(Objeto("nubePrincipal")), desbloqueados);
		}
	}

	[Fact]
	public void UnRecordSeGuardaSeMuestraYSeInformaAlRanking() {
		Partida(1, "MenuIniciar");
		Escribir("tap google", "tap play", "wait 1.6");
		// One second of play ties the stored best of 1, which is not a record; the next point
		// beats it, stores 2, sets the record flag and reports it to the leaderboard.
		string juego = Jugar(Time.time + 1);
		Assert.Equal(1, PlayerPrefs.GetInt("bestScore"));
		Assert.False(Bool("newbest", "supero"));
		juego += Jugar(Time.time + 2);
		Assert.Equal(2, PlayerPrefs.GetInt("bestScore"));
		Assert.True(Bool("newbest", "supero"));
		Assert.Contains("Play Games: best score 2 on LEADERBOARD_ID", juego);
	}

	[Fact]
	public void ElMejorPuntajeNuncaBajaYLaMascaraDevuelveLoGuardado() {
		Partida(5);
		Puntaje puntaje = Objeto("puntaje").GetComponent<Puntaje>();
		// A score below the stored best of 5 shows on screen but leaves both the field and the
		// pref at 5.
		puntaje.setScore(3);
		Escribir("wait 0.02");
		Assert.Equal(3, puntaje.score);
		Assert.Equal(5, puntaje.bestScore);
		Assert.Equal(5, PlayerPrefs.GetInt("bestScore"));
		Assert.Equal("3", Objeto("puntaje").guiText.text);
	}

	[Fact]
	public void LosLogrosSeDesbloqueanAlLlegarASuUmbral() {
		Partida(40, "MenuIniciar");
		string juego = Escribir("tap google", "tap play", "wait 1.6", "wait 1");
		Assert.Contains("Play Games: achievement ACHIEVEMENT_ID_25 unlocked", juego);
		Assert.Contains("Play Games: achievement ACHIEVEMENT_ID_40 unlocked", juego);
		Assert.DoesNotContain("ACHIEVEMENT_ID_60", juego);
	}

	[Fact]
	public void ElTutorialGuiaLaPrimeraCapaYMuestraElCartelDeContadores() {
		PrimeraVez("Juego", "espanol");
		Escribir("wait 1");
		Assert.True(Bool("preguntaTutorial", "tutorial"));
		Assert.Equal(2, Objeto("personaje").transform.position.y, 1);
		Escribir("tap okTutorial");
		Escribir("wait 2.5");
		Assert.Equal("1", Objeto("puntaje").guiText.text);
		Assert.True(Objeto("personaje").rigidbody2D.isKinematic);
		Assert.True(Bool("cartcol", "cartelcolor"));
		Assert.Contains(GameObject.FindGameObjectsWithTag("toque"), t => t.GetComponent<Animator>().GetBool("toque"));
		Escribir("tap 360 1000");
		Assert.False(Objeto("personaje").rigidbody2D.isKinematic);
		Assert.Equal(ColorDe(Objeto("nubePrincipal")), ColorDe(Objeto("personaje")));
		Jugar(9.9f);
		// The counter poster waits for the third guide's unlock at 10 seconds, then freezes the
		// character again and goes away on a tap.
		Assert.False(Bool("cartcont", "cartelcontador"));
		Jugar(12);
		Assert.True(Bool("cartcont", "cartelcontador") && Bool("flechita", "flechita"));
		Assert.True(Objeto("personaje").rigidbody2D.isKinematic);
		Escribir("tap 360 1000");
		Assert.False(Bool("cartcont", "cartelcontador"));
	}

	[Fact]
	public void SaltarElTutorialLoMarcaHechoYRecargaElJuego() {
		PrimeraVez("Juego", "ingles");
		Escribir("wait 0.1");
		// Skipping saves the tutorial as done and reloads the scene.
		Assert.Contains("Application.LoadLevel: Juego", Escribir("tap salirTutorial"));
		Assert.Equal(1, PlayerPrefs.GetInt("realizoTutorial"));
		Escribir("wait 1");
		Assert.False(Bool("preguntaTutorial", "tutorial"));
		Assert.False(Objeto("personaje").rigidbody2D.isKinematic);
	}
}
