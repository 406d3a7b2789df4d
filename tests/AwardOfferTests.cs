// The daily login award, the limited-time offer and its purchase, from saved data.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class AwardOfferTests
{
	// The activity's clock as a day number, as UI_MainMenu.GetCurrentDayTime() gives it.
	static long Today => DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400;

	/// <summary>
	/// The one main menu instance, read again after each launch.
	/// </summary>
	static UI_MainMenu Menu => UI_MainMenu.GetInstance();

	// Launches on a later day than the saved one, with that streak saved.
	static void LaunchAfter(int days, int streak)
	{
		// Prefs are written between Reset and Launch so the launch reads them.
		Scene.Reset();
		// Saved as 0 because GameData reads this flag as true when it is unsaved, and a first
		// start shows no award.
		PlayerPrefs.SetInt("IsFirstTimeStartGameForEveryDayLogin", 0);
		// One day back puts the last login on yesterday's day number. Zero puts it on today's.
		PlayerPrefs.SetInt("AwardLastLoginTime", (int)(Today - days));
		PlayerPrefs.SetInt("AwardHasContinuedLogin", streak);
		Scene.Launch();
	}

	[Fact]
	public void Award_NewDayShowsSevenDaysAndClaimsOnce()
	{
		LaunchAfter(1, 0);
		UI_LoginAward award = UI_LoginAward.instance;
		Assert.True(award.IsShowing());
		Assert.Equal(ButtonState.Disable, Menu.bt_League.buttonState);
		Assert.Equal("Today", award.text7Days_White[0].text);
		Assert.Equal("7 Day", award.text7Days_White[6].text);
		// The second click must add nothing: day 1 pays 200 (see the wrap cases), and coins stay
		// at 200.
		Scene.Click("bt_AwardCoins");
		Scene.Click("bt_AwardCoins");
		Assert.Equal(200, GameData.ReadMySumCoins());
		// Claiming stores today's day number and a streak of 1.
		Assert.Equal(UI_MainMenu.GetCurrentDayTime(), GameData.ReadAwardLastLoginTime());
		Assert.Equal(1, GameData.ReadAwardHasContinuedLogin());
		Scene.Click("btExit");
		Assert.False(award.IsShowing());
		Assert.DoesNotContain("uiLoginAwardCreator", Engine.Dump());
		Assert.Equal(ButtonState.Normal, Menu.bt_League.buttonState);
	}

	[Fact]
	public void Award_NotOnFirstStartNorSameDay()
	{
		Scene.Reset();
		Scene.Launch();
		Assert.True(UI_LoginAward.instance == null);
		// Zero days back is a second launch on the same day, so no award appears.
		LaunchAfter(0, 1);
		Assert.True(UI_LoginAward.instance == null);
		Assert.Equal(ButtonState.Normal, Menu.bt_League.buttonState);
	}

	[Fact]
	public void Award_StreakDay2PlayerWrapsAndResets()
	{
		// Day 2: the first free player from 123 up, appended to the bought list.
		LaunchAfter(1, 1);
		GameData.SaveClubModeBuyPlayerNumber(1);
		// Written after launch but before the click, so the claim must read the bought list when
		// clicked.
		PlayerPrefs.SetString("ClubModeBuyPlayers", "[123]");
		Assert.Equal("Today", UI_LoginAward.instance.text7Days_White[1].text);
		Scene.Click("bt_AwardCoins");
		// Day 2 grants a player and no coins, and the bought count rises from 1 to 2.
		Assert.Equal(new[] { 123, 124 }, GameData.ReadClubModeBuyPlayers().Take(GameData.ReadClubModeBuyPlayerNumber()));
		Assert.Equal(0, GameData.ReadMySumCoins());
		Assert.Equal(2, GameData.ReadAwardHasContinuedLogin());
		// A streak of 7 wraps, and a gap of two days resets, to day 1.
		foreach ((int days, int streak) in new[] { (1, 7), (2, 3) })
		{
			LaunchAfter(days, streak);
			Scene.Click("bt_AwardCoins");
			// Each pass ends at exactly 200, not more, because LaunchAfter resets the saved coins.
			Assert.Equal(200, GameData.ReadMySumCoins());
			Assert.Equal(1, GameData.ReadAwardHasContinuedLogin());
		}
	}

	// Launches after the first club game, which opens the offer.
	static UI_LimitedTimeBuy LaunchOffer(int points)
	{
		Scene.Reset();
		// One played club game is what makes this launch open the offer.
		PlayerPrefs.SetInt("ClubModePlayedSumNumber", 1);
		GameData.SaveMySumPoints(points);
		Scene.Launch();
		Assert.True(UI_LimitedTimeBuy.instance.IsShowing());
		return UI_LimitedTimeBuy.instance;
	}

	[Fact]
	public void Offer_ShownOnceAfterFirstClubGame()
	{
		Scene.Reset();
		Scene.Launch();
		Assert.True(UI_LimitedTimeBuy.instance == null);
		Assert.False(GameData.ReadLimitedTimeHasShown());

		UI_LimitedTimeBuy offer = LaunchOffer(0);
		// Showing the offer marks it shown, turns on the menu's offer objects and saves its start
		// time within the last minute.
		Assert.True(GameData.ReadLimitedTimeHasShown());
		Assert.True(Menu.LimitedBuyObjects.active);
		Assert.InRange((DateTime.Now - ReadAndSaveSystemTime.GetSavedSystemTime()).TotalSeconds, 0, 60);
		// Exit marks it shown itself and enables the menu; it is not shown again.
		PlayerPrefs.SetInt("LimitedTimeHasShown", 0);
		Scene.Click("btExit");
		Scene.Frames(3);
		Assert.False(offer.IsShowing());
		Assert.DoesNotContain("uiLimitedTimeBuyCreator", Engine.Dump());
		Assert.True(GameData.ReadLimitedTimeHasShown());
		Assert.Equal(ButtonState.Normal, Menu.bt_League.buttonState);
		// Exactly one such event call is recorded across the launch and the exit.
		Assert.Single(Scene.Calls, "internalFlurryButton([39, 0])");
	}

	[Fact]
	public void Offer_MenuObjectsForFourDaysThenCancelled()
	{
		// At 3.99 days the offer is still inside its four days, so the objects stay and the button
		// works. At 4.01 days the launch cancels it.
		foreach ((double days, bool shown) in new[] { (3.99, true), (4.01, false) })
		{
			Scene.Reset();
			GameData.SaveLimitedTimeHasShown(true);
			ReadAndSaveSystemTime.SetSavedSystemTime(DateTime.Now.AddDays(-days));
			Scene.Launch();
			Assert.Equal(shown, Menu.LimitedBuyObjects.active);
			Assert.Equal(!shown, GameData.ReadLimitedTimeHasCancel());
			Assert.Equal(shown, Engine.Click("bt_LimitedBuy"));
		}
	}

	[Fact]
	public void Offer_CountsDownFromFourDays()
	{
		Scene.Reset();
		GameData.SaveLimitedTimeHasShown(true);
		// Started 1 day 2 hours ago (less 30 s, so the minutes hold still).
		ReadAndSaveSystemTime.SetSavedSystemTime(DateTime.Now - new TimeSpan(1, 2, 0, -30));
		Scene.Launch();
		Scene.Click("bt_LimitedBuy");
		UI_LimitedTimeBuy offer = UI_LimitedTimeBuy.instance;
		Assert.True(offer.IsShowing());
		// Four days is 96 hours. Taking away 26 hours leaves 70 hours and 30 seconds, so the text
		// starts "70:00:".
		Assert.StartsWith("70:00:", offer.LimitedTimeLeft.text);
		// Expired: zeros and no buy button.
		ReadAndSaveSystemTime.SetSavedSystemTime(DateTime.Now.AddDays(-5));
		// Hiding and showing the offer again makes it read the start saved 5 days back.
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_LimitedTimeBuy, UI_Manage_Message.UMM_Show_LimitedTimeBuy);
		Assert.Equal("00:00:00", offer.LimitedTimeLeft.text);
		Assert.False(offer.btBuy.gameObject.active);
	}

	[Fact]
	public void Buy_WithPointsGrantsElevenPlayersAndSwapsAnOwnedOne()
	{
		UI_LimitedTimeBuy offer = LaunchOffer(60);
		// ID 50, in the default club's row, is owned already (read at the click).
		GameData.SaveClubModeBuyPlayerNumber(1);
		PlayerPrefs.SetString("ClubModeBuyPlayers", "[50]");
		int squad = ReadTeamAndPlayerData.GetTeamClubCurrentData().teamSquad;
		// The 11 offer players for the current club's squad.
		int[] row = Enumerable.Range(0, 11).Select(i => LimitedBuyPlayerID.CanBuyPlayerID[squad, i]).ToArray();
		// The first ID from 50 to 121 (72 values) that is neither 50 nor already in the row, used
		// to replace the owned 50.
		int free = Enumerable.Range(50, 72).First(id => id != 50 && !row.Contains(id));
		int[] bought = row.Select(id => id == 50 ? free : id).ToArray();
		// Guards that the swap case actually happens.
		Assert.Contains(50, row);
		Scene.Click("btBuy");
		// The earlier 50 stays first, followed by the 11 granted IDs in row order.
		Assert.Equal(new[] { 50 }.Concat(bought), GameData.ReadClubModeBuyPlayers().Take(GameData.ReadClubModeBuyPlayerNumber()));
		Assert.Equal(bought, ReadTeamAndPlayerData.GetTeamClubCurrentData().otherTeammates);
		Assert.Equal(1000, GameData.ReadMySumCoins());
		// Buying adds 1000 coins and spends 55 points, taking 60 down to 5.
		Assert.Equal(5, GameData.ReadMySumPoints());
		Assert.True(GameData.ReadLimitedTimeHasCancel());
		Assert.False(offer.IsShowing());
		Assert.False(Menu.LimitedBuyObjects.active);
	}

	[Fact]
	public void Buy_WithFewPointsAsksForTheStorePointsPage()
	{
		// 10 points is below the 55 that the 60-point purchase spent.
		UI_LimitedTimeBuy offer = LaunchOffer(10);
		// Both are set to -1, which is not an expected member, so the asserts prove the click
		// wrote them.
		UI_Store.currentWindow = (StoreShowWhich)(-1);
		UI_Store.whichCall = (WhichUIShowStore)(-1);
		Scene.Click("btBuy");
		Assert.Equal(StoreShowWhich.Points, UI_Store.currentWindow);
		Assert.Equal(WhichUIShowStore.UI_MainMenu, UI_Store.whichCall);
		// Offer and menu both close for the store, and nothing is spent or granted.
		Assert.False(offer.IsShowing());
		Assert.False(Menu.IsShowing());
		Assert.Equal(10, GameData.ReadMySumPoints());
		Assert.Equal(0, GameData.ReadClubModeBuyPlayerNumber());
	}
}
