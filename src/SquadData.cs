public class SquadData
{
    /// <summary>
    /// Shirt numbers: a row for each team ID, 11 starters then 7 substitutes.
    /// </summary>
    public static int[,] TeamInitalNumber = new int[32, 18];

    static SquadData()
    {
        for (int team = 0; team < 32; team++)
            for (int i = 0; i < 18; i++)
                TeamInitalNumber[team, i] = i + 1;
    }
}
