/// <summary>
/// World Cup stage; GameData reads an unsaved one as Progress_32.
/// </summary>
public enum WorldCupProgress
{
    Progress_32,
    Progress_1,
    Progress_GameOver
}
