/// <summary>
/// Passes UI_LoginAward.GetInstance()'s bt_AwardCoins and btExit buttons to the inherited
/// CreateButtons.
/// </summary>
public class UI_DailyReward_InputJoystickController : InputJoystickController
{
    public void CreateButtonRelative()
    {
        UI_LoginAward award = UI_LoginAward.GetInstance();
        CreateButtons(award.bt_AwardCoins, award.btExit);
    }
}
