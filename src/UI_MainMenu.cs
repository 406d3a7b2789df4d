/*
 * Runs the game's main menu: it routes button presses to the other screens through UI_Manage
 * messages and decides, from saved GameData flags and timestamps, when to offer the limited-time
 * purchase, the daily login award and the more-games marker. Show must run each time the menu
 * opens, because it reloads the offer state that Update later reads. Update works as a gated
 * sequence: the launch wait, the full-screen overlay, a one-time login check and then the
 * bt_Enable flag all come before any button is handled. EnableButtons and DisableButtons set that
 * flag, and every screen change disables the buttons first.
 */
using UnityEngine;
using System;

public class UI_MainMenu : MonoInstance<UI_MainMenu>, UIBase
{
    public MyButton bt_League;
    public MyButton bt_WorldCup;
    public MyButton bt_MoreGames;
    public MyButton bt_Friendiy;
    public MyButton bt_Rate;
    public MyButton bt_Options;
    public MyButton bt_LimitedBuy;
    public UI_MainMenu_InputJoystickController uiMainMenuIJC;
    public GameObject objectUnitAds;

    /// <summary>
    /// The two textures of each array are swapped by SetMovieState: index 0 when an ad video is
    /// ready, index 1 when it is not.
    /// </summary>
    public GUITexture MovieBack;
    public GUITexture MovieGold;
    public Texture[] MovieBackTextures = new Texture[2];
    public Texture[] MovieGoldTextures = new Texture[2];
    public GameObject LimitedBuyObjects;
    public GameObject objectMoreGamePoint;

    /// <summary>
    /// Static, so it keeps its value when the menu is rebuilt; Start sets it from the saved
    /// first-launch flag and then clears that saved flag.
    /// </summary>
    static bool IsFirstTimeStartGame = false;
    /// <summary>
    /// Reloaded from GameData in every Show; Update sets it to true after a single check, so the
    /// offer check runs at most once per Show.
    /// </summary>
    bool hasShownLimitedTimeBuy = false;

    /// <summary>
    /// Gate for all button handling in Update, changed only by EnableButtons and DisableButtons.
    /// </summary>
    private bool bt_Enable = true;
    /// <summary>
    /// Makes Update call EnableButtons once, on the first frame after the launch wait and overlay
    /// phases are over.
    /// </summary>
    private bool ShouldEnableButton = true;
    /// <summary>
    /// Its period is set to 1.0 in Show; Update calls SetMovieState each time the period ends, so
    /// the ad button keeps following ad readiness.
    /// </summary>
    FlexibleRealTimeController m_TimeRegulator = new FlexibleRealTimeController();

