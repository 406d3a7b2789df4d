using UnityEngine;

/// <summary>
/// The world cup's 8 groups of 4 countries, as GameData saved them, a GUIText a group.
/// </summary>
public class UI_GroupStage : MonoInstance<UI_GroupStage>, UIBase
{
    public GUIText[] textGroups = new GUIText[8];

    public void Show(UI_GroupStage_Creator _uiParent)
    {
        gameObject.SetActiveRecursively(true);
        // Group g holds entries 4g to 4g+3.
        int[] groups = GameData.ReadWorldCupGroups();
        for (int g = 0; g < 8; g++)
        {
            string text = "Group " + (char)('A' + g) + ":";
            for (int i = 0; i < 4; i++)
            {
                text += (i == 0 ? " " : ", ") + ReadTeamAndPlayerData.GetTeamCountryInitialData(groups[g * 4 + i]).name;
            }
            textGroups[g].text = text;
        }
    }

    public void Hide()
    {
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
        return gameObject.active;
    }
}
