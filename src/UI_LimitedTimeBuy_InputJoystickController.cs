/// <summary>
/// Hands the given offer screen's btBuy and btExit to CreateButtons.
/// </summary>
public class UI_LimitedTimeBuy_InputJoystickController : InputJoystickController
{
    public void CreateButtonRelative(UI_LimitedTimeBuy screen)
    {
        CreateButtons(screen.btBuy, screen.btExit);
    }
}
