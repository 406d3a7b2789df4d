// Stand-in for the Unity engine's Texture: a blank picture with a name.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
