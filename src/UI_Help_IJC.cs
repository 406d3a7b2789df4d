/// <summary>
/// Hands the help screen's bt_Help button to the inherited CreateButtons.
/// </summary>
public class UI_Help_IJC : InputJoystickController
{
    public void CreateButtonRelative()
    {
        CreateButtons(UI_Help.GetInstance().bt_Help);
    }
}
