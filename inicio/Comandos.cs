using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Inicio {
	/// <summary>
	/// The typed commands, shared by the program and the tests: wait S, tap TAG, tap X Y, key escape
	/// and show.
	/// </summary>
	public static class Comandos {
		public static bool Termino { get { return Application.salir; } }

		/// <summary>A new launch of the game at that scene.</summary>
		public static void Arrancar(string escena) {
			Motor.constructor = Escenas.Construir;
			Motor.Reiniciar();
			Motor.Cargar(escena);
		}

		public static void Ejecutar(string linea) {
			string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y, segundos;
			if (p.Length == 2 && p[0] == "wait" && Numero(p[1], out segundos)) {
				for (int n = (int)Math.Round(segundos / 0.02f); n > 0 && !Termino; n--) Motor.Cuadro();
			} else if (p.Length == 3 && p[0] == "tap" && Numero(p[1], out x) && Numero(p[2], out y)) {
				Tocar(new Vector2(x, y));
			} else if (p.Length == 2 && p[0] == "tap") {
				GameObject objeto = GameObject.FindGameObjectWithTag(p[1]);
				if (objeto == null) Console.WriteLine("No active object tagged " + p[1]);
				else Tocar(Camera.main.WorldToScreenPoint(objeto.transform.position));
			} else if (linea.Trim() == "key escape") {
				Input.teclas.Add(KeyCode.Escape);
				Motor.Cuadro();
			} else if (linea.Trim() == "show") {
				Mostrar();
			} else if (p.Length > 0) {
				Console.WriteLine("Commands: wait S | tap TAG | tap X Y | key escape | show");
			}
		}

		static bool Numero(string texto, out float valor) {
			return float.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out valor);
		}

		static void Tocar(Vector2 punto) {
			Input.toques.Add(new Touch { phase = TouchPhase.Began, position = punto });
			Motor.Cuadro();
		}

		/// <summary>The screen as text: the time, each active object, and PlayerPrefs.</summary>
		static void Mostrar() {
			Console.WriteLine("time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture));
			foreach (GameObject g in GameObject.todos.Where(o => o.activo)) {
				string texto = g.name + " [" + g.tag + "] at " + g.transform.position + " scale " + g.transform.localScale;
				if (g.transform.eulerAngles.z != 0) texto += " turned " + g.transform.eulerAngles.z.ToString("0.0", CultureInfo.InvariantCulture);
				SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
				if (sprite != null) texto += " sprite " + sprite.sprite.name + (sprite.enabled ? " shown " : " hidden ") + sprite.color;
				Animator animator = g.GetComponent<Animator>();
				if (animator != null && animator.bools.Any(b => b.Value)) texto += " animator " + string.Join(",", animator.bools.Where(b => b.Value).Select(b => b.Key));
				GUIText gui = g.GetComponent<GUIText>();
				if (gui != null) texto += " text \"" + gui.text + "\"" + (gui.enabled ? " shown" : " hidden");
				Console.WriteLine("  " + texto);
			}
			Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.Valores.Select(v => v.Key + "=" + v.Value)));
		}
	}
}
