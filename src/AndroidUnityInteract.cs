/*
 * Bridges Unity game code to Java methods on the current Android activity: ads, a fake loading
 * screen, feature views, analytics events, server time and TV-mode detection. A single persistent
 * MonoBehaviour caches the activity from UnityPlayer in Awake, and the static wrappers call named
 * Java methods on that cached object. Each wrapper returns a fixed value when isDebugMode is set,
 * and another when the activity is null, so calls made before Awake never reach Java. Several ad
 * wrappers also return early when IsTVModeGame is set, which Awake fills in after Init.
 */
using UnityEngine;
public class AndroidUnityInteract : MonoBehaviour
{

    /// <summary>
    /// Filled in by Awake from GetIsTvMode; the show and ready wrappers for ads and feature views
    /// check it.
    /// </summary>
    public static bool IsTVModeGame = false; 
    public static float FAKE_LOADING_TIME = 5.0f;
    public static float launchWaitTime = 0f;
    public static bool isWaittingLaunch = true;
    /// <summary>
    /// When true, Init never creates the UnityPlayer class, so jc and currentActivity stay null and
    /// every wrapper returns its debug value.
    /// </summary>
    public static bool isDebugMode = false;//打平台包不能用true

    /// <summary>
    /// Shared buffer for FlurryTouched: index 0 holds the event code and index 1 the extra value,
    /// overwritten on each call.
    /// </summary>
    private static int[] paraArray = new int[2];
    private static AndroidUnityInteract instance;

    public static AndroidJavaClass jc = null;           //组件类
    public static AndroidJavaObject currentActivity = null;  //框架


    /// <summary>
    /// Sent to Java as its ordinal, MIDDLE 0 through Bottom_Left 4, so reordering entries changes
    /// what Java receives.
    /// </summary>
    public enum FeatureViewPosType {
        MIDDLE,
        LEFT,
        RIGHT,
        MIDDLE_LONG,
        Bottom_Left,
    };

    /// <summary>
    /// Sent as its ordinal in paraArray[0], chooseClub 0 up to reset_cup 42; inserting an entry
    /// anywhere but the end shifts every later code.
    /// </summary>
    public enum FlurryType {
        chooseClub,
        season_Start,
        leagueResult,
        chooseCountry,
        cupResul,
        friendly_enter,
        friendly_start,
        friendly_finish,
        goal_easy,
        goal_normal,
        goal_hard,
        concede_easy,
        concede_normal,
        concede_hard,
        gd_easy,
        gd_normal,
        gd_hard,
        match_et,
        match_pk,
        match_quit,
        match_foul,
        buyItem_pace,
        buyItem_shooting,
        buyItem_passing,
        buyItem_defending,
        buyItem_physical,
        buyItem_gk,
        useItem_pace,
        useItem_shooting,
        useItem_passing,
        useItem_defending,
        useItem_physical,
        useItem_gk,
        player_buy,
        player_release,
        refresh_free, 
        refresh_pay,
        charge_coins,
        charge_points,
        LTO_show,
        LTO_success,
        reset_league,
        reset_cup
    }


