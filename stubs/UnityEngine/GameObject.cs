// Stand-in for the Unity engine's object model (UnityEngine.GameObject and its components).
// Unity is a host program that can't run here: this keeps the scene's objects in memory and
// delivers messages to their scripts by name, the way the engine calls Awake, Update or a button's method.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object
	{
		// every object of the loaded scene, in the order it was made
		public static List<GameObject> sceneObjects = new List<GameObject>();

		public List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			sceneObjects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }

		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public static GameObject Find(string name)
		{
			return sceneObjects.Find(g => g.active && g.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		// calls the named method, public or not, on each component that has it;
		// an exception is printed as the engine's console would, and the other components go on
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				MethodInfo method = null;
				foreach (MethodInfo m in c.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				{
					if (m.Name == methodName && m.GetParameters().Length <= 1 && (method == null || (m.GetParameters().Length == 1) == (value != null)))
						method = m;
				}
				if (method == null)
					continue;
				received = true;
				ParameterInfo[] ps = method.GetParameters();
				object[] args = ps.Length == 0 ? null : new object[] { convert(value, ps[0].ParameterType) };
				try
				{
					method.Invoke(c, args);
				}
				catch (TargetInvocationException e)
				{
					Exception inner = e.InnerException;
					Debug.Log(inner.GetType().Name + ": " + inner.Message + " (in " + c.GetType().Name + "." + methodName + ")");
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		static object convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
				return value;
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	// objects have no parents here, so the local position is the position
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}
}
