/*
 * The save records that DorvaLor reads and writes. Each record holds exactly the members that the
 * Write and Read overloads use; a record that no overload gives a member stays empty. Inheritance
 * is the one that the subtype fields and GetKeyImpl encode.
 */
using System;
using System.Collections.Generic;

namespace Defiant.Data
{
    /// <summary>
    /// Three strings; CheckedMistakes writes one of these, appends a field the reader does not
    /// know, and expects AddonId to come back unchanged.
    /// </summary>
    public class AddonData
    {
        public string AddonId { get; set; }
        public string AddonProgress { get; set; }
        public string AddonIcon { get; set; }
    }

    /// <summary>
    /// Base of the cards: CompanionCardData, EncounterCardData, TrialCardData and UtilityCardData
    /// derive from it, and AdventureCardData derives from TrialCardData. The tests expect a
    /// property or list typed CardData to return each card as its own runtime type, and expect
    /// writing a subclass not declared here, like their OtherCard, to throw.
    /// </summary>
    public class CardData
    {
        public string Id { get; set; }
        public string InstanceId { get; set; }
        public bool Pinned { get; set; }
        public int Difficulty { get; set; }
        public int ScoreValue { get; set; }
        public bool InstantiatedOnDemand { get; set; }
        public bool Hidden { get; set; }
        public bool Locked { get; set; }
        public BlackboardData BlackboardData { get; set; }
        public bool MapAppendage { get; set; }
        public bool Default { get; set; }
        public CardSortMethodData SortMethodData { get; set; }
        public KeyData KeyData { get; set; }
        public int OverrideRarity { get; set; }
        public bool ResetOverrideOnDiscard { get; set; }
        public string MarkId { get; set; }
        public int ModifiedScoreValue { get; set; }
        public string Title { get; set; }
        public int Version { get; set; }
        public int InternalVersion { get; set; }
    }

    /// <summary>
    /// StatsData has no members of its own, so only whether it is set can carry over.
    /// </summary>
    public class CompanionCardData : CardData
    {
        public CompanionStatsData StatsData { get; set; }
        public int DisabledCounter { get; set; }
        public int DisabledSteps { get; set; }
    }

    public class EncounterCardData : CardData
    {
        public int ActivationCount { get; set; }
        public bool Revealed { get; set; }
        public int Repeatable { get; set; }
        public bool HideToken { get; set; }
        public bool IsAdvancementCard { get; set; }
        public bool HideShard { get; set; }
        public bool DiscardOnComplete { get; set; }
    }

    /// <summary>
    /// AdventureCardData derives from this type, so a test such as obj is TrialCardData is also
    /// true for an adventure card; any dispatch over these types has to check AdventureCardData
    /// first.
    /// </summary>
    public class TrialCardData : CardData
    {
        public TrialData TrialData { get; set; }
    }

    public class AdventureCardData : TrialCardData
    {
        public AdventureData AdventureData { get; set; }
    }

    public class UtilityCardData : CardData
    {
        public ObjectiveChannelData ObjectiveChannel { get; set; }
    }

    /// <summary>
    /// Holds seven string lists, two strings, LevelIndex and one nested AdventureTrackingData; the
    /// tests fill every member and expect each one back.
    /// </summary>
    public class AdventureData
    {
        public int LevelIndex { get; set; }
        public List<string> MapLayoutSets { get; set; }
        public List<string> LastChosenCards { get; set; }
        public List<string> CardsToRecirculate { get; set; }
        public string EndEncounterCardPrefab { get; set; }
        public string ExitEncounterCardPrefab { get; set; }
        public AdventureTrackingData TrackingData { get; set; }
        public List<string> EndEncounterNameKeys { get; set; }
        public List<string> ExitEncounterNameKeys { get; set; }
        public List<string> LastDealerCardInstances { get; set; }
    }

    public class AdventuresTrackingData
    {
        public List<AdventureTrackingData> CompletedAdventures { get; set; }
        public int RefusedOptionalTrials { get; set; }
    }

