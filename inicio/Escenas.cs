using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Inicio {
	/// <summary>
	/// Does the part of Unity's scene files: one builder per scene creates the objects that the
	/// scripts look up, in order, tagged as they look them up, with the components they read.
	/// </summary>
	public static class Escenas {
		static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action> {
			{ "Splash", EscenaSplash },
			{ "Seleccion idioma", EscenaIdioma },
			{ "MenuIniciar", EscenaMenu },
			{ "Juego", EscenaJuego },
		};

		public static void Construir(string nombre) {
			Action constructor;
			if (escenas.TryGetValue(nombre, out constructor)) constructor();
			else Console.WriteLine("There is no scene " + nombre);
		}

		static void EscenaSplash() {
			Camara();
			Script<SplashScreen>(Objeto("splash", "sprite"));
		}

		static void EscenaIdioma() {
			Camara();
			Objeto("fondo", "sprite");
			Objeto("idioma", "sprite");
			// The two buttons are wider than high, so that they don't overlap once scaled.
			foreach (string boton in new[] { "espanol", "ingles" }) {
				Objeto(boton, "sprite", "boton", "animator", "audio").GetComponent<SpriteRenderer>().sprite.tamano = new Vector2(1, 0.25f);
			}
			Script<SeleccionIdioma>(Objeto("seleccionIdioma"));
		}

		static void EscenaMenu() {
			Camara("audio");
			Script<GooglePlayAdmin>(Objeto("googlePlayAdmin"));
			foreach (string boton in new[] { "ranking", "sonido", "musica", "salir", "ok", "play", "google", "logros" }) {
				Objeto(boton, "sprite", "boton", "animator");
			}
			Script<AjustesMenu>(Objeto("configuraciones", "sprite", "boton", "animator", "audio"));
		}

		static void EscenaJuego() {
			Camara().AddComponent<admobScript>();
			Script<GooglePlayAdmin>(Objeto("googlePlayAdmin"));
			Script<Fondo>(Objeto("fondo", "audio"));
			foreach (string nombre in new[] { "fondoRayos", "fondoCirculo1", "fondoCirculo2", "personGuia", "personGuia", "personGuia", "personGuia", "personGuia", "relojJerry", "relojJerry", "relojJerry" }) {
				Objeto(nombre, "sprite");
			}
			foreach (string contador in new[] { "primerContador", "segundoContador", "tercerContador" }) Objeto(contador, "texto");
			Script<Guias>(Objeto("personajesGuias", "audio"));
			GameObject nube = Objeto("nubePrincipal", "sprite", "collider", "animator");
			Script<NubePrincipalPosicion>(nube);
			Script<NubePrincipalFuncion>(nube);
			Script<NubePrincipalAnimacion>(nube);
			GameObject personaje = Objeto("personaje", "sprite", "collider", "cuerpo", "animator", "audio");
			Script<PosicionYescalaPersonaje>(personaje);
			Script<FuncionamientoPersonaje>(personaje);
			Script<PersonajeAnimaciones>(personaje);
			Script<PersonajeSonidos>(personaje);
			Objeto("expresiones", "sprite");
			Objeto("brillo");
			// The plate the character falls onto after a loss, low on the screen, below the cloud.
			Objeto("plato").transform.position = new Vector3(0, -4.5f, 0);
			Script<LanzadorFelicitaciones>(Objeto("lanFeli", "sprite", "animator"));
			foreach (string nombre in new[] { "excelente", "asombroso", "perfecto", "genial" }) Objeto(nombre, "sprite");
			Script<Puntaje>(Objeto("puntaje", "texto"));
			Objeto("newbest", "sprite", "animator");
			Objeto("contadores");
			Script<activadorMenuPerder>(Objeto("activadorMenu", "audio"));
			Objeto("fuegosArtificiales", "sprite", "animator", "audio");
			foreach (string nombre in new[] { "cartcol", "cartcont", "flechita", "preguntaTutorial", "toque", "toque", "toque", "toque" }) {
				Objeto(nombre, "sprite", "animator");
			}
			Objeto("okTutorial", "sprite", "boton");
			Objeto("salirTutorial", "sprite", "boton");
			Script<Tutorial>(Objeto("tutorial", "audio"));
			Objeto("bestscoremarcador", "texto");
			Script<MenuPerder1>(Objeto("menuPerder", "sprite", "animator", "audio"));
			Objeto("bestScoreGrafico", "sprite");
			foreach (string boton in new[] { "reiniciar", "menu", "facebook", "twitter", "ranking", "logros" }) {
				Objeto(boton, "sprite", "boton", "animator");
			}
		}

		/// <summary>Every scene starts with the orthographic camera at (0, 0, -10).</summary>
		static GameObject Camara(params string[] partes) {
			GameObject camara = Objeto("Main Camera", partes);
			camara.tag = "MainCamera";
			camara.transform.position = new Vector3(0, 0, -10);
			camara.AddComponent<Camera>();
			return camara;
		}

		/// <summary>
		/// An object tagged with its name, at a fixed place of its own apart from the others (a
		/// script may move it), with the parts named; each sprite and clip is a blank placeholder.
		/// </summary>
		static GameObject Objeto(string nombre, params string[] partes) {
			GameObject objeto = new GameObject(nombre);
			objeto.tag = nombre;
			objeto.transform.position = new Vector3(10 + 3 * GameObject.todos.Count, 10, 0);
			foreach (string parte in partes) {
				switch (parte) {
					case "sprite": objeto.AddComponent<SpriteRenderer>().sprite = new Sprite(nombre); break;
					case "collider": objeto.AddComponent<Collider2D>(); break;
					case "boton": objeto.AddComponent<Collider2D>().isTrigger = true; break;
					case "animator": objeto.AddComponent<Animator>(); break;
					case "audio": objeto.AddComponent<AudioSource>().clip = new AudioClip(nombre); break;
					case "texto": objeto.AddComponent<GUIText>(); break;
					case "cuerpo": objeto.AddComponent<Rigidbody2D>(); break;
				}
			}
			return objeto;
		}

		/// <summary>
		/// Adds a script with its Inspector fields filled as the editor would: each Sprite and
		/// AudioClip gets a placeholder named after the field, each animX the Animator of the
		/// object named x.
		/// </summary>
		static T Script<T>(GameObject objeto) where T : MonoBehaviour, new() {
			T script = objeto.AddComponent<T>();
			foreach (FieldInfo campo in typeof(T).GetFields()) {
				if (campo.FieldType == typeof(Sprite)) campo.SetValue(script, new Sprite(campo.Name));
				if (campo.FieldType == typeof(AudioClip)) campo.SetValue(script, new AudioClip(campo.Name));
				if (campo.FieldType == typeof(Animator)) {
					GameObject otro = GameObject.todos.Find(o => o.GetComponent<Animator>() != null
						&& o.name.StartsWith(campo.Name.Substring("anim".Length), StringComparison.OrdinalIgnoreCase));
					if (otro != null) campo.SetValue(script, otro.GetComponent<Animator>());
				}
			}
			return script;
		}
	}
}
