// Stand-in for Unity's touch and key input, PlayerPrefs (kept in a plain file in the working
// directory, as a phone keeps them across runs) and Random.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public enum TouchPhase { Began }
	public enum KeyCode { Escape }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>The start puts in a frame's touches and keys; they clear at the frame's end.</summary>
	public static class Input {
		internal static List<Touch> toques = new List<Touch>();
		internal static HashSet<KeyCode> teclas = new HashSet<KeyCode>();
		public static int touchCount { get { return toques.Count; } }
		public static Touch GetTouch(int i) { return toques[i]; }
		public static bool GetKey(KeyCode tecla) { return teclas.Contains(tecla); }
		internal static void Limpiar() {
			toques.Clear();
			teclas.Clear();
		}
	}

	public static class PlayerPrefs {
		const string archivo = "PlayerPrefs.txt";
		static SortedDictionary<string, string> valores;

		internal static SortedDictionary<string, string> Valores {
			get {
				if (valores == null) {
					valores = new SortedDictionary<string, string>();
					if (File.Exists(archivo)) {
						foreach (string linea in File.ReadAllLines(archivo)) {
							int i = linea.IndexOf('=');
							if (i > 0) valores[linea.Substring(0, i)] = linea.Substring(i + 1);
						}
					}
				}
				return valores;
			}
		}

		public static int GetInt(string clave) {
			int valor;
			return int.TryParse(GetString(clave), out valor) ? valor : 0;
		}
		public static string GetString(string clave) {
			string valor;
			return Valores.TryGetValue(clave, out valor) ? valor : "";
		}
		public static void SetInt(string clave, int valor) { SetString(clave, valor.ToString()); }
		public static void SetString(string clave, string valor) {
			Valores[clave] = valor;
			File.WriteAllLines(archivo, Valores.Select(v => v.Key + "=" + v.Value));
		}
		public static void DeleteAll() {
			Valores.Clear();
			File.Delete(archivo);
		}
	}

	public static class Random {
		static System.Random generador = new System.Random();
		/// <summary>Integers from min up to max, max excluded.</summary>
		public static int Range(int min, int max) { return generador.Next(min, max); }
	}
}
