// Stand-in for the Unity engine: the host's frame loop, and the static services that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> dead = new List<Object>();
		static List<Tuple<double, IEnumerator>> waiting = new List<Tuple<double, IEnumerator>>();
		static double time;

		public static GameObject Prefab(GameObject go) {
			scene.Remove(go);
			return go;
		}

		public static void Run(int frames = 1) {
			for (; frames > 0; frames--) {
				time += Time.deltaTime;
				Input.NextFrame();
				foreach (Component c in Live().Where(c => !c.awoken)) {
					c.awoken = true;
					c.Send("Awake");
					c.Send("Start");
				}
				Send("FixedUpdate");
				foreach (Rigidbody2D body in Live().OfType<Rigidbody2D>().Where(b => !b.isKinematic))
					body.transform.Translate(new Vector3(body.velocity.x, body.velocity.y, 0) * Time.deltaTime);
				Send("Update");
				foreach (var w in waiting.Where(w => w.Item1 <= time + 1e-6).ToList()) {
					waiting.Remove(w);
					Resume(w.Item2);
				}
				Send("OnGUI");
				foreach (Object o in dead) {
					Component c = o as Component;
					if (c != null) c.gameObject.components.Remove(c);
					else scene.RemoveAll(g => Under(g.transform, (GameObject)o));
				}
				dead.Clear();
			}
		}

		internal static void Resume(IEnumerator routine) {
			if (!routine.MoveNext()) return;
			WaitForSeconds w = routine.Current as WaitForSeconds;
			waiting.Add(Tuple.Create(time + (w == null ? 0 : w.seconds), routine));
		}

		static List<Component> Live() { return scene.Where(g => g.activeSelf).SelectMany(g => g.components).ToList(); }
		static void Send(string methodName) { foreach (Component c in Live().Where(c => c.awoken)) c.Send(methodName); }

		static bool Under(Transform t, GameObject go) {
			for (; t != null; t = t.parent) if (t.gameObject == go) return true;
			return false;
		}
	}

	public static class Input {
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static int touchCount;
		public static void Press(KeyCode key) { held.Add(key); pressed.Add(key); }
		public static void Release(KeyCode key) { held.Remove(key); }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0); }

		internal static void NextFrame() {
			down = pressed;
			pressed = new HashSet<KeyCode>();
		}
	}

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Screen {
		public static int width { get { return 800; } }
	}

	public static class Resources {
		public static Object Load(string path) {
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab"))) return null;
			return Engine.Prefab(new GameObject(Path.GetFileName(path)));
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Engine.scene.Clear();
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
