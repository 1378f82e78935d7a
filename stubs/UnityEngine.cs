// Stand-in for Unity's engine: what the scripts and Host use. GUI.shown gets what is drawn or heard.
using System.Text.Json;

namespace UnityEngine
{
	public class Object { public string name; }
	public class MonoBehaviour : Component { }
	public class Transform : Component { public Vector3 position; }
	public class Rigidbody : Component { public Vector3 velocity; }
	public class Collider : Component { }
	public class TextMesh : Component { public string text = "0"; }
	public class Renderer : Component { public Material material = new Material(); }
	public class TrailRenderer : Renderer { }
	public class Material { public Vector2 mainTextureOffset; }
	public class Texture2D : Object { }
	public class AudioClip : Object { }
	public class Font { }
	public class GUIStyle { }
	public struct LayerMask { }
	public class Collision { public GameObject gameObject; }
	public record struct Rect(float x, float y, float width, float height);
	public static class Time { public static float time, timeScale = 1; }
	public static class Screen { public static int width = 480; }

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class GameObject : Object
	{
		public static List<Component> scene = new();
		public Transform transform;

		public GameObject(string name, params Type[] types)
		{
			this.name = name;
			foreach (Type type in types.Prepend(typeof(Transform))) {
				Component component = (Component)Activator.CreateInstance(type);
				component.name = name;
				component.gameObject = this;
				scene.Add(component);
			}
			transform = GetComponent<Transform>();
		}

		public T GetComponent<T>() where T : Component => scene.OfType<T>().FirstOrDefault(component => component.gameObject == this);
		public static GameObject Find(string name) => scene.Find(component => component.name == name)?.gameObject;
	}

	public record struct Vector2(float x, float y) { public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d); }

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
	}

	public static class Input
	{
		public static Vector3 mousePosition, acceleration;
		public static bool mouseButtonDown;
		/// <summary>
		/// The button argument is ignored here. Unity reports each mouse button separately.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => mouseButtonDown;
	}

	public static class GUI
	{
		public static List<string> shown = new();
		public static string clicked;
		public static void DrawTexture(Rect position, Texture2D image) => shown.Add("[" + image.name + "]");
		public static void Label(Rect position, string text) => shown.Add(text);

		public static bool Button(Rect position, string text)
		{
			shown.Add("<" + text + ">");
			// The stub matches by prefix, so "click Diff" presses any button whose text starts
			// with "Diff".
			return clicked != null && text.StartsWith(clicked);
		}
	}

	/// <summary>
	/// This always makes a new object named after the path. Unity returns null for a path that has
	/// no asset.
	/// </summary>
	public static class Resources { public static T Load<T>(string path) where T : Object, new() => new T { name = path }; }
	public static class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => GUI.shown.Add("(sound " + clip.name + ")"); }
	/// <summary>
	/// The callback is never called here, while Unity calls it with the result.
	/// </summary>
	public static class Social { public static void ReportScore(long score, string board, Action<bool> callback) => GUI.shown.Add("(report " + score + " to " + board + ")"); }

	public static class Application
	{
		public static string loadedLevelName, levelToLoad;
		public static void LoadLevel(string name) => levelToLoad = name;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// The stub reads a JSON file in the working directory on every call, where Unity keeps its
		/// own store.
		/// </summary>
		static Dictionary<string, int> read() => File.Exists("PlayerPrefs.json") ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText("PlayerPrefs.json")) : new();
		public static int GetInt(string key, int defaultValue = 0) => read().GetValueOrDefault(key, defaultValue);

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = read();
			values[key] = value;
			File.WriteAllText("PlayerPrefs.json", JsonSerializer.Serialize(values));
		}
	}
}
