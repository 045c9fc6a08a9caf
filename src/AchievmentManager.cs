/*
 * Defines a fixed set of string constants, one per achievement, so other code can name an
 * achievement by a member rather than repeating its identifier text. The class has no state or
 * methods. Because each value is a const, it is copied into calling code at compile time, so a
 * changed value takes effect only after those callers are rebuilt.
 */
using Prime31;
using UnityEngine;

/// <summary>
/// Declared static, so it cannot be instantiated; members are read as
/// AchievmentManager.achievement_moon and so on.
/// </summary>
public static class AchievmentManager
{
    /// <summary>
    /// All values below are distinct, so each name maps to its own identifier.
    /// </summary>
    public const string achievement_tethys = "YOUR_ACHIEVEMENT_ID_TETHYS";
    public const string achievement_titan = "YOUR_ACHIEVEMENT_ID_TITAN";
    public const string achievement_lapetus = "YOUR_ACHIEVEMENT_ID_LAPETUS";
    public const string achievement_star = "YOUR_ACHIEVEMENT_ID_STAR";
    public const string achievement_callisto = "YOUR_ACHIEVEMENT_ID_CALLISTO";
    public const string achievement_the_fives = "YOUR_ACHIEVEMENT_ID_THE_FIVES";
    public const string achievement_saturn = "YOUR_ACHIEVEMENT_ID_SATURN";
    public const string achievement_earth = "YOUR_ACHIEVEMENT_ID_EARTH";
    public const string achievement_uranus = "YOUR_ACHIEVEMENT_ID_URANUS";
    public const string achievement_umbriel = "YOUR_ACHIEVEMENT_ID_UMBRIEL";
    public const string achievement_titania = "YOUR_ACHIEVEMENT_ID_TITANIA";
    public const string achievement_mercury = "YOUR_ACHIEVEMENT_ID_MERCURY";
    public const string achievement_venus = "YOUR_ACHIEVEMENT_ID_VENUS";
    public const string achievement_the_sixes = "YOUR_ACHIEVEMENT_ID_THE_SIXES";
    public const string achievement_mars = "YOUR_ACHIEVEMENT_ID_MARS";
    public const string achievement_ganymede = "YOUR_ACHIEVEMENT_ID_GANYMEDE";
    public const string achievement_lo = "YOUR_ACHIEVEMENT_ID_LO";
    public const string achievement_himalia = "YOUR_ACHIEVEMENT_ID_HIMALIA";
    public const string achievement_jupiter = "YOUR_ACHIEVEMENT_ID_JUPITER";
    public const string achievement_deimos = "YOUR_ACHIEVEMENT_ID_DEIMOS";
    public const string achievement_europa = "YOUR_ACHIEVEMENT_ID_EUROPA";
    public const string achievement_moon = "YOUR_ACHIEVEMENT_ID_MOON";
    public const string achievement_oberon = "YOUR_ACHIEVEMENT_ID_OBERON";
    public const string achievement_phobos= "YOUR_ACHIEVEMENT_ID_PHOBOS";
    public const string achievement_dione = "YOUR_ACHIEVEMENT_ID_DIONE";
    public const string achievement_the_fours = "YOUR_ACHIEVEMENT_ID_THE_FOURS";
    public const string achievement_rhea = "YOUR_ACHIEVEMENT_ID_RHEA";
    /// <summary>
    /// Member order has no effect on the values, so entries can be added anywhere.
    /// </summary>
    public const string achievement_expert = "YOUR_ACHIEVEMENT_ID_EXPERT";
    
}
