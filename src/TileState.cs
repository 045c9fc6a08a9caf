/// <summary>
/// Lists the three states a tile can take: normal, selected or disable.
/// </summary>
public enum TileState
{
    normal, selected, disable
}
