using System;
using System.IO;
using Inicio;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game as a user does: launches it and types commands, keeping what it prints.</summary>
public abstract class Jugador : IDisposable {
	readonly StringWriter salida = new StringWriter();
	readonly TextWriter anterior = Console.Out;

	protected Jugador() {
		Console.SetOut(salida);
	}

	/// <summary>A launch at that scene, returning what the loading printed.</summary>
	protected string Arrancar(string escena) {
		salida.GetStringBuilder().Clear();
		Comandos.Arrancar(escena);
		return salida.ToString();
	}

	/// <summary>The first launch on a phone: no PlayerPrefs, and the language as given.</summary>
	protected string PrimeraVez(string escena, string idioma = null) {
		PlayerPrefs.DeleteAll();
		if (idioma != null) PlayerPrefs.SetString("idioma", idioma);
		return Arrancar(escena);
	}

	/// <summary>Runs the commands, one a line, and returns what they printed.</summary>
	protected string Escribir(params string[] comandos) {
		salida.GetStringBuilder().Clear();
		foreach (string comando in comandos) Comandos.Ejecutar(comando);
		return salida.ToString();
	}

	/// <summary>A launch with the tutorial done, music and sound on, at the game or the menu.</summary>
	protected string Partida(int mejor = 0, string escena = "Juego", string idioma = "espanol") {
		PrimeraVez("MenuIniciar", idioma);
		PlayerPrefs.SetInt("realizoTutorial", 1);
		PlayerPrefs.SetInt("bestScore", mejor);
		return Arrancar(escena);
	}

	protected static Color ColorDe(GameObject objeto) {
		return objeto.GetComponent<SpriteRenderer>().color;
	}

	/// <summary>
	/// Plays until that game time as a user who watches the cloud: while the character's colour is
	/// not the cloud's, taps to take the next guide; returns what was printed.
	/// </summary>
	protected string Jugar(float hasta) {
		string impreso = "";
		while (Time.time < hasta) {
			bool distinto = ColorDe(Objeto("personaje")) != ColorDe(Objeto("nubePrincipal"));
			impreso += Escribir(distinto ? "tap 360 1000" : "wait 0.02");
		}
		return impreso;
	}

	protected static GameObject Objeto(string tag) {
		return GameObject.FindGameObjectWithTag(tag);
	}

	protected static bool Bool(string tag, string nombre) {
		return Objeto(tag).GetComponent<Animator>().GetBool(nombre);
	}

	public void Dispose() {
		Console.SetOut(anterior);
	}
}
