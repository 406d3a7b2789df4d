/// <summary>
/// Selected game mode; GameData saves its int, so unsaved reads as GM_Club.
/// </summary>
public enum GameMode
{
    GM_Club,
    GM_Country,
    GM_QuickPlay
}
