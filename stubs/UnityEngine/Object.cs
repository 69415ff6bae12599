// Stand-in for the Unity engine (Unity can't be had here): objects, components and scripts, with only
// the members that src/ and the example call. Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b) {
			bool aGone = a is null || a.destroyed, bGone = b is null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}
		public override bool Equals(object other) {
			return this == other as Object;
		}
		public override int GetHashCode() {
			return base.GetHashCode();
		}

		public static GameObject Instantiate(GameObject original) {
			var copy = new GameObject(original.name);
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (var c in original.components) {
				copy.Attach((Component)c.MemberwiseClone());
			}
			foreach (var c in copy.components.ToArray()) {
				copy.Awake(c);
			}
			return copy;
		}

		/// <summary>
		/// Destroys the object at once, unlike Unity, which marks it and removes it only after the
		/// current frame's updates. Here only a GameObject can be destroyed.
		/// </summary>
		public static void Destroy(GameObject obj) {
			obj.destroyed = true;
			foreach (var c in obj.components) {
				c.destroyed = true;
			}
			Engine.objects.Remove(obj);
		}

		public static void DontDestroyOnLoad(GameObject target) {
			target.kept = true;
		}
	}

	public class GameObject : Object {
		public string name;
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		internal bool inScene, kept;

		public GameObject(string name) : this(name, true) {
		}
		internal GameObject(string name, bool inScene) {
			this.name = name;
			this.inScene = inScene;
			if (inScene) {
				Engine.objects.Add(this);
			}
		}

		public static GameObject Find(string name) {
			return Engine.objects.Find(o => o.name == name);
		}

		public T GetComponent<T>() {
			foreach (var c in components) {
				if (c is T found) {
					return found;
				}
			}
			return default;
		}

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}
		Component AddComponent(Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (components.Find(required.type.IsInstanceOfType) == null) {
					AddComponent(required.type);
				}
			}
			var c = Attach((Component)Activator.CreateInstance(type));
			Awake(c);
			return c;
		}

		internal Component Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		internal void Awake(Component c) {
			if (inScene && !destroyed) {
				Engine.Call(c, "Awake");
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform {
			get { return gameObject.transform; }
		}
		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	// Plays nothing: time counts the frames' steps from Play on.
	public class AudioSource : Component {
		public float time;
		internal bool playing;

		/// <summary>
		/// The delay is ignored here, unlike Unity, where it holds back the start by that many
		/// samples.
		/// </summary>
		public void Play(ulong delay) {
			time = 0;
			playing = true;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute {
		public Type type;

		public RequireComponent(Type type) {
			this.type = type;
		}
	}
}
