/*
 * Tests MathFuncs' helpers, the Shuffle and PickRandomIndexWhereNull list extensions, and
 * RedRackham.checkMD5, each against fixed values or bounds.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

public class ScriptTests
{
    [Fact]
    public void StringArraysHoldOneNumberAPosition()
    {
        // Builds a comma-separated string of three 5s. Setting index 7, past the end, leaves the
        // string unchanged, and reading index 3 gives 0.
        string array = MathFuncs.stringArrayInit(5, 3);
        Assert.Equal("5,5,5", array);
        array = MathFuncs.stringArraySet(array, 1, 9);
        Assert.Equal("5,9,5", MathFuncs.stringArraySet(array, 7, 1));
        Assert.Equal(9, MathFuncs.stringArrayGet(array, 1));
        Assert.Equal(0, MathFuncs.stringArrayGet(array, 3));
    }

    [Fact]
    public void TitleCaseCapitalizesEachWord()
    {
        Assert.Equal("Hello Big World", MathFuncs.toTitleCase("hELLO big wORLD"));
        Assert.Null(MathFuncs.toTitleCase(null));
    }

    [Fact]
    public void RandomHelpersStayWithinTheirBounds()
    {
        // Probabilities 0 and 100 have fixed outcomes, so the test can't fail by chance.
        Assert.False(MathFuncs.CheckProbability(0));
        Assert.True(MathFuncs.CheckProbability(100));
        Assert.Equal(3, MathFuncs.NormalizedRandom(3, 3, 4));
        Assert.InRange(MathFuncs.RandomRange(2f, 4f), 2f, 4f);
    }

    [Fact]
    public void ShuffleKeepsTheItemsAndPickFindsTheEmptySlot()
    {
        List<int> items = Enumerable.Range(0, 50).ToList();
        items.Shuffle();
        // Sorting after the shuffle must restore the original 0 to 49, so no item is lost or
        // repeated.
        Assert.Equal(Enumerable.Range(0, 50), items.OrderBy(i => i));

        // With a single null slot the random pick can only be index 1, and an empty list gives -1.
        Assert.Equal(1, new List<string> { "a", null, "c" }.PickRandomIndexWhereNull());
        Assert.Equal(-1, new List<string>().PickRandomIndexWhereNull());
    }

    [Fact]
    public void CheckMD5HashesAFileAndIsEmptyForAMissingOne()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "abc");
        // This is the uppercase hex MD5 of "abc"; a missing file gives an empty string instead of
        // an error.
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", RedRackham.checkMD5(file));
        File.Delete(file);
        Assert.Equal(string.Empty, RedRackham.checkMD5(file));
    }
}
