// A plain stand-in of the Unity engine, not the engine: only the members that src/, the example and
// the tests call, each doing what the engine does for one scene in one process.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		public string name;

		// One scene is never unloaded here, so there is nothing to keep.
		public static void DontDestroyOnLoad(Object target){}

		// A destroyed object gets no further messages.
		public static void Destroy(Object target){
			if(target is GameObject gameObject) gameObject.destroyed = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		// Runs the routine to its end at once.
		public void StartCoroutine(IEnumerator routine){
			while(routine.MoveNext()){}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public Type type;
		public RequireComponent(Type type){ this.type = type; }
	}

	public class Transform : Component {
		readonly List<Transform> children = new List<Transform>();
		public void SetParent(Transform parent){ parent.children.Add(this); }
		public Transform GetChild(int index) => children[index];
	}

	public class GameObject : Object {
		readonly List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal bool destroyed;

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type){
			foreach(RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)){
				if(!components.Exists(required.type.IsInstanceOfType)) AddComponent(required.type);
			}
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Send(component, "Awake");
			if(activeSelf && !destroyed){
				Send(component, "OnEnable");
				Send(component, "Start");
			}
			return component;
		}

		public void SetActive(bool value){
			bool wasActive = activeSelf;
			activeSelf = value;
			if(value && !wasActive){
				foreach(var component in components.ToArray()) Send(component, "OnEnable");
			}
		}

		// The engine's messages are private methods, found by name.
		static void Send(Component component, string message){
			component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
		}
	}

	// Kept in memory; a missing key reads 0 or "".
	public static class PlayerPrefs {
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key) => prefs.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static void SetInt(string key, int value){ prefs[key] = value; }
		public static string GetString(string key) => prefs.TryGetValue(key, out var value) && value is string text ? text : "";
		public static void SetString(string key, string value){ prefs[key] = value; }
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void DeleteAll(){ prefs.Clear(); }
	}

	public static class Application {
		public static event Action quitting;

		// Raises quitting; the stand-in ends no process.
		public static void Quit(){ quitting?.Invoke(); }
	}

	public class AudioSource : Component {}

	public class AudioClip : Object {}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height){ this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Texture2D : Object {
		internal byte[] bytes;

		// Gives back the bytes the texture was loaded from.
		public byte[] EncodeToPNG() => bytes;
	}

	public class Sprite : Object {
		public Texture2D texture;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
	}

	// Downloads its address at once, http(s) or file.
	public class WWW {
		public Texture2D texture;

		public WWW(string url){
			var address = new Uri(url);
			byte[] bytes;
			if(address.IsFile) bytes = File.ReadAllBytes(address.LocalPath);
			else using(var client = new HttpClient()) bytes = client.GetByteArrayAsync(address).Result;
			texture = new Texture2D { bytes = bytes };
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }

	public class Button : Component { public bool interactable = true; }

	public class Image : Component { public Sprite sprite; }
}
