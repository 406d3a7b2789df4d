/*
 * Runs the limited-time offer screen. Show draws a countdown of four days measured from a saved
 * start time, and Update redraws it about every 0.3 seconds while polling the exit and buy
 * buttons. With too few points, buying sends the player to the points store. Otherwise
 * ClickedBuyButton replaces IDs already owned in the team's LimitedBuyPlayerID row with free ones.
 * It appends all eleven IDs to the bought list and the roster, takes the points, adds gold and
 * opens a success window. Expiry or a purchase closes the offer through DisableBuyButton.
 */
using UnityEngine;

public class UI_LimitedTimeBuy : MonoInstance<UI_LimitedTimeBuy>,UIBase
{
		/* bt zone */
		public MyButton btExit;
		public MyButton btBuy;
		/* bt zone end*/
		private bool hasBuyedLimitedTimeBuy;
		public UI_LimitedTimeBuy_InputJoystickController uiLimitedTimeBuyIJC;
		
		// gui
		public GUITexture guiBuy;
		/// <summary>
		/// Index 0 is the buy texture shown while the offer is open; index 1 replaces it once the
		/// offer is bought or expired.
		/// </summary>
		public Texture[] guiBuyedTexture = new Texture[2];
		
		public GUIText LimitedTimeLeft;
		/// <summary>
		/// Paces the countdown redraws; it is recreated on each Show with a 0.3 second period.
		/// </summary>
		private FlexibleRealTimeController UpdateTimeRegulator;
		
		// points need
		private int buyPoints = 55;
		private int AddGold = 1000;
		private System.DateTime BeginShowDateTime;
		private System.TimeSpan BetweenTime;
		/// <summary>
		/// Offer length of four days, counted from BeginShowDateTime.
		/// </summary>
		private System.TimeSpan SumBetweenTime = new System.TimeSpan(4,0,0,0);
		
		public void Show() {
				gameObject.SetActiveRecursively(true);
				/* button set zone */
				guiBuy.texture = guiBuyedTexture[0];
				UpdateTimeRegulator = new FlexibleRealTimeController();
				UpdateTimeRegulator.ResetPeriodTime(0.3f);
				
				// Start of the offer window; the remaining time is measured from this stored
				// value, not from the moment the screen opened.
				BeginShowDateTime = ReadAndSaveSystemTime.GetSavedSystemTime();
				UpdateTime();
				
				if(AndroidUnityInteract.IsTVModeGame)
				{
					uiLimitedTimeBuyIJC.CreateButtonRelative(this);
				}
				else
				{
					uiLimitedTimeBuyIJC.SetGameobjectActive(false);
				}
		}
		
