/*
 * Keeps the game's saved state in PlayerPrefs: coins and points, the daily login streak, the offer
 * flags, the selected mode and opponents, club purchases and the World Cup draw. Bools pass
 * through GetBool/SetBool as ints, and int lists are stored as JSON text through LitJson. The two
 * static arrays are shared buffers. The club Read methods copy the saved list into them and return
 * that same array. SaveClubModeBuyPlayers writes back only a prefix of Club_Mode_Buy_Players,
 * sized by the separately saved ClubModeBuyPlayerNumber, so callers must update the array and that
 * count together.
 */
using System.Linq;
using LitJson;
using UnityEngine;

/// <summary>
/// Saved game data over PlayerPrefs, each value under its member's name without the Read/Save
/// prefix: bools as 0/1, lists as JSON text.
/// </summary>
public static class GameData
{
    /// <summary>
    /// Room for every player ID (0..964); the Read methods load the saved lists into them.
    /// </summary>
    public static int[] Club_Mode_Buy_Players = new int[965];
    /// <summary>
    /// Same size and loading pattern as Club_Mode_Buy_Players, filled by
    /// ReadClubModeCurrentCanBuyPlayers.
    /// </summary>
    public static int[] Club_Mode_Current_Can_Buy_Players = new int[965];

    static bool GetBool(string key, bool defaultValue = false)
    {
        // The default goes in as 1 or 0, so a missing key returns defaultValue. Any nonzero saved
        // int reads as true, not only 1.
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) != 0;
    }

    static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }

    static int[] GetList(string key)
    {
        // A missing key parses "[]", so an unsaved list comes back as an empty array rather than
        // null.
        return JsonMapper.ToObject<int[]>(PlayerPrefs.GetString(key, "[]"));
    }

    // money
    public static int ReadMySumCoins() { return PlayerPrefs.GetInt("MySumCoins"); }
    public static void SaveMySumCoins(int coins) { PlayerPrefs.SetInt("MySumCoins", coins); }
    public static int ReadMySumPoints() { return PlayerPrefs.GetInt("MySumPoints"); }
    public static void SaveMySumPoints(int points) { PlayerPrefs.SetInt("MySumPoints", points); }

    // daily login award; the last login time is a day number
    public static long ReadAwardLastLoginTime() { return PlayerPrefs.GetInt("AwardLastLoginTime"); }
    public static void SaveAwardLastLoginTime(long day) { PlayerPrefs.SetInt("AwardLastLoginTime", (int)day); }
    public static int ReadAwardHasContinuedLogin() { return PlayerPrefs.GetInt("AwardHasContinuedLogin"); }
    public static void SaveAwardHasContinuedLogin(int days) { PlayerPrefs.SetInt("AwardHasContinuedLogin", days); }
    /// <summary>
    /// Reads true until something saves false, so a launch with no saved data counts as a first
    /// start.
    /// </summary>
    public static bool ReadIsFirstTimeStartGameForEveryDayLogin() { return GetBool("IsFirstTimeStartGameForEveryDayLogin", true); }
    public static void SaveIsFirstTimeStartGameForEveryDayLogin(bool value) { SetBool("IsFirstTimeStartGameForEveryDayLogin", value); }

    // limited-time offer
    public static bool ReadLimitedTimeHasShown() { return GetBool("LimitedTimeHasShown"); }
    public static void SaveLimitedTimeHasShown(bool value) { SetBool("LimitedTimeHasShown", value); }
    public static bool ReadLimitedTimeHasCancel() { return GetBool("LimitedTimeHasCancel"); }
    public static void SaveLimitedTimeHasCancel(bool value) { SetBool("LimitedTimeHasCancel", value); }

    // more games, rate
    public static int ReadHasPlayedGameTimesForMoreGame() { return PlayerPrefs.GetInt("HasPlayedGameTimesForMoreGame"); }
    public static bool ReadHasTouchedMoreGame() { return GetBool("HasTouchedMoreGame"); }
    public static void SaveHasTouchedMoreGame(bool value) { SetBool("HasTouchedMoreGame", value); }
    public static bool readHasShowRate() { return GetBool("HasShowRate"); }

    // game mode and match
    public static GameMode ReadCurrentSelectWhichGameMode() { return (GameMode)PlayerPrefs.GetInt("CurrentSelectWhichGameMode"); }
    /// <summary>
    /// Stored as the enum's int, so an unsaved mode reads back as 0, which is GM_Club.
    /// </summary>
    public static void SaveCurrentSelectWhichGameMode(GameMode mode) { PlayerPrefs.SetInt("CurrentSelectWhichGameMode", (int)mode); }
    public static bool ReadIsMyTeamServe() { return GetBool("IsMyTeamServe"); }
    public static int ReadClubOppsTeamNumber() { return PlayerPrefs.GetInt("ClubOppsTeamNumber"); }
    public static int ReadCountryOppsTeamNumber() { return PlayerPrefs.GetInt("CountryOppsTeamNumber"); }
    public static int ReadQuickPlayOppsTeamNumber() { return PlayerPrefs.GetInt("QuickPlayOppsTeamNumber"); }

    // club mode
    public static bool ReadIsFirstTimeChooseLeague() { return GetBool("IsFirstTimeChooseLeague", true); }
    public static int ReadClubModePlayedSumNumber() { return PlayerPrefs.GetInt("ClubModePlayedSumNumber"); }
    public static void SaveClubModeRefreshCurrentPlayedNumber(int number) { PlayerPrefs.SetInt("ClubModeRefreshCurrentPlayedNumber", number); }
    public static bool ReadClubModeHasRefreshedPlayer() { return GetBool("ClubModeHasRefreshedPlayer"); }
    public static int ReadClubModeCurrentCanBuyNumber() { return PlayerPrefs.GetInt("ClubModeCurrentCanBuyNumber"); }
    public static int ReadClubModeBuyPlayerNumber() { return PlayerPrefs.GetInt("ClubModeBuyPlayerNumber"); }
    public static void SaveClubModeBuyPlayerNumber(int number) { PlayerPrefs.SetInt("ClubModeBuyPlayerNumber", number); }

    public static int[] ReadClubModeBuyPlayers()
    {
        // CopyTo overwrites only the first N slots, where N is the saved list's length. Later
        // slots keep whatever an earlier read or a caller put there, so only the first
        // ReadClubModeBuyPlayerNumber() entries are meaningful. The shared buffer is returned, so
        // a caller's edits to it are what SaveClubModeBuyPlayers later writes.
        GetList("ClubModeBuyPlayers").CopyTo(Club_Mode_Buy_Players, 0);
        return Club_Mode_Buy_Players;
    }

    /// <summary>
    /// Saves the first ReadClubModeBuyPlayerNumber() entries of Club_Mode_Buy_Players.
    /// </summary>
    public static void SaveClubModeBuyPlayers()
    {
        // The count is read at call time, so save the new count first. For example, a count of 2
        // with the array starting 123, 124, 0 saves "[123,124]". A count that was not raised drops
        // the newest entry.
        PlayerPrefs.SetString("ClubModeBuyPlayers", JsonMapper.ToJson(Club_Mode_Buy_Players.Take(ReadClubModeBuyPlayerNumber()).ToArray()));
    }

    public static int[] ReadClubModeCurrentCanBuyPlayers()
    {
        // A saved list shorter than an earlier one leaves the old tail in the buffer, as with the
        // bought list.
        GetList("ClubModeCurrentCanBuyPlayers").CopyTo(Club_Mode_Current_Can_Buy_Players, 0);
        return Club_Mode_Current_Can_Buy_Players;
    }

    /// <summary>
    /// One more bought player of that grade: a count per grade.
    /// </summary>
    public static void SetClubBuyedPlayerGrades(int grade)
    {
        // The grade is appended to the key, so grade 3 uses "ClubBuyedPlayerGrades3". A missing
        // key reads 0, so the first purchase of a grade stores 1.
        PlayerPrefs.SetInt("ClubBuyedPlayerGrades" + grade, PlayerPrefs.GetInt("ClubBuyedPlayerGrades" + grade) + 1);
    }

    // world cup
    public static bool ReadIsFirstTimeChooseWorldCup() { return GetBool("IsFirstTimeChooseWorldCup", true); }
    /// <summary>
    /// Writes the same key ReadIsFirstTimeChooseWorldCup reads, putting the cup back to choosing a
    /// team.
    /// </summary>
    public static void ResetFirstTimeChooserWorldCupTeam() { SetBool("IsFirstTimeChooseWorldCup", true); }
    /// <summary>
    /// An unsaved progress reads as Progress_32.
    /// </summary>
    public static WorldCupProgress ReadWorldCupCountryCurrentProgress() { return (WorldCupProgress)PlayerPrefs.GetInt("WorldCupCountryCurrentProgress", (int)WorldCupProgress.Progress_32); }
    public static bool ReadWorldCupHasSplitGroup() { return GetBool("WorldCupHasSplitGroup"); }
    public static void SaveWorldCupHasSplitGroup(bool value) { SetBool("WorldCupHasSplitGroup", value); }

    /// <summary>
    /// Shuffles the 32 countries' numbers into 8 groups of 4: group g is entries 4g..4g+3.
    /// </summary>
    public static void ReSplitGroupWorldCup()
    {
        System.Random random = new System.Random();
        // Sorting 0..31 by one random key per element gives a permutation, so each country number
        // appears exactly once. This method does not set WorldCupHasSplitGroup; callers record the
        // split with SaveWorldCupHasSplitGroup.
        PlayerPrefs.SetString("WorldCupGroups", JsonMapper.ToJson(Enumerable.Range(0, 32).OrderBy(i => random.Next()).ToArray()));
    }

    /// <summary>
    /// Returns a new array on each call, unlike the club reads, and an empty one if no split was
    /// ever saved.
    /// </summary>
    public static int[] ReadWorldCupGroups() { return GetList("WorldCupGroups"); }
}
