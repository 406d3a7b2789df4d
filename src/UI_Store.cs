public enum WhichUIShowStore
{
    UI_MainMenu,
}

public enum StoreShowWhich
{
    Points,
}

/// <summary>
/// Settings read by the store screen, which is outside this code.
/// </summary>
public class UI_Store
{
    public static WhichUIShowStore whichCall;
    public static StoreShowWhich currentWindow;
}