    /// <summary>
    /// Reads UnityPlayer's static currentActivity field and caches both the class and the activity
    /// for the static wrappers.
    /// </summary>
    private void Init()
    {
        Debug.Log("AndroidUnityInteract .Init");
        if (isDebugMode == true)
			return;
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }
    /// <summary>
    /// Init runs before the duplicate check, so even a duplicate that is then destroyed refreshes
    /// jc and currentActivity. GetIsTvMode must come after Init because it needs the activity.
    /// </summary>
    void Awake()
    {
        Init();
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(this);
        }
        IsTVModeGame = GetIsTvMode();
    }

    void OnDestroy()
    {
        // Only the owning instance clears the singleton, so a destroyed duplicate leaves it in
        // place.
        if (this == instance)
        {
            instance = null;
        }
    }


    //游戏运行时间
    public static float GetCurrentRunTime()
    {
        if (isDebugMode == true)
			return 0f;
        if (currentActivity != null)
        {
            // Divides the Java value by 1000, so 2500 becomes 2.5; with no activity the method
            // returns 100.
            return currentActivity.Call<float>("internalGetLeftTime") / 1000.0f;
        }
        return 100;
    }

    public static void disableFakeLoading()
    {
        if (isDebugMode == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalHideFakeLoading");
        }
    }

    public static bool isFakeLoadingShowing()
    {
        if (isDebugMode == true)
			return false;//已隐藏的状态
        if (jc != null)
        {
            // Re-reads the activity from UnityPlayer on every call instead of trusting the cached
            // one.
            currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
        if (currentActivity != null)
        {
            return currentActivity.Call<bool>("isFakeLoadingShowing");
        }
        // With no activity the loading screen counts as still showing, the opposite of the debug
        // result.
        return true;
    }

    public static void disableFeatureScreen()
    {
        if (isDebugMode == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalDisableFeatureScreen");
        }
    }



    /// <summary>
    /// Skipped on TV as well as in debug; the matching hide call is not skipped on TV.
    /// </summary>
    public static void showFullScreenSmall()
    {
        if (isDebugMode == true || IsTVModeGame == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalShowFullScreenSmall");
        }
    }

    public static void hideFullScreenSmall()
    {
        if (isDebugMode == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalHideFullScreenSmall");
        }
    }

    public static void showFullScreenSmallExit()
    {
        if (isDebugMode == true || IsTVModeGame == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalShowFullScreenExitSmall");
        }
    }

    //服务器时间
    public static long  GetServeTime()
    {
        if (isDebugMode == true)
			return 0;
        if (currentActivity != null)
        {
           return  currentActivity.Call<long>("GetServeTime");
        }
        // -2 marks a missing activity, distinct from the debug value 0.
        return -2;
    }

    public static bool isFullScreenSmallShowing()
    {
        if (isDebugMode == true)
			return false;
        if (currentActivity != null)
        {
            return currentActivity.Call<bool>("internalIsFullScreenSmallShowing");
        }
        return false;
    }


    public static bool isFullScreenSmallReady()
    {
        if (isDebugMode == true || IsTVModeGame == true)
			return false;
        if (currentActivity != null)
        {
            // The Java method name must match the Java side character for character, as written.
            return currentActivity.Call<bool>("internalIsFulScreenSmallReady");
        }
        return false;
    }


    //显示featureview
    public static void showFeatureView(FeatureViewPosType type)
    {
        if (isDebugMode == true || IsTVModeGame == true)
			return;
        if (currentActivity != null)
        {
            // The enum is cast to int so Java receives its ordinal.
            currentActivity.Call("internalShowFeatureView", (int)type);
        }
    }

    public static void hideFeatureView()
    {
        if (isDebugMode == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalHideFeatureView");
        }
    }

    //更多游戏
    public static void showMoreGames()
    {
        if (isDebugMode == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalMoreGames");
        }
    }

    //应用评级
    public static void rating()
    {
        if (isDebugMode == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalDirectToMarket");
        }
    }

    //应用内购买成功
    public static void BuyPlayerSuccess()
    {
        if (isDebugMode == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("internalSuccessfullyPurchased");
        }
    }

    public static void FlurryTouched(FlurryType flurryType, int para = 0)
    {
        if (isDebugMode == true)
			return;
        paraArray[0] = (int)flurryType;
        paraArray[1] = para;
        if (currentActivity != null)
        {
            // The array is wrapped in object[] so Java receives it as one int[] argument.
            currentActivity.Call("internalFlurryButton", new object[] { paraArray });
        }
    }

    public static bool GetIsTvMode()
    {
        if (isDebugMode == true)
			return false;
        if (currentActivity != null)
        {
            return currentActivity.Call<bool>("internalGetIsTvMode");
        }
        Debug.Log("GetIsTvMode():currentActivity==null");
        return false;
    }




    //奖励观看广告
    public static MoneyType unityAdsType = MoneyType.Golds;
    /// <summary>
    /// The reward type is stored before the debug and TV checks, so unityAdsType changes even when
    /// no ad is played.
    /// </summary>
    public static void PlayUnityAds(MoneyType type)
    {
        unityAdsType = type;
        if (isDebugMode == true || IsTVModeGame == true)
			return;
        if (currentActivity != null)
        {
            currentActivity.Call("playUnityAds");
        }
    }

    public static bool IsUnityAdsReady()
    {
       if (isDebugMode == true || IsTVModeGame == true)
			return false;
        if (currentActivity != null)
        {
            return currentActivity.Call<bool>("UnityAdsIsReady");
        }
       return false;
    }


    /// <summary>
    /// Returns false in debug mode, on TV, or with no activity; only the Java side can return true.
    /// </summary>
    public static bool CanShowAdsVersion()
    {
        if (isDebugMode == true || IsTVModeGame == true)
			return false;
        if (currentActivity != null)
        {
            return currentActivity.Call<bool>("CanShowAdsVersion");
        }
        return false;
    }

}
