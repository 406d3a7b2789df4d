/*
 * Pause screen for a match. Show stops the game clock, fills in team flags, names and scores, and
 * picks either the normal pause menu or the rest-break panel from the current time stage. Update
 * then polls the buttons each frame. Resume restarts the clock and, after a rest break, moves to
 * the next time stage and sets up a centre kick-off. Squad, Settings, Quit and Help hand off to
 * other screens through UI_Manage messages. DisableButtons and EnableButtons share the bt_Enable
 * flag, so after a disable the menu ignores input until EnableButtons runs.
 */
using System;
using LitJson;
using UnityEngine;
public class UI_GamePause : MonoInstance<UI_GamePause>, UIBase
{
    public UI_GamePause_IJC uiGamePauseIJC;
    public GUIText blueTeamName;
    public GUIText blueTeamScore;
    public GUIText RedTeamName;
    public GUIText RedTeamScore;
    public GUITexture blueTeamFlag;
    public GUITexture RedTeamFlag;
    public MyButton bt_resume;
    public MyButton bt_Squad;
    public MyButton bt_Settings;
    public MyButton bt_Quit;
    public MyButton bt_Help;
    public GameObject objectNormal;
    public MyButton bt_Resume_Rest;
    public MyButton bt_Squad_Rest;
    public GUIText textTimeHints;
    public GameObject objectHalfTime;
    /// <summary>
    /// Gate checked near the top of Update. It starts true so the first Show responds;
    /// DisableButtons clears it and EnableButtons sets it again.
    /// </summary>
    bool bt_Enable = true;
    /// <summary>
    /// Sets the screen up from the live pitch state. The _uiParent argument is not read here.
    /// </summary>
    public void Show(UI_GamePause_Creator _uiParent)
    {
        AndroidUnityInteract.showFeatureView(AndroidUnityInteract.FeatureViewPosType.MIDDLE);
        gameObject.SetActiveRecursively(true);
        BlackBackground.GetInstance().StopShowing();
        // Freezes the game clock while paused; the resume branch in Update turns it back on.
        SoccerPitch.GetInstance().m_dSoccerPitchData.gameTimeControl.SetGameTimeEnable(false);
        GoalScoresController goalScorecontroller = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController;
        // The flag path depends on the mode. Club and quick play index the club flag table by team
        // ID, and country mode indexes the country table. Any other mode leaves the flag textures
        // as they were.
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
            case GameMode.GM_QuickPlay:
                blueTeamFlag.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[goalScorecontroller.BlueTeamID]) as Texture2D;
                RedTeamFlag.texture = Resources.Load(ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[goalScorecontroller.RedTeamID]) as Texture2D;
                break;
            case GameMode.GM_Country:
                blueTeamFlag.texture = Resources.Load(ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[goalScorecontroller.BlueTeamID]) as Texture2D;
                RedTeamFlag.texture = Resources.Load(ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[goalScorecontroller.RedTeamID]) as Texture2D;
                break;
        }
        blueTeamName.text = goalScorecontroller.BlueTeamName;
        RedTeamName.text = goalScorecontroller.RedTeamName;
        blueTeamScore.text = goalScorecontroller.BlueTeamScores.ToString();
        RedTeamScore.text = goalScorecontroller.RedTeamSocers.ToString();
        // Only the three rest stages set this to true. It is passed on to the TV-mode button
        // layout below.
        bool isShowTVModeButton = false;
        // A rest stage hides the normal menu and shows a hint text on the half-time panel. Every
        // other stage hides the half-time panel instead, so exactly one of the two panels stays
        // active.
        switch (SoccerPitch.GetInstance().m_dSoccerPitchData.gameTimeControl.currentGameTimeStage)
        {
            case CurrentGameTimeStage.half_time_rest:
                objectNormal.SetActiveRecursively(false);
                textTimeHints.text = "Half Time Rest";
                isShowTVModeButton = true;
                // The full-screen ad is tried only at the half-time rest, and only when
                // readHasShowRate is true. HasShowGamePauseAds records that it was shown.
                if (GameData.readHasShowRate())
                {
                    SoccerPitch.GetInstance().m_dSoccerPitchData.HasShowGamePauseAds = true;
                    AndroidUnityInteract.showFullScreenSmall();
                }
                break;
            case CurrentGameTimeStage.add_time_begin_rest:
                objectNormal.SetActiveRecursively(false);
                textTimeHints.text = "Add Time Rest";
                isShowTVModeButton = true;
                break;
            case CurrentGameTimeStage.add_time_half_rest:
                objectNormal.SetActiveRecursively(false);
                textTimeHints.text = "Add Half Time Rest";
                isShowTVModeButton = true;
                break;
            default:
                objectHalfTime.SetActiveRecursively(false);
                isShowTVModeButton = false;
                break;
        }
        // Outside TV mode the TV button helper is switched off entirely, and Update never calls
        // its MyUpdate.
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiGamePauseIJC.CreateButtonRelative(isShowTVModeButton);
        }
        else
        {
            uiGamePauseIJC.SetGameobjectActive(false);
        }
    }
    void Update()
    {
        // While the small full-screen view is up, Escape only closes it. The early return stops
        // that same key press from also counting as resume below, and it blocks every other button
        // for the frame.
        if (AndroidUnityInteract.isFullScreenSmallShowing())
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                AndroidUnityInteract.hideFullScreenSmall();
            }
            return;
        }
        if (!bt_Enable)
        {
            return;
        }
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiGamePauseIJC.MyUpdate();
        }
        
        // Escape counts as resume, so the back key unpauses the match.
        if (bt_Resume_Rest.isClick || bt_resume.isClick || Input.GetKeyDown(KeyCode.Escape))
        {
            // Buttons are disabled first, and the click flags are then cleared by hand. Without
            // this, the flags would stay set and fire the same action again on the next frame.
            DisableButtons();
            bt_Resume_Rest.isClick = false;
            bt_resume.isClick = false;
            OffsideLineControl.GetInstance().DisappearOffsideLine();
            SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.playingControl.ShowPlayerName(SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer);
            SoccerPitch.GetInstance().m_dSoccerPitchData.gameTimeControl.SetGameTimeEnable(true);
            // The rest stage decides what resume does. half_time_rest goes to second_half,
            // add_time_begin_rest goes to add_time_half_Time, and add_time_half_rest goes to
            // add_time_Second_Time. Each of these sets a middle serve and saves player positions.
            switch (SoccerPitch.GetInstance().m_dSoccerPitchData.gameTimeControl.currentGameTimeStage)
            {
                case CurrentGameTimeStage.half_time_rest:
                
                    SoccerPitch.GetInstance().m_dSoccerPitchData.gameTimeControl.SetCurrentState(CurrentGameTimeStage.second_half);
                    // Kick-off side comes from ReadIsMyTeamServe. In the half_time_rest and
                    // add_time_half_rest branches a true value gives red the ball. In
                    // add_time_begin_rest a true value gives blue the ball, so the kick-off
                    // alternates across the periods.
                    if (GameData.ReadIsMyTeamServe()) {
                        SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.m_dSoccerPitchData.m_pCurrentControlTeam = team_color.red;
                    }
                    else {
                        SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.m_dSoccerPitchData.m_pCurrentControlTeam = team_color.blue;
                    }
                    
                    SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.currentServeType = ServeType.MiddleServe;
                    SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.ChangePitchState(pitch_state.GameServe);
                    SoccerPitch.GetInstance().SavePlayerRealPos();
                    break;
                case CurrentGameTimeStage.add_time_begin_rest:
                    SoccerPitch.GetInstance().m_dSoccerPitchData.gameTimeControl.SetCurrentState(CurrentGameTimeStage.add_time_half_Time);		
                    if (GameData.ReadIsMyTeamServe()) {
                        SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.m_dSoccerPitchData.m_pCurrentControlTeam = team_color.blue;
                    } else {
                        SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.m_dSoccerPitchData.m_pCurrentControlTeam = team_color.red;
                    }
                    SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.currentServeType = ServeType.MiddleServe;
                    SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.ChangePitchState(pitch_state.GameServe);
                    SoccerPitch.GetInstance().SavePlayerRealPos();
                    break;
                case CurrentGameTimeStage.add_time_half_rest:
                    SoccerPitch.GetInstance().m_dSoccerPitchData.gameTimeControl.SetCurrentState(CurrentGameTimeStage.add_time_Second_Time);
                    if (GameData.ReadIsMyTeamServe()) {
                        SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.m_dSoccerPitchData.m_pCurrentControlTeam = team_color.red;
                    } else {
                        SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.m_dSoccerPitchData.m_pCurrentControlTeam = team_color.blue;
                    }
                    SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.currentServeType = ServeType.MiddleServe;
                    SoccerPitch.GetInstance().m_dSoccerPitchData.pitchEntity.m_dSoccerPitchEntityData.pitch.ChangePitchState(pitch_state.GameServe);
                    SoccerPitch.GetInstance().SavePlayerRealPos();
                    break;
                // An ordinary pause hides this screen and shows the double-touch and playing UIs.
                // It returns input to DoubleTouchState and resets timeScale to 1.
                default:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GamePause, UI_Manage_Message.UMM_NULL);
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIDoubleTouch);
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIPlaying);
                    SoccerPitch.GetInstance().m_dSoccerPitchData.inputEntity.ChangeStatesFSM(InputEntityStates.DoubleTouchState.GetInstance());
                    Time.timeScale = 1.0f;
                    break;
            }
        }
        else if (bt_Squad_Rest.isClick || bt_Squad.isClick)
        {
            bt_Squad_Rest.isClick = false;
            bt_Squad.isClick = false;
            UI_MySquad.whichCallMe = WhichCallMe.UI_GamePase;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameBackGround);
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GamePause, UI_Manage_Message.UMM_NULL);
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_MySquad);
        }
        else if (bt_Settings.isClick)
        {
            bt_Settings.isClick = false;
            UI_Options.whichCallMe = WhichCallMe.UI_GamePase;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameBackGround);
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GamePause, UI_Manage_Message.UMM_NULL);
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Options);
        }
        else if (bt_Quit.isClick)
        {
            AndroidUnityInteract.hideFeatureView();
            bt_Quit.isClick = false;
            UI_GameWindow.gameWindowType = GameWindowType.Quit_Match;
            DisableButtons();
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
        }
        else if (bt_Help.isClick)
        {
            bt_Help.isClick = false;
            DisableButtons();
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Help);
        }
    }
    /// <summary>
    /// Static teardown. It restores normal time flow and clears every entity held by EntityManager.
    /// </summary>
    public static void ClearSystem()
    {
        Time.timeScale = 1.0f;
        EntityManager.GetInstance().ClearAllEntity();
    }
    /// <summary>
    /// Empty. The per-frame work for this screen happens in Update.
    /// </summary>
    public void MyUpdate()
    {

    }

    public void UpdateScore()
    {
    }
    /// <summary>
    /// Hiding the game object also stops Unity from calling Update, so no buttons are polled until
    /// Show runs again.
    /// </summary>
    public void Hide()
    {
        AndroidUnityInteract.hideFeatureView();
        gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Puts all seven buttons back in the Normal state and reopens the bt_Enable gate so Update
    /// handles input again.
    /// </summary>
    public void EnableButtons()
    {
        bt_Resume_Rest.buttonState = ButtonState.Normal;
        bt_Squad_Rest.buttonState = ButtonState.Normal;

        bt_resume.buttonState = ButtonState.Normal;
        bt_Squad.buttonState = ButtonState.Normal;
        bt_Settings.buttonState = ButtonState.Normal;
        bt_Quit.buttonState = ButtonState.Normal;
        bt_Help.buttonState = ButtonState.Normal;
        bt_Enable = true;
    }
    /// <summary>
    /// Marks all seven buttons Disable and closes the gate, so Update returns early after the
    /// full-screen check.
    /// </summary>
    public void DisableButtons()
    {
        bt_Resume_Rest.buttonState = ButtonState.Disable;
        bt_Squad_Rest.buttonState = ButtonState.Disable;

        bt_resume.buttonState = ButtonState.Disable;
        bt_Squad.buttonState = ButtonState.Disable;
        bt_Settings.buttonState = ButtonState.Disable;
        bt_Quit.buttonState = ButtonState.Disable;
        bt_Help.buttonState = ButtonState.Disable;
        bt_Enable = false;
    }
    /// <summary>
    /// Reports the game object's own active flag, which Show sets and Hide clears.
    /// </summary>
    public bool IsShowing()
    {
        return gameObject.active;
    }
}
