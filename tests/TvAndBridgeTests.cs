// The TV remote and the Android bridge.
using System;
using UnityEngine;
using Xunit;

public class TvAndBridgeTests
{
	// On TV there is no ad to close (and Escape would quit), so the launch is just waited out.
	static UI_MainMenu TvMenu()
	{
		Scene.Load();
		Scene.Wait(6);
		return UI_MainMenu.GetInstance();
	}

	[Fact]
	public void TvRemoteStartsTheFocusedButton()
	{
		Scene.Reset(tv: true);
		PlayerPrefs.SetInt("IsFirstTimeChooseWorldCup", 0);
		UI_MainMenu menu = TvMenu();
		Scene.Key(KeyCode.DownArrow);
		Scene.Key(KeyCode.Return);
		Assert.True(UI_GroupStage.GetInstance().IsShowing());
		Assert.False(menu.IsShowing());
	}

	[Fact]
	public void TvFocusWrapsSkipsDisabledAndTakesOfferWhileShown()
	{
		// No offer: up from League wraps to Options, then Rate, disabled on TV (no ad): no click.
		Scene.Reset(tv: true);
		UI_Options.whichCallMe = WhichCallMe.UI_GamePase;
		AndroidUnityInteract.unityAdsType = (MoneyType)1;
		UI_MainMenu menu = TvMenu();
		Scene.Key(KeyCode.UpArrow);
		Scene.Key(KeyCode.LeftArrow);
		Scene.Key(KeyCode.Return);
		Assert.Equal((MoneyType)1, AndroidUnityInteract.unityAdsType);
		Assert.True(menu.IsShowing());
		Scene.Key(KeyCode.RightArrow);
		Scene.Key(KeyCode.JoystickButton0);
		Assert.Equal(WhichCallMe.UI_MainMenu, UI_Options.whichCallMe);
		Assert.False(menu.IsShowing());

		// Offer: its screen takes the remote (btBuy, btExit), then the menu's offer button is last.
		Scene.Reset(tv: true);
		PlayerPrefs.SetInt("ClubModePlayedSumNumber", 1);
		TvMenu();
		UI_LimitedTimeBuy offer = UI_LimitedTimeBuy.GetInstance();
		Assert.True(offer.IsShowing());
		Scene.Key(KeyCode.DownArrow);
		Scene.Key(KeyCode.Return);
		Assert.False(offer.IsShowing());
		Scene.Key(KeyCode.UpArrow);
		Scene.Key(KeyCode.Return);
		Assert.True(offer.IsShowing());
	}

	[Fact]
	public void BridgeCallsReachTheActivityAndTimesAreRead()
	{
		Scene.Reset();
		Scene.Load();
		Scene.Wait(2);
		Assert.InRange(AndroidUnityInteract.GetCurrentRunTime(), 1.9f, 2.1f);
		Scene.Calls.Clear();
		AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.reset_cup, 7);
		AndroidUnityInteract.showFeatureView(AndroidUnityInteract.FeatureViewPosType.Bottom_Left);
		AndroidUnityInteract.hideFeatureView();
		AndroidUnityInteract.disableFeatureScreen();
		AndroidUnityInteract.showMoreGames();
		AndroidUnityInteract.rating();
		AndroidUnityInteract.BuyPlayerSuccess();
		AndroidUnityInteract.PlayUnityAds(MoneyType.Golds);
		AndroidUnityInteract.showFullScreenSmallExit();
		Assert.Equal(new[] { "internalFlurryButton([42, 7])", "internalShowFeatureView(4)",
			"internalHideFeatureView()", "internalDisableFeatureScreen()", "internalMoreGames()",
			"internalDirectToMarket()", "internalSuccessfullyPurchased()", "playUnityAds()",
			"internalShowFullScreenExitSmall()" }, Scene.Calls);
		Assert.True(AndroidUnityInteract.isFullScreenSmallShowing());

		// Server time in Unix seconds; the day number is that / 86400.
		long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		long serve = AndroidUnityInteract.GetServeTime();
		Assert.InRange(serve, now - 5, now + 5);
		Assert.Equal(serve / 86400, UI_MainMenu.GetCurrentDayTime());
	}

	[Fact]
	public void BridgeDebugTvAndNoActivityBranches()
	{
		// Debug mode: no activity is reached, fixed answers, TV mode stays off.
		Scene.Reset(tv: true);
		AndroidUnityInteract.isDebugMode = true;
		Scene.Load();
		Scene.Wait(1);
		Assert.Null(AndroidUnityInteract.currentActivity);
		Assert.False(AndroidUnityInteract.IsTVModeGame);
		Assert.Equal(0, AndroidUnityInteract.GetServeTime());
		Assert.Equal(0f, AndroidUnityInteract.GetCurrentRunTime());
		Assert.False(AndroidUnityInteract.isFakeLoadingShowing());
		AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.LTO_show);
		AndroidUnityInteract.hideFullScreenSmall();
		Assert.Empty(new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").calls);

		// TV: no ads or feature view, though the ad type is kept; hiding still calls.
		Scene.Reset(tv: true);
		Scene.Load();
		Assert.True(AndroidUnityInteract.IsTVModeGame);
		Scene.Calls.Clear();
		AndroidUnityInteract.showFullScreenSmall();
		AndroidUnityInteract.showFeatureView(AndroidUnityInteract.FeatureViewPosType.LEFT);
		AndroidUnityInteract.PlayUnityAds((MoneyType)1);
		AndroidUnityInteract.hideFullScreenSmall();
		Assert.Equal((MoneyType)1, AndroidUnityInteract.unityAdsType);
		Assert.Equal(new[] { "internalHideFullScreenSmall()" }, Scene.Calls);

		// No activity: jc gets it again while set; with neither, the fallback answers.
		AndroidUnityInteract.currentActivity = null;
		AndroidUnityInteract.isFakeLoadingShowing();
		Assert.NotNull(AndroidUnityInteract.currentActivity);
		AndroidUnityInteract.currentActivity = null;
		AndroidUnityInteract.jc = null;
		Assert.Equal(100f, AndroidUnityInteract.GetCurrentRunTime());
		Assert.Equal(-2, AndroidUnityInteract.GetServeTime());
		Assert.True(AndroidUnityInteract.isFakeLoadingShowing());
	}

	[Fact]
	public void SecondBridgeObjectIsDestroyedFirstStays()
	{
		Scene.Reset();
		Scene.Load();
		// The third checks that destroying the second did not free the first's place.
		AndroidUnityInteract second = new GameObject("second").AddComponent<AndroidUnityInteract>();
		AndroidUnityInteract third = new GameObject("third").AddComponent<AndroidUnityInteract>();
		Assert.True(second == null && third == null);
		Assert.StartsWith("AndroidUnityInteract" + Environment.NewLine, Engine.Dump());
	}
}
