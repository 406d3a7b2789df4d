public class UI_MainMenu_InputJoystickController : InputJoystickController
{
    UI_MainMenu menu;
    bool limitedBuyEnable;

    public void CreateButtonRelative(UI_MainMenu _menu)
    {
        menu = _menu;
        CreateButtons(menu.bt_League, menu.bt_WorldCup, menu.bt_Friendiy, menu.bt_Rate, menu.bt_Options);
        SetLimitedTimeBuyEnable(limitedBuyEnable);
    }

    /// <summary>
    /// The offer button is last in the list while enabled. The menu may call this before
    /// CreateButtonRelative, so the flag is kept for it.
    /// </summary>
    public void SetLimitedTimeBuyEnable(bool enable)
    {
        limitedBuyEnable = enable;
        if (buttons == null)
        {
            return;
        }
        buttons.Remove(menu.bt_LimitedBuy);
        if (enable)
        {
            buttons.Add(menu.bt_LimitedBuy);
        }
        focus = UnityEngine.Mathf.Clamp(focus, 0, buttons.Count - 1);
    }
}
