/// <summary>
/// What every screen and creator has (their Show differ).
/// </summary>
public interface UIBase
{
    void Hide();
    void EnableButtons();
    void DisableButtons();
    bool IsShowing();
}
