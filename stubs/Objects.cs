// Stand-in for the Unity 4 engine, not the engine: objects and components, only what src/ calls.
// Art, sounds and animations are names; what a player would see or hear is printed, a line each.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;
		public static implicit operator bool (Object o) { return o != null && !o.destroyed; }
		/// <summary>
		/// Here Destroy takes effect at once and removes the object from the scene list
		/// immediately; Unity destroys at the end of the current frame.
		/// </summary>
		public static void Destroy (Object o) {
			o.destroyed = true;
			GameObject g = o as GameObject;
			if (g == null) return;
			Engine.objects.Remove(g);
			foreach (Component c in g.components) c.destroyed = true;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		bool on = true;
		public Transform transform;
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public bool active {
			get { return on; }
			set { if (on != value) Engine.Say(name + (value ? " shown" : " hidden")); on = value; }
		}
		public void SetActiveRecursively (bool state) {
			active = state;
			foreach (GameObject g in Engine.objects.ToArray())
				if (g.transform.parent == transform) g.SetActiveRecursively(state);
		}
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T> () where T : Component { return (T)components.Find(c => c is T); }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		// Among active objects, by name or by a "parent/child" path.
		public static GameObject Find (string path) {
			string[] names = path.Split('/');
			foreach (GameObject g in Engine.objects) {
				Transform t = g.transform;
				int i = names.Length - 1;
				while (i >= 0 && t != null && t.gameObject.name == names[i]) { t = t.parent; i--; }
				if (i < 0 && g.active) return g;
			}
			return null;
		}
		public void SendMessage (string method, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				// Only public methods are reached here, through Engine.Call; Unity's SendMessage
				// also calls private ones.
				if (b != null && Engine.Call(b, method, value)) received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log("SendMessage " + method + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void StartCoroutine (IEnumerator routine) {
			Engine.Step(new Engine.Routine { owner = this, steps = routine });
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
	}

	// No physics runs: a force changes the velocity as one 0.02 s step of a body of mass 1 would.
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool freezeRotation;
		public void AddForce (Vector3 force) {
			velocity = velocity + force * 0.02f;
			Engine.Say(gameObject.name + " pushed by force " + force);
		}
	}

	public class Animation : Component {
		public void Play (string clip = "default") { Engine.Say(gameObject.name + " plays animation " + clip); }
		/// <summary>
		/// fadeLength is ignored and the clip starts at once; Unity blends from the playing clip
		/// over that time.
		/// </summary>
		public void CrossFade (string clip, float fadeLength) { Play(clip); }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;
		public void Play () {
			isPlaying = true;
			Engine.Say(gameObject.name + " plays " + clip.name + " at volume " + volume);
		}
		public void Stop () {
			isPlaying = false;
			Engine.Say(gameObject.name + " stops " + clip.name);
		}
		public void PlayOneShot (AudioClip once) { Engine.Say(gameObject.name + " plays once " + once.name); }
	}

	public static class AudioListener {
		internal static float level = 1;
		public static float volume { get { return level; } set { level = value; Engine.Say("listener volume " + value); } }
	}

	public class GUITexture : Behaviour {
		Texture shown;
		public Rect pixelInset;
		public Texture texture {
			get { return shown; }
			set { if (shown != value) Engine.Say(gameObject.name + " shows texture " + value.name); shown = value; }
		}
		public bool HitTest (Vector2 point) { return pixelInset.Contains(point); }
	}

	// Missing art and sound are blank placeholders with a name.
	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class AudioClip : Object {}
	public class Font : Object {}
}
