/*
 * Round-trips each record through one shared DorvaLor model. Bytes serializes into a MemoryStream,
 * Read deserializes those bytes as a requested type, and AssertRoundTrip requires the same runtime
 * type and equivalent public members. Fill sets every CardData base member, so the card tests also
 * cover the base fields of each subtype. Records with no members are checked for their type alone,
 * and CheckedMistakes covers two write errors and an unknown field on read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Defiant.Data;
using ProtoBuf.Meta;
using Xunit;

public class RoundTripTests
{
    /// <summary>
    /// Held as TypeModel so that every call goes through the base Serialize and Deserialize entry
    /// points, as a caller of the model would use them.
    /// </summary>
    static readonly TypeModel Model = new DorvaLor();

    internal static byte[] Bytes(object record)
    {
        var stream = new MemoryStream();
        Model.Serialize(stream, record);
        // ToArray copies only the bytes written, not the stream's spare capacity.
        return stream.ToArray();
    }

    /// <summary>
    /// into is passed as the value to fill; the default null lets the model create the object.
    /// </summary>
    internal static object Read(byte[] bytes, Type type, object into = null) =>
        Model.Deserialize(new MemoryStream(bytes), into, type);

    /// <summary>
    /// Sets every base member to a non-default value, so a base field that a subtype's writer drops
    /// shows up as a mismatch; it returns the same card for chaining.
    /// </summary>
    static T Fill<T>(T card) where T : CardData
    {
        card.Id = "id"; card.InstanceId = "instance"; card.Pinned = true; card.Difficulty = 2;
        card.ScoreValue = 3; card.InstantiatedOnDemand = true; card.Hidden = true; card.Locked = true;
        card.BlackboardData = new BlackboardData { JSON = "{}", Changes = 4 };
        card.MapAppendage = true; card.Default = true;
        card.SortMethodData = new CardSortMethodEvenlyDistributeData { GroupId = "group", Random = true };
        card.KeyData = new KeyData(); card.OverrideRarity = 5; card.ResetOverrideOnDiscard = true;
        card.MarkId = "mark"; card.ModifiedScoreValue = 6; card.Title = "title";
        card.Version = 7; card.InternalVersion = 8;
        return card;
    }

    static void AssertRoundTrip<T>(T record)
    {
        // typeof(T), not the runtime type, picks how the bytes are read, so calling this with a
        // base T checks that the subtype is recovered from the data.
        object back = Read(Bytes(record), typeof(T));
        Assert.IsType(record.GetType(), back);
        // Compares public members recursively, so a member the model drops, or a nested record
        // that comes back null, fails the test.
        Assert.Equivalent(record, back, strict: true);
    }

    [Fact]
    public void Cards()
    {
        AssertRoundTrip(Fill(new CardData()));
        AssertRoundTrip(Fill(new CompanionCardData { StatsData = new CompanionStatsData(), DisabledCounter = 9, DisabledSteps = 10 }));
        AssertRoundTrip(Fill(new EncounterCardData { ActivationCount = 9, Revealed = true, Repeatable = 10, HideToken = true, IsAdvancementCard = true, HideShard = true, DiscardOnComplete = true }));
        AssertRoundTrip(Fill(new TrialCardData { TrialData = new TrialData() }));
        // AdventureCardData sits two levels down, so its TrialData, its AdventureData and all the
        // base fields have to survive.
        AssertRoundTrip(Fill(new AdventureCardData { TrialData = new TrialData(), AdventureData = new AdventureData { LevelIndex = 11 } }));
        AssertRoundTrip(Fill(new UtilityCardData { ObjectiveChannel = new ObjectiveChannelData() }));
    }

    [Fact]
    public void ChallengeSave()
    {
        // Covers every ChallengeSaveData member at once, including a card subtype in a CardData
        // property and two lists of memberless records whose element counts must be kept.
        AssertRoundTrip(new ChallengeSaveData
        {
            Version = 3, DungeonData = new DungeonData(), Timer = 1.5f,
            CampfireCardData = Fill(new UtilityCardData { ObjectiveChannel = new ObjectiveChannelData() }),
            ObjectiveChannelData = new List<ObjectiveChannelData> { new ObjectiveChannelData(), new ObjectiveChannelData() },
            AdventureData = new AdventureData { LevelIndex = 2 }, ChallengeSet = "set",
            AdventuresTrackingData = new AdventuresTrackingData { RefusedOptionalTrials = 4 },
            StartTime = new DateTime(2026, 12, 25, 10, 30, 0), ShopData = new ShopData(),
            FactionRuleChangeData = new List<FactionRuleChangeData> { new FactionRuleChangeData() },
            EnvironmentStateType = 5, BlackboardData = new BlackboardData { JSON = "{}", Changes = 6 },
            DisableCampfire = 7, BlockCampfireAccess = true,
        });
    }

    [Fact]
    public void ChallengeStats()
    {
        // The second, default CombatStatsData has null lists and dictionaries and zero numbers;
        // Equivalent expects them back as they are, not as empty collections.
        AssertRoundTrip(new ChallengeStatsData { CombatStatsData = new List<CombatStatsData> { new CombatStatsData
        {
            PlayerTotalDamage = 12.5f, PlayerWeaponAbilityUse = 1, PlayerArtifactAbilityUse = 2,
            PlayerProneFinisher = new List<int> { 3, 4 }, PlayerFlurryFinisher = new List<int> { 5 }, EnemyAISpawned = 6,
            EnemyAIKilled = new List<int> { 7 }, FriendlyAISpawned = 8, FriendlyAIKilled = new List<int> { 9 },
            EnemyCreatureTypes = 10, PlayerRiposte = new List<int> { 11 }, PlayerBlockBash = new List<int> { 12 },
            PlayerArmourBreak = new List<int> { 13 }, PlayerHitBy = new List<int> { 14 }, PlayerCounter = new List<int> { 15 },
            PlayerReflect = new List<int> { 16 },
            ItemKillTally = new Dictionary<string, int> { ["sword"] = 17, ["bow"] = 1 },
            ItemHitTally = new Dictionary<string, int> { ["axe"] = 18 },
            WasTrapLevel = true, CompanionAbilityUse = 20, CompanionProneFinisher = new List<int> { 21 },
            NumPoisonStacks = 22, PlayerChargedBash = new List<int> { 23, 24 },
        }, new CombatStatsData() } });
    }

    [Fact]
    public void ChallengeRecords()
    {
        AssertRoundTrip(new ChallengeData { Id = "c", PlayerDeckData = new PlayerDeckData(), TimesCompleted = 1, Story = true, TimesAttempted = 2, BestAdventureProgress = 3 });
        AssertRoundTrip(new ChallengeResultData { ChallengeId = "c", GoldTokenId = "gold", SilverToken = true });
    }

    [Fact]
    public void AdventureProgress()
    {
        AssertRoundTrip(new AdventureData
        {
            LevelIndex = 1, MapLayoutSets = new List<string> { "a", "b" }, LastChosenCards = new List<string> { "c" },
            CardsToRecirculate = new List<string> { "d" }, EndEncounterCardPrefab = "end", ExitEncounterCardPrefab = "exit",
            TrackingData = new AdventureTrackingData { CompletedOptionalTrialsCount = 2 },
            EndEncounterNameKeys = new List<string> { "e" }, ExitEncounterNameKeys = new List<string> { "f" },
            LastDealerCardInstances = new List<string> { "g" },
        });
        AssertRoundTrip(new AdventuresTrackingData { CompletedAdventures = new List<AdventureTrackingData> { new AdventureTrackingData { CompletedOptionalTrialsCount = 3 } }, RefusedOptionalTrials = 4 });
        AssertRoundTrip(new AdventureTrackingData { CompletedOptionalTrialsCount = 5 });
    }

    [Fact]
    public void Analytics()
    {
        AssertRoundTrip(new AnalyticsData
        {
            EncounterIds = new List<string> { "a", "b" },
            TrialOutcomes = new List<AnalyticsTrialOutcomeData> { new AnalyticsTrialOutcomeData { Id = "t", Count = 2 } },
            RewardDeckData = new AnalyticsRewardDeckData { BlessingCount = 1, EncounterCount = 2, EquipmentCount = 3 },
        });
        AssertRoundTrip(new AnalyticsRewardDeckData { BlessingCount = 4, EncounterCount = 5, EquipmentCount = 6 });
        AssertRoundTrip(new AnalyticsTrialOutcomeData { Id = "u", Count = 7 });
    }

    [Fact]
    public void BossSaves()
    {
        // The second creature sets no lists, so a record with null lists sits beside one that has
        // all three.
        AssertRoundTrip(new BossSaveData
        {
            CreatureSaveData = new List<BossCreatureSaveData>
            {
                new BossCreatureSaveData { CreatureType = 1, NamingIndicesA = new List<int> { 1, 2 }, NamingIndicesB = new List<int> { 3 }, NamingIndicesC = new List<int> { 4, 5, 6 } },
                new BossCreatureSaveData { CreatureType = 2 },
            },
            TwitchBossName = "boss",
        });
    }

    [Fact]
    public void CardSetsAndSortMethods()
    {
        // Three card types in one list typed by the base, including AdventureCardData; each
        // element must come back as its own type.
        AssertRoundTrip(new CardSetData { CardData = new List<CardData> { Fill(new EncounterCardData { Repeatable = 1 }), Fill(new CardData()), Fill(new AdventureCardData { TrialData = new TrialData() }) } });
        AssertRoundTrip(new CardSortMethodData());
        // T is the base type, so the subtype can only come back from what the data says, not from
        // the requested type.
        AssertRoundTrip<CardSortMethodData>(new CardSortMethodEvenlyDistributeData { GroupId = "g", Random = true });
    }

    [Fact]
    public void AddonsAndBlackboards()
    {
        AssertRoundTrip(new AddonData { AddonId = "id", AddonProgress = "half", AddonIcon = "icon" });
        AssertRoundTrip(new BlackboardData { JSON = "{\"a\":1}", Changes = 2 });
    }

    [Fact]
    public void DungeonSizes()
    {
        AssertRoundTrip(new DungeonSizeData());
        // Read as DungeonSizeData, so the result must be rebuilt from field 100; the call after it
        // reads a Fit instance as its own type instead.
        AssertRoundTrip<DungeonSizeData>(new DungeonSizeEndlessData());
        AssertRoundTrip(new DungeonSizeFitData());
    }

    [Fact]
    public void Pairs()
    {
        // The two ints go out as two field-2 varints after the key and must be appended back into
        // one list.
        AssertRoundTrip(new KeyValuePair<string, List<int>>("a", new List<int> { 1, 2 }));
        AssertRoundTrip(new KeyValuePair<string, int>("b", 3));
        AssertRoundTrip(new KeyValuePair<string, string>("c", "d"));
        // 4.5 is exact in binary, so the fixed32 float compares equal after the trip.
        AssertRoundTrip(new KeyValuePair<string, float>("e", 4.5f));
        // g and h are two consecutive field-2 strings, which the reader collects in one pass.
        AssertRoundTrip(new KeyValuePair<string, List<string>>("f", new List<string> { "g", "h" }));
        AssertRoundTrip(new KeyValuePair<string, VoiceClipData>("i", new VoiceClipData()));
        AssertRoundTrip(new KeyValuePair<string, BlackboardData>("j", new BlackboardData { JSON = "{}", Changes = 5 }));
        // Both items are empty records, so only their count of two carries information.
        AssertRoundTrip(new KeyValuePair<int, List<ScoreItemData>>(6, new List<ScoreItemData> { new ScoreItemData(), new ScoreItemData() }));
        AssertRoundTrip(new KeyValuePair<int, int>(7, 8));
    }

    [Fact]
    public void MapLayoutOrder()
    {
        // The enum has no named values, so 3 is only a cast int; it goes out as a field-1 varint
        // and must come back as 3.
        AssertRoundTrip((MapLayoutData.OrderMethodType)3);
    }

    [Fact]
    public void MemberlessRecords()
    {
        var records = new object[]
        {
            new CompanionStatsData(), new CounterMetaModifierData(), new MetaModifierData(), new CustomisationData(),
            new DeckData(), new DungeonData(), new DungeonLevelData(), new DungeonSizeFitComboData(), new EnumHintAttribute(),
            new EquipmentData(), new FactionRuleChangeData(), new GameData(), new KeyData(), new MapData(), new MapLayoutData(),
            new MapSlotData(), new MapWallData(), new ModData(), new ObjectiveChannelData(), new ObjectiveData(), new PlayerData(),
            new PlayerDeckData(), new ProfileCollectionData(), new ProfileData(), new QuestCardMetaModifierData(),
            new RuleChangeData(), new SaveData(), new ScoreData(), new ScoreHistoryData(), new ScoreItemData(), new ShopData(),
            new SlotData(), new SpiceData(), new SuitData(), new TokenInstanceData(), new TokenOwnerData(), new TrialData(),
            new TrialOutcomeData(), new VoiceClipData(),
        };
        // Only the type is checked, since these records have nothing else to compare.
        foreach (object record in records)
            Assert.IsType(record.GetType(), Read(Bytes(record), record.GetType()));
    }

    /// <summary>
    /// Unknown to the model, so writing it inside a CardData list throws; NotARecord is not a
    /// record type at all.
    /// </summary>
    class OtherCard : CardData { }
    class NotARecord { }

    [Fact]
    public void CheckedMistakes()
    {
        // ThrowsAny also accepts exceptions derived from InvalidOperationException.
        Assert.ThrowsAny<InvalidOperationException>(() => Bytes(new CardSetData { CardData = new List<CardData> { new OtherCard() } }));
        Assert.ThrowsAny<InvalidOperationException>(() => Bytes(new NotARecord()));
        byte[] withUnknown = Bytes(new AddonData { AddonId = "id" });
        Array.Resize(ref withUnknown, withUnknown.Length + 2);
        // 15 << 3 is 120, a one-byte tag for field 15 with wire type 0 (varint), and 1 is its
        // value; the test expects that field to be skipped and AddonId still returned.
        withUnknown[^2] = 15 << 3; withUnknown[^1] = 1;
        Assert.Equal("id", ((AddonData)Read(withUnknown, typeof(AddonData))).AddonId);
    }
}
