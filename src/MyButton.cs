using UnityEngine;

public enum ButtonState
{
    Normal,
    Disable,
}

/// <summary>
/// A clickable texture. The screen polls isClick and clears it.
/// </summary>
public class MyButton : MonoBehaviour
{
    public bool isClick;
    public ButtonState buttonState;

    void OnMouseUpAsButton()
    {
        if (buttonState != ButtonState.Disable)
        {
            isClick = true;
        }
    }
}
