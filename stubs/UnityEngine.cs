// A plain stand-in for the Unity engine, not the engine: only the members that src/ and example/
// call, doing their plain work. example/Program.cs plays the engine's part.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>A point or a direction in space.</summary>
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	/// <summary>A place in space that can be moved.</summary>
	public class Transform {
		public Vector3 position;

		/// <summary>Moves by the given amounts.</summary>
		public void Translate(float x, float y, float z) {
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}
	}

	/// <summary>An object of the scene, with its components.</summary>
	public class GameObject {
		/// <summary>The objects of the scene.</summary>
		public static List<GameObject> scene = new List<GameObject>();
		public string name;
		public string tag;
		public Transform transform = new Transform();
		private List<Component> components = new List<Component>();

		/// <summary>Adds a new object to the scene.</summary>
		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		/// <summary>The object of the scene with the given name, or null.</summary>
		public static GameObject Find(string name) => scene.Find(o => o.name == name);

		public T AddComponent<T>() where T: Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>The first component of type T, or null.</summary>
		public T GetComponent<T>() where T: Component => (T)components.Find(c => c is T);

		/// <summary>Calls the method of the given name, private or not, on each component that has one.</summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, value == null ? null : new[] { value });
			}
		}
	}

	/// <summary>A part attached to an object.</summary>
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T: Component => gameObject.GetComponent<T>();
	}

	/// <summary>The base of scripts.</summary>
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

	/// <summary>What a collider hit.</summary>
	public class Collision {
		public Collider collider;
	}

	public static class Random {
		private static System.Random random = new System.Random();

		/// <summary>A random number from min up to max, max excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public enum KeyCode {
		R,
		Escape
	}

	/// <summary>The players' input in the current frame, as the engine's side sets it.</summary>
	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Time {
		/// <summary>The length of the current frame in seconds, as the engine's side sets it.</summary>
		public static float deltaTime;
	}

	public static class Application {
		/// <summary>Whether the game is to quit, for the engine's side to stop.</summary>
		public static bool quitRequested;

		public static void Quit() {
			quitRequested = true;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>The scene that the engine's side loads once the frame ends, or null.</summary>
		public static string sceneToLoad;

		public static void LoadScene(string sceneName) {
			sceneToLoad = sceneName;
		}
	}
}
