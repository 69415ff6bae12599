// The engine's part, as Unity's scenes and inspector would do it: what each scene holds, and the run
// from "main" until Application.Quit. Prefabs carry no art.
using System.Reflection;
using UnityEngine;

public static class Program {
	public static void Main() {
		RegisterScenes();
		Engine.Start("main");
		Engine.Run();
	}

	public static void RegisterScenes() {
		Engine.Register("main", () => {
			new GameObject("music").AddComponent<MusicScript>();
			new GameObject("main").AddComponent<MainController>();
		});
		Engine.Register("planeEffy", () => {
			new GameObject("camera").AddComponent<MainCamera>();
			new GameObject("spotlight").AddComponent<SpotLightScript>();
			new GameObject("plane").AddComponent<PlaneScript>();
			var obj = Engine.Prefab("obj");
			obj.AddComponent<prefScript>();
			SetPrefab(new GameObject("scene").AddComponent<SceneController>(), "objPrefab", obj);
		});
		Engine.Register("LineScene", () => {
			SetPrefab(new GameObject("lines").AddComponent<LineSceneController>(), "linePrefab", Engine.Prefab("line"));
		});
		Engine.Register("PlasmaScene", () => {
			SetPrefab(new GameObject("plasma").AddComponent<PlasmaSceneController>(), "objPrefab", Engine.Prefab("obj"));
			Caption("whattext").AddComponent<whattextScript>();
		});
		Engine.Register("PenisScene", () => {
			SetPrefab(new GameObject("penises").AddComponent<PenisController>(), "penisPreFab", Engine.Prefab("penis"));
			Caption("credits").AddComponent<CreditsScript>();
		});
	}

	static GameObject Caption(string name) {
		var caption = new GameObject(name);
		caption.AddComponent<TextMesh>();
		return caption;
	}

	// Sets a [SerializeField] field, as the inspector would.
	static void SetPrefab(MonoBehaviour script, string field, GameObject prefab) {
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, prefab);
	}
}
