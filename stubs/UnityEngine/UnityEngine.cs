// A plain stand-in for the Unity engine, which is not rebuilt here. It holds only the members that
// the scripts in src/ and the example call. Nothing is drawn: a Text writes its text to standard
// output when it is set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Copies the original's components onto a new GameObject, then calls each copy's Awake.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject();
			foreach (Component c in original._components)
			{
				Component k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				copy._components.Add(k);
			}
			foreach (Component k in copy._components)
			{
				k.GetType().GetMethod("Awake")?.Invoke(k, null);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		internal List<Component> _components = new List<Component>();

		public virtual T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			_components.Add(c);
			return c;
		}

		public virtual T GetComponent<T>() where T : Component
		{
			return (T)GetComponentInChildren(typeof(T));
		}

		/// <summary>
		/// There are no child objects here, so only this object's own components are searched.
		/// </summary>
		public virtual Component GetComponentInChildren(Type type)
		{
			return _components.Find(type.IsInstanceOfType);
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		private static System.Random _random = new System.Random();

		/// <summary>
		/// An int from min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return _random.Next(min, max);
		}
	}

	public struct Vector3
	{
		public Vector3(float x, float y, float z)
		{
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public class RectTransform
	{
		public Rect rect;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public override string ToString()
		{
			return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")";
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public RectTransform rectTransform = new RectTransform();
	}

	public class Text : Graphic
	{
		private string _text;

		public virtual string text
		{
			get { return _text; }
			set { _text = value; Console.WriteLine(value); }
		}
	}

	public class Image : Graphic
	{
	}
}
