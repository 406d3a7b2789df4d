// Stand-in for the Unity engine's GUITexture.
namespace UnityEngine
{
	public class GUITexture : Component
	{
		public Texture texture;
	}
}
