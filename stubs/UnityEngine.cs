// A plain stand-in for the Unity engine, not the engine: only the members that src/ and example/
// call, doing their plain work. example/Program.cs plays the engine's part.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform {
		public Vector3 position;

		public void Translate(float x, float y, float z) {
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	public class GameObject {
		/// <summary>The objects of the scene.</summary>
		public static List<GameObject> scene = new List<GameObject>();
		public string name, tag;
		public Transform transform = new Transform();
		private List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(o => o.name == name);

		public T AddComponent<T>() where T: Component, new() {
			T component = new T() { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T: Component => (T)components.Find(c => c is T);

		/// <summary>Calls the method of that name, private or not, on each component that has one.</summary>
		public void SendMessage(string methodName, params object[] values) {
			foreach (Component c in components) {
				c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, values);
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T: Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour: Component {
	}

	public class Rigidbody: Component {
		public Vector3 velocity;
	}

	public class Collider: Component {
	}

	public class TextMesh: Component {
		public string text;
	}

	public class Collision {
		public Collider collider;
	}

	public static class Random {
		private static System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public enum KeyCode { R, Escape }

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Application {
		/// <summary>Set by Quit, for the engine's side to stop.</summary>
		public static bool quitRequested;

		public static void Quit() {
			quitRequested = true;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>Set by LoadScene, for the engine's side to load once the frame ends.</summary>
		public static string sceneToLoad;

		public static void LoadScene(string sceneName) {
			sceneToLoad = sceneName;
		}
	}
}
