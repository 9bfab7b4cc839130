// A plain stand-in for the Unity engine, which is not here: only the members that the
// scripts, the example and the tests call. Messages reach enabled MonoBehaviours of active
// objects, and trigger messages the disabled ones too, as in Unity. A coroutine runs to its end
// within the call, raising coroutineYielded at each yield; there are no frames, no physics and
// no renderer.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		/// <summary>
		/// Only deactivates a GameObject and ignores components; Unity destroys the object.
		/// </summary>
		public static void Destroy (Object obj) { (obj as GameObject)?.SetActive (false); }
		public static void DontDestroyOnLoad (Object target) { }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class GameObject : Object {
		readonly List<Component> components = new List<Component> ();
		public string name;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		public static event System.Action coroutineYielded;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T[] GetComponents<T> () { return components.OfType<T> ().ToArray (); }

		public T AddComponent<T> () where T : Component, new () {
			T component = new T { gameObject = this };
			components.Add (component);
			// Awake runs even on inactive objects and OnEnable never; Unity waits for activation
			// and also calls OnEnable.
			Call (component, "Awake", null);
			return component;
		}

		public void SendMessage (string methodName, object value = null) {
			if (!activeSelf) return;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().Where (b => b.enabled || methodName.StartsWith ("OnTrigger")).ToList ())
				Call (behaviour, methodName, value);
		}

		static void Call (Component target, string methodName, object value) {
			MethodInfo method = target.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return;
			object result = method.Invoke (target, method.GetParameters ().Length == 0 ? null : new [] { value });
			// Runs a coroutine to its end at once, ignoring WaitForSeconds; Unity resumes it over
			// later frames.
			if (result is IEnumerator routine) while (routine.MoveNext ()) coroutineYielded?.Invoke ();
		}
	}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform> ();
		public Vector3 position;
		/// <summary>
		/// Same as position; in Unity, localPosition is relative to the parent.
		/// </summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public void SetParent (Transform parent) { parent.children.Add (this); }
		public Transform GetChild (int index) { return children [index]; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return $"({x}, {y}, {z})"; }
	}

	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class MeshRenderer : Behaviour { }

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) { }
	}

	public class Camera : Behaviour {
		public static Camera main { get; } = new Camera ();
		/// <summary>
		/// Returns the point unchanged; Unity projects it through the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public static class Input {
		public static Vector3 mousePosition;
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	public static class SceneManager {
		static Scene active;
		public static void LoadScene (string sceneName) { active.name = sceneName; }
		public static Scene GetActiveScene () { return active; }
	}
}