    public void Show(UI_MainMenu_Creator _uiParent)
    {
        Debug.Log("UI_MainMenu.Show");
        m_TimeRegulator.ResetPeriodTime(1.0f);

        
		gameObject.SetActiveRecursively(true);

        hasShownLimitedTimeBuy = GameData.ReadLimitedTimeHasShown();
        Debug.Log("hasShownLimitedTimeBuy:" + hasShownLimitedTimeBuy);
        if (GameData.ReadLimitedTimeHasCancel())
        {
            ShowLimitedTimeBuy(false);
        }
        else if (hasShownLimitedTimeBuy)
        {
            // The saved time is the moment the offer was first shown. For example, 3.5 days later
            // the offer stays visible, while 4.2 days later it is hidden and marked cancelled, so
            // every later Show takes the first branch.
            DateTime startTime = ReadAndSaveSystemTime.GetSavedSystemTime();
            if ((DateTime.Now - startTime).TotalDays < 4)
            {
                ShowLimitedTimeBuy(true);
            }
            else
            {
                ShowLimitedTimeBuy(false);
                GameData.SaveLimitedTimeHasCancel(true);
            }
        }
        else
        {
            ShowLimitedTimeBuy(false);
        }

		objectMoreGamePoint.SetActiveRecursively(false);
        // The marker appears only for players who have played more than once, have not yet tapped
        // More Games and are not in TV mode, which is the same count test the More Games handler
        // uses before it clears the marker.
        if (!GameData.ReadHasTouchedMoreGame() && GameData.ReadHasPlayedGameTimesForMoreGame() > 1 && !AndroidUnityInteract.IsTVModeGame)
        {
           objectMoreGamePoint.SetActiveRecursively(true);
        }

        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiMainMenuIJC.CreateButtonRelative(this);
        }
        else
        {
            uiMainMenuIJC.SetGameobjectActive(false);
        }
    }

    private void Start()
    {
		// Together with launchWaitTime, this lets Update measure how much of the fake-loading
		// period is left, on the real-time clock.
		launchWaitStartTime = 	Time.realtimeSinceStartup;
		if (AndroidUnityInteract.isWaittingLaunch) {
			// launchWaitTime becomes the remaining part of the fake loading: the total time minus
			// the time the app has already run.
			AndroidUnityInteract.launchWaitTime = 	AndroidUnityInteract.FAKE_LOADING_TIME - AndroidUnityInteract.GetCurrentRunTime();
		}

        if (GameData.ReadIsFirstTimeStartGameForEveryDayLogin())
        {
            IsFirstTimeStartGame = true;
            GameData.SaveIsFirstTimeStartGameForEveryDayLogin(false);
        }
        else
        {
            IsFirstTimeStartGame = false;
        }

        // The buttons start disabled; Update turns them on through ShouldEnableButton only after
        // the launch wait is over.
        DisableButtons();
    }

	/// <summary>
	/// Set in Start and reset when the launch wait ends.
	/// </summary>
	float launchWaitStartTime;



    void Update()
    {
		// While the launch wait is running, nothing else in the menu is processed; once the
		// remaining time has passed, the small full-screen view is shown and the fake loading is
		// switched off.
		if (AndroidUnityInteract.isWaittingLaunch) {
			if ((Time.realtimeSinceStartup - launchWaitStartTime) 
			    > AndroidUnityInteract.launchWaitTime) {
		
				AndroidUnityInteract.showFullScreenSmall();
				AndroidUnityInteract.disableFakeLoading();
				launchWaitStartTime = 	Time.realtimeSinceStartup;
				AndroidUnityInteract.isWaittingLaunch = false;
			}
		

			return;
		}
		// While that overlay is up, Escape closes it and all menu input is skipped.
		if (AndroidUnityInteract.isFullScreenSmallShowing()) {
			if (Input.GetKeyDown(KeyCode.Escape)) {
				AndroidUnityInteract.hideFullScreenSmall();
			}
			return;
		}
        
			if (ShouldEnableButton) {
				EnableButtons();
				ShouldEnableButton = false;
			} 
        // IsFirstTimeLogin is static, so this block runs once per process; it is skipped on the
        // app's first launch. It compares whole-day numbers: when the current day is later than
        // the saved last-login day, the login award is shown and the buttons are disabled until
        // that screen enables them again.
        if (IsFirstTimeLogin && !IsFirstTimeStartGame)
        {
            long lastLoginTime = GameData.ReadAwardLastLoginTime();
            long currentLoginTime = GetCurrentDayTime();
            if (currentLoginTime <= lastLoginTime)
            {//not first time login
                
            }
            else
            {//is first time login.
                DisableButtons();
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_LoginAward);
            }

            IsFirstTimeLogin = false;
            return;
        }

        
			if (!bt_Enable) {
				return;
			}
        

        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiMainMenuIJC.MyUpdate();
        }

        // When no club game has been played yet, the flag is still set to true but not saved, so
        // the next Show reads false again and the check is repeated.
        if (hasShownLimitedTimeBuy == false)
        {
            int playedGamesSum = GameData.ReadClubModePlayedSumNumber();
            if (playedGamesSum >= 1)
            {
                AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.LTO_show);
                ShowLimitedTimeBuy(true);
                Debug.Log("UI_MainMenu GameData.SaveLimitedTimeHasShown(true);");
                GameData.SaveLimitedTimeHasShown(true);
                Debug.Log("UI_MainMenu GameData.ReadLimitedTimeHasShown;" + GameData.ReadLimitedTimeHasShown());

                // Stores the start of the four-day window that Show checks.
                ReadAndSaveSystemTime.SetSavedSystemTime(DateTime.Now);

                DisableButtons();
                Debug.Log("UI_MainMenu UMM_Show_LimitedTimeBuy");
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_LimitedTimeBuy);
            }
            hasShownLimitedTimeBuy = true;
            return;
        }// end

        
			if (!bt_Enable) {
				return;
			}
       


        // This has no return: DisableButtons also clears every isClick, so the button checks below
        // do nothing on this frame.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (AndroidUnityInteract.IsTVModeGame)
            {
                Application.Quit();
            }
            else
            {
                DisableButtons();
                UI_Manage.GetInstance().ui_ExitTheGame.show();
            }
			
        }

        if (bt_League.isClick)
        {
            bt_League.isClick = false;

            GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);

            // A first-time player is sent to club selection; others go straight to the career
            // screen.
            if (GameData.ReadIsFirstTimeChooseLeague())
            {
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UIChooseClub);
            }
            else
            {
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UICareer);
            }
            return;
        }
        //end league

        if (bt_WorldCup.isClick)
        {
            bt_WorldCup.isClick = false;
            
            // For a finished cup (GameOver) or Progress_1, the team choice is reset before the
            // first-time check below reads it.
            switch (GameData.ReadWorldCupCountryCurrentProgress())
            {
                case WorldCupProgress.Progress_GameOver:
                    GameData.ResetFirstTimeChooserWorldCupTeam();
                    break;
                case WorldCupProgress.Progress_1:
                    GameData.ResetFirstTimeChooserWorldCupTeam();
                    break;
            }
            

            GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Country);

            if (GameData.ReadIsFirstTimeChooseWorldCup())
            {
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_UIChooseCountry);
            }
            else
            {
                // A new group draw is made when none exists yet, and also for GameOver or
                // Progress_1. Progress_32 reopens the existing group stage, and any other stage
                // opens the full group-stage view.
                if (GameData.ReadWorldCupHasSplitGroup() == false)
                {
                    GameData.ReSplitGroupWorldCup();
                    GameData.SaveWorldCupHasSplitGroup(true);
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_GroupStage);
                }
                else
                {
                    switch (GameData.ReadWorldCupCountryCurrentProgress())
                    {
                        case WorldCupProgress.Progress_GameOver:
                            GameData.ReSplitGroupWorldCup();
                            GameData.SaveWorldCupHasSplitGroup(true);
                            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_GroupStage);
                            break;
                        case WorldCupProgress.Progress_1:
                            GameData.ReSplitGroupWorldCup();
                            GameData.SaveWorldCupHasSplitGroup(true);
                            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_GroupStage);
                            break;
                        case WorldCupProgress.Progress_32:
                            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_GroupStage);
                            break;
                        default:
                            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_GroupStageAll);
                            break;
                    }
                }
            }
            return;
        }
        //end worldcup

        if (bt_MoreGames.isClick)
        {
			bt_MoreGames.isClick = false;
            if (!AndroidUnityInteract.IsTVModeGame)
            {
                AndroidUnityInteract.showMoreGames();

                // The marker is cleared under the same played-count test that Show uses to display
                // it.
                if (GameData.ReadHasPlayedGameTimesForMoreGame() > 1)
                {
                    GameData.SaveHasTouchedMoreGame(true);
                    objectMoreGamePoint.SetActiveRecursively(false);
                }
            }
            return;
        }
        //end more

        if (bt_Friendiy.isClick)
        {
            bt_Friendiy.isClick = false;

            AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.friendly_enter);
            GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_QuickPlay);
            // Set before the team selection screen opens, because that screen reads it.
            UI_SelectTeams.shouldRangeNumber = true;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_SelectTeams);
            return;
        }
        //end friendly

        if (bt_Rate.isClick)
        {
            bt_Rate.isClick = false;
            // Plays a Unity Ads video, passing MoneyType.Golds.
            AndroidUnityInteract.PlayUnityAds(MoneyType.Golds);
            return;
        }
        //end rate

        if (m_TimeRegulator.IsTimeEnd())
        {
            m_TimeRegulator.ReEnableRegulator();
            SetMovieState();
        }

        if (bt_Options.isClick)
        {
            bt_Options.isClick = false;

            // Records the caller before the options screen opens.
            UI_Options.whichCallMe = WhichCallMe.UI_MainMenu;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_Show_Options);
            return;
        }
        //end options

        if (bt_LimitedBuy.isClick)
        {
            bt_LimitedBuy.isClick = false;
            

            DisableButtons();
            Debug.Log("bt_LimitedBuy UMM_Show_LimitedTimeBuy");
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_LimitedTimeBuy);
            return;
        }
        //end limitedbuy
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Stale clicks are cleared before the buttons become active, so a press made while they were
    /// disabled does not fire. bt_Rate's state is not set directly here: SetMovieState sets it from
    /// ad readiness.
    /// </summary>
    public void EnableButtons()
    {
        bt_Enable = true;
        
        bt_LimitedBuy.isClick = false;

        bt_League.isClick = false;
        bt_WorldCup.isClick = false;
        bt_MoreGames.isClick = false;
        bt_Friendiy.isClick = false;
        bt_Rate.isClick = false;
        bt_Options.isClick = false;

        bt_LimitedBuy.buttonState = ButtonState.Normal;
        bt_League.buttonState = ButtonState.Normal;
        bt_WorldCup.buttonState = ButtonState.Normal;
        bt_MoreGames.buttonState = ButtonState.Normal;
        bt_Friendiy.buttonState = ButtonState.Normal;
        
        SetMovieState();
        
        bt_Options.buttonState = ButtonState.Normal;
    }

    public void DisableButtons()
    {
        bt_Enable = false;
        
        bt_LimitedBuy.isClick = false;

        bt_League.isClick = false;
        bt_WorldCup.isClick = false;
        bt_MoreGames.isClick = false;
        bt_Friendiy.isClick = false;
        bt_Rate.isClick = false;
        bt_Options.isClick = false;

        bt_LimitedBuy.buttonState = ButtonState.Disable;
        bt_League.buttonState = ButtonState.Disable;
        bt_WorldCup.buttonState = ButtonState.Disable;
        bt_MoreGames.buttonState = ButtonState.Disable;
        bt_Friendiy.buttonState = ButtonState.Disable;
        bt_Rate.buttonState = ButtonState.Disable;
        bt_Options.buttonState = ButtonState.Disable;
    }

    private void SetMovieState()
    {      
        // When this build cannot show ads, the ad objects are hidden and the regulator is stopped,
        // so the periodic refresh in Update ends.
        if (!AndroidUnityInteract.CanShowAdsVersion())
        {
            objectUnitAds.SetActiveRecursively(false);
            m_TimeRegulator.DisableRegulator();
            return;
        }
        
        if (AndroidUnityInteract.IsUnityAdsReady()) 
        {
            bt_Rate.buttonState = ButtonState.Normal;
            MovieBack.texture = MovieBackTextures[0];
            MovieGold.texture = MovieGoldTextures[0];
        }
        else
        {
            bt_Rate.buttonState = ButtonState.Disable;
            MovieBack.texture = MovieBackTextures[1];
            MovieGold.texture = MovieGoldTextures[1];
        }
    }

    /// <summary>
    /// In both branches the pending click is cleared, so a hidden offer button cannot trigger
    /// later. The joystick controller is told as well, so TV navigation follows whether the button
    /// is shown.
    /// </summary>
    public void ShowLimitedTimeBuy(bool show)
    {
        uiMainMenuIJC.SetLimitedTimeBuyEnable(show);
        if (show)
        {
            bt_LimitedBuy.isClick = false;
            LimitedBuyObjects.SetActiveRecursively(true);
        }
        else
        {
            bt_LimitedBuy.isClick = false;
            LimitedBuyObjects.SetActiveRecursively(false);
        }
    }

    public bool IsShowing()
    {
        return gameObject.active;
    }

    private static bool IsFirstTimeLogin = true;
    private static bool UsingServeTime = true;
    /// <summary>
    /// GetServeTime divided by 86400 gives whole days when the value is in seconds; for example,
    /// 172800 gives day 2.
    /// </summary>
    private static long ServeTimeDayDivisor = 24 * 3600;
    /// <summary>
    /// DateTime ticks are 100 ns units, so 10,000,000 × 86,400 ticks make one day.
    /// </summary>
    private static long NativeTimeDayDivisor = 10000000L * 24 * 3600;
    
    /// <summary>
    /// Returns a whole-day number. Only differences between two such numbers are used, in the
    /// login-award check, so the unit only needs to match what is saved as the last login time.
    /// </summary>
    public static long GetCurrentDayTime()
    {
        if (UsingServeTime)
        {
            return (AndroidUnityInteract.GetServeTime() / ServeTimeDayDivisor);
        }
        else
        {
            return (DateTime.Now.Ticks / NativeTimeDayDivisor);
        }
    }
}
