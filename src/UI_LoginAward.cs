/*
 * Runs the daily login reward screen, which follows a seven-day cycle. Show works out today's
 * place in the cycle from the saved last-claim day and streak. It then lays out the seven tiles,
 * with earlier days marked as claimed and today labelled. The award button in Update saves the
 * claim and grants coins, points or a player. GetPlayerNumber picks the lowest free player ID in a
 * range. AddPlayer appends that ID to the bought list and, once a league has been chosen, to the
 * club roster. Exit or Escape hides the screen and re-enables the main menu.
 */
using UnityEngine;

public class UI_LoginAward : MonoInstance<UI_LoginAward>,UIBase
{
    /* bt zone */
    public MyButton bt_AwardCoins;
    public MyButton btExit;
    /* bt zone end*/

    private int ContinueLogin;// former 1 2 3 4 5 6 7
    /// <summary>
    /// Set once the award is claimed so further clicks grant nothing; Show does not clear it.
    /// </summary>
    private bool HasGetAward;
    public UI_DailyReward_InputJoystickController uiDailyRewardIJC;
    
    public GUITexture buttonAchieve;
    
    // the information zone
    private int[] AwardNumbers = {200,1,400,5,600,800,1};
    /// <summary>
    /// Also indexes guiBeforeGet and guiAfterGet, which hold one texture per type.
    /// </summary>
    private int[] AwardType = {0,2,0,1,0,0,3}; // coins:0 point:1 p_63:2 p_54:3
    public Texture[] buyedTextures = new Texture[2];
    public Texture[] guiBeforeGet = new Texture[4];
    public Texture[] guiAfterGet = new Texture[4];

    /// <summary>
    /// Each of these arrays has seven entries, one per day tile.
    /// </summary>
    public GUITexture[] guiBackTexture = new GUITexture[7];
    public GUITexture[] guiRight = new GUITexture[7];
    public GUIText[] text7Days_White = new GUIText[7];
    public GUIText[] TextGetNumber_White = new GUIText[7];
		
		public GUIText[] text7Days_Black = new GUIText[7];
    public GUIText[] TextGetNumber_Black = new GUIText[7];
    // information zone end

    public void Show()
    {
        gameObject.SetActiveRecursively(true);
        long LastLoginTimeDay = GameData.ReadAwardLastLoginTime();
        long CurrentTimeDay = UI_MainMenu.GetCurrentDayTime();
        // Only a claim exactly one day after the last one continues the streak; a gap, or a second
        // visit on the same day, restarts at day 1.
        if ((CurrentTimeDay - LastLoginTimeDay) == 1)
        {
            ContinueLogin = GameData.ReadAwardHasContinuedLogin() + 1;//because buttons show from one to seven
        }
        else
        {
            ContinueLogin = 1; //not login continue
        }
        // Keeps the day in 1..7: a saved streak of 6 gives 7, and 7 % 7 = 0 maps back to 7. A
        // saved streak of 7 gives 8, and 8 % 7 = 1 starts a new cycle.
        ContinueLogin %= 7;
        if (ContinueLogin == 0)
            ContinueLogin = 7;
        else if (ContinueLogin < 0)
            ContinueLogin = 1;
        // Passes today's tile index, so the tiles before it are drawn as claimed.
        ShowHasAwardNumber(ContinueLogin - 1);

        buttonAchieve.texture = buyedTextures[0];

        
        
        
        if(AndroidUnityInteract.IsTVModeGame)
        {
        	uiDailyRewardIJC.CreateButtonRelative();
        }
        else
        {
        	uiDailyRewardIJC.SetGameobjectActive(false);
        }    
    }

