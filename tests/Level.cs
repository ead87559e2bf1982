using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in an empty level, as the engine's scene is shared.
/// </summary>
public abstract class Level {
	protected Level() {
		Application.LoadLevel("test");
	}

	protected static T Add<T>(string name, float x = 0, string tag = "Untagged") where T : Component, new() {
		GameObject go = new GameObject(name) { tag = tag };
		go.transform.position = new Vector3(x, 0, 0);
		return go.AddComponent<T>();
	}

	protected static GameObject Find(string name) {
		return Engine.scene.Find(g => g.name == name);
	}
}
