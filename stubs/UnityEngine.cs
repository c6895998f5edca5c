// Stand-in for the Unity engine (UnityEngine): the types and members that the scripts in src/ call,
// under Unity's own names, and the Engine class through which a host plays Unity's part (levels,
// frames, input). It does what Unity does for the scripts: messages, activation, coroutines, saved
// settings and level loading; the GUI is recorded as text. It renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; } = "";

		/// <summary>
		/// Only a null check here; Unity's bool conversion is also false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object o) { return (object)o != null; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(source.activeSelf);
			Engine.Print("made " + copy.name + " at " + position);
			// Copies only the source's own components, with their field values shared, and no
			// child objects; Unity's Instantiate copies the whole hierarchy and takes any Object,
			// where this stub casts to GameObject. The made line it prints comes from this stub
			// alone.
			foreach (var component in source.components.Skip(1))
				copy.Attach(component.Copy());
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Copy()
		{
			var copy = (Component)MemberwiseClone();
			copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Find(this, methodName).Invoke(this, null));
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T();
			Attach(component);
			return component;
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (activeInHierarchy)
				Engine.Enable(component, true);
		}

		public void SetActive(bool value)
		{
			var before = Engine.Behaviours(this);
			activeSelf = value;
			var after = Engine.Behaviours(this);
			before.Except(after).ToList().ForEach(b => Engine.Enable(b, false));
			after.Except(before).ToList().ForEach(b => Engine.Enable(b, true));
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			int received = Engine.Behaviours(this).Count(b => Engine.Call(b, methodName, parameter));
			if (received == 0 && options == SendMessageOptions.RequireReceiver)
				Debug.Log("BroadcastMessage " + methodName + " has no receiver!");
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// First active Camera in the object list; Unity's Camera.main looks for the camera tagged
		/// MainCamera.
		/// </summary>
		public static Camera main { get { return FindObjectOfType<Camera>(); } }
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) { PlayClipAtPoint(clip, transform.position, 1); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			// Only prints the clip name, marked muted when AudioListener.volume is 0 or below;
			// position and volume are ignored, while Unity plays the clip at that point.
			Engine.Print("sound " + clip.name + (AudioListener.volume > 0 ? "" : " (muted)"));
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles;
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;

		public GUIStyle() { }

		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			fontSize = other.fontSize;
		}
	}

	public static class GUI
	{
		public static int depth;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add("label " + text + " at " + position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Engine.drawn.Add("texture " + image.name + " at " + position);
		}

		/// <summary>
		/// Returns true in the frame when the host's click lies inside the rect, whatever the
		/// style; Unity's button reacts to a mouse release over it. The style's name is what gets
		/// recorded.
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add("button " + style.name + " at " + position);
			return Input.click.HasValue && position.Contains(Input.click.Value);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		/// <summary>
		/// Unity prints a fixed number of decimals, while this prints whole numbers plainly, as (0,
		/// 0, 30).
		/// </summary>
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", x, y, z); }
	}

	public struct Quaternion { }

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			// Unity's Rect prints its fields with labels, as x:, y:, width: and height:.
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
		}
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public enum KeyCode { Escape, L }
	public enum TouchPhase { Began, Stationary, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// The host fills keys, touches and click (in GUI coordinates) for one frame.
	/// </summary>
	public static class Input
	{
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static List<Touch> touches = new List<Touch>();
		public static Vector2? click;

		public static int touchCount { get { return touches.Count; } }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	/// <summary>
	/// Saved settings; Save writes them to the file at path, which is read back on first use.
	/// Setting path reads that file again, as a new start of the program would.
	/// </summary>
	public static class PlayerPrefs
	{
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		public static string path
		{
			get { return file; }
			set { file = value; prefs = null; }
		}

		static Dictionary<string, int> Prefs
		{
			get
			{
				if (prefs == null)
					prefs = (File.Exists(file) ? File.ReadAllLines(file) : new string[0])
						.Select(line => line.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
				return prefs;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Prefs.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static void DeleteAll() { Prefs.Clear(); }
		public static void Save() { File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) { Engine.levelToLoad = index; }
		public static void OpenURL(string url) { Engine.Print("open " + url); }

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quit = true;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message.ToString()); }
	}

	public static class Mathf
	{
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		static AndroidActivityIndicatorStyle style;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { Handheld.style = style; }
		public static void StartActivityIndicator() { Engine.Print("activity indicator " + style); }
	}

	/// <summary>
	/// The host's side of the engine: the levels by build index, the loaded level's objects, one frame
	/// at a time, and what the last frame drew.
	/// </summary>
	public static class Engine
	{
		public static List<Action> levels = new List<Action>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<string> drawn = new List<string>();
		public static float frameTime = 0.05f;
		public static bool quit;
		internal static int levelToLoad = -1;
		static List<Coroutine> routines = new List<Coroutine>();
		static bool loading;

		/// <summary>
		/// Runs one frame; a level asked for during it is loaded at its end, and then true is returned.
		/// </summary>
		public static bool Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			Each(null);
			// Coroutines resume here, before FixedUpdate and Update, whereas Unity resumes yielded
			// coroutines after Update; FixedUpdate runs once per frame with the frame's deltaTime
			// instead of on its own fixed step.
			foreach (var routine in routines.ToList())
			{
				routine.wait -= Time.deltaTime;
				if (routine.wait <= 1e-4f && routines.Contains(routine))
					Step(routine);
			}
			Each("FixedUpdate");
			Each("Update");
			drawn.Clear();
			Each("OnGUI");
			Input.keys.Clear();
			Input.touches.Clear();
			Input.click = null;
			if (levelToLoad < 0)
				return false;
			Load(levelToLoad);
			return true;
		}

		static void Load(int level)
		{
			levelToLoad = -1;
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList().ForEach(c => Enable(c, false));
			objects.Clear();
			routines.Clear();
			Application.loadedLevel = level;
			Print("level " + level + " loaded");
			loading = true;
			levels[level]();
			loading = false;
			objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList().ForEach(c => Enable(c, true));
		}

		static void Each(string message)
		{
			foreach (var behaviour in objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
			{
				if (!behaviour.gameObject.activeInHierarchy)
					continue;
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start", null);
				}
				if (message != null)
					Call(behaviour, message, null);
			}
		}

		internal static List<MonoBehaviour> Behaviours(GameObject root)
		{
			var list = new List<MonoBehaviour>();
			if (root.activeInHierarchy)
			{
				list.AddRange(root.components.OfType<MonoBehaviour>());
				foreach (var child in root.transform.children)
					list.AddRange(Behaviours(child.gameObject));
			}
			return list;
		}

		internal static void Enable(Component component, bool on)
		{
			if (loading || !(component is MonoBehaviour))
				return;
			if (!on)
				routines.RemoveAll(r => r.owner == component);
			Call(component, on ? "OnEnable" : "OnDisable", null);
		}

		public static MethodInfo Find(Component component, string method)
		{
			return component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		/// <summary>
		/// Calls a message method by name, with the argument when it takes one; an exception in it is
		/// printed, as Unity's console does, and the frame goes on.
		/// </summary>
		internal static bool Call(Component component, string method, object argument)
		{
			var info = Find(component, method);
			if (info == null)
				return false;
			try
			{
				info.Invoke(component, info.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException.ToString());
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = owner, routine = routine };
			routines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		static void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				routines.Remove(coroutine);
				return;
			}
			var wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.wait = wait == null ? 0 : wait.seconds;
		}

		internal static void Print(string line) { Console.WriteLine(line); }
	}
}
