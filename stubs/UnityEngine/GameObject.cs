// Stand-in for the Unity engine's GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;
		/// <summary>Its own flag; it runs and shows only while its parents are active too.</summary>
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(typeof(Transform));
			all.Add(this);
		}

		/// <summary>
		/// Internal here, while Unity's activeInHierarchy is public; the parent-chain check matches
		/// Unity's meaning.
		/// </summary>
		internal bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively(state);
		}

		public T AddComponent<T>() where T : Component
		{
			T c = (T)Attach(typeof(T));
			(c as MonoBehaviour)?.Call("Awake");
			return c;
		}

		internal Component Attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour m)
				MonoBehaviour.all.Add(m);
			return c;
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				(c as MonoBehaviour)?.Call(methodName);
		}
	}
}
