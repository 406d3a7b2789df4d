using LitJson;
using UnityEngine;

/// <summary>
/// Reads the club, country and player tables in Resources/Data, and my team's saved copy for each
/// game mode.
/// </summary>
public static class ReadTeamAndPlayerData
{
    static string Table(string name)
    {
        return (Resources.Load("Data/" + name) as TextAsset).text;
    }

    static CountryTeamProperties Team(string table, int n)
    {
        return JsonMapper.ToObject<CountryTeamProperties[]>(Table(table))[n];
    }

    public static CountryTeamProperties GetTeamClubInitialData(int n)
    {
        return Team("Clubs", n);
    }

    public static CountryTeamProperties GetTeamCountryInitialData(int n)
    {
        return Team("Countries", n);
    }

    /// <summary>
    /// Players.json holds a [name, grade] row for each ID.
    /// </summary>
    public static PlayerProperties GetPlayerInitialData(int id)
    {
        JsonData row = JsonMapper.ToObject(Table("Players"))[id];
        return new PlayerProperties { ID = id, name = (string)row[0], grade = (int)row[1] };
    }

    /// <summary>
    /// The copy saved under key, else team 0 of the table.
    /// </summary>
    static CountryTeamProperties Current(string key, string table)
    {
        if (PlayerPrefs.HasKey(key))
            return JsonMapper.ToObject<CountryTeamProperties>(PlayerPrefs.GetString(key));
        return Team(table, 0);
    }

    public static CountryTeamProperties GetTeamClubCurrentData()
    {
        return Current("TeamClubCurrentData", "Clubs");
    }

    public static CountryTeamProperties GetTeamCountryCurrentData()
    {
        return Current("TeamCountryCurrentData", "Countries");
    }

    public static CountryTeamProperties GetTeamQuickPlayCurrentData()
    {
        return Current("TeamQuickPlayCurrentData", "Clubs");
    }

    public static void SetTeamClubCurrentData(CountryTeamProperties team)
    {
        PlayerPrefs.SetString("TeamClubCurrentData", JsonMapper.ToJson(team));
    }
}
