// Stand-in for the Unity engine, which can't be had here. It holds only what the game, the NGUI
// stand-in and the example call, and runs frames as the Unity player does: first all Start()s, then
// all Update()s, found by reflection because the game's are private.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {

		public string name;

		//set when the object is destroyed, from then on it equals null
		internal bool destroyed;

		//first component of that type on an active, live game object
		public static Object FindObjectOfType(Type type) {
			foreach (Component component in Component.all) {
				if (type.IsInstanceOfType(component) && component.gameObject.activeSelf) {
					return component;
				}
			}
			return null;
		}

		//a component leaves its game object
		public static void Destroy(Object obj) {
			obj.destroyed = true;

			Component component = obj as Component;
			if (component != null) {
				component.gameObject.components.Remove(component);
				Component.all.Remove(component);
			}
		}

		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;

			if (aNull || bNull) {
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return this == (other as Object);
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	public class Component : Object {

		//every live component, in the order they were added
		internal static List<Component> all = new List<Component>();

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {

		internal bool started;

		private static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		//calls a private Start or Update as unity does, an exception is logged and the frame goes on
		internal void Call(string methodName) {
			(Type, string) key = (GetType(), methodName);
			MethodInfo method;

			if (!methods.TryGetValue(key, out method)) {
				for (Type type = GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType) {
					method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods[key] = method;
			}

			if (method != null) {
				try {
					method.Invoke(this, null);
				} catch (TargetInvocationException e) {
					Debug.LogError(e.InnerException);
				}
			}
		}
	}

	public class GameObject : Object {

		//every game object of the loaded level
		internal static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		private Transform ownTransform = new Transform();

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			all.Add(this);
		}

		public Transform transform {
			get { return ownTransform; }
		}

		public bool activeSelf { get; private set; }

		//active objects only
		public static GameObject Find(string name) {
			foreach (GameObject gameObject in all) {
				if (gameObject.activeSelf && gameObject.name == name) {
					return gameObject;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			Component.all.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T) {
					return (T)component;
				}
			}
			return null;
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}
	}

	public class Transform {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localEulerAngles;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Texture : Object {
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}

	//standard output is the player's screen, so the log goes to standard error
	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class Time {
		public static float time { get; private set; }

		public static float deltaTime {
			get { return 1f / 60f; }
		}

		internal static void NextFrame() {
			time += deltaTime;
		}
	}

	public static class Screen {
		public static int width {
			get { return 1280; }
		}

		public static int height {
			get { return 720; }
		}
	}

	public static class Input {
		private static bool pressed;
		private static bool down;

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && down;
		}

		//for the example: the button goes down in the next frame
		public static void PressMouseButton() {
			pressed = true;
		}

		internal static void NextFrame() {
			down = pressed;
			pressed = false;
		}
	}

	public static class Application {
		private static Dictionary<string, Action> levels = new Dictionary<string, Action>();

		public static string loadedLevelName { get; private set; }

		//for the example: set by Quit
		public static bool hasQuit { get; private set; }

		//for the example: the scene builder of a level
		public static void RegisterLevel(string name, Action builder) {
			levels[name] = builder;
		}

		//destroys every object of the loaded level and builds the new one
		public static void LoadLevel(string name) {
			foreach (GameObject gameObject in GameObject.all) {
				gameObject.destroyed = true;
				foreach (Component component in gameObject.components) {
					component.destroyed = true;
				}
			}
			GameObject.all.Clear();
			Component.all.Clear();

			loadedLevelName = name;
			levels[name]();
		}

		public static void Quit() {
			hasQuit = true;
		}

		//for the example: one frame, the starts of new behaviours first and then all updates
		public static void RunFrame() {
			Input.NextFrame();
			List<Component> components = new List<Component>(Component.all);

			foreach (Component component in components) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (Runs(behaviour) && !behaviour.started) {
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}

			foreach (Component component in components) {
				MonoBehaviour behaviour = component as MonoBehaviour;
				if (Runs(behaviour)) {
					behaviour.Call("Update");
				}
			}

			Time.NextFrame();
		}

		private static bool Runs(MonoBehaviour behaviour) {
			return behaviour != null && behaviour.enabled && behaviour.gameObject.activeSelf;
		}
	}
}
