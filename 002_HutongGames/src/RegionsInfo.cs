/*
 * Three static lookup tables share the keys 1 to 24: a neighbour list per key, a mapping from each
 * key to a second number, and a display string per key. Every number in the neighbour arrays also
 * appears among the values of regionsIds, not among the 1–24 keys, so neighbours are read in that
 * second numbering. The tables are only data, so any code that uses them must keep the three in
 * step when a region is added or changed.
 */
using System.Collections.Generic;
using UnityEngine;

public class RegionsInfo
{
    /// <summary>
    /// Key is 1–24. Array lengths vary from two to seven entries, and 0 is a real neighbour
    /// (regionsIds maps 9 to 0), so it cannot mean "none". Reading an unknown key through the
    /// indexer throws KeyNotFoundException.
    /// </summary>
    public static Dictionary<int, int[]> regionsNeighbours = new Dictionary<int, int[]>
    {
        { 1 , new[] { 53,  19,  57 } },
        { 2 , new[] { 8,  19,  57,  4 } },
        { 3 , new[] { 8,  53,  18,  37 } },
        { 4 , new[] { 27,  0,  58,  57,  37,  51 } },
        { 5 , new[] { 43,  16,  0,  42 } },
        { 6 , new[] { 27,  45,  42,  33 } },
        { 7 , new[] { 16,  56,  0,  35,  33,  25 } },
        { 8 , new[] { 45,  0,  25 } },
        { 9 , new[] { 43,  27,  45,  56,  58,  49,  25 } },
        { 10 , new[] { 43,  0,  57,  49,  59 } },
        { 11 , new[] { 8,  53,  43,  58,  59 } },
        { 12 , new[] { 53,  25 } },
        { 13 , new[] { 19,  13,  29,  35 } },
        { 14 , new[] { 18,  37,  51,  42,  29 } },
        { 15 , new[] { 19,  43,  13,  51 } },
        { 16 , new[] { 43,  13,  37,  42 } },
        { 17 , new[] { 27,  16,  13,  51,  29,  33 } },
        { 18 , new[] { 18,  13,  42,  35,  33 } },
        { 19 , new[] { 45,  18,  29,  33 } },
        { 20 , new[] { 16,  45,  42,  29,  35 } },
        { 21 , new[] { 0,  58,  25 } },
        { 22 , new[] { 58,  57,  31 } },
        { 23 , new[] { 59,  25 } },
        { 24 , new[] { 45,  56,  0,  4,  49,  31 } },
    };

    /// <summary>
    /// Maps each 1–24 key to a distinct number. For example, key 2 gives 53, which is the first
    /// neighbour listed for key 1.
    /// </summary>
    public static Dictionary<int, int> regionsIds = new Dictionary<int, int>
    {
        { 1, 8 },
        { 2, 53 },
        { 3, 19 },
        { 4, 43 },
        { 5, 27 },
        { 6, 16 },
        { 7, 45 },
        { 8, 56 },
        { 9, 0 },
        { 10, 58 },
        { 11, 57 },
        { 12, 4 },
        { 13, 18 },
        { 14, 13 },
        { 15, 37 },
        { 16, 51 },
        { 17, 42 },
        { 18, 29 },
        { 19, 35 },
        { 20, 33 },
        { 21, 49 },
        { 22, 59 },
        { 23, 31 },
        { 24, 25 }
    };

    /// <summary>
    /// Keys 1–12 take the A series and keys 13–24 take the X series, numbered from 1 again.
    /// </summary>
    public static Dictionary<int, string> regionsNames = new Dictionary<int, string>
    {
        { 1, "FlagsRegionA1" },
        { 2, "FlagsRegionA2" },
        { 3, "FlagsRegionA3" },
        { 4, "FlagsRegionA4" },
        { 5, "FlagsRegionA5" },
        { 6, "FlagsRegionA6" },
        { 7, "FlagsRegionA7" },
        { 8, "FlagsRegionA8" },
        { 9, "FlagsRegionA9" },
        { 10, "FlagsRegionA10" },
        { 11, "FlagsRegionA11" },
        { 12, "FlagsRegionA12" },
        { 13, "FlagsRegionX1" },
        { 14, "FlagsRegionX2" },
        { 15, "FlagsRegionX3" },
        { 16, "FlagsRegionX4" },
        { 17, "FlagsRegionX5" },
        { 18, "FlagsRegionX6" },
        { 19, "FlagsRegionX7" },
        { 20, "FlagsRegionX8" },
        { 21, "FlagsRegionX9" },
        { 22, "FlagsRegionX10" },
        { 23, "FlagsRegionX11" },
        { 24, "FlagsRegionX12" }
    };
}
