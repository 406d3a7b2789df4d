using UnityEngine;

/// <summary>
/// The in-match view that names the player under control.
/// </summary>
public class PlayingControl : MonoBehaviour
{
	public GUIText nameText;

	public void ShowPlayerName(Transform player)
	{
		nameText.text = player.gameObject.name;
	}
}
