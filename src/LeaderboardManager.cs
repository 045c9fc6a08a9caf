/// <summary>
/// Holds string identifiers for achievements and leaderboards as compile-time constants, split
/// across two static classes that have no methods or state. A caller refers to an identifier by
/// field name instead of repeating the string. Because C# copies const values into every assembly
/// that uses them, a changed value reaches a caller only after that caller is recompiled.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Each field name is the lower-case form of the words inside its value, after the achievement_
    /// prefix.
    /// </summary>
    public const string achievement_tethys = "YOUR_ACHIEVEMENT_TETHYS_ID";
    public const string achievement_titan = "YOUR_ACHIEVEMENT_TITAN_ID";
    public const string achievement_lapetus = "YOUR_ACHIEVEMENT_LAPETUS_ID";
    public const string achievement_star = "YOUR_ACHIEVEMENT_STAR_ID";
    public const string achievement_callisto = "YOUR_ACHIEVEMENT_CALLISTO_ID";
    public const string achievement_the_fives = "YOUR_ACHIEVEMENT_THE_FIVES_ID";
    public const string achievement_saturn = "YOUR_ACHIEVEMENT_SATURN_ID";
    public const string achievement_earth = "YOUR_ACHIEVEMENT_EARTH_ID";
    public const string achievement_uranus = "YOUR_ACHIEVEMENT_URANUS_ID";
    public const string achievement_umbriel = "YOUR_ACHIEVEMENT_UMBRIEL_ID";
    public const string achievement_titania = "YOUR_ACHIEVEMENT_TITANIA_ID";
    public const string achievement_mercury = "YOUR_ACHIEVEMENT_MERCURY_ID";
    public const string achievement_venus = "YOUR_ACHIEVEMENT_VENUS_ID";
    public const string achievement_the_sixes = "YOUR_ACHIEVEMENT_THE_SIXES_ID";
    public const string achievement_mars = "YOUR_ACHIEVEMENT_MARS_ID";
    public const string achievement_ganymede = "YOUR_ACHIEVEMENT_GANYMEDE_ID";
    public const string achievement_lo = "YOUR_ACHIEVEMENT_LO_ID";
    public const string achievement_himalia = "YOUR_ACHIEVEMENT_HIMALIA_ID";
    public const string achievement_jupiter = "YOUR_ACHIEVEMENT_JUPITER_ID";
    public const string achievement_deimos = "YOUR_ACHIEVEMENT_DEIMOS_ID";
    public const string achievement_europa = "YOUR_ACHIEVEMENT_EUROPA_ID";
    public const string achievement_moon = "YOUR_ACHIEVEMENT_MOON_ID";
    public const string achievement_oberon = "YOUR_ACHIEVEMENT_OBERON_ID";
    public const string achievement_phobos = "YOUR_ACHIEVEMENT_PHOBOS_ID";
    public const string achievement_dione = "YOUR_ACHIEVEMENT_DIONE_ID";
    public const string achievement_the_fours = "YOUR_ACHIEVEMENT_THE_FOURS_ID";
    public const string achievement_rhea = "YOUR_ACHIEVEMENT_RHEA_ID";
    public const string achievement_expert = "YOUR_ACHIEVEMENT_EXPERT_ID";

}

/// <summary>
/// Despite its name, this class performs no leaderboard work. Like GPGSIds, it only declares string
/// constants, with achievement and leaderboard identifiers mixed together in no particular order.
/// </summary>
public static class LeaderboardManager
{
    public const string achievement_the_eights = "YOUR_ACHIEVEMENT_THE_EIGHTS_ID";
    public const string achievement_1000_league = "YOUR_ACHIEVEMENT_1000_LEAGUE_ID";
    public const string achievement_champion = "YOUR_ACHIEVEMENT_CHAMPION_ID";
    /// <summary>
    /// The leaderboard constants cover letter counts one to six plus a mixed mode, and they are
    /// scattered among the achievement constants.
    /// </summary>
    public const string leaderboard_mixed_mode = "YOUR_LEADERBOARD_MIXED_MODE_ID";
    public const string leaderboard_5_letters_mode = "YOUR_LEADERBOARD_5_LETTERS_MODE_ID";
    /// <summary>
    /// achievement_the_fours, achievement_the_fives, achievement_the_sixes and achievement_expert
    /// also appear in GPGSIds with identical values, so either class yields the same string.
    /// </summary>
    public const string achievement_the_fours = "YOUR_ACHIEVEMENT_THE_FOURS_ID";
    public const string achievement_the_sevens = "YOUR_ACHIEVEMENT_THE_SEVENS_ID";
    public const string achievement_the_fives = "YOUR_ACHIEVEMENT_THE_FIVES_ID";
    public const string leaderboard_2_letters_mode = "YOUR_LEADERBOARD_2_LETTERS_MODE_ID";
    public const string achievement_expert = "YOUR_ACHIEVEMENT_EXPERT_ID";
    public const string leaderboard_1_letter_mode = "YOUR_LEADERBOARD_1_LETTER_MODE_ID";
    public const string leaderboard_3_letters_mode = "YOUR_LEADERBOARD_3_LETTERS_MODE_ID";
    public const string leaderboard_6_letters_mode = "YOUR_LEADERBOARD_6_LETTERS_MODE_ID";
    public const string achievement_fast_fingers = "YOUR_ACHIEVEMENT_FAST_FINGERS_ID";
    public const string achievement_tap_star_plus = "YOUR_ACHIEVEMENT_TAP_STAR_PLUS_ID";
    public const string achievement_the_sixes = "YOUR_ACHIEVEMENT_THE_SIXES_ID";
    public const string achievement_the_nines = "YOUR_ACHIEVEMENT_THE_NINES_ID";
    public const string leaderboard_4_letters_mode = "YOUR_LEADERBOARD_4_LETTERS_MODE_ID";
    public const string achievement_tap_star = "YOUR_ACHIEVEMENT_TAP_STAR_ID";
}
