// A plain stand-in for the parts of the Unity engine that the game's scripts call; not the engine.
// It keeps the loaded scene as a list of objects, gives their scripts Start, Update, coroutines and
// triggers frame by frame, and writes what a player would see or hear as one line on standard output.
// Engine is the host's side of it: the build list, frames, keys and triggers.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<(string name, Action build)> scenes = new();
		public static List<GameObject> objects = new();
		public static bool quit;
		internal static int loaded, next;
		internal static double now;
		internal static KeyCode? key, pressed;
		internal static List<Routine> routines = new();
		internal static List<(GameObject obj, double when)> doomed = new();

		// A fresh start of the game with this build list: its first scene is loaded and started.
		public static void Boot(List<(string name, Action build)> list)
		{
			scenes = list;
			PlayerPrefs.ints.Clear();
			AudioListener.pause = false;
			Time.timeScale = 1;
			quit = false;
			key = null;
			Application.LoadLevel(0);
			Frame();
		}

		public static void Run(int frames)
		{
			for (int i = 0; i < frames && !quit; i++)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			now += Time.timeScale / 60.0;
			pressed = key;
			key = null;
			if (next >= 0)
			{
				objects.Clear();
				routines.Clear();
				doomed.Clear();
				loaded = next;
				next = -1;
				Console.WriteLine("scene " + scenes[loaded].name);
				scenes[loaded].build();
			}
			foreach (var d in doomed.FindAll(d => d.when <= now))
			{
				doomed.Remove(d);
				objects.Remove(d.obj);
				routines.RemoveAll(r => r.owner.gameObject == d.obj);
				Console.WriteLine(d.obj.name + " gone");
			}
			foreach (var b in behaviours().Where(b => !b.started))
			{
				b.started = true;
				call(b, "Start");
			}
			// Coroutines are resumed here, before Update, unlike Unity, which resumes yields after
			// Update.
			foreach (var r in routines.ToArray())
			{
				if (r.wake < now && routines.Contains(r))
				{
					r.resume();
				}
			}
			foreach (var b in behaviours().Where(b => b.started))
			{
				call(b, "Update");
			}
		}

		// The key goes down for the next frame.
		public static void Press(KeyCode down)
		{
			key = down;
		}

		public static void Enter(GameObject other, GameObject trigger)
		{
			foreach (var b in trigger.components.OfType<MonoBehaviour>().ToArray())
			{
				call(b, "OnTriggerEnter", other.GetComponent<Collider>());
			}
		}

		static List<MonoBehaviour> behaviours()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		internal static object call(MonoBehaviour b, string method, params object[] args)
		{
			var found = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return found?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	internal class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator steps;
		public double wake;

		public void resume()
		{
			if (steps.MoveNext())
			{
				wake = Engine.now + ((steps.Current as WaitForSeconds)?.seconds ?? 0);
			}
			else
			{
				Engine.routines.Remove(this);
			}
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t = 0)
		{
			// Only a GameObject can be destroyed: any other Object fails the cast, while Unity
			// also destroys components and assets.
			Engine.doomed.Add(((GameObject)obj, Engine.now + t));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The rotation argument is ignored, unlike Unity, which gives it to the copy.
			var from = (GameObject)original;
			var copy = new GameObject(from.name, from.activeSelf) { tag = from.tag };
			copy.components = from.components.Select(c => c.copy(copy)).ToList();
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			Console.WriteLine(copy.name + " appears at " + position);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new();
		public bool activeSelf { get; private set; }

		public GameObject(string name, bool active = true)
		{
			this.name = name;
			activeSelf = active;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SetActive(bool value)
		{
			if (value != activeSelf)
			{
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			}
			activeSelf = value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component copy(GameObject to)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = to;
			if (c is MonoBehaviour b)
			{
				b.started = false;
			}
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// The engine's log, which a player does not see: it goes to standard error.
		public static void print(object message)
		{
			Console.Error.WriteLine(message);
		}

		/// <summary>
		/// Returns nothing, unlike Unity, which returns the started Coroutine.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.call(this, methodName));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Routine { owner = this, steps = routine };
			Engine.routines.Add(r);
			r.resume();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
		/// <summary>
		/// Only a flag: no physics runs here, while Unity moves a non-kinematic Rigidbody under
		/// gravity and forces.
		/// </summary>
		public bool isKinematic;
	}

	public class AudioSource : Component
	{
		public void Play()
		{
			if (!AudioListener.pause)
			{
				Console.WriteLine(gameObject.name + " plays");
			}
		}
	}

	public class Animator : Component
	{
		public void SetTrigger(string name)
		{
			Console.WriteLine(gameObject.name + " animates " + name);
		}
	}

	public class Sprite : Object
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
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

		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		/// <summary>
		/// Gives the all-zero default, unlike Unity, whose identity has w equal to 1.
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode down) => Engine.pressed == down;
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	public static class AudioListener
	{
		static bool paused;

		public static bool pause
		{
			get => paused;
			set
			{
				if (value != paused)
				{
					Console.WriteLine(value ? "all sound paused" : "sound resumes");
				}
				paused = value;
			}
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only and cleared by each Boot; Unity saves PlayerPrefs so they outlast a
		/// restart.
		/// </summary>
		internal static Dictionary<string, int> ints = new();

		public static bool HasKey(string key) => ints.ContainsKey(key);

		public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loaded;
		public static string loadedLevelName => Engine.scenes[Engine.loaded].name;

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.scenes.Count)
			{
				Console.Error.WriteLine("no scene at build index " + index);
				return;
			}
			Engine.next = index;
		}

		public static void LoadLevel(string name)
		{
			int index = Engine.scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
			{
				Console.Error.WriteLine("no scene named " + name);
				return;
			}
			LoadLevel(index);
		}

		public static void Quit()
		{
			Console.WriteLine("the game quits");
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			// Writes the address out instead of opening it in a browser as Unity does.
			Console.WriteLine("open " + url);
		}
	}
}
