/// <summary>
/// Chooses whether the pre-match panel shows the player's team or the opponents.
/// </summary>
public enum ShowWhichTeam
{
    ShowMyTeam,
    ShowOppsTeam,
}
