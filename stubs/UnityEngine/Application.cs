// Stand-in for the Unity engine's Application.
namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The player ends after this frame.</summary>
		public static void Quit()
		{
			Engine.quit = true;
		}
	}
}
