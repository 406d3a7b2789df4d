/*
 * Fills the pre-match team sheet for one team. Show picks my team or the opponent by the static
 * showWhichTeam and the saved game mode, then sets the flag, name and formation, and the 11
 * starters and 7 substitutes with their shirt numbers. Hide and IsShowing switch and read the
 * object's active state.
 */
using UnityEngine;

public class UI_GameStart : MonoInstance<UI_GameStart>, UIBase
{
    /// <summary>
    /// Set before Show. It and the game mode must match one of the cases below, or
    /// countryTeamProperties stays null and the lines after the switch throw.
    /// </summary>
    public static ShowWhichTeam showWhichTeam;
    public GUITexture guiTeamFlag;
    public GUIText textTeamSquad;
    public GUIText textTeamName;

    /// <summary>
    /// Indexed by the team's teamSquad, 0..11; for example, 3 shows 4-3-3(1).
    /// </summary>
    string[] TeamSquad = new string[12]{
    "4-4-2(1)",
    "4-4-2(2)",
    "4-4-2(3)",
    "4-3-3(1)",
    "4-3-3(2)",
    "4-2-3-1(1)",
    "4-2-3-1(2)",
    "5-3-2",
    "4-3-2-1",
    "4-1-4-1",
    "5-4-1",
    "3-4-1-2",
    };
    public GUIText[] textStartingName = new GUIText[11];
    public GUIText[] textStartingNumber = new GUIText[11];
    public GUIText[] textSubstituteName = new GUIText[7];
    public GUIText[] textSubstituteNumber = new GUIText[7];
    public void Show(UI_GameStart_Creator _uiParent)
    {
        gameObject.SetActiveRecursively(true);
        CountryTeamProperties countryTeamProperties = null;
        string flagString = string.Empty;
        switch (showWhichTeam) 
        {
            case ShowWhichTeam.ShowMyTeam:
                // My team comes from the mode's saved current copy, or from team 0 of its table
                // when none is saved; quick play uses the club table and club flags.
                switch (GameData.ReadCurrentSelectWhichGameMode()) 
                {
                    case GameMode.GM_QuickPlay:
                        countryTeamProperties = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
                        // The flag name is picked by the team's ID, so a club ID must lie within
                        // ClubFlagString's four entries and a country ID within the country list's
                        // 32.
                        flagString = ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[countryTeamProperties.ID];
                        break;
                    case GameMode.GM_Country:
                        countryTeamProperties = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
                        flagString = ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[countryTeamProperties.ID];
                        break;
                    case GameMode.GM_Club:
                        countryTeamProperties = ReadTeamAndPlayerData.GetTeamClubCurrentData();
                        flagString = ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[countryTeamProperties.ID];
                        break;
                    }
                break;
            case ShowWhichTeam.ShowOppsTeam:
                // The opponent comes from the initial table, at the number GameData holds for the
                // mode.
                switch (GameData.ReadCurrentSelectWhichGameMode()) 
                {
                    case GameMode.GM_QuickPlay:
                        countryTeamProperties = ReadTeamAndPlayerData.GetTeamClubInitialData(GameData.ReadQuickPlayOppsTeamNumber());
                        flagString = ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[countryTeamProperties.ID];
                        break;
                    case GameMode.GM_Country:
                        countryTeamProperties = ReadTeamAndPlayerData.GetTeamCountryInitialData(GameData.ReadCountryOppsTeamNumber());
                        flagString = ResourcesName.CountryFlagDir + ResourcesName.ForResourceCountryFlagString[countryTeamProperties.ID];
                        break;
                    case GameMode.GM_Club:
                        countryTeamProperties = ReadTeamAndPlayerData.GetTeamClubInitialData(GameData.ReadClubOppsTeamNumber());
                        flagString = ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString[countryTeamProperties.ID];
                        break;
                    }
                break;
        }

        guiTeamFlag.texture = Resources.Load(flagString) as Texture2D;
        textTeamName.text = countryTeamProperties.name;
        textTeamSquad.text = TeamSquad[countryTeamProperties.teamSquad];

        PlayerProperties pP = null;
        // Needs at least 11 starting and 7 substitute IDs, and bound GUIText slots; each shirt
        // number comes from SquadData's row for the team ID, not from the player.
        for (int i = 0; i < 11; i++){
            pP = ReadTeamAndPlayerData.GetPlayerInitialData(countryTeamProperties.teammatesStarting[i]);
            textStartingName[i].text = pP.name;
            textStartingNumber[i].text = SquadData.TeamInitalNumber[countryTeamProperties.ID, i].ToString();
        }

        for (int i = 0; i < 7; i++)
        {
            pP = ReadTeamAndPlayerData.GetPlayerInitialData(countryTeamProperties.teammatesSubstitutes[i]);
            textSubstituteName[i].text = pP.name;
            // Substitutes take columns 11 to 17, so with SquadData's numbering of i + 1 the first
            // substitute shows 12.
            textSubstituteNumber[i].text = SquadData.TeamInitalNumber[countryTeamProperties.ID, i + 11].ToString();
        }
    }

    void Update()
    {
    }

    public void UpdateScore()
    {
    }
    public void Hide()
    {
        // Deactivates the children too, so Show's SetActiveRecursively(true) is needed to bring
        // them back.
        gameObject.SetActiveRecursively(false);
    }

    public void EnableButtons()
    {
    }
    public void DisableButtons()
    {
    }
    public bool IsShowing()
    {
        // Reads only this object's own active flag.
        return gameObject.active;
    }
}
