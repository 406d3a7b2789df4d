// Stand-in for the Unity engine's Resources: data files from the Resources folder beside the program,
// prefabs named after MonoBehaviour types, and a blank texture for any art that is missing.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			foreach (string extension in new[] { ".json", ".txt" })
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + extension);
				if (File.Exists(file))
					return new TextAsset { name = path, text = File.ReadAllText(file) };
			}
			string typeName = path.Substring(path.LastIndexOf('/') + 1);
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(typeName);
				if (type != null && typeof(MonoBehaviour).IsAssignableFrom(type))
					return new Prefab(type);
			}
			return new Texture2D { name = path };
		}
	}
}
