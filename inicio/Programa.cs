using System;

namespace Inicio {
	/// <summary>
	/// The start: loads Splash (or the scene named as argument), then runs the typed commands, one a
	/// line, until the input ends or the game quits.
	/// </summary>
	public static class Programa {
		public static void Main(string[] args) {
			Comandos.Arrancar(args.Length > 0 ? args[0] : "Splash");
			string linea;
			while (!Comandos.Termino && (linea = Console.ReadLine()) != null) {
				Comandos.Ejecutar(linea);
			}
		}
	}
}
