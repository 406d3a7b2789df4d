// Stand-in for the Unity engine's Texture2D.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
