// Stands in for the parts of the Unity engine that src/ calls; not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
	public enum KeyCode { LeftArrow, RightArrow }
	public enum SendMessageOptions { DontRequireReceiver }
	public record struct Vector3 (float x, float y, float z);
	public record WaitForSeconds (float seconds);

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T> () => gameObject.GetComponent<T>();
	}

	/// <summary>
	/// New scales start at zero here, unlike Unity, where they start at one.
	/// </summary>
	public class Transform : Component { public Vector3 localScale; }
	public class RectTransform : Transform { }
	/// <summary>
	/// Volume starts at zero here, while Unity's starts at one.
	/// </summary>
	public class AudioSource : Component { public float volume; }
	public class MonoBehaviour : Component { public void StartCoroutine (IEnumerator routine) => GameObject.Run(routine); }

	public static class Input
	{
		public static HashSet<KeyCode> keysDown = new(), keysUp = new();
		public static bool GetKeyDown (KeyCode key) => keysDown.Contains(key);
		public static bool GetKeyUp (KeyCode key) => keysUp.Contains(key);
	}

	public class GameObject
	{
		static List<GameObject> scene = new();
		static Dictionary<IEnumerator, float> waiting = new();
		string name;
		List<Component> components = new();

		/// <summary>
		/// Every object gets a RectTransform here, not the plain Transform Unity gives.
		/// </summary>
		public GameObject (string name) { this.name = name; scene.Add(this); AddComponent<RectTransform>(); }
		public static GameObject Find (string name) => scene.Find(each => each.name == name);

		public T AddComponent<T> () where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

		public void SendMessage (string method, SendMessageOptions options)
		{
			components.ForEach(component => component.GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(component, null));
		}

		public static void Run (IEnumerator routine)
		{
			waiting.Remove(routine);
			if (routine.MoveNext())
				waiting[routine] = (routine.Current as WaitForSeconds)?.seconds ?? 0;
		}

		public static void Frame (string message, float seconds)
		{
			scene.ForEach(each => each.SendMessage(message, SendMessageOptions.DontRequireReceiver));
			foreach (var (routine, left) in waiting.ToList())
				if ((waiting[routine] = left - seconds) <= 0)
					Run(routine);
			Input.keysDown.Clear();
			Input.keysUp.Clear();
		}
	}
}

namespace UnityEngine.UI { public class Image : Component { public bool enabled = true; } }
namespace UnityEngine.EventSystems { }
