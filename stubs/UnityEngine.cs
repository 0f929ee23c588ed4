/*
 * Stand-in for the Unity engine, the host program, which is not rebuilt here. It holds only the
 * UnityEngine members that the scripts call, renders nothing, and keeps the live behaviours in a
 * list that EngineLoop.Step drives one frame at a time, as the engine's player loop would.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.Json;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		// A destroyed object compares equal to null and tests false, as in the engine.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b)
				return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// The copy keeps the original's name here, while Unity's Instantiate adds "(Clone)" to it.
		/// </summary>
		public static GameObject Instantiate(GameObject original)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject copy = original.Copy(copies);
			// References between parts of the original now point at the matching parts of the copy.
			foreach (Object part in copies.Values)
				for (Type t = part.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						Object value = f.GetValue(part) as Object;
						if (!ReferenceEquals(value, null) && copies.ContainsKey(value))
							f.SetValue(part, copies[value]);
					}
			copy.transform.parent = null;
			copy.Wake();
			return copy;
		}
		/// <summary>
		/// Destroys at once, so the object tests false on the very next line; Unity's Destroy waits
		/// until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
				foreach (Component c in go.components)
					c.destroyed = true;
				go.transform.SetParent(null);
			}
			else if (obj is Component)
				((Component)obj).gameObject.components.Remove((Component)obj);
			obj.destroyed = true;
		}
		// There are no scene loads here, so every object already lives until it is destroyed.
		public static void DontDestroyOnLoad(Object target) { }
		internal Object CloneMembers() { return (Object)MemberwiseClone(); }
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool isAsset; // loaded by Resources: not in the scene, so its scripts never wake
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; }

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			activeSelf = true;
			transform = new RectTransform();
			transform.gameObject = this;
			components.Add(transform);
		}
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only wakes scripts that have not had Awake; unlike Unity, this stub never calls OnEnable
		/// or OnDisable when an object is turned on or off.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			Wake();
		}
		internal void Wake()
		{
			if (isAsset || !activeInHierarchy)
				return;
			foreach (Component c in components.ToArray())
				EngineLoop.Awake(c);
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Wake();
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes<RequireComponent>(true))
				if (GetComponent(need.type) == null)
					AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			// Public fields start as the engine's serializer leaves them: empty strings and empty
			// serializable objects instead of null.
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(c) == null && f.FieldType == typeof(string))
					f.SetValue(c, string.Empty);
				else if (f.GetValue(c) == null && f.FieldType.IsDefined(typeof(SerializableAttribute), false) && !f.FieldType.IsArray && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
			components.Add(c);
			if (!isAsset && activeInHierarchy)
				EngineLoop.Awake(c);
			return c;
		}
		Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() { return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray(); }
		public T GetComponentInChildren<T>()
		{
			if (!activeInHierarchy)
				return default(T);
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.children.Count; i++)
				found = transform.children[i].gameObject.GetComponentInChildren<T>();
			return found;
		}
		internal GameObject Copy(Dictionary<Object, Object> copies)
		{
			GameObject go = (GameObject)CloneMembers();
			go.isAsset = false;
			go.components = components.ConvertAll(c => (Component)c.CloneMembers());
			go.transform = (Transform)go.components[0];
			go.transform.children = new List<Transform>();
			copies[this] = go;
			for (int i = 0; i < components.Count; i++)
			{
				copies[components[i]] = go.components[i];
				go.components[i].gameObject = go;
				MonoBehaviour m = go.components[i] as MonoBehaviour;
				if (m != null)
					m.awoken = m.started = false;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copies).transform.SetParent(go.transform);
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T GetComponentInParent<T>()
		{
			T found = GetComponent<T>();
			return found != null || transform.parent == null ? found : transform.parent.GetComponentInParent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 localScale = Vector3.one;
		internal List<Transform> children = new List<Transform>();
		public Transform parent { get; internal set; }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void SetParent(Transform newParent)
		{
			if (parent != null)
				parent.children.Remove(this);
			parent = newParent;
			if (newParent != null)
				newParent.children.Add(this);
			gameObject.Wake();
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector2 sizeDelta;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		public void Invoke(string methodName, float time)
		{
			EngineLoop.Schedule(time, () => { if (this) EngineLoop.Call(this, methodName); });
		}
	}

	/// <summary>
	/// The stand-in's frame loop, which the engine runs by itself: the start and the tests call
	/// Step (one frame) or Run (frames for a span of seconds).
	/// </summary>
	public static class EngineLoop
	{
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static List<KeyValuePair<float, Action>> delayed = new List<KeyValuePair<float, Action>>();

		internal static void Awake(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null || m.awoken || !m)
				return;
			m.awoken = true;
			behaviours.Add(m);
			Call(m, "Awake");
		}
		internal static void Call(MonoBehaviour m, string message)
		{
			MethodInfo method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				if (method != null)
					method.Invoke(m, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}
		/// <summary>
		/// Makes a scene object as the engine loads one from a scene: setup gives the component its
		/// inspector values (and may add others) before Awake runs.
		/// </summary>
		public static T Spawn<T>(string name, Action<T> setup = null, Transform parent = null) where T : Component
		{
			GameObject go = new GameObject(name);
			go.SetActive(false);
			if (parent != null)
				go.transform.SetParent(parent);
			T c = go.AddComponent<T>();
			if (setup != null)
				setup(c);
			go.SetActive(true);
			return c;
		}
		internal static void Schedule(float delay, Action callback)
		{
			delayed.Add(new KeyValuePair<float, Action>(Time.time + delay, callback));
		}
		public static void Step(float deltaTime = 1f / 60)
		{
			Time.frameCount++;
			Time.deltaTime = Time.unscaledDeltaTime = deltaTime;
			Time.time += deltaTime;
			Time.unscaledTime += deltaTime;
			behaviours.RemoveAll(b => !b);
			List<MonoBehaviour> live = behaviours.FindAll(b => b.enabled && b.gameObject.activeInHierarchy);
			foreach (MonoBehaviour b in live)
				if (!b.started && b)
				{
					b.started = true;
					Call(b, "Start");
				}
			// Each step runs FixedUpdate exactly once and never calls LateUpdate; Unity runs
			// FixedUpdate on a fixed timestep, which can be zero or several times a frame, and
			// calls LateUpdate after Update.
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour b in live)
					if (b && b.enabled && b.gameObject.activeInHierarchy)
						Call(b, message);
			List<KeyValuePair<float, Action>> due = delayed.FindAll(d => d.Key <= Time.time);
			due.Sort((a, b) => a.Key.CompareTo(b.Key));
			delayed.RemoveAll(d => d.Key <= Time.time);
			foreach (KeyValuePair<float, Action> d in due)
				d.Value();
		}
		public static void Run(float seconds)
		{
			for (float end = Time.time + seconds; Time.time < end - 0.0001f; )
				Step();
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("[Error] " + message); }
	}

	/// <summary>
	/// Reads assets from the Resources folder beside the program: a TextAsset from its text, and a
	/// GameObject from a JSON description of its name and its components, each with the type and
	/// any field values, e.g. {"name":"Tile","components":[{"type":"UITween","duration":0.3}]}.
	/// </summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
			if (!File.Exists(file))
				return null;
			string text = File.ReadAllText(file);
			if (typeof(T) == typeof(TextAsset))
				return new TextAsset { name = path, text = text } as T;
			JsonElement root = JsonDocument.Parse(text).RootElement;
			GameObject asset = new GameObject(root.GetProperty("name").GetString()) { isAsset = true };
			foreach (JsonElement item in root.GetProperty("components").EnumerateArray())
			{
				Component c = asset.AddComponent(typeof(Object).Assembly.GetType(item.GetProperty("type").GetString(), true));
				foreach (JsonProperty value in item.EnumerateObject())
				{
					FieldInfo f = c.GetType().GetField(value.Name);
					if (f != null)
						f.SetValue(c, f.FieldType == typeof(Vector2)
							? new Vector2(value.Value[0].GetSingle(), value.Value[1].GetSingle())
							: value.Value.Deserialize(f.FieldType));
				}
			}
			return asset as T;
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class Sprite : Object
	{
		public Vector2 size; // the sprite's pixel size, which Image.SetNativeSize takes
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
		public override string ToString() { return FormattableString.Invariant($"({x:F2}, {y:F2})"); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public override string ToString() { return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})"); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ContextMenu : Attribute
	{
		public ContextMenu(string itemName) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
