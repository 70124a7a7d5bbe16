// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): game objects, components, the engine's
// Start/Update loop, PlayerPrefs kept in memory, Debug.Log on the console, and WWW downloads.
// Nothing is drawn; a texture only holds its bytes. SetActive refuses a thread other than the main one.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		//Marks the object destroyed at once; its scripts run no more
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}

		//There is no scene loading here, so every object already survives it
		public static void DontDestroyOnLoad(Object target)
		{
		}

		//False for a destroyed object, as in Unity
		public static implicit operator bool(Object exists)
		{
			return exists != null && !exists.destroyed;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			if (Engine.offMainThread)
			{
				throw new System.InvalidOperationException("SetActive can only be called from the main thread.");
			}
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script)
			{
				Engine.scripts.Add(script);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T found)
				{
					return found;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The engine's loop: each frame starts the scripts that have not started yet, in the order they
	/// were added (a Start returning IEnumerator runs as a coroutine to its end), then calls Update on
	/// every script whose object is not destroyed.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();

		//True on a thread that an SDK stand-in calls back on
		[System.ThreadStatic]
		internal static bool offMainThread;

		//Runs an SDK's callback on its own thread and waits for it; an exception there is logged
		internal static void OffMainThread(System.Action callback)
		{
			System.Threading.Thread thread = new System.Threading.Thread(() =>
			{
				offMainThread = true;
				try
				{
					callback();
				}
				catch (System.Exception e)
				{
					Debug.Log(e.Message);
				}
			});
			thread.Start();
			thread.Join();
		}

		public static void Frame()
		{
			foreach (MonoBehaviour script in scripts.ToArray())
			{
				if (!script.started && !script.gameObject.destroyed)
				{
					script.started = true;
					IEnumerator routine = Call(script, "Start") as IEnumerator;
					while (routine != null && routine.MoveNext())
					{
					}
				}
			}
			foreach (MonoBehaviour script in scripts.ToArray())
			{
				if (script.started && !script.gameObject.destroyed)
				{
					Call(script, "Update");
				}
			}
		}

		//Finds the message by name, as Unity does, public or not
		static object Call(MonoBehaviour script, string message)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(script, null);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		//0 when the key was never set
		public static int GetInt(string key)
		{
			ints.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Downloads at once, from disk for file:// and with HttpClient for http(s); error is null on
	/// success and a message on failure.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();

		readonly byte[] bytes;

		public string error { get; private set; }

		public WWW(string url)
		{
			if (url == null)
			{
				throw new System.ArgumentNullException(nameof(url));
			}
			try
			{
				System.Uri uri = new System.Uri(url);
				if (uri.IsFile)
				{
					bytes = File.ReadAllBytes(uri.LocalPath);
				}
				else
				{
					HttpResponseMessage response = client.GetAsync(uri).Result;
					response.EnsureSuccessStatusCode();
					bytes = response.Content.ReadAsByteArrayAsync().Result;
				}
			}
			catch (System.Exception e)
			{
				error = (e.InnerException ?? e).Message;
			}
		}

		public string text
		{
			get { return bytes == null ? string.Empty : Encoding.UTF8.GetString(bytes); }
		}

		//The downloaded bytes, or a blank placeholder when the request failed
		public Texture2D texture
		{
			get { return new Texture2D(bytes ?? new byte[0]); }
		}
	}

	public class Texture2D : Object
	{
		readonly byte[] data;

		public Texture2D(byte[] data)
		{
			this.data = data;
		}

		public byte[] GetRawTextureData()
		{
			return data;
		}
	}

	public class Material
	{
		public Texture2D mainTexture;
	}

	public class MeshRenderer : Component
	{
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public string text;
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class RawImage : Component
	{
		public Texture2D texture;
	}
}
