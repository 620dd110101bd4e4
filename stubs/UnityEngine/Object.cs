// Stand-in for the Unity engine (Unity is not rebuilt): the objects of the scene and their components, driven by the host in example/.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		public static List<GameObject> destroyed = new List<GameObject>();

		/// <summary>
		/// Copies only this object's components, each a shallow memberwise copy, and none of its
		/// children, whereas Unity's Instantiate also clones child objects.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)");
			foreach (Component c in original.components)
			{
				clone.Add((Component)c.MemberwiseClone());
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			GameObject.scene.Add(clone);
			return clone;
		}

		public static void Destroy(GameObject obj)
		{
			destroyed.Add(obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
	}

	public class MonoBehaviour : Component
	{
		public static List<IEnumerator> coroutines = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine)
		{
			IEnumerator run = Run(routine);
			if (run.MoveNext())
			{
				coroutines.Add(run);
			}
		}

		static IEnumerator Run(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				float left = wait == null ? 0 : wait.seconds;
				do
				{
					yield return null;
					left -= Time.deltaTime;
				} while (left > 0);
			}
		}
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		public bool started;

		public GameObject(string name) { this.name = name; }

		public Renderer renderer { get { return components.OfType<Renderer>().FirstOrDefault(); } }
		public Collider collider { get { return components.OfType<Collider>().FirstOrDefault(); } }
		public AudioSource audio { get { return components.OfType<AudioSource>().FirstOrDefault(); } }

		public static GameObject Find(string name)
		{
			return scene.Find(o => o.name == name);
		}

		/// <summary>
		/// A message that no component handles is silently ignored here, while Unity by default
		/// logs an error.
		/// </summary>
		public void SendMessage(string method, object value = null)
		{
			foreach (Component c in components.ToArray())
			{
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
				{
					m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
			{
				f.SetValue(c, new GUIStyle());
			}
			Add(c);
			return c;
		}

		internal void Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>
		/// Unity's Collider base class has no radius; its SphereCollider has one.
		/// </summary>
		public float radius;
	}

	public class AudioSource : Component
	{
		public static List<string> played = new List<string>();

		public void Play()
		{
			played.Add(gameObject.name);
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
