public class UI_GamePause_IJC : InputJoystickController
{
    /// <summary>
    /// rest: the break layout's buttons, else the normal layout's.
    /// </summary>
    public void CreateButtonRelative(bool rest)
    {
        UI_GamePause pause = UI_GamePause.GetInstance();
        if (rest)
        {
            CreateButtons(pause.bt_Resume_Rest, pause.bt_Squad_Rest);
        }
        else
        {
            CreateButtons(pause.bt_resume, pause.bt_Squad, pause.bt_Settings, pause.bt_Quit, pause.bt_Help);
        }
    }
}
