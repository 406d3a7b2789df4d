/*
 * Switches screens through one creator object per screen, each offering Show, Hide and
 * EnableButtons. Callers request a change with one hide message and one show message. Start opens
 * the main menu. The exit dialog is referenced here only so other code can reach it; no message
 * switches it.
 */
using UnityEngine;

/// <summary>
/// Holds a creator for each screen of this code and switches screens on messages.
/// </summary>
public class UI_Manage : MonoInstance<UI_Manage>
{
    public UI_MainMenu_Creator uiMainMenuCreator;
    public UI_LimitedTimeBuy_Creator uiLimitedTimeBuyCreator;
    public UI_LoginAward_Creator uiLoginAwardCreator;
    public UI_Help_Creator uiHelpCreator;
    public UI_GroupStage_Creator uiGroupStageCreator;
    public UI_GamePause_Creator uiGamePauseCreator;
    public UI_GameStart_Creator uiGameStartCreator;
    public UI_ExitTheGame ui_ExitTheGame;

    void Start()
    {
        uiMainMenuCreator.Show();
        uiMainMenuCreator.EnableButtons();
    }

    /// <summary>
    /// Hides the first message's screen, then shows the second's and enables its buttons.
    /// </summary>
    public void HandleMessage(UI_Manage_Message hide, UI_Manage_Message show)
    {
        // Messages with no hide case, such as UMM_NULL or a show message, fall through and hide
        // nothing.
        switch (hide)
        {
            case UI_Manage_Message.UMM_Hide_UIMainMenu: uiMainMenuCreator.Hide(); break;
            case UI_Manage_Message.UMM_Hide_LimitedTimeBuy: uiLimitedTimeBuyCreator.Hide(); break;
            case UI_Manage_Message.UMM_Hide_LoginAward: uiLoginAwardCreator.Hide(); break;
            case UI_Manage_Message.UMM_Hide_Help: uiHelpCreator.Hide(); break;
            case UI_Manage_Message.UMM_Hide_GamePause: uiGamePauseCreator.Hide(); break;
            case UI_Manage_Message.UMM_Hide_GameStart: uiGameStartCreator.Hide(); break;
        }
        // Show runs after hide. Passing the same screen for both, such as UMM_Hide_LimitedTimeBuy
        // with UMM_Show_LimitedTimeBuy, hides the screen and then runs its Show again.
        switch (show)
        {
            case UI_Manage_Message.UMM_NULL: break;
            case UI_Manage_Message.UMM_Show_LimitedTimeBuy: uiLimitedTimeBuyCreator.Show(); uiLimitedTimeBuyCreator.EnableButtons(); break;
            case UI_Manage_Message.UMM_Show_LoginAward: uiLoginAwardCreator.Show(); uiLoginAwardCreator.EnableButtons(); break;
            case UI_Manage_Message.UMM_Show_Help: uiHelpCreator.Show(); uiHelpCreator.EnableButtons(); break;
            case UI_Manage_Message.UMM_Show_GroupStage: uiGroupStageCreator.Show(); uiGroupStageCreator.EnableButtons(); break;
            case UI_Manage_Message.UMM_Show_GamePause: uiGamePauseCreator.Show(); uiGamePauseCreator.EnableButtons(); break;
            case UI_Manage_Message.UMM_Show_GameStart: uiGameStartCreator.Show(); uiGameStartCreator.EnableButtons(); break;
            // Any other value only logs, including every hide message. HandleMessage never shows
            // the main menu.
            default: Debug.Log("UI_Manage: " + show + " is a screen outside this code"); break;
        }
    }
}
