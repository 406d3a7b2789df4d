/// <summary>
/// Money kind with a single member, Golds.
/// </summary>
public enum MoneyType
{
    Golds,
}
