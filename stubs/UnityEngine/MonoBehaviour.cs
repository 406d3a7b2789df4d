// Stand-in for the Unity engine's MonoBehaviour: the engine calls Awake, Start, Update and OnDestroy
// by name, private ones and a base class's too.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		/// <summary>Every live behaviour, in the order they were made.</summary>
		internal static List<MonoBehaviour> all = new List<MonoBehaviour>();
		internal bool started;

		internal void Call(string methodName)
		{
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public |
					BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method == null)
					continue;
				try
				{
					method.Invoke(this, null);
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
				return;
			}
		}
	}
}
