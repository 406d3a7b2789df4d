/// <summary>
/// Setting read by the team selection screen, which is outside this code.
/// </summary>
public class UI_SelectTeams
{
    public static bool shouldRangeNumber;
}
