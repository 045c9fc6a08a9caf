/// <summary>
/// Enumerates the game's phases and its two play modes, level and rapid.
/// </summary>
public enum GAMESTATE
{
    MENU, PAUSED, OVER, START
}

public enum GAMEMODE
{
    LEVEL, RAPID
}
