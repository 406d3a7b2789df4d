/*
 * A quit confirmation polled every frame. show() activates it and clears both isClick flags, so a
 * click left over from earlier cannot act. Yes quits the application, and No hides the dialog and
 * re-enables the main menu's buttons.
 */
using UnityEngine;

/// <summary>
/// The quit confirmation, hidden until show().
/// </summary>
public class UI_ExitTheGame : MonoBehaviour
{
    public MyButton bt_Yes;
    public MyButton bt_No;

    void Awake()
    {
        gameObject.SetActiveRecursively(false);
    }

    public void show()
    {
        gameObject.SetActiveRecursively(true);
        bt_Yes.isClick = false;
        bt_No.isClick = false;
    }

    void Update()
    {
        if (bt_Yes.isClick)
        {
            // The flag is cleared before acting so one click is handled only once.
            bt_Yes.isClick = false;
            Application.Quit();
        }
        else if (bt_No.isClick)
        {
            bt_No.isClick = false;
            gameObject.SetActiveRecursively(false);
            UI_Manage.GetInstance().uiMainMenuCreator.EnableButtons();
        }
    }
}
