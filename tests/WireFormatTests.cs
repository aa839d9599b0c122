/*
 * Checks the exact bytes from the Bytes and Read helpers imported from RoundTripTests: subtype
 * nesting, merging into an existing instance, packed and unpacked int lists, and skipping null
 * members.
 */
using System.Collections.Generic;
using Defiant.Data;
using Xunit;
using static RoundTripTests;

public class WireFormatTests
{
    [Fact]
    public void SubtypeFieldsComeFirstEachNestedInItsOwnSubItem()
    {
        // Field 300 (TrialCardData) holds field 100 (AdventureCardData); the base card fields follow, Id first.
        Assert.Equal(new byte[] { 0xE2, 0x12, 3, 0xA2, 0x06, 0, 0x0A, 1, (byte)'x' }, Bytes(new AdventureCardData { Id = "x" })[..9]);
        // A subtype tag is written even when the subtype has no fields: 0xA2 0x06 is field 100
        // with length 0, and 0xC2 0x0C is field 200.
        Assert.Equal(new byte[] { 0xA2, 0x06, 0 }, Bytes(new DungeonSizeEndlessData()));
        Assert.Equal(new byte[] { 0xC2, 0x0C, 0 }, Bytes(new DungeonSizeFitData()));
        var card = new CompanionCardData();
        // Read fills and returns the instance it is given, even though the declared type is the
        // base CardData.
        Assert.Same(card, Read(Bytes(new CompanionCardData { Id = "y", DisabledCounter = 2 }), typeof(CardData), card));
        Assert.Equal(("y", 2), (card.Id, card.DisabledCounter));
    }

    [Fact]
    public void ReadingIntoAnInstanceAppendsToItsLists()
    {
        var adventure = new AdventureData { MapLayoutSets = new List<string> { "a" } };
        // The existing "a" is kept and "b" is appended after it, so the list is not replaced.
        Read(Bytes(new AdventureData { MapLayoutSets = new List<string> { "b" }, LevelIndex = 3 }), typeof(AdventureData), adventure);
        Assert.Equal(new[] { "a", "b" }, adventure.MapLayoutSets);
        Assert.Equal(3, adventure.LevelIndex);
    }

    [Fact]
    public void IntListsReadPackedAndUnpacked()
    {
        // CreatureType 1, NamingIndicesA packed [3, 7], NamingIndicesB unpacked [5, 6].
        var creature = (BossCreatureSaveData)Read(new byte[] { 0x08, 1, 0x12, 2, 3, 7, 0x18, 5, 0x18, 6 }, typeof(BossCreatureSaveData));
        Assert.Equal(new[] { 3, 7 }, creature.NamingIndicesA);
        Assert.Equal(new[] { 5, 6 }, creature.NamingIndicesB);
    }

    [Fact]
    public void NullMembersAreLeftOut()
    {
        Assert.Empty(Bytes(new AnalyticsData()));
        Assert.Empty(Bytes(new ChallengeStatsData()));
        // 0x12 is field 2 with length-delimited data, so only the value is written and the null
        // key is skipped.
        Assert.Equal(new byte[] { 0x12, 1, (byte)'v' }, Bytes(new KeyValuePair<string, string>(null, "v")));
        Assert.Equal(new KeyValuePair<string, string>(null, "v"), Read(new byte[] { 0x12, 1, (byte)'v' }, typeof(KeyValuePair<string, string>)));
    }
}
