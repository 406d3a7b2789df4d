public enum GameWindowType
{
    Quit_Match,
    LimitedBuySuccess,
}

/// <summary>
/// Setting read by the message window, which is outside this code.
/// </summary>
public class UI_GameWindow
{
    public static GameWindowType gameWindowType;
}