		// Update is called once per frame
		void Update ()
		{
				if(AndroidUnityInteract.IsTVModeGame)
				{
					uiLimitedTimeBuyIJC.MyUpdate();
				}
				
				// Leaving records the offer as shown, hides this screen and re-enables the main
				// menu buttons.
				if(btExit.isClick || Input.GetKeyDown(KeyCode.Escape))
				{
						btExit.isClick = false;
						Debug.Log("UI_LimitedTimeBuy GameData.SaveLimitedTimeHasShown(true);");
						GameData.SaveLimitedTimeHasShown(true);
						Debug.Log("UI_MainMenu GameData.ReadLimitedTimeHasShown;" + GameData.ReadLimitedTimeHasShown());
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LimitedTimeBuy,UI_Manage_Message.UMM_NULL);
						UI_Manage.GetInstance().uiMainMenuCreator.EnableButtons();
				}
				if (btBuy.isClick)
				{
						btBuy.isClick = false;
						if (!hasBuyedLimitedTimeBuy)
						{
								ClickedBuyButton();
						}
				}
				// Redraws the countdown once per regulator period instead of every frame.
				if(UpdateTimeRegulator.IsTimeEnd())
				{
					UpdateTimeRegulator.ReEnableRegulator();
					UpdateTime();
				}
		}
		
		private void UpdateTime()
		{
			// Remaining time is four days minus the elapsed time; e.g. 1 day 2:03:04 elapsed
			// leaves 2 days 21:56:56, which UpdateTime shows as 69:56:56.
			BetweenTime = SumBetweenTime - (System.DateTime.Now - BeginShowDateTime);
			// Once the remaining time is negative, no component is positive and at least one is
			// below zero. Any negative part therefore means the offer has expired: the display is
			// set to zero and buying is closed.
			if(BetweenTime.Days < 0 || BetweenTime.Hours < 0 || 
				BetweenTime.Minutes < 0 || BetweenTime.Seconds < 0)
			{
				LimitedTimeLeft.text = "00:00:00";
				DisableBuyButton();
				return;
			}
			// Days are folded into hours, so the hour field can reach 96 and is only zero-padded
			// when it is below 10.
			int hours = BetweenTime.Days * 24 + BetweenTime.Hours;
			int minutes = BetweenTime.Minutes;
			int seconds = BetweenTime.Seconds;
			
			if(hours < 10)
			{
				LimitedTimeLeft.text = "0" + hours.ToString() + ":";
			}
			else
			{
				LimitedTimeLeft.text = hours.ToString() + ":";
			}
			if(minutes < 10)
			{
				LimitedTimeLeft.text += "0" + minutes.ToString() + ":";
			}
			else
			{
				LimitedTimeLeft.text += minutes.ToString() + ":";
			}
			if(seconds < 10)
			{
				LimitedTimeLeft.text += "0" + seconds.ToString();	
			}
			else
			{
				LimitedTimeLeft.text += seconds.ToString();	
			}
		}
		
		public void Hide()
		{
				gameObject.SetActiveRecursively(false);
		}
		
		public void EnableButtons()
		{
				btBuy.buttonState = ButtonState.Normal;
				btExit.buttonState = ButtonState.Normal;
		}
		
		public void DisableButtons()
		{
				btBuy.buttonState = ButtonState.Disable;
				btExit.buttonState = ButtonState.Disable;
		}
		
		public bool IsShowing()
		{
				return gameObject.active;
		}
		
		public void ClickedBuyButton()
		{
				// With fewer than buyPoints points, the offer and main menu are hidden and the
				// store opens on its points window; nothing is bought.
				int hasPoints = GameData.ReadMySumPoints();
				if (hasPoints < buyPoints)
				{
						// turn to store
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LimitedTimeBuy,UI_Manage_Message.UMM_NULL);
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu,UI_Manage_Message.UMM_NULL);
						UI_Store.whichCall = WhichUIShowStore.UI_MainMenu;
						UI_Store.currentWindow = StoreShowWhich.Points;
						UI_Manage.GetInstance().HandleMessage(
								UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Store);
						return;
				}
				else
				{
						// buy player
						
						// best buy
						int currentTeamIndex = Mathf.Clamp(ReadTeamAndPlayerData.GetTeamClubCurrentData().teamSquad,0,11);
						int clubModePlayersNumber = GameData.ReadClubModeBuyPlayerNumber();
						// Loads the saved bought list into GameData.Club_Mode_Buy_Players, which
						// the loops below both read and extend.
						GameData.ReadClubModeBuyPlayers();
						bool hasBuyed = false;
						// Each slot holding an already owned ID is replaced by the lowest ID in
						// its range that is neither in this row nor owned. Slot 0 searches 14 to
						// 49 and the other slots 50 to 121; e.g. in row 0, an owned 51 becomes 52
						// when 52 is not owned. If nothing qualifies, the owned ID stays.
						for(int i = 0; i < 11; i++)
						{
								hasBuyed = false;
								for(int j = 0; j < clubModePlayersNumber; j++)
								{
										if(LimitedBuyPlayerID.CanBuyPlayerID[currentTeamIndex,i] == 
												GameData.Club_Mode_Buy_Players[j])
										{
												hasBuyed = true;
												break;
										}
								}
								if(hasBuyed == true)
								{
										bool hasFindSuitable = false;
										int i_Find = 0;
										int findEnd = 0;
										int findStart = 0;
										if(i == 0) {findStart = 14; findEnd = 49;}
										else {findStart = 50; findEnd = 121;}
										// When a candidate passes, the break skips i_Find++, so
										// i_Find holds the chosen ID after the loop.
										for(i_Find = findStart; i_Find <= findEnd && hasFindSuitable == false; i_Find++)
										{
												hasFindSuitable = true;
												for(int j = 0; j < 11; j++)
												{
														if(LimitedBuyPlayerID.CanBuyPlayerID[currentTeamIndex,j] == i_Find)
														{
																hasFindSuitable = false;
																break;
														}
												}
												for(int j = 0; j < clubModePlayersNumber; j++)
												{
														if(GameData.Club_Mode_Buy_Players[j] == i_Find)
														{
																hasFindSuitable = false;
																break;
														}
												}
												if(hasFindSuitable == true) break;
										}
										if(hasFindSuitable == true)
										{
												// The replacement is written into the static table,
												// so later reads of this row in the same session see
												// the new ID.
												LimitedBuyPlayerID.CanBuyPlayerID[currentTeamIndex,i] = i_Find;
										}
								}
						}
						// end best buy
						CountryTeamProperties teamProperties = ReadTeamAndPlayerData.GetTeamClubCurrentData();
						// The roster is copied, reallocated eleven entries longer and refilled, so
						// the old teammates keep their positions at the front.
						int preTeamMatesNumber = teamProperties.otherTeammatesNumber;
						int[] preOtherTeamMates = new int[preTeamMatesNumber];
						for(int i = 0;i < preTeamMatesNumber; i++)
							preOtherTeamMates[i] = teamProperties.otherTeammates[i];
							
						teamProperties.otherTeammatesNumber = preTeamMatesNumber + 11;
						teamProperties.otherTeammates = new int[preTeamMatesNumber + 11];
						for(int i = 0; i < preTeamMatesNumber; i++)
						{
							teamProperties.otherTeammates[i] = preOtherTeamMates[i]; 
						}
							
						PlayerProperties PlayerData;
						for(int i = 0;i < 11; i++)
						{
								// Each granted ID is appended to both the bought list and the
								// roster, and the grade from its initial data is recorded.
								GameData.Club_Mode_Buy_Players[clubModePlayersNumber++] = LimitedBuyPlayerID.CanBuyPlayerID[currentTeamIndex,i];
								teamProperties.otherTeammates[preTeamMatesNumber + i] = LimitedBuyPlayerID.CanBuyPlayerID[currentTeamIndex,i];
								PlayerData = ReadTeamAndPlayerData.GetPlayerInitialData(LimitedBuyPlayerID.CanBuyPlayerID[currentTeamIndex,i]);
								GameData.SetClubBuyedPlayerGrades(PlayerData.grade);
						}
						
						// The count was advanced by eleven in the loop above and is saved together
						// with the list and the roster.
						ReadTeamAndPlayerData.SetTeamClubCurrentData(teamProperties);
						GameData.SaveClubModeBuyPlayerNumber(clubModePlayersNumber);
						GameData.SaveClubModeBuyPlayers();
						
						GameData.SaveMySumPoints(hasPoints - buyPoints);
						GameData.SaveMySumCoins(GameData.ReadMySumCoins() + AddGold);

						GameData.SaveClubModeRefreshCurrentPlayedNumber(-100);
						
						// Besides the flag, the offer is saved as cancelled, and the buy button is
						// closed both here and on the main menu.
						hasBuyedLimitedTimeBuy = true;
						btBuy.buttonState = ButtonState.Disable;
						AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.LTO_success,0);
						GameData.SaveLimitedTimeHasCancel(true);
						DisableBuyButton();
						// buy success, show text
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LimitedTimeBuy,UI_Manage_Message.UMM_NULL);
						UI_GameWindow.gameWindowType = GameWindowType.LimitedBuySuccess;
						UI_Manage.GetInstance().HandleMessage(
								UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
				}
		}
		
		/// <summary>
		/// Closes the offer by disabling the main menu's limited-buy button, disabling and hiding
		/// this screen's buy button and swapping in the closed texture. It is used both on expiry
		/// and after a purchase.
		/// </summary>
		private void DisableBuyButton()
		{
			UI_Manage.GetInstance().uiMainMenuCreator.DisableLimitedBuyButton();
			btBuy.buttonState = ButtonState.Disable;
			btBuy.gameObject.active = false;
			guiBuy.texture = guiBuyedTexture[1];
		}
}
