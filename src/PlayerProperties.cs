/// <summary>
/// A player's ID, name and grade, held as plain public fields.
/// </summary>
public class PlayerProperties
{
    public int ID;
    public string name;
    public int grade;
}
