// Stand-in for the Unity engine's main loop, shared by the player and the tests: the frame, the
// click, the key press and the screen dump.
using System.Text;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Set by Application.Quit: the player ends after this frame.</summary>
		public static bool quit;

		/// <summary>
		/// Engine time moves on 1/30 s, then Start (the first time) and Update run on each behaviour
		/// whose object and parents are all active, in the order they were made.
		/// </summary>
		public static void Frame()
		{
			Time.realtimeSinceStartup += 1f / 30f;
			Input.down = Input.pressed;
			Input.pressed = new System.Collections.Generic.HashSet<KeyCode>();
			foreach (MonoBehaviour behaviour in MonoBehaviour.all.ToArray())
			{
				if (behaviour.destroyed || !behaviour.gameObject.activeInHierarchy)
					continue;
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
				behaviour.Call("Update");
			}
			Input.down.Clear();
		}

		/// <summary>The key reads as down during the next frame.</summary>
		public static void Press(KeyCode key)
		{
			Input.pressed.Add(key);
		}

		/// <summary>
		/// Sends OnMouseUpAsButton, as the engine does to a clicked GUITexture, to the newest active
		/// object named name (or whose path ends in "/name"); false when there is none.
		/// </summary>
		public static bool Click(string name)
		{
			for (int i = GameObject.all.Count - 1; i >= 0; i--)
			{
				GameObject go = GameObject.all[i];
				if (go.activeInHierarchy && (go.name == name || PathOf(go).EndsWith("/" + name)))
				{
					go.SendMessage("OnMouseUpAsButton");
					return true;
				}
			}
			return false;
		}

		private static string PathOf(GameObject go)
		{
			return go.transform.parent == null ? go.name : PathOf(go.transform.parent.gameObject) + "/" + go.name;
		}

		/// <summary>Every active object, indented under its parent, with its text and texture.</summary>
		public static string Dump()
		{
			StringBuilder dump = new StringBuilder();
			foreach (GameObject go in GameObject.all)
				if (go.transform.parent == null)
					Dump(go, 0, dump);
			return dump.ToString();
		}

		private static void Dump(GameObject go, int depth, StringBuilder dump)
		{
			if (!go.active)
				return;
			dump.Append(' ', depth * 2).Append(go.name);
			foreach (Component c in go.components)
			{
				if (c is GUIText text)
					dump.Append(" \"").Append(text.text).Append('"');
				if (c is GUITexture texture && texture.texture != null)
					dump.Append(" [").Append(texture.texture.name).Append(']');
			}
			dump.AppendLine();
			foreach (Transform child in go.transform.children)
				Dump(child.gameObject, depth + 1, dump);
		}

		/// <summary>For the tests: an empty scene, time 0, no keys and a new activity.</summary>
		public static void Reset()
		{
			foreach (GameObject go in GameObject.all.ToArray())
				if (go.transform.parent == null)
					Object.Destroy(go);
			Time.realtimeSinceStartup = 0f;
			Time.timeScale = 1f;
			Input.pressed.Clear();
			quit = false;
			AndroidJavaObject.activity = new AndroidJavaObject();
		}
	}
}
