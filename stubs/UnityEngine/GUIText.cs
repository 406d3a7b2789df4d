// Stand-in for the Unity engine's GUIText.
namespace UnityEngine
{
	public class GUIText : Component
	{
		public string text;
	}
}
