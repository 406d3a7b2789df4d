/// <summary>
/// Setting read by the options screen, which is outside this code.
/// </summary>
public class UI_Options
{
    public static WhichCallMe whichCallMe;
}
