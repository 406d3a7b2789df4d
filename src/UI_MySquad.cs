/// <summary>
/// Which screen opened the squad or options screen.
/// </summary>
public enum WhichCallMe
{
    UI_MainMenu,
    UI_GamePase,
}

/// <summary>
/// Setting read by the squad screen, which is outside this code.
/// </summary>
public class UI_MySquad
{
    public static WhichCallMe whichCallMe;
}
