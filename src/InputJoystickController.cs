using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// TV remote: the arrows move the focus over a screen's buttons, Return or the joystick's first
/// button clicks the focused one. Subclasses give the buttons in CreateButtonRelative.
/// </summary>
public class InputJoystickController : MonoBehaviour
{
    // Not public, so the prefab stand-in does not bind them.
    protected List<MyButton> buttons;
    protected int focus;
    float createdAt;

    public void SetGameobjectActive(bool active)
    {
        gameObject.SetActiveRecursively(active);
    }

    /// <summary>
    /// Takes the screen's buttons in order, focuses the first and switches this object on.
    /// </summary>
    protected void CreateButtons(params MyButton[] list)
    {
        buttons = new List<MyButton>(list);
        focus = 0;
        createdAt = Time.realtimeSinceStartup;
        SetGameobjectActive(true);
    }

    public void MyUpdate()
    {
        // The key that opened this screen, on this same frame, is not taken again.
        if (createdAt == Time.realtimeSinceStartup)
        {
            return;
        }
        int step = 0;
        if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.RightArrow))
        {
            step = 1;
        }
        else if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.LeftArrow))
        {
            step = -1;
        }
        if (step != 0)
        {
            focus = (focus + step + buttons.Count) % buttons.Count;
            Debug.Log("Focus: " + buttons[focus].gameObject.name);
        }
        if ((Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.JoystickButton0))
            && buttons[focus].buttonState != ButtonState.Disable)
        {
            buttons[focus].isClick = true;
        }
    }
}
