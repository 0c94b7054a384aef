/*
 * Unit tests for the game's time and grid helpers. GGClock is checked for remaining time, elapsed
 * time and cycles, and for Reset, ResetCycleSensitive and Clone, using clocks built from DateTime
 * ticks relative to GGClock.now. GGGrid is checked for filling, row-order enumeration and
 * out-of-bounds access. GGIndex is checked for arithmetic, equality and hashing. Other tests cover
 * GGIsometric's screen mapping, the weighted random gift draw, the List Random extension, and
 * HardReset on a stats subclass that exposes its map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BrataRen.Framework.Common;
using BrataRen.MergeDragons;
using UnityEngine;
using Xunit;

public class GridAndClockTests
{
    /// <summary>
    /// This is a .NET tick count: one tick is 100 ns, so S is 10,000,000.
    /// </summary>
    const long S = 10000000; // ticks in a second

    static GGClock PastDue() // a 10 s clock started 25.5 s ago
    {
        // 255 * S / 10 is 25.5 seconds, computed in long so it has no rounding error.
        long start = GGClock.now - 255 * S / 10;
        return new GGClock(start, start + 10 * S);
    }

    [Fact]
    public void NewClock_CountsDownItsSeconds()
    {
        var c = new GGClock(10f);
        Assert.Equal(10, c.GetRemaining());
        Assert.Equal(0, c.GetCyclesElapsed());
        Assert.False(c.IsDue());
    }

    [Fact]
    public void PastDueClock_CountsWholeCyclesAndSeconds()
    {
        var c = PastDue();
        Assert.True(c.IsDue());
        // 25.5 s over a 10 s duration gives 2 whole cycles.
        Assert.Equal(2, c.GetCyclesElapsed());
        // The elapsed time is 25.5 s, which reads as 26.
        Assert.Equal(26, c.GetElapsed());
        // The end passed 15.5 s ago, which reads as -15.
        Assert.Equal(-15, c.GetRemaining());
    }

    [Fact]
    public async Task ResetCycleSensitive_MovesEndInWholeDurationsPastNow()
    {
        var c = PastDue();
        long start = c.timeStart;
        c.ResetCycleSensitive();
        // The end moves forward by whole 10 s durations until it is past now: from start + 10 s to
        // start + 30 s, which is 4.5 s ahead. The start stays one duration before the end.
        Assert.Equal(start + 30 * S, c.timeEnd);
        Assert.Equal(start + 20 * S, c.timeStart);
        // The 4.5 s left read as 5.
        Assert.Equal(5, c.GetRemaining());
        Assert.False(c.IsDue());

        // A zero-length clock can never move its end past now by adding durations, so the reset
        // has to return some other way. The 1 s race below fails the test instead of hanging it.
        var zero = new GGClock(start, start); // zero seconds, past due
        Task reset = Task.Run(zero.ResetCycleSensitive);
        Assert.Same(reset, await Task.WhenAny(reset, Task.Delay(1000))); // else it hangs
    }

    [Fact]
    public void Reset_RestartsWithItsDuration_LeavingCloneAsItWas()
    {
        var c = PastDue();
        var copy = (GGClock)c.Clone();
        long start = c.timeStart, end = c.timeEnd;
        c.Reset();
        Assert.False(c.IsDue());
        Assert.Equal(10, c.GetRemaining());
        // The clone keeps the old times, so Clone copies them and does not share them with the
        // original.
        Assert.Equal((start, end), (copy.timeStart, copy.timeEnd));
    }

    [Fact]
    public void Grid_InitsGetsAndEnumeratesInRowOrder()
    {
        var g = new GGGrid<int>(3, 2);
        // Init gets each cell's index, so every cell holds x + 10y, for example 11 at (1, 1).
        g.Init(i => i.x + 10 * i.y);
        g.Set(new GGIndex(2, 1), 99);
        var seen = new List<string>();
        g.Enumerate((i, v) => seen.Add(i + "=" + v));
        // Enumeration goes along x first, then moves to the next y.
        Assert.Equal("(0, 0)=0 (1, 0)=1 (2, 0)=2 (0, 1)=10 (1, 1)=11 (2, 1)=99", string.Join(" ", seen));
    }

    [Fact]
    public void Grid_OutOfBounds_GetsDefaultAndIgnoresSet()
    {
        // The array's first dimension is the row (y) and its second is the column (x), so Get(2,
        // 1) reads row 1, column 2, which is "f".
        var g = new GGGrid<string>(new[,] { { "a", "b", "c" }, { "d", "e", "f" } }); // 3 wide, 2 high
        Assert.Equal("f", g.Get(new GGIndex(2, 1)));
        // These four indexes each lie one step outside a different edge of the grid.
        foreach (var i in new[] { new GGIndex(-1, 0), new GGIndex(0, -1), new GGIndex(3, 0), new GGIndex(0, 2) })
        {
            g.Set(i, "x");
            Assert.Null(g.Get(i));
        }
        var all = new List<string>();
        g.Enumerate((i, v) => all.Add(v));
        // The ignored writes left every cell unchanged.
        Assert.Equal("abcdef", string.Concat(all));
    }

    [Fact]
    public void Index_AddsSubtractsComparesAndHashes()
    {
        var a = new GGIndex(1, 0);
        var b = new GGIndex(0, 1);
        Assert.Equal(new GGIndex(3, 5), new GGIndex(2, 4) + new GGIndex(1, 1));
        Assert.Equal(new GGIndex(1, -1), a - b);
        Assert.True(a == new GGIndex(1, 0) && a != b && !(a == b));
        // Equals with another index, with null or with an object of another type all return false.
        Assert.False(a.Equals((object)b) || a.Equals(null) || a.Equals("(1, 0)"));
        Assert.NotEqual(a.GetHashCode(), b.GetHashCode());
        var set = new HashSet<GGIndex> { a, b, new GGIndex(1, 0) };
        // The second (1, 0) is equal to a and hashes the same, so the set keeps only two entries.
        Assert.Equal(2, set.Count);
    }

    [Fact]
    public void Isometric_MapsGridToScreenWithDepthFromY()
    {
        var p = new GGIsometric(1, 2, 3, 4).GetPosition3D(new Vector2(2, 3));
        Assert.Equal(new Vector3(8, 18, 18), p);
    }

    [Fact]
    public void RandomGift_FollowsTheWeights()
    {
        var w = new Dictionary<string, float> {
            ["Dragon_Friend_0_Fragment"] = 6.25f, ["Magic_Coin_1_Root"] = 1.67f, ["Magic_Coin_2_Root"] = 6.25f,
            ["Magic_Coin_3_Root"] = 12.5f, ["Fruit_Grapes"] = 1.67f, ["Fruit_Raspberry"] = 6.25f,
            ["Fruit_Banana"] = 12.5f, ["Fruit_Pear"] = 12.5f, ["Fruit_DragonFruit"] = 12.5f,
            ["Fruit_Pineapple"] = 6.25f, ["Fruit_Watermelon"] = 1.67f };
        const int n = 20000;
        // A null gift is counted under the key "null". Assert.Subset below then fails on it, and
        // on any ID that is not in the weight table.
        var counts = Enumerable.Range(0, n).Select(_ => GGGiftManager.GetRandomGift()?.rewardId)
            .GroupBy(id => id ?? "null").ToDictionary(x => x.Key, x => x.Count());
        Assert.Subset(new HashSet<string>(w.Keys), new HashSet<string>(counts.Keys));
        // The weights are 12.5 and 1.67, about 7.5 to 1, so checking for more than 3 to 1 leaves
        // room for random noise.
        Assert.True(counts["Magic_Coin_3_Root"] > 3 * counts["Magic_Coin_1_Root"]);
        foreach (var kv in w)
            Assert.InRange(counts.GetValueOrDefault(kv.Key) / (double)n, kv.Value / 80.01 - 0.012, kv.Value / 80.01 + 0.012);
    }

    [Fact]
    public void RandomItem_ReachesEveryItem_AndEmptyListThrows()
    {
        var list = new List<int> { 1, 2, 3 };
        // With 300 draws from 3 items, all three turn up, and the distinct values in sorted order
        // must equal the list.
        var picked = Enumerable.Range(0, 300).Select(_ => list.Random()).Distinct().OrderBy(x => x);
        Assert.Equal(list, picked);
        Assert.Throws<ArgumentOutOfRangeException>(() => new List<int>().Random());
    }

    class Stats : AbstractMDStats
    {
        /// <summary>
        /// The property exposes the protected statMap so the test can hold on to it and set it to
        /// null.
        /// </summary>
        public KeyValueContainer<string, object> Map { get => statMap; set => statMap = value; }
        public override void Reset() => HardReset();
    }

    [Fact]
    public void HardReset_EmptiesTheSameMap_OrMakesOneWhenMissing()
    {
        var s = new Stats();
        var map = s.Map;
        map["merges"] = 3;
        s.Reset();
        // HardReset clears the existing map in place rather than replacing it.
        Assert.Same(map, s.Map);
        Assert.Empty(map);
        s.Map = null;
        s.Reset();
        // When the map is null, HardReset creates a new empty one.
        Assert.Empty(s.Map);
    }
}
