// Stand-in for the Unity engine: only what the scripts call. It keeps the scene's objects in one
// list, calls methods by name, and prints one line for each thing it is asked to do.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static T Instantiate<T>(T original) where T : Object
		{
			if (original == null) return null;
			// Unity copies the whole object with its field values; this stub builds a new object
			// holding one fresh component of the same type.
			return (T)(object)new GameObject(original.name + "(Clone)").AddComponent(original.GetType());
		}

		public static Object FindObjectOfType(Type type)
		{
			return GameObject.scene.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>
		/// Does nothing in this stub; Unity keeps the object alive through level loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.name == name);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			// Only prints here; Unity actually deactivates the object and stops its messages.
			Debug.Log(name + " active " + value);
		}

		// Sends the message to every object in the scene, as the player and Photon do.
		public static void SendToAll(string methodName)
		{
			foreach (var g in scene.ToArray()) g.SendMessage(methodName);
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
			{
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component { }

	public class Renderer : Component
	{
		private Material m;
		public Material material { get { return m ?? (m = new Material { name = name }); } }
	}

	public class Material : Object
	{
		private Color c = Color.white;
		public Color color { get { return c; } set { c = value; Debug.Log(name + " color " + value); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Texture : Object { }
	public class AudioClip : Object { }

	public static class Application
	{
		public static string absoluteURL = "";
		/// <summary>
		/// Only prints; Unity would load the scene and destroy the current objects.
		/// </summary>
		public static void LoadLevel(string name) { Debug.Log("LoadLevel " + name); }
		public static void LoadLevel(int index) { Debug.Log("LoadLevel " + index); }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void ExternalEval(string script) { Debug.Log("ExternalEval " + script); }
		public static void Quit() { Debug.Log("Quit"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// Fixed at 0.1 seconds a frame scaled by timeScale, unlike Unity, which measures real
		/// frame time.
		/// </summary>
		public static float deltaTime { get { return 0.1f * timeScale; } }
	}

	public static class AudioListener
	{
		public static bool pause { set { Debug.Log("AudioListener pause " + value); } }
	}

	public static class Screen
	{
		public const int width = 800, height = 600;
	}

	public static class Input
	{
		public static bool mouseDown;
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public enum EventType { Layout, Repaint }

	// The GUI event that OnGUI is being called for; the player sets it.
	public class Event
	{
		public static Event current = new Event();
		public EventType type;
	}

	public static class GUI
	{
		public static void DrawTexture(Rect r, Texture texture)
		{
			Debug.Log(string.Join(" ", "DrawTexture", texture.name, r.x, r.y, r.width, r.height));
		}
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Component
		{
			var prefab = new GameObject(path);
			// Always returns a new component here, while Unity gives null when no asset exists at
			// the path.
			GameObject.scene.Remove(prefab);
			return prefab.AddComponent<T>();
		}
	}
}
