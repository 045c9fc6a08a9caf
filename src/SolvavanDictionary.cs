/*
 * Holds the worlds as data: each World gives a planet's or moon's name and description and the
 * range of level numbers that it covers.
 */
using System.Collections.Generic;
using UnityEngine;

public class SolvavanDictionary : MonoBehaviour
{
    /// <summary>
    /// Twenty-two worlds in order, each covering ten consecutive levels from its StartIndex:
    /// Mercury holds levels 1 to 10, Venus 11 to 20 and Oberon, the last, 211 to 220. While every
    /// world has ten levels, level n falls in world (n - 1) / 10 under integer division, so level
    /// 57 gives 5, Phobos.
    /// </summary>
    public List<World> WorldInfo = new List<World>
    {
        new World("Mercury", "The smallest planet, and the closest to the Sun.", 1, 10),
        new World("Venus", "The hottest planet, under thick clouds.", 11, 10),
        new World("Earth", "Our home, the blue planet.", 21, 10),
        new World("Moon", "Earth's only natural satellite.", 31, 10),
        new World("Mars", "The red planet, with the tallest volcano.", 41, 10),
        new World("Phobos", "The larger moon of Mars.", 51, 10),
        new World("Deimos", "The smaller moon of Mars.", 61, 10),
        new World("Jupiter", "The largest planet, a giant of gas.", 71, 10),
        new World("Io", "Jupiter's moon of volcanoes.", 81, 10),
        new World("Europa", "Jupiter's moon of ice, with an ocean beneath.", 91, 10),
        new World("Ganymede", "The largest moon of all.", 101, 10),
        new World("Callisto", "Jupiter's old moon of craters.", 111, 10),
        new World("Himalia", "A small outer moon of Jupiter.", 121, 10),
        new World("Saturn", "The planet of rings.", 131, 10),
        new World("Titan", "Saturn's largest moon, wrapped in haze.", 141, 10),
        new World("Rhea", "Saturn's second largest moon.", 151, 10),
        new World("Iapetus", "Saturn's moon of two colours.", 161, 10),
        new World("Dione", "A bright moon of ice around Saturn.", 171, 10),
        new World("Tethys", "Saturn's moon with a great canyon.", 181, 10),
        new World("Uranus", "The ice giant that rolls on its side.", 191, 10),
        new World("Titania", "The largest moon of Uranus.", 201, 10),
        new World("Oberon", "The outermost large moon of Uranus.", 211, 10),
    };
}

/// <summary>
/// StartIndex is the first level number of the world and LevelsInWorld how many follow from it, so
/// its last level is StartIndex + LevelsInWorld - 1, for Venus 11 + 10 - 1 = 20.
/// </summary>
public class World
{
    public string Name, Info;
    public int StartIndex, LevelsInWorld;

    public World(string name, string info, int startIndex, int levelsInWorld)
    {
        Name = name;
        Info = info;
        StartIndex = startIndex;
        LevelsInWorld = levelsInWorld;
    }
}
