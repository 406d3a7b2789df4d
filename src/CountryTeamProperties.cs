/// <summary>
/// A club or country team, as in the tables in Resources/Data; ID is its index in its table.
/// </summary>
public class CountryTeamProperties
{
    public int ID;
    public string name;
    public int teamSquad; // formation, 0..11
    public int[] teammatesStarting; // 11 player IDs
    public int[] teammatesSubstitutes; // 7 player IDs
    public int otherTeammatesNumber;
    public int[] otherTeammates;
}
