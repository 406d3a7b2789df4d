// Stand-in for the Unity engine's Object: a named thing that reads as null once destroyed.
namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Destroys now: OnDestroy runs on the object's components and its children's.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray())
					Destroy(child.gameObject);
				foreach (Component c in go.components.ToArray())
					Destroy(c);
				go.destroyed = true;
				go.transform.parent = null;
				GameObject.all.Remove(go);
			}
			else if (obj is Component c && !c.destroyed)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c is MonoBehaviour m)
				{
					MonoBehaviour.all.Remove(m);
					m.Call("OnDestroy");
				}
			}
		}

		/// <summary>The stand-in has one scene, so nothing is ever unloaded.</summary>
		public static void DontDestroyOnLoad(Object obj)
		{
		}

		public static Object Instantiate(Object original)
		{
			return ((Prefab)original).Make();
		}
	}
}