    public class AdventureTrackingData
    {
        public int CompletedOptionalTrialsCount { get; set; }
    }

    public class AnalyticsData
    {
        public List<string> EncounterIds { get; set; }
        public List<AnalyticsTrialOutcomeData> TrialOutcomes { get; set; }
        public AnalyticsRewardDeckData RewardDeckData { get; set; }
    }

    public class AnalyticsRewardDeckData
    {
        public int BlessingCount { get; set; }
        public int EncounterCount { get; set; }
        public int EquipmentCount { get; set; }
    }

    public class AnalyticsTrialOutcomeData
    {
        public string Id { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// JSON is kept as a plain string and is not parsed. A BlackboardData also travels as the value
    /// of KeyValuePair&lt;string, BlackboardData&gt;, nested in a field-2 sub-item after the key in
    /// field 1, and a null value there is left out.
    /// </summary>
    public class BlackboardData
    {
        public string JSON { get; set; }
        public int Changes { get; set; }
    }

    public class BossCreatureSaveData
    {
        public int CreatureType { get; set; }
        public List<int> NamingIndicesA { get; set; }
        public List<int> NamingIndicesB { get; set; }
        public List<int> NamingIndicesC { get; set; }
    }

    public class BossSaveData
    {
        public List<BossCreatureSaveData> CreatureSaveData { get; set; }
        public string TwitchBossName { get; set; }
    }

    public class CardSetData
    {
        public List<CardData> CardData { get; set; }
    }

    /// <summary>
    /// Empty base with one subtype. A CardSortMethodEvenlyDistributeData written as
    /// CardSortMethodData must come back as that subtype with GroupId and Random set, which the
    /// tests check.
    /// </summary>
    public class CardSortMethodData
    {
    }

    public class CardSortMethodEvenlyDistributeData : CardSortMethodData
    {
        public string GroupId { get; set; }
        public bool Random { get; set; }
    }

    public class ChallengeData
    {
        public string Id { get; set; }
        public PlayerDeckData PlayerDeckData { get; set; }
        public int TimesCompleted { get; set; }
        public bool Story { get; set; }
        public int TimesAttempted { get; set; }
        public int BestAdventureProgress { get; set; }
    }

    public class ChallengeResultData
    {
        public string ChallengeId { get; set; }
        public string GoldTokenId { get; set; }
        public bool SilverToken { get; set; }
    }

    /// <summary>
    /// Root record of the example program: scalars, a DateTime, nested records, a CardData that may
    /// be any card subtype, and two lists of memberless records.
    /// </summary>
    public class ChallengeSaveData
    {
        public int Version { get; set; }
        public DungeonData DungeonData { get; set; }
        public float Timer { get; set; }
        public CardData CampfireCardData { get; set; }
        public List<ObjectiveChannelData> ObjectiveChannelData { get; set; }
        public AdventureData AdventureData { get; set; }
        public string ChallengeSet { get; set; }
        public AdventuresTrackingData AdventuresTrackingData { get; set; }
        public DateTime StartTime { get; set; }
        public ShopData ShopData { get; set; }
        public List<FactionRuleChangeData> FactionRuleChangeData { get; set; }
        public int EnvironmentStateType { get; set; }
        public BlackboardData BlackboardData { get; set; }
        public int DisableCampfire { get; set; }
        public bool BlockCampfireAccess { get; set; }
    }

    public class ChallengeStatsData
    {
        public List<CombatStatsData> CombatStatsData { get; set; }
    }

    /// <summary>
    /// Mixes floats, ints, a bool, many List&lt;int&gt; counters and two Dictionary&lt;string,
    /// int&gt; tallies; the pair writer for string-to-int entries puts the key in field 1 and the
    /// int in field 2.
    /// </summary>
    public class CombatStatsData
    {
        public float PlayerTotalDamage { get; set; }
        public int PlayerWeaponAbilityUse { get; set; }
        public int PlayerArtifactAbilityUse { get; set; }
        public List<int> PlayerProneFinisher { get; set; }
        public List<int> PlayerFlurryFinisher { get; set; }
        public int EnemyAISpawned { get; set; }
        public List<int> EnemyAIKilled { get; set; }
        public int FriendlyAISpawned { get; set; }
        public List<int> FriendlyAIKilled { get; set; }
        public int EnemyCreatureTypes { get; set; }
        public List<int> PlayerRiposte { get; set; }
        public List<int> PlayerBlockBash { get; set; }
        public List<int> PlayerArmourBreak { get; set; }
        public List<int> PlayerHitBy { get; set; }
        public List<int> PlayerCounter { get; set; }
        public List<int> PlayerReflect { get; set; }
        public Dictionary<string, int> ItemKillTally { get; set; }
        public Dictionary<string, int> ItemHitTally { get; set; }
        public bool WasTrapLevel { get; set; }
        public int CompanionAbilityUse { get; set; }
        public List<int> CompanionProneFinisher { get; set; }
        public int NumPoisonStacks { get; set; }
        public List<int> PlayerChargedBash { get; set; }
    }

    /// <summary>
    /// A plain instance is an empty message. For a DungeonSizeEndlessData written as this type,
    /// Write emits field 100 with wire type String and an empty sub-item: tag 100 &lt;&lt; 3 | 2 =
    /// 802, a two-byte varint, then length 0. Reading field 100 turns the result into the subtype.
    /// </summary>
    public class DungeonSizeData
    {
    }

    /// <summary>
    /// Goes through the generic Write&lt;T&gt; and Read&lt;T&gt;, which write no fields and skip
    /// every field, so a property added here would be lost on a round trip until it gets its own
    /// overloads.
    /// </summary>
    public class DungeonSizeEndlessData : DungeonSizeData
    {
    }

    /// <summary>
    /// Handled like DungeonSizeEndlessData but under field 200; Write&lt;T&gt; throws for any
    /// further subclass, because the runtime type must be exactly this one.
    /// </summary>
    public class DungeonSizeFitData : DungeonSizeData
    {
    }

    /// <summary>
    /// No members; it only hosts the nested enum and round-trips as an empty record.
    /// </summary>
    public class MapLayoutData
    {
        /// <summary>
        /// No named values, yet any int survives: Write sends it as a field-1 varint and Read casts
        /// the int it reads back, so the tests' value 3 returns as 3.
        /// </summary>
        public enum OrderMethodType
        {
        }
    }

    /// <summary>
    /// Derives from Attribute but is handled like the memberless records; the tests write one and
    /// expect an EnumHintAttribute back.
    /// </summary>
    public class EnumHintAttribute : Attribute
    {
    }

    /// <summary>
    /// None of the classes from here on has members. MemberlessRecords round-trips each one and
    /// checks only its type; VoiceClipData also appears as a string-keyed pair value, and
    /// ScoreItemData as the items of an int-keyed list pair, each inside a field-2 sub-item.
    /// </summary>
    public class CompanionStatsData { }
    public class CounterMetaModifierData { }
    public class MetaModifierData { }
    public class CustomisationData { }
    public class DeckData { }
    public class DungeonData { }
    public class DungeonLevelData { }
    public class DungeonSizeFitComboData { }
    public class EquipmentData { }
    public class FactionRuleChangeData { }
    public class GameData { }
    public class KeyData { }
    public class MapData { }
    public class MapSlotData { }
    public class MapWallData { }
    public class ModData { }
    public class ObjectiveChannelData { }
    public class ObjectiveData { }
    public class PlayerData { }
    public class PlayerDeckData { }
    public class ProfileCollectionData { }
    public class ProfileData { }
    public class QuestCardMetaModifierData { }
    public class RuleChangeData { }
    public class SaveData { }
    public class ScoreData { }
    public class ScoreHistoryData { }
    public class ScoreItemData { }
    public class ShopData { }
    public class SlotData { }
    public class SpiceData { }
    public class SuitData { }
    public class TokenInstanceData { }
    public class TokenOwnerData { }
    public class TrialData { }
    public class TrialOutcomeData { }
    public class VoiceClipData { }
}
