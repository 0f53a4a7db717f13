namespace telmeren.rLeaf.Serial
{
/// <summary>
/// Sent as the one body byte of its message: OFF is 0, ON is 1.
/// </summary>
public enum OnOffMode
{
    OFF,
    ON
}
}
