// Stand-in for the Unity engine's Time: engine time runs 1/30 s a frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale = 1f;
	}
}
