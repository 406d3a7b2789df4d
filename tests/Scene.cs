// Test helper: the scene as the player loads it (AndroidUnityInteract and the UI_Manage prefab), on an
// empty engine, with no saved data and the game's statics as they were at start; frames, clicks and
// keys go through the engine stand-in as the player sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Scene
{
	private static readonly List<(FieldInfo field, object value)> statics = Snapshot();

	private static List<(FieldInfo field, object value)> Snapshot()
	{
		List<(FieldInfo field, object value)> fields = new List<(FieldInfo field, object value)>();
		// The game's types, and the MonoInstance<T> that each screen's instance is held in.
		foreach (Type type in typeof(UI_Manage).Assembly.GetTypes().Concat(
			typeof(UI_Manage).Assembly.GetTypes().Select(t => t.BaseType).Where(t => t != null && t.IsConstructedGenericType).Distinct()))
		{
			if (type.ContainsGenericParameters)
				continue;
			RuntimeHelpers.RunClassConstructor(type.TypeHandle);
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!field.IsLiteral && !field.IsInitOnly)
					fields.Add((field, Copy(field.GetValue(null))));
		}
		return fields;
	}

	private static object Copy(object value)
	{
		return value is Array array ? array.Clone() : value;
	}

	public static void Reset(bool tv = false)
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		foreach ((FieldInfo field, object value) in statics)
			field.SetValue(null, Copy(value));
		Environment.SetEnvironmentVariable("TV_MODE", tv ? "1" : null);
	}

	/// <summary>Loads the scene; saved data set after Reset and before Load is what the game starts on.</summary>
	public static void Load()
	{
		new GameObject("AndroidUnityInteract").AddComponent<AndroidUnityInteract>();
		UnityEngine.Object.Instantiate(Resources.Load("UI_Manage"));
	}

	/// <summary>Loads the scene and waits out the launch: the fake loading, then Escape on the ad.</summary>
	public static void Launch()
	{
		Load();
		Wait(6);
		Key(KeyCode.Escape);
		Frames(3);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	public static void Wait(float seconds)
	{
		Frames((int)(seconds * 30));
	}

	public static void Key(KeyCode key)
	{
		Engine.Press(key);
		Engine.Frame();
	}

	public static void Click(string name)
	{
		Assert.True(Engine.Click(name), "no active object named " + name);
		Engine.Frame();
	}

	public static List<string> Calls
	{
		get { return AndroidUnityInteract.currentActivity.calls; }
	}
}
