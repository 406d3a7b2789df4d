// Stand-in for the Unity engine's KeyCode: the keys of a phone's back button and a TV remote.
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape,
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow,
		Return,
		JoystickButton0,
	}
}