    // Update is called once per frame
    void Update()
    {
			// While AndroidUnityInteract.isFullScreenSmallShowing() is true, Escape only hides
			// that view and no other input reaches this screen.
			if(AndroidUnityInteract.isFullScreenSmallShowing())
			{
				if(Input.GetKeyDown(KeyCode.Escape))
				{
					AndroidUnityInteract.hideFullScreenSmall();
				}
				return;
			}
			
       if(AndroidUnityInteract.IsTVModeGame)
        {
        	uiDailyRewardIJC.MyUpdate();
        }
        
        if (bt_AwardCoins.isClick)
        {
            bt_AwardCoins.isClick = false;
            if (!HasGetAward)
            {
                // Today and the streak are saved first, so the next day's Show continues from this
                // day.
                GameData.SaveAwardLastLoginTime(UI_MainMenu.GetCurrentDayTime());
                GameData.SaveAwardHasContinuedLogin(ContinueLogin);
								
                HasGetAward = true;
                // Switches today's tile to its claimed look: claimed texture, check mark shown,
                // and the white labels swapped for black.
                guiBackTexture[ContinueLogin - 1].texture = guiAfterGet[AwardType[ContinueLogin - 1]];
                buttonAchieve.texture = buyedTextures[1];
                guiRight[ContinueLogin - 1].gameObject.active = true;
                text7Days_White[ContinueLogin - 1].gameObject.active = false;
                TextGetNumber_White[ContinueLogin - 1].gameObject.active = false;
                text7Days_Black[ContinueLogin - 1].gameObject.active = true;
                TextGetNumber_Black[ContinueLogin - 1].gameObject.active = true;
								
                // Grants the reward by type. For example, day 3 is type 0 and adds 400 coins. Day
                // 2 is type 2 and adds the first free ID above 122, and day 7 is type 3 and adds
                // the first free ID above 14.
                switch (AwardType[ContinueLogin - 1])
                {
                    case 0:	// add coins
                        GameData.SaveMySumCoins(GameData.ReadMySumCoins() + AwardNumbers[ContinueLogin - 1]);
                        break;
                    case 1:// add points
                        GameData.SaveMySumPoints(GameData.ReadMySumPoints() + AwardNumbers[ContinueLogin - 1]);
                        break;
                    case 2:// add one
                        AddPlayer(GetPlayerNumber(55));
                        break;
                    case 3:// add player
                        AddPlayer(GetPlayerNumber(65));
                        break;
                    default:
                        break;
                }
            }
        }
					
        // Escape or exit closes the screen whether or not the award was claimed.
        if(btExit.isClick || Input.GetKeyDown(KeyCode.Escape))
        {
            btExit.isClick = false;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LoginAward,UI_Manage_Message.UMM_NULL);
            UI_Manage.GetInstance().uiMainMenuCreator.EnableButtons();
        }
    }
	
    /// <summary>
    /// Tiles before number get the claimed texture with their white labels hidden, and tiles from
    /// number on get the unclaimed texture with their black labels hidden. Every check mark is
    /// hidden. It relies on Show having activated all children first.
    /// </summary>
    private void ShowHasAwardNumber(int number)
    {
        for (int i = 0; i < number; i++)
        {
            guiBackTexture[i].texture = guiAfterGet[AwardType[i]];
            guiRight[i].gameObject.active = false;
            text7Days_White[i].text = (i + 1).ToString() + " Day";
            TextGetNumber_White[i].text = "+" + AwardNumbers[i].ToString();
						
						text7Days_Black[i].text = (i+1).ToString() + " Day";
						TextGetNumber_Black[i].text = "+" + AwardNumbers[i].ToString();
						
            text7Days_White[i].gameObject.active = false;
            TextGetNumber_White[i].gameObject.active = false;
						
        }
        for (int i = number; i < 7; i++)
        {
            guiBackTexture[i].texture = guiBeforeGet[AwardType[i]];
            guiRight[i].gameObject.active = false;
            text7Days_White[i].text = (i + 1).ToString() + " Day";
            TextGetNumber_White[i].text = "+" + AwardNumbers[i].ToString();
						
						text7Days_Black[i].text = (i+1).ToString() + " Day";
            TextGetNumber_Black[i].text = "+" + AwardNumbers[i].ToString();
						
			text7Days_Black[i].gameObject.active = false;
            TextGetNumber_Black[i].gameObject.active = false;
        }
        // number is at most 6 because ContinueLogin stays within 1..7.
        text7Days_White[number].text = "Today";
				text7Days_Black[number].text = "Today";
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    public void EnableButtons()
    {
        bt_AwardCoins.buttonState = ButtonState.Normal;
        btExit.buttonState = ButtonState.Normal;
    }

    public void DisableButtons()
    {
        bt_AwardCoins.buttonState = ButtonState.Disable;
        btExit.buttonState = ButtonState.Disable;
    }

    public bool IsShowing()
    {
        return gameObject.active;
    }

    /// <summary>
    /// Returns the lowest ID in (preID, afterID] that is neither bought nor in the refreshed shop
    /// list. Failing that, it returns the lowest unbought ID in (afterID, 964], or 100 if none is
    /// found. Stage 55 searches 123 to 301 and then 302 onward; stage 65 searches 15 to 49 and then
    /// 50 onward.
    /// </summary>
    private int GetPlayerNumber(int whichStage)
    {
        int preID = 122;
        int afterID = 301;
        int afterAfterID = 964;
        if (whichStage == 55)
        {
            preID = 122;// last one
            afterID = 301;
        }
        else if (whichStage == 65)
        {
            preID = 14;// last one
            afterID = 49;
        }
        int clubModeHasBuyedPlayersNumber = GameData.ReadClubModeBuyPlayerNumber();
        GameData.ReadClubModeBuyPlayers();
        int RefreshedNumber;
        // Without a refresh, RefreshedNumber stays 0 and the shop-list check is skipped.
        if (GameData.ReadClubModeHasRefreshedPlayer() == false)
        {
            RefreshedNumber = 0;
        }
        else
        {
            RefreshedNumber = GameData.ReadClubModeCurrentCanBuyNumber();
            GameData.ReadClubModeCurrentCanBuyPlayers();
        }

        bool hasFoundFreePlayer = false;
        int findId = 100;
        bool hasFoundPlayer = false;
        // The loop condition stops at the first free ID, so findId keeps the lowest one.
        for (int i = preID + 1; i <= afterID && !hasFoundFreePlayer; i++)
        {
            hasFoundPlayer = false;
            for (int j = 0; j < clubModeHasBuyedPlayersNumber; j++)
            {
                if (i == GameData.Club_Mode_Buy_Players[j])
                {
                    hasFoundPlayer = true;
                    break;
                }
            }

            for (int j = 0; j < RefreshedNumber; j++)
            {
                if (i == GameData.Club_Mode_Current_Can_Buy_Players[j])
                {
                    hasFoundPlayer = true;
                    break;
                }
            }
            if (!hasFoundPlayer)
            {
                hasFoundFreePlayer = true;
                findId = i;
            }
        }
        if (!hasFoundFreePlayer)
        {
            // This fallback range checks only the bought list, not the refreshed shop list.
            for (int i = afterID + 1; i <= afterAfterID && !hasFoundFreePlayer; i++)
            {
                hasFoundPlayer = false;
                for (int j = 0; j < clubModeHasBuyedPlayersNumber; j++)
                {
                    if (i == GameData.Club_Mode_Buy_Players[j])
                    {
                        hasFoundPlayer = true;
                        break;
                    }
                }
                if (!hasFoundPlayer)
                {
                    hasFoundFreePlayer = true;
                    findId = i;
                }
            }
        }
        return findId;
    }

    /// <summary>
    /// Appends ID to the saved bought list. The roster receives it, and its grade is recorded, only
    /// when ReadIsFirstTimeChooseLeague returns false.
    /// </summary>
    private void AddPlayer(int ID)
    {
        int clubModeHasBuyedPlayersNumber = GameData.ReadClubModeBuyPlayerNumber();
        GameData.ReadClubModeBuyPlayers();
        GameData.Club_Mode_Buy_Players[clubModeHasBuyedPlayersNumber++] = ID;
        GameData.SaveClubModeBuyPlayerNumber(clubModeHasBuyedPlayersNumber);
        GameData.SaveClubModeBuyPlayers();

        if (!GameData.ReadIsFirstTimeChooseLeague())
        {
            CountryTeamProperties teamProperties = ReadTeamAndPlayerData.GetTeamClubCurrentData();
            // Grows the roster by one: the old entries are copied, the array is reallocated and
            // refilled, and ID goes last.
            int preTeamMatesNumber = teamProperties.otherTeammatesNumber;
            int[] preOtherTeamMates = new int[preTeamMatesNumber];
            for (int i = 0; i < preTeamMatesNumber; i++)
                preOtherTeamMates[i] = teamProperties.otherTeammates[i];
            teamProperties.otherTeammatesNumber = preTeamMatesNumber + 1;
            teamProperties.otherTeammates = new int[preTeamMatesNumber + 1];
            for (int i = 0; i < preTeamMatesNumber; i++)
            {
                teamProperties.otherTeammates[i] = preOtherTeamMates[i];
            }
            teamProperties.otherTeammates[preTeamMatesNumber] = ID;

            PlayerProperties PlayerData = ReadTeamAndPlayerData.GetPlayerInitialData(ID);
            GameData.SetClubBuyedPlayerGrades(PlayerData.grade);
            ReadTeamAndPlayerData.SetTeamClubCurrentData(teamProperties);
        }
    }
}
