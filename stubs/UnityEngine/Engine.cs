// Stand-in for the Unity engine (Unity can't be had here): the frame loop, scene loading, the clock,
// quitting and the log. Engine is the host's side: it registers each scene's builder and runs frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pendingScene;
		internal static bool quit;

		public static void Register(string sceneName, Action build) {
			builders[sceneName] = build;
		}

		// A prefab is in no scene: never found, updated or hit, and its components get no Awake.
		public static GameObject Prefab(string name) {
			return new GameObject(name, false);
		}

		// Every object goes, kept ones too, so each run begins afresh.
		public static void Start(string sceneName) {
			foreach (var o in objects.ToArray()) {
				Object.Destroy(o);
			}
			quit = false;
			Load(sceneName);
		}

		static void Load(string sceneName) {
			pendingScene = null;
			builders[sceneName]();
		}

		public static void Frame() {
			foreach (var o in objects.ToArray()) {
				foreach (var c in o.components.ToArray()) {
					if (c is MonoBehaviour script && !script.destroyed) {
						if (!script.started) {
							script.started = true;
							Call(script, "Start");
						}
						Call(script, "Update");
					}
				}
			}
			foreach (var o in objects) {
				foreach (var c in o.components) {
					if (c is AudioSource audio && audio.playing) {
						audio.time += Time.deltaTime;
					}
				}
			}
			if (pendingScene != null) {
				foreach (var o in objects.ToArray()) {
					if (!o.kept) {
						Object.Destroy(o);
					}
				}
				Load(pendingScene);
			}
		}

		public static void Run() {
			while (!quit) {
				Frame();
			}
		}

		internal static void Call(Component c, string method) {
			c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
		}
	}

	public static class Time {
		// The frame step, fixed; the host may set it.
		public static float deltaTime = 1f / 60;
	}

	public static class Application {
		// The run ends after this frame.
		public static void Quit() {
			Engine.quit = true;
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// Takes effect at the end of the current frame.
		public static void LoadScene(string sceneName) {
			Engine.pendingScene = sceneName;
		}
	}
}
