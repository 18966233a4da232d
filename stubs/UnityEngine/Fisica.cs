// Stand-in for Unity's 2D physics, kept plain: gravity on bodies, sprite-box colliders (x and y
// only), contact messages, a falling body resting on what it lands on, and taps by raycast.
using System.Collections.Generic;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public bool isKinematic;
		public Vector2 velocity;
		internal Vector2 fuerza;
		/// <summary>Unity's default force mode: f × 0.02 is added to the velocity at the next step.</summary>
		public void AddForce(Vector2 f) { fuerza.x += f.x; fuerza.y += f.y; }
	}

	public class Collider2D : Behaviour {
		/// <summary>A trigger is left out of the physics but still hit by taps.</summary>
		public bool isTrigger;
		internal Bounds caja { get { return renderer.bounds; } }
		internal bool Fisico { get { return enabled && !isTrigger && gameObject.activo; } }
	}

	public class Collision2D {
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public Transform transform { get { return collider.transform; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
	}

	public static class Physics2D {
		const float margen = 0.001f;
		const float gravedad = -9.81f;
		internal static HashSet<(Collider2D, Collider2D)> contactos = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>With a zero direction: the enabled collider whose box holds the point, nearest the camera.</summary>
		public static RaycastHit2D Raycast(Vector2 punto, Vector2 direccion) {
			RaycastHit2D hit = new RaycastHit2D();
			foreach (GameObject g in GameObject.todos) {
				Collider2D c = g.collider2D;
				if (g.activo && c != null && c.enabled && c.caja.Contains(punto, 0)
				    && (!hit || g.transform.position.z < hit.transform.position.z)) {
					hit.collider = c;
				}
			}
			return hit;
		}

		internal static void Paso(float dt) {
			HashSet<(Collider2D, Collider2D)> ahora = new HashSet<(Collider2D, Collider2D)>();
			foreach (GameObject g in GameObject.todos.ToArray()) {
				Rigidbody2D cuerpo = g.rigidbody2D;
				if (!g.activo || cuerpo == null) continue;
				if (cuerpo.isKinematic) {
					cuerpo.velocity = cuerpo.fuerza = Vector2.zero;
				} else {
					cuerpo.velocity.x += cuerpo.fuerza.x * 0.02f;
					cuerpo.velocity.y += gravedad * dt + cuerpo.fuerza.y * 0.02f;
					cuerpo.fuerza = Vector2.zero;
					g.transform.position += (Vector3)cuerpo.velocity * dt;
				}
				Collider2D propio = g.collider2D;
				if (propio == null || !propio.Fisico) continue;
				foreach (GameObject otro in GameObject.todos) {
					Collider2D c = otro.collider2D;
					if (otro == g || c == null || !c.Fisico) continue;
					Bounds a = propio.caja, b = c.caja;
					if (!new Bounds(b.center, b.size + a.size).Contains(a.center, margen)) continue;
					ahora.Add((propio, c));
					if (cuerpo.velocity.y < 0 && a.center.y > b.center.y) {
						g.transform.position.y = b.center.y + (b.size.y + a.size.y) / 2;
						cuerpo.velocity.y = 0;
					}
				}
			}
			foreach ((Collider2D, Collider2D) par in contactos) {
				if (!ahora.Contains(par)) Avisar(par, "OnCollisionExit2D");
			}
			foreach ((Collider2D, Collider2D) par in ahora) {
				if (!contactos.Contains(par)) Avisar(par, "OnCollisionEnter2D");
			}
			contactos = ahora;
		}

		static void Avisar((Collider2D, Collider2D) par, string mensaje) {
			Motor.Enviar(par.Item1.gameObject, mensaje, new Collision2D());
			Motor.Enviar(par.Item2.gameObject, mensaje, new Collision2D());
		}
	}
}
