// Stand-in for a Unity prefab: instantiating one makes a GameObject named after a MonoBehaviour type,
// holding it, with every serialized reference bound to a fresh object and nested as a prefab would hold it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	internal class Prefab : Object
	{
		private Type type;

		internal Prefab(Type type)
		{
			this.type = type;
			name = type.Name;
		}

		internal GameObject Make()
		{
			List<Component> made = new List<Component>();
			GameObject go = new GameObject(type.Name);
			Bind(go, type, made, new List<Type>());
			Nest(go);
			foreach (Component c in made)
				(c as MonoBehaviour)?.Call("Awake");
			return go;
		}

		/// <summary>
		/// Puts each object that the game's prefab nests in a group object under that group, as the
		/// lines "prefab/group/object" of Resources/PrefabNesting.txt list them.
		/// </summary>
		private static void Nest(GameObject go)
		{
			foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "PrefabNesting.txt")))
			{
				string[] path = line.Split('/');
				if (path[0] == go.name)
					Child(go, path[2]).parent = Child(go, path[1]);
			}
		}

		private static Transform Child(GameObject go, string name)
		{
			return go.transform.children.Find(child => child.gameObject.name == name);
		}

		/// <summary>
		/// Adds the component, then fills each null public field (and each null element of a public
		/// array) typed GameObject, Texture or a Component type, and so on into the new components; a
		/// type that is already being bound higher up is left alone.
		/// </summary>
		private static Component Bind(GameObject go, Type componentType, List<Component> made, List<Type> chain)
		{
			Component c = go.Attach(componentType);
			made.Add(c);
			chain.Add(componentType);
			foreach (FieldInfo field in componentType.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				object value = field.GetValue(c);
				if (value is Array array && array.Rank == 1)
				{
					for (int i = 0; i < array.Length; i++)
						if (array.GetValue(i) == null)
							array.SetValue(Part(go, field.Name + "[" + i + "]", field.FieldType.GetElementType(), made, chain), i);
				}
				else if (value == null)
				{
					field.SetValue(c, Part(go, field.Name, field.FieldType, made, chain));
				}
			}
			chain.Remove(componentType);
			return c;
		}

		private static object Part(GameObject parent, string name, Type type, List<Component> made, List<Type> chain)
		{
			if (typeof(Texture).IsAssignableFrom(type))
			{
				Texture texture = (Texture)Activator.CreateInstance(type);
				texture.name = name;
				return texture;
			}
			bool isComponent = typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !chain.Contains(type);
			if (type != typeof(GameObject) && !isComponent)
				return null;
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			if (type == typeof(GameObject))
				return child;
			if (type == typeof(Transform))
				return child.transform;
			return Bind(child, type, made, chain);
		}
	}
}
