// A plain stand-in for what the scripts and example/ call of Unity, which is not rebuilt.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public bool kept;
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it at the end of the frame.
		/// </summary>
		public static void Destroy (Object o) { GameObject.all.Remove ((GameObject)o); }
		public static void DontDestroyOnLoad (Object o) { o.kept = true; }
		public static implicit operator bool (Object o) { return (object)o != null; }
	}

	public class GameObject : Object {
		//The live objects
		public static List<GameObject> all = new List<GameObject> ();
		public string name, tag;
		public int layer;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public GameObject (string name) { this.name = name; all.Add (this); }
		public static GameObject Find (string name) { return all.Find (o => o.name == name); }
		public T AddComponent<T> () where T : Component, new() { T c = new T { gameObject = this }; components.Add (c); return c; }
		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
		//As the engine calls Start, Update and the others
		public void SendMessage (string methodName, object value = null)
		{
			// Finds only non-public methods and skips a component without one, unlike Unity, which
			// also calls public ones and logs an error when nothing receives the message.
			foreach (Component c in components)
				c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (c, value == null ? null : new[] { value });
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
		public bool CompareTag (string tag) { return gameObject.tag == tag; }
	}
	public class MonoBehaviour : Component {}
	public class Collider2D : Component {}
	public class Animator : Component {
		/// <summary>
		/// Does nothing here, unlike Unity, which sets the animator parameter.
		/// </summary>
		public void SetBool (string name, bool value) {}
		public void SetFloat (string name, float value) {}
	}
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public void AddForce (Vector2 force) { velocity.x += force.x * Time.deltaTime; velocity.y += force.y * Time.deltaTime; }
	}

	public class Transform { public Vector3 position, localScale = new Vector3 { x = 1, y = 1, z = 1 }; }
	public struct LayerMask {
		public int value;
		public static implicit operator int (LayerMask mask) { return mask.value; }
	}
	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 { x = v.x, y = v.y }; }
	}
	public struct Vector3 { public float x, y, z; }

	public static class Physics2D {
		public static Vector2 gravity = new Vector2 (0, -9.81f);
		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask)
		{
			// Compares only heights, unlike Unity, which tests the circle against each collider's
			// shape.
			return GameObject.all.Select (o => o.GetComponent<Collider2D> ()).FirstOrDefault (c => c && (layerMask >> c.gameObject.layer & 1) == 1 && Mathf.Abs (c.transform.position.y - point.y) <= radius);
		}
	}

	public enum KeyCode { Space, Return, Escape }
	public static class Input {
		//Set by example/
		public static KeyCode? key;
		public static float horizontal;
		public static bool GetKeyDown (KeyCode k) { return key == k; }
		public static bool GetKeyUp (KeyCode k) { return key == k; }
		public static float GetAxis (string axisName) { return horizontal; }
	}
	public static class Application {
		//Loaded by example/ after the frame
		public static int levelToLoad = -1;
		public static bool quit;
		public static void LoadLevel (int index) { levelToLoad = index; }
		public static void Quit () { quit = true; }
	}
	public static class Time { public static float deltaTime = 0.02f; }
	public static class Mathf { public static float Abs (float f) { return Math.Abs (f); } }
	public static class Debug { public static void Log (object message) { Console.WriteLine (message); } }
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }
}
