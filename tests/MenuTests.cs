// The phone main menu: launch, League, World Cup, Friendly, More games, Rate, Options, the offer
// button and Back.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	// Reset with these saved ints, launch, and give back the menu.
	static UI_MainMenu Launch(params (string key, int value)[] saved)
	{
		// Saved ints are written between Reset and Launch so the launch reads them.
		Scene.Reset();
		foreach ((string key, int value) in saved)
			PlayerPrefs.SetInt(key, value);
		Scene.Launch();
		return UI_MainMenu.GetInstance();
	}

	[Fact]
	public void LaunchWaitsOutLoadingAndAdThenEnablesMenu()
	{
		// Reset(true) makes the load report TV mode; the plain Reset below does not.
		Scene.Reset(true);
		Scene.Load();
		Assert.True(AndroidUnityInteract.IsTVModeGame);
		Scene.Reset();
		Scene.Load();
		Assert.False(AndroidUnityInteract.IsTVModeGame);
		Assert.Contains("internalGetIsTvMode()", Scene.Calls);
		// After 4.8 seconds the menu is visible but its buttons are still disabled.
		Scene.Wait(4.8f);
		UI_MainMenu menu = UI_MainMenu.GetInstance();
		Assert.True(menu.IsShowing());
		Assert.Equal(ButtonState.Disable, menu.bt_League.buttonState);
		Scene.Click("bt_League");
		// A click during loading does not end the fake loading.
		Assert.DoesNotContain("internalHideFakeLoading()", Scene.Calls);
		// At 5.2 seconds in total, the ad shows and the fake loading hides.
		Scene.Wait(0.4f);
		Assert.Contains("internalShowFullScreenSmall()", Scene.Calls);
		Assert.Contains("internalHideFakeLoading()", Scene.Calls);
		Scene.Frames(2);
		// The menu stays disabled while the ad is up.
		Assert.Equal(ButtonState.Disable, menu.bt_League.buttonState);
		Scene.Key(KeyCode.Escape);
		Assert.Contains("internalHideFullScreenSmall()", Scene.Calls);
		Scene.Frames(3);
		// Escape only closed the ad; the early click was dropped.
		Assert.False(UI_Manage.GetInstance().ui_ExitTheGame.gameObject.active);
		Assert.True(menu.IsShowing());
		// The early League click had no effect, since no mode was saved.
		Assert.False(PlayerPrefs.HasKey("CurrentSelectWhichGameMode"));
		Assert.Equal(ButtonState.Normal, menu.bt_League.buttonState);
		Assert.Equal(ButtonState.Normal, menu.bt_Options.buttonState);
	}

	[Fact]
	public void LeagueSavesClubModeAndLeavesMenu()
	{
		// First time (choose club), then chosen before (career).
		foreach (int first in new[] { 1, 0 })
		{
			// The mode is preset to GM_QuickPlay so the check proves League writes GM_Club.
			UI_MainMenu menu = Launch(("IsFirstTimeChooseLeague", first), ("CurrentSelectWhichGameMode", (int)GameMode.GM_QuickPlay));
			Scene.Click("bt_League");
			Assert.Equal(GameMode.GM_Club, GameData.ReadCurrentSelectWhichGameMode());
			Assert.False(menu.IsShowing());
		}
	}

	[Fact]
	public void WorldCupResetsFinishedCupAndSplitsGroupsOnce()
	{
		int stage = (int)WorldCupProgress.Progress_32, over = (int)WorldCupProgress.Progress_GameOver;
		// A finished cup: back to choosing a team, no group stage.
		UI_MainMenu menu = Launch(("IsFirstTimeChooseWorldCup", 0), ("WorldCupCountryCurrentProgress", over));
		Scene.Click("bt_WorldCup");
		Assert.Equal(GameMode.GM_Country, GameData.ReadCurrentSelectWhichGameMode());
		// A finished cup returns to team choice, with no group screen and no split.
		Assert.True(GameData.ReadIsFirstTimeChooseWorldCup());
		Assert.False(menu.IsShowing());
		Assert.Null(UI_GroupStage.GetInstance());
		Assert.False(GameData.ReadWorldCupHasSplitGroup());

		// Team chosen: the groups are split and shown.
		Launch(("IsFirstTimeChooseWorldCup", 0), ("WorldCupCountryCurrentProgress", stage));
		Scene.Click("bt_WorldCup");
		Assert.True(GameData.ReadWorldCupHasSplitGroup());
		int[] groups = GameData.ReadWorldCupGroups();
		// The saved groups form a permutation of 0 to 31.
		Assert.Equal(Enumerable.Range(0, 32), groups.OrderBy(n => n));
		UI_GroupStage screen = UI_GroupStage.GetInstance();
		Assert.True(screen.IsShowing());
		for (int i = 0; i < 32; i++)
			Assert.Contains(ReadTeamAndPlayerData.GetTeamCountryInitialData(groups[i]).name, screen.textGroups[i / 4].text);
		Assert.Contains(screen.textGroups[7].text, Engine.Dump());

		// Already split, cup under way: the same groups again.
		string saved = PlayerPrefs.GetString("WorldCupGroups");
		Scene.Reset();
		PlayerPrefs.SetString("WorldCupGroups", saved);
		PlayerPrefs.SetInt("WorldCupHasSplitGroup", 1);
		PlayerPrefs.SetInt("IsFirstTimeChooseWorldCup", 0);
		Scene.Launch();
		Scene.Click("bt_WorldCup");
		Assert.Equal(saved, PlayerPrefs.GetString("WorldCupGroups"));
		Assert.True(UI_GroupStage.GetInstance().IsShowing());
	}

	[Fact]
	public void FriendlyAndOptionsSetTheirScreensUp()
	{
		UI_MainMenu menu = Launch();
		Scene.Click("bt_Friendiy");
		Assert.Equal(GameMode.GM_QuickPlay, GameData.ReadCurrentSelectWhichGameMode());
		// The friendly click also sends one event call and sets shouldRangeNumber.
		Assert.Contains("internalFlurryButton([5, 0])", Scene.Calls);
		Assert.True(UI_SelectTeams.shouldRangeNumber);
		Assert.False(menu.IsShowing());

		menu = Launch();
		// Preset to the other caller so the assert proves Options writes UI_MainMenu.
		UI_Options.whichCallMe = WhichCallMe.UI_GamePase;
		Scene.Click("bt_Options");
		Assert.Equal(WhichCallMe.UI_MainMenu, UI_Options.whichCallMe);
		Assert.False(menu.IsShowing());
	}

	[Fact]
	public void MoreGamesDotShowsAfterTwoGamesUntilTouched()
	{
		// One game played shows no dot; two games show it.
		UI_MainMenu menu = Launch(("HasPlayedGameTimesForMoreGame", 1));
		Assert.False(menu.objectMoreGamePoint.active);

		menu = Launch(("HasPlayedGameTimesForMoreGame", 2));
		Assert.True(menu.objectMoreGamePoint.active);
		Scene.Click("bt_MoreGames");
		Assert.Contains("internalMoreGames()", Scene.Calls);
		// Touching More Games hides the dot while the menu stays.
		Assert.False(menu.objectMoreGamePoint.active);
		Assert.True(menu.IsShowing());
		// Showing the menu again keeps the dot hidden, so the touch is remembered.
		UI_Manage.GetInstance().uiMainMenuCreator.Show();
		Assert.False(menu.objectMoreGamePoint.active);
	}

	[Fact]
	public void RateIsUsableOnlyWhileAnAdIsReady()
	{
		UI_MainMenu menu = Launch();
		// While an ad is ready, the textures at index 0 are used.
		Assert.Same(menu.MovieBackTextures[0], menu.MovieBack.texture);
		Scene.Click("bt_Rate");
		Assert.Contains("playUnityAds()", Scene.Calls);

		// Once no ad is ready, within 1.1 seconds Rate becomes disabled and the textures switch to
		// index 1.
		AndroidUnityInteract.currentActivity.hasAd = false;
		Scene.Wait(1.1f);
		Assert.Equal(ButtonState.Disable, menu.bt_Rate.buttonState);
		Assert.Same(menu.MovieBackTextures[1], menu.MovieBack.texture);
		Assert.Same(menu.MovieGoldTextures[1], menu.MovieGold.texture);
		// Calls are cleared so the next assert proves the disabled click played nothing.
		Scene.Calls.Clear();
		Scene.Click("bt_Rate");
		Assert.DoesNotContain("playUnityAds()", Scene.Calls);

		AndroidUnityInteract.currentActivity.hasAd = true;
		Scene.Wait(1.1f);
		Assert.Equal(ButtonState.Normal, menu.bt_Rate.buttonState);
		Assert.Same(menu.MovieBackTextures[0], menu.MovieBack.texture);
	}

	[Fact]
	public void OfferButtonOpensTheOffer()
	{
		Scene.Reset();
		PlayerPrefs.SetInt("LimitedTimeHasShown", 1);
		// Marked shown and started now, so the offer is still running and its button works.
		ReadAndSaveSystemTime.SetSavedSystemTime(DateTime.Now);
		Scene.Launch();
		Scene.Click("bt_LimitedBuy");
		Assert.True(UI_LimitedTimeBuy.GetInstance().IsShowing());
	}

	[Fact]
	public void BackAsksBeforeQuitting()
	{
		UI_MainMenu menu = Launch();
		UI_ExitTheGame exit = UI_Manage.GetInstance().ui_ExitTheGame;
		// Escape opens the exit dialog.
		Scene.Key(KeyCode.Escape);
		Assert.True(exit.gameObject.active);
		// While the dialog is open, menu buttons do nothing.
		Scene.Click("bt_MoreGames");
		Assert.DoesNotContain("internalMoreGames()", Scene.Calls);
		// No closes the dialog without quitting and gives the menu back.
		Scene.Click("bt_No");
		Assert.False(exit.gameObject.active);
		Assert.False(Engine.quit);
		Scene.Click("bt_MoreGames");
		Assert.Contains("internalMoreGames()", Scene.Calls);

		Scene.Key(KeyCode.Escape);
		// Yes quits.
		Scene.Click("bt_Yes");
		Assert.True(Engine.quit);
	}
}
