/// <summary>
/// Flag texture paths for Resources.Load: the folder plus the name at the team's ID.
/// </summary>
public class ResourcesName
{
    public static string ClubFlagDir = "Flags/Club/";
    public static string[] ClubFlagString = { "ClubA", "ClubB", "ClubC", "ClubD" };
    public static string CountryFlagDir = "Flags/Country/";
    public static string[] ForResourceCountryFlagString =
    {
        "Brazil", "Croatia", "Mexico", "Cameroon", "Spain", "Netherlands", "Chile", "Australia",
        "Colombia", "Greece", "IvoryCoast", "Japan", "Uruguay", "CostaRica", "England", "Italy",
        "Switzerland", "Ecuador", "France", "Honduras", "Argentina", "Bosnia", "Iran", "Nigeria",
        "Germany", "Portugal", "Ghana", "USA", "Belgium", "Algeria", "Russia", "SouthKorea"
    };
}
