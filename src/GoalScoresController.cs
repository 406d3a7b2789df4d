/// <summary>
/// Both teams of the match: the ID (an index of the flag names), the name and the goals.
/// </summary>
public class GoalScoresController
{
	public int BlueTeamID;
	public int RedTeamID;
	public string BlueTeamName;
	public string RedTeamName;
	public int BlueTeamScores;
	public int RedTeamSocers;
}
