/*
 * Launches the splash, language picker and main menu scenes and checks what they load, play, save
 * and animate. Timed transitions are checked with a wait just short of the delay and a short one
 * past it: 3 seconds for the splash and 1.5 for the picker and play. Saved prefs are checked
 * across relaunches with Arrancar, which keeps them, while PrimeraVez clears them.
 */
using UnityEngine;
using Xunit;

/// <summary>Splash, language picker and main menu.</summary>
public class MenuTests : Jugador {
	[Fact]
	public void SplashAbreElSelectorSinIdiomaValidoYSinoElMenu() {
		// With no language, or with frances, the splash opens the picker; with espanol it opens
		// the menu.
		PrimeraVez("Splash");
		Assert.DoesNotContain("LoadLevel", Escribir("wait 3"));
		Assert.Contains("Application.LoadLevel: Seleccion idioma", Escribir("wait 0.04"));
		PrimeraVez("Splash", "frances");
		Assert.Contains("Application.LoadLevel: Seleccion idioma", Escribir("wait 3.04"));
		PrimeraVez("Splash", "espanol");
		Assert.Contains("Application.LoadLevel: MenuIniciar", Escribir("wait 3.04"));
	}

	[Fact]
	public void ElIdiomaTocadoSeGuardaYElMenuCargaUnSegundoYMedioDespues() {
		PrimeraVez("Seleccion idioma");
		Assert.Contains("AudioSource.Play: ingles", Escribir("tap ingles"));
		Assert.Equal("ingles", PlayerPrefs.GetString("idioma"));
		Assert.True(Bool("ingles", "ingles"));
		Assert.False(Bool("espanol", "espanol"));
		Assert.DoesNotContain("LoadLevel", Escribir("wait 1.4"));
		Assert.Contains("Application.LoadLevel: MenuIniciar", Escribir("wait 0.2"));
	}

	[Fact]
	public void ElMenuEnciendeMusicaYSonidoLaPrimeraVezEnElIdiomaGuardado() {
		// The first menu launch plays its music and turns both the music and sound prefs on.
		Assert.Contains("AudioSource.Play: Main Camera", PrimeraVez("MenuIniciar", "espanol"));
		Assert.Equal(1, PlayerPrefs.GetInt("musica"));
		Assert.Equal(1, PlayerPrefs.GetInt("sonido"));
		Assert.True(Bool("play", "espanol") && Bool("google", "espanol"));
		Assert.False(Bool("play", "ingles"));
		Assert.True(Bool("musica", "musica") && Bool("sonido", "sonido"));
		// play sits in the top-right corner, 12% of the screen high; the gear in the bottom-left.
		Assert.Equal(1.2f, Objeto("play").transform.localScale.y, 3);
		// Play's centre is the top edge at 5 minus half its 1.2 height, which gives 4.4.
		Assert.Equal(5 - 0.6f, Objeto("play").transform.position.y, 3);
		Assert.Equal(-4.5f, Objeto("configuraciones").transform.position.y, 3);
	}

	[Fact]
	public void LosAjustesApaganYEnciendenMusicaYSonidoYLosGuardan() {
		PrimeraVez("MenuIniciar", "espanol");
		Escribir("tap configuraciones");
		Assert.True(Bool("configuraciones", "config"));
		Escribir("tap musica");
		// Muting music zeroes the camera's volume and the pref; with sound muted the click still
		// plays, at volume 0.
		Assert.Equal(0, Camera.main.audio.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("musica"));
		Assert.Contains("AudioSource.Play: configuraciones, clip configuraciones, volume 0", Escribir("tap sonido"));
		Assert.Equal(0, PlayerPrefs.GetInt("sonido"));
		Escribir("tap configuraciones");
		Assert.False(Bool("configuraciones", "config"));

		// Saved: the next launch stays silent until music is turned on again.
		Assert.DoesNotContain("AudioSource.Play", Arrancar("MenuIniciar"));
		// The relaunch reads the saved zeros: the music toggle shows off and the button volume is
		// 0.
		Assert.False(Bool("musica", "musica"));
		Assert.Equal(0, GameObject.FindGameObjectWithTag("configuraciones").audio.volume);
		Assert.Contains("AudioSource.Play: Main Camera, clip Main Camera, volume 1", Escribir("tap musica"));
		Escribir("tap sonido");
		// Both prefs are 0 or 1 here, so the bitwise and is 1 only when both were turned back on.
		Assert.Equal(1, PlayerPrefs.GetInt("musica") & PlayerPrefs.GetInt("sonido"));
	}

	[Fact]
	public void SalirAbreYCierraLaPreguntaOkYAtrasCierranElJuego() {
		PrimeraVez("MenuIniciar", "espanol");
		Escribir("tap salir");
		Assert.True(Bool("salir", "salir"));
		Escribir("tap salir");
		Assert.False(Bool("salir", "salir"));
		// Ok on the exit question, and the escape key on a relaunch, both quit.
		Assert.Contains("Application.Quit", Escribir("tap ok"));
		Arrancar("MenuIniciar");
		Assert.Contains("Application.Quit", Escribir("key escape"));
	}

	[Fact]
	public void PlayCargaElJuegoUnSegundoYMedioDespues() {
		PrimeraVez("MenuIniciar", "ingles");
		Escribir("tap play");
		Assert.True(Bool("play", "play"));
		// A second tap does not start the countdown again.
		Assert.DoesNotContain("LoadLevel", Escribir("wait 1", "tap play", "wait 0.4"));
		// The load comes between 1.4 and 1.6 seconds after the first tap; a restart at the second
		// tap would push it past 2.4.
		Assert.Contains("Application.LoadLevel: Juego", Escribir("wait 0.2"));
	}

	[Fact]
	public void GoogleConectaYDesconectaYRankingYLogrosPidenConectarse() {
		PrimeraVez("MenuIniciar", "espanol");
		Assert.False(Bool("google", "conectado"));
		Assert.Contains("Play Games: signed in", Escribir("tap google"));
		Assert.True(Bool("google", "conectado"));
		Assert.Contains("Play Games: leaderboard LEADERBOARD_ID", Escribir("tap ranking"));
		Assert.Contains("Play Games: achievements unlocked", Escribir("tap logros"));
		Assert.Contains("Play Games: signed out", Escribir("tap google"));
		Assert.False(Bool("google", "conectado"));
		// When signed out, ranking and achievements only sign in and show nothing.
		string ranking = Escribir("tap ranking");
		Assert.Contains("Play Games: signed in", ranking);
		Assert.DoesNotContain("leaderboard", ranking);
		Escribir("tap google");
		string logros = Escribir("tap logros");
		Assert.Contains("Play Games: signed in", logros);
		Assert.DoesNotContain("achievements", logros);
	}
}
