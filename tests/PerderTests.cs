/*
 * Plays games to a loss through Perder and checks the fall, the timed defeat menu, its buttons and
 * the Panel overlay. Perder relies on the guides having distinct colours, so one tap after the
 * first bounce leaves the character a colour other than the cloud's for the second landing.
 */
using UnityEngine;
using Xunit;

/// <summary>The loss, the defeat menu and Panel.</summary>
public class PerderTests : Jugador {
	/// <summary>
	/// A game with the tutorial done, music and sound on, lost on the second landing: once the
	/// character has bounced, a tap gives it a colour other than the cloud's.
	/// </summary>
	string Perder(int mejor, string idioma = "espanol") {
		string juego = Partida(mejor, "Juego", idioma) + Escribir("wait 1");
		if (ColorDe(Objeto("personaje")) == ColorDe(Objeto("nubePrincipal"))) {
			juego += Escribir("tap 360 1000");
		}
		return juego + Escribir("wait 2.5");
	}

	[Fact]
	public void OtroColorPierdeCaeAlPlatoYCuatroSegundosDespuesSaleElMenu() {
		string juego = Perder(5);
		Assert.Contains("AudioSource.Stop: fondo", juego);
		Assert.Equal("1", Objeto("puntaje").guiText.text);
		// The lost character rests at y -4.5, the score stays at its single bounce and the face
		// turns dead.
		Assert.Equal(-4.5f, Objeto("personaje").transform.position.y, 3);
		Assert.Equal("muerto", Objeto("expresiones").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Null(Objeto("menuPerder"));
		// The defeat menu is still absent after two more seconds and present after another 1.5.
		juego += Escribir("wait 2");
		Assert.Null(Objeto("menuPerder"));
		juego += Escribir("wait 1.5");
		// Splitting on a text gives two parts only when it occurs once, so the death clip plays
		// once and, even a second later, the interstitial shows once.
		Assert.Equal(2, juego.Split("clip muerte").Length);
		Assert.True(Bool("menuPerder", "perdio"));
		// A score of 1 below the best of 5 keeps 5 on the marker and leaves the fireworks off.
		Assert.Equal("5", Objeto("bestscoremarcador").guiText.text);
		Assert.Contains("AudioSource.Play: activadorMenu", juego);
		Assert.DoesNotContain("fuegosArtificiales", juego);
		Assert.False(Bool("fuegosArtificiales", "fuegos"));
		Assert.Equal(2, (juego + Escribir("wait 1")).Split("AdMob: interstitial shown").Length);
		Assert.False(Objeto("puntaje").guiText.enabled);
		Assert.Null(Objeto("personajesGuias"));
	}

	[Fact]
	public void UnRecordEnciendeLosFuegosArtificiales() {
		// From a best of 0 the single point is a record, which lights the fireworks and shows 1.
		string juego = Perder(0) + Escribir("wait 3");
		Assert.Contains("AudioSource.Play: fuegosArtificiales", juego);
		Assert.True(Bool("fuegosArtificiales", "fuegos"));
		Assert.Equal("1", Objeto("bestscoremarcador").guiText.text);
	}

	[Fact]
	public void ElMenuDeDerrotaReiniciaVuelveAlMenuYAbreRankingLogrosYPaginas() {
		Perder(5, "ingles");
		Escribir("wait 3");
		Assert.Equal("bestIN", Objeto("bestScoreGrafico").GetComponent<SpriteRenderer>().sprite.name);
		// When not signed in, the first ranking tap only signs in; the next opens the leaderboard.
		Assert.Contains("Play Games: signed in", Escribir("tap ranking"));
		Assert.Contains("Play Games: leaderboard LEADERBOARD_ID", Escribir("tap ranking"));
		Assert.Contains("Play Games: achievements unlocked", Escribir("tap logros"));
		Assert.Contains("Application.OpenURL: https://www.facebook.com/", Escribir("tap facebook"));
		Assert.Contains("Application.OpenURL: https://twitter.com/", Escribir("tap twitter"));
		Escribir("tap reiniciar");
		Assert.True(Bool("reiniciar", "reiniciar"));
		Assert.DoesNotContain("LoadLevel", Escribir("wait 1.4"));
		Assert.Contains("Application.LoadLevel: Juego", Escribir("wait 0.2"));

		Perder(5);
		Escribir("wait 3");
		Assert.Equal("bestES", Objeto("bestScoreGrafico").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Contains("Play Games: signed in", Escribir("tap logros"));
		Escribir("tap menu");
		Assert.DoesNotContain("LoadLevel", Escribir("wait 1.4"));
		Assert.Contains("Application.LoadLevel: MenuIniciar", Escribir("wait 0.2"));

		Perder(5);
		Escribir("wait 3");
		Assert.Contains("Application.LoadLevel: MenuIniciar", Escribir("key escape"));
	}

	[Fact]
	public void ElPanelCubreLaPantallaYDetieneElTiempo() {
		Partida();
		Escribir("wait 0.2");
		// Adding Panel at once stops time and sizes the object 10 high and 5.625 wide, a 9:16
		// ratio, centred at z -8.
		GameObject panel = new GameObject("panel");
		panel.AddComponent<SpriteRenderer>().sprite = new Sprite("panel");
		panel.AddComponent<Panel>();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(-8, panel.transform.position.z, 3);
		Assert.Equal(0, panel.transform.position.y, 3);
		Assert.Equal(10, panel.transform.localScale.y, 3);
		Assert.Equal(5.625f, panel.transform.localScale.x, 3);
		Vector3 antes = Objeto("personaje").transform.position;
		float tiempo = Time.time;
		// With the time scale at 0, a one-second wait moves neither the clock nor the character.
		Escribir("wait 1");
		Assert.Equal(antes.y, Objeto("personaje").transform.position.y);
		Assert.Equal(tiempo, Time.time);
	}
}
