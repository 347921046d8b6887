// A stand-in for the Unity engine: objects, components, scripts and transforms.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		static GameObject Holder(Object o) => o as GameObject ?? ((Component)o).gameObject;

		// Copies the whole GameObject into the scene; references to the original point at the copy.
		public static Object Instantiate(Object original)
		{
			GameObject from = Holder(original);
			GameObject copy = (GameObject)from.MemberwiseClone();
			copy.components = from.components.Select(c => (Component)c.MemberwiseClone()).ToList();
			object Map(object v) => v == from ? copy : v is Component k && k.gameObject == from ? copy.components[from.components.IndexOf(k)] : v;
			foreach (Component c in copy.components)
			{
				foreach (FieldInfo f in c.GetType().GetFields())
					f.SetValue(c, Map(f.GetValue(c)));
				if (c is MonoBehaviour m)
					m.started = false;
			}
			Engine.scene.Add(copy);
			return (Object)Map(original);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform placed = Holder(copy).transform;
			placed.position = position;
			placed.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Only a GameObject can be destroyed here, since a component makes the cast throw; Unity's
		/// Destroy removes just that component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0) => Engine.Destroy((GameObject)obj, Time.time + t);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => GetComponent<Transform>();

		/// <summary>
		/// Only the flag changes here, while Unity would also call OnEnable or OnDisable on the
		/// scripts.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public Component AddComponent(System.Type type)
		{
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		// Calls the method on every script of an active object that has it; an IEnumerator runs as a coroutine.
		public void SendMessage(string methodName, object value = null)
		{
			if (activeSelf)
				foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray())
					m.Call(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

		internal virtual void Step(float seconds) { }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;

		/// <summary>
		/// Moves in world space and ignores rotation; Unity's Translate moves along the transform's
		/// own axes by default.
		/// </summary>
		public void Translate(float x, float y, float z)
		{
			position.x += x;
			position.y += y;
			position.z += z;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => System.Console.WriteLine(message);

		public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);

		internal void Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			object result = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
			if (result is IEnumerator routine)
				StartCoroutine(routine);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
