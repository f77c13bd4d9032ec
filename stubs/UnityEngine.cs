// Stand-in for the Unity engine, which can't run here: a plain scene of GameObjects run in frames
// of 1/60 s of simulated time, with only the members that src/ and stubs/ call. What a player would
// see or hear is printed, a line each, behind the simulated time.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI
{
}

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float f)
		{
			return new Vector3 (a.x * f, a.y * f, a.z * f);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float) System.Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString ()
		{
			return Debug.Format ("({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (Format ("{0,6:0.00}  {1}", Time.time, message));
		}

		/// <summary>Formats numbers with '.' whatever the machine's locale.</summary>
		public static string Format (string format, params object[] args)
		{
			return string.Format (CultureInfo.InvariantCulture, format, args);
		}
	}

	public static class Time
	{
		internal static int frame;

		public static float time { get { return frame / 60f; } }

		public static float deltaTime { get { return 1 / 60f; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	/// <summary>The stand-in's screen is measured in world units, so a point maps to itself.</summary>
	public class Camera
	{
		public static Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public static class Application
	{
		/// <summary>The player's build list: puts level n's objects and script in the scene.</summary>
		internal static System.Action<int> build;

		public static void LoadLevel (int level)
		{
			GameObject.scene.Clear ();
			MonoBehaviour.routines.Clear ();
			Debug.Log ("level " + level + " loaded");
			build (level);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Object
	{
		public static void Destroy (Object target)
		{
			if (target is Component component)
				component.gameObject.components.Remove (component);
			else
				GameObject.scene.Remove ((GameObject) target);
		}

		public static T FindObjectOfType<T> () where T : Component
		{
			return GameObject.scene.SelectMany (o => o.GetComponents<T> ()).FirstOrDefault ();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string name;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		/// <summary>
		/// The levels' scene files are not part of this project, so an object that the scene lacks
		/// is made at the origin when it is first asked for.
		/// </summary>
		public static GameObject Find (string name)
		{
			return scene.Find (o => o.name == name) ?? new GameObject (name);
		}

		public T GetComponent<T> () where T : Component, new ()
		{
			return GetComponents<T> ().FirstOrDefault () ?? AddComponent<T> ();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour> ())
				behaviour.Call (methodName);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		internal bool alive { get { return gameObject.components.Contains (this) && GameObject.scene.Contains (gameObject); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>A child keeps its place relative to its parent, so it moves when the parent moves.</summary>
	public class Transform : Component
	{
		Vector3 place;
		Transform holder;
		List<Transform> children = new List<Transform> ();
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		public Vector3 position
		{
			get { return place; }
			set
			{
				Vector3 shift = value - place;
				place = value;
				foreach (Transform child in children)
					child.position += shift;
			}
		}

		public Transform parent
		{
			get { return holder; }
			set
			{
				holder?.children.Remove (this);
				holder = value;
				holder?.children.Add (this);
			}
		}
	}

	public class AudioSource : Component
	{
		public void Play ()
		{
			Debug.Log (gameObject.name + " sound plays");
		}

		public void Stop ()
		{
			Debug.Log (gameObject.name + " sound stops");
		}
	}

	public class ParticleSystem : Component
	{
		public void Play ()
		{
			Debug.Log (gameObject.name + " particles play");
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int wake;
		}

		internal static List<Routine> routines = new List<Routine> ();
		bool started;

		/// <summary>Runs the routine up to its first yield, then on from each yield when its wait is over.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (!routine.MoveNext ())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			int frames = wait == null ? 1 : (int) System.Math.Round (wait.seconds * 60);
			routines.Add (new Routine { owner = this, steps = routine, wake = Time.frame + frames });
		}

		/// <summary>Calls the method of that name, of any access and with no arguments, when the class or a base class has one.</summary>
		internal void Call (string methodName)
		{
			const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (System.Type type = GetType (); type != null; type = type.BaseType) {
				MethodInfo method = type.GetMethod (methodName, any, null, System.Type.EmptyTypes, null);
				if (method != null) {
					method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}

		/// <summary>One frame: Start before a behaviour's first frame, Update while enabled, then the coroutines that are due.</summary>
		internal static void Frame ()
		{
			Time.frame++;
			foreach (MonoBehaviour behaviour in GameObject.scene.SelectMany (o => o.GetComponents<MonoBehaviour> ()).ToArray ()) {
				if (!behaviour.alive || !behaviour.enabled)
					continue;
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
				if (behaviour.alive && behaviour.enabled)
					behaviour.Call ("Update");
			}
			foreach (Routine routine in routines.ToArray ()) {
				if (routine.wake > Time.frame || !routines.Remove (routine))
					continue;
				if (routine.owner.alive)
					routine.owner.StartCoroutine (routine.steps);
			}
		}
	}
}
