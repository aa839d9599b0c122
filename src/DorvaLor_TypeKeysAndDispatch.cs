/*
 * Reads and writes the game's data records in the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, as part of a TypeModel. GetKeyImpl turns a type into an integer key
 * from its position in knownTypes, and it folds several positions onto one shared key. Serialize
 * and Deserialize then switch on that key and call the matching typed Write or Read overload. The
 * pair readers and writers shown here put the key in field 1 and the value in field 2. They read
 * by looping over field headers until the message ends and skip any field they do not know.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DorvaLor : TypeModel
{
    /// <summary>
    /// Rebuilds a pair whose key is an int in field 1 and whose value is a list of ScoreItemData
    /// sub-messages, each sent as a separate field 2 entry. For example, a stream of 1=7, 2=A, 2=B
    /// gives (7, [A, B]).
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<Defiant.Data.ScoreItemData>> Read(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<Defiant.Data.ScoreItemData>> value, ProtoReader source)
    {
        // Reading starts from the incoming pair's contents, so a field absent from the stream
        // keeps its incoming value. When Deserialize is given null it passes a default pair, which
        // means key 0 and a null list.
        int key = value.Key;
        System.Collections.Generic.List<Defiant.Data.ScoreItemData> list = value.Value;
        int num;
        // ReadFieldHeader returns 0 at the end of the current message, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                // If field 1 appears more than once, the last value read wins.
                key = source.ReadInt32();
                break;
            case 2:
            {
                // The field number is saved so that the do-while below only consumes headers that
                // repeat this same field.
                int field = source.FieldNumber;
                // The list is created only when none was supplied. An existing list from the
                // incoming pair is appended to rather than replaced, so its old items stay in
                // front of the new ones.
                if (list == null)
                {
                    list = new System.Collections.Generic.List<Defiant.Data.ScoreItemData>();
                }
                do
                {
                    // Each item is a length-delimited sub-message. StartSubItem limits reading to
                    // that item so the nested Read stops at its end. EndSubItem must get this same
                    // token, or the reader's position goes out of step with the outer message.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    // Null is passed so that each item is read on its own rather than merged into
                    // an earlier one.
                    Defiant.Data.ScoreItemData item = Read((Defiant.Data.ScoreItemData)null, source);
                    ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(field));
                break;
            }
            default:
                // Unknown fields are skipped, so data that carries extra fields can still be read.
                source.SkipField();
                break;
            }
        }
        // KeyValuePair cannot be changed in place, so a new pair is returned. Callers must use the
        // return value rather than the pair they passed in.
        return new System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<Defiant.Data.ScoreItemData>>(key, list);
    }

    /// <summary>
    /// Both fields are written every time, even when they are zero, so the pair read back does not
    /// depend on the defaults the reader starts from. For example, (3, 5) is written as field 1
    /// varint 3 and then field 2 varint 5.
    /// </summary>
    private static void Write(System.Collections.Generic.KeyValuePair<int, int> obj, ProtoWriter dest)
    {
        int key = obj.Key;
        // The Variant wire type has to match the ReadInt32 calls that the int/int Read overload
        // makes for fields 1 and 2.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(key, dest);
        int value = obj.Value;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(value, dest);
    }

    /// <summary>
    /// Missing fields keep their incoming values, and if a field repeats, the last value wins. For
    /// example, a stream that holds only field 2 = 9, read into a default pair, gives (0, 9).
    /// </summary>
    private static System.Collections.Generic.KeyValuePair<int, int> Read(System.Collections.Generic.KeyValuePair<int, int> value, ProtoReader source)
    {
        int key = value.Key;
        int value2 = value.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                key = source.ReadInt32();
                break;
            case 2:
                value2 = source.ReadInt32();
                break;
            default:
                source.SkipField();
                break;
            }
        }
        return new System.Collections.Generic.KeyValuePair<int, int>(key, value2);
    }

    /// <summary>
    /// Maps a type to the key used by Serialize and Deserialize. The key starts from the type's
    /// position in knownTypes, but positions 0 to 4, 5, and 6 and 7 are redirected to shared keys.
    /// </summary>
    protected override int GetKeyImpl(Type type)
    {
        // IndexOf through IList compares Type objects for equality. A type not in the list,
        // including a subclass of a listed type, gives -1.
        switch (((System.Collections.IList)knownTypes).IndexOf(type))
        {
            // Positions 6 and 7 both become key 33, which Serialize and Deserialize route to the
            // DungeonSizeData overloads. In the same way, position 5 becomes key 20
            // (CardSortMethodData) and positions 0 to 4 become key 9 (CardData). For example, a
            // type at position 3 yields 9, so its object goes through Write((CardData)value).
            case 6:
            case 7:
                return 33;
            case 5:
                return 20;
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
                return 9;
            default:
                // Any other position is used as the key unchanged. A type missing from the list
                // gives -1, which matches no case: Serialize then writes nothing and Deserialize
                // returns null.
                return ((System.Collections.IList)knownTypes).IndexOf(type);
        }
    }

    /// <summary>
    /// Casts the value to the type tied to the key and writes it. An object of the wrong type
    /// throws InvalidCastException before anything is written, and a key with no case writes
    /// nothing.
    /// </summary>
    protected override void Serialize(int key, object value, ProtoWriter dest)
    {
        switch (key)
        {
        case 0:
            Write((Defiant.Data.AdventureCardData)value, dest);
            break;
        case 1:
            Write((Defiant.Data.TrialCardData)value, dest);
            break;
        case 2:
            Write((Defiant.Data.UtilityCardData)value, dest);
            break;
        case 3:
            Write((Defiant.Data.EncounterCardData)value, dest);
            break;
        case 4:
            Write((Defiant.Data.CompanionCardData)value, dest);
            break;
        case 5:
            Write((Defiant.Data.CardSortMethodEvenlyDistributeData)value, dest);
            break;
        case 6:
            Write((Defiant.Data.DungeonSizeEndlessData)value, dest);
            break;
        case 7:
            Write((Defiant.Data.DungeonSizeFitData)value, dest);
            break;
        case 8:
            // Keys 8 to 66 map one-to-one onto their record types. Keys 0 to 7 are still handled
            // here even though GetKeyImpl redirects their positions.
            Write((Defiant.Data.AddonData)value, dest);
            break;
        case 9:
            Write((Defiant.Data.CardData)value, dest);
            break;
        case 10:
            Write((Defiant.Data.AdventureData)value, dest);
            break;
        case 11:
            Write((Defiant.Data.AdventuresTrackingData)value, dest);
            break;
        case 12:
            Write((Defiant.Data.AdventureTrackingData)value, dest);
            break;
        case 13:
            Write((Defiant.Data.AnalyticsData)value, dest);
            break;
        case 14:
            Write((Defiant.Data.AnalyticsRewardDeckData)value, dest);
            break;
        case 15:
            Write((Defiant.Data.AnalyticsTrialOutcomeData)value, dest);
            break;
        case 16:
            Write((Defiant.Data.BlackboardData)value, dest);
            break;
        case 17:
            Write((Defiant.Data.BossCreatureSaveData)value, dest);
            break;
        case 18:
            Write((Defiant.Data.BossSaveData)value, dest);
            break;
        case 19:
            Write((Defiant.Data.CardSetData)value, dest);
            break;
        case 20:
            Write((Defiant.Data.CardSortMethodData)value, dest);
            break;
        case 21:
            Write((Defiant.Data.ChallengeData)value, dest);
            break;
        case 22:
            Write((Defiant.Data.ChallengeResultData)value, dest);
            break;
        case 23:
            Write((Defiant.Data.ChallengeSaveData)value, dest);
            break;
        case 24:
            Write((Defiant.Data.ChallengeStatsData)value, dest);
            break;
        case 25:
            Write((Defiant.Data.CombatStatsData)value, dest);
            break;
        case 26:
            Write((Defiant.Data.CompanionStatsData)value, dest);
            break;
        case 27:
            Write((Defiant.Data.CounterMetaModifierData)value, dest);
            break;
        case 28:
            Write((Defiant.Data.MetaModifierData)value, dest);
            break;
        case 29:
            Write((Defiant.Data.CustomisationData)value, dest);
            break;
        case 30:
            Write((Defiant.Data.DeckData)value, dest);
            break;
        case 31:
            Write((Defiant.Data.DungeonData)value, dest);
            break;
        case 32:
            Write((Defiant.Data.DungeonLevelData)value, dest);
            break;
        case 33:
            Write((Defiant.Data.DungeonSizeData)value, dest);
            break;
        case 34:
            Write((Defiant.Data.DungeonSizeFitComboData)value, dest);
            break;
        case 35:
            // Keys 42 and 67 to 75 unbox value types, so the object must be a boxed instance of
            // exactly that type. A null value in these cases throws NullReferenceException.
            Write((Defiant.Data.EnumHintAttribute)value, dest);
            break;
        case 36:
            Write((Defiant.Data.EquipmentData)value, dest);
            break;
        case 37:
            Write((Defiant.Data.FactionRuleChangeData)value, dest);
            break;
        case 38:
            Write((Defiant.Data.GameData)value, dest);
            break;
        case 39:
            Write((Defiant.Data.KeyData)value, dest);
            break;
        case 40:
            Write((Defiant.Data.MapData)value, dest);
            break;
        case 41:
            Write((Defiant.Data.MapLayoutData)value, dest);
            break;
        case 42:
            Write((Defiant.Data.MapLayoutData.OrderMethodType)value, dest);
            break;
        case 43:
            Write((Defiant.Data.MapSlotData)value, dest);
            break;
        case 44:
            Write((Defiant.Data.MapWallData)value, dest);
            break;
        case 45:
            Write((Defiant.Data.ModData)value, dest);
            break;
        case 46:
            Write((Defiant.Data.ObjectiveChannelData)value, dest);
            break;
        case 47:
            Write((Defiant.Data.ObjectiveData)value, dest);
            break;
        case 48:
            Write((Defiant.Data.PlayerData)value, dest);
            break;
        case 49:
            Write((Defiant.Data.PlayerDeckData)value, dest);
            break;
        case 50:
            Write((Defiant.Data.ProfileCollectionData)value, dest);
            break;
        case 51:
            Write((Defiant.Data.ProfileData)value, dest);
            break;
        case 52:
            Write((Defiant.Data.QuestCardMetaModifierData)value, dest);
            break;
        case 53:
            Write((Defiant.Data.RuleChangeData)value, dest);
            break;
        case 54:
            Write((Defiant.Data.SaveData)value, dest);
            break;
        case 55:
            Write((Defiant.Data.ScoreData)value, dest);
            break;
        case 56:
            Write((Defiant.Data.ScoreHistoryData)value, dest);
            break;
        case 57:
            Write((Defiant.Data.ScoreItemData)value, dest);
            break;
        case 58:
            Write((Defiant.Data.ShopData)value, dest);
            break;
        case 59:
            Write((Defiant.Data.SlotData)value, dest);
            break;
        case 60:
            Write((Defiant.Data.SpiceData)value, dest);
            break;
        case 61:
            Write((Defiant.Data.SuitData)value, dest);
            break;
        case 62:
            Write((Defiant.Data.TokenInstanceData)value, dest);
            break;
        case 63:
            Write((Defiant.Data.TokenOwnerData)value, dest);
            break;
        case 64:
            Write((Defiant.Data.TrialData)value, dest);
            break;
        case 65:
            Write((Defiant.Data.TrialOutcomeData)value, dest);
            break;
        case 66:
            Write((Defiant.Data.VoiceClipData)value, dest);
            break;
        case 67:
            // Keys 67 to 75 cover the pair types. Only the int-keyed pairs at 74 and 75 have their
            // readers and writer shown here; their layout puts the key in field 1 and the value in
            // field 2.
            Write((System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<int>>)value, dest);
            break;
        case 68:
            Write((System.Collections.Generic.KeyValuePair<string, int>)value, dest);
            break;
        case 69:
            Write((System.Collections.Generic.KeyValuePair<string, string>)value, dest);
            break;
        case 70:
            Write((System.Collections.Generic.KeyValuePair<string, float>)value, dest);
            break;
        case 71:
            Write((System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>>)value, dest);
            break;
        case 72:
            Write((System.Collections.Generic.KeyValuePair<string, Defiant.Data.VoiceClipData>)value, dest);
            break;
        case 73:
            Write((System.Collections.Generic.KeyValuePair<string, Defiant.Data.BlackboardData>)value, dest);
            break;
        case 74:
            Write((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<Defiant.Data.ScoreItemData>>)value, dest);
            break;
        case 75:
            Write((System.Collections.Generic.KeyValuePair<int, int>)value, dest);
            break;
        }
    }

    /// <summary>
    /// Reads the record for a key, using value as the instance to read into, or null. Read returns
    /// the result, and the caller must take that result rather than rely on value being updated.
    /// Value types come back boxed.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source)
    {
        switch (key)
        {
            // For reference types a null value casts without error and is passed straight to the
            // typed Read.
            case 0: return Read((Defiant.Data.AdventureCardData)value, source);
            case 1: return Read((Defiant.Data.TrialCardData)value, source);
            case 2: return Read((Defiant.Data.UtilityCardData)value, source);
            case 3: return Read((Defiant.Data.EncounterCardData)value, source);
            case 4: return Read((Defiant.Data.CompanionCardData)value, source);
            case 5: return Read((Defiant.Data.CardSortMethodEvenlyDistributeData)value, source);
            case 6: return Read((Defiant.Data.DungeonSizeEndlessData)value, source);
            case 7: return Read((Defiant.Data.DungeonSizeFitData)value, source);
            case 8: return Read((Defiant.Data.AddonData)value, source);
            case 9: return Read((Defiant.Data.CardData)value, source);
            case 10: return Read((Defiant.Data.AdventureData)value, source);
            case 11: return Read((Defiant.Data.AdventuresTrackingData)value, source);
            case 12: return Read((Defiant.Data.AdventureTrackingData)value, source);
            case 13: return Read((Defiant.Data.AnalyticsData)value, source);
            case 14: return Read((Defiant.Data.AnalyticsRewardDeckData)value, source);
            case 15: return Read((Defiant.Data.AnalyticsTrialOutcomeData)value, source);
            case 16: return Read((Defiant.Data.BlackboardData)value, source);
            case 17: return Read((Defiant.Data.BossCreatureSaveData)value, source);
            case 18: return Read((Defiant.Data.BossSaveData)value, source);
            case 19: return Read((Defiant.Data.CardSetData)value, source);
            case 20: return Read((Defiant.Data.CardSortMethodData)value, source);
            case 21: return Read((Defiant.Data.ChallengeData)value, source);
            case 22: return Read((Defiant.Data.ChallengeResultData)value, source);
            case 23: return Read((Defiant.Data.ChallengeSaveData)value, source);
            case 24: return Read((Defiant.Data.ChallengeStatsData)value, source);
            case 25: return Read((Defiant.Data.CombatStatsData)value, source);
            case 26: return Read((Defiant.Data.CompanionStatsData)value, source);
            case 27: return Read((Defiant.Data.CounterMetaModifierData)value, source);
            case 28: return Read((Defiant.Data.MetaModifierData)value, source);
            case 29: return Read((Defiant.Data.CustomisationData)value, source);
            case 30: return Read((Defiant.Data.DeckData)value, source);
            case 31: return Read((Defiant.Data.DungeonData)value, source);
            case 32: return Read((Defiant.Data.DungeonLevelData)value, source);
            case 33: return Read((Defiant.Data.DungeonSizeData)value, source);
            case 34: return Read((Defiant.Data.DungeonSizeFitComboData)value, source);
            case 35: return Read((Defiant.Data.EnumHintAttribute)value, source);
            case 36: return Read((Defiant.Data.EquipmentData)value, source);
            case 37: return Read((Defiant.Data.FactionRuleChangeData)value, source);
            case 38: return Read((Defiant.Data.GameData)value, source);
            case 39: return Read((Defiant.Data.KeyData)value, source);
            case 40: return Read((Defiant.Data.MapData)value, source);
            case 41: return Read((Defiant.Data.MapLayoutData)value, source);
            // Unboxing null into a struct would throw, so a null value is replaced by the type's
            // default before reading. Cases 67 to 75 do the same.
            case 42: return ((value != null) ? Read((Defiant.Data.MapLayoutData.OrderMethodType)value, source) : Read(default(Defiant.Data.MapLayoutData.OrderMethodType), source));
            case 43: return Read((Defiant.Data.MapSlotData)value, source);
            case 44: return Read((Defiant.Data.MapWallData)value, source);
            case 45: return Read((Defiant.Data.ModData)value, source);
            case 46: return Read((Defiant.Data.ObjectiveChannelData)value, source);
            case 47: return Read((Defiant.Data.ObjectiveData)value, source);
            case 48: return Read((Defiant.Data.PlayerData)value, source);
            case 49: return Read((Defiant.Data.PlayerDeckData)value, source);
            case 50: return Read((Defiant.Data.ProfileCollectionData)value, source);
            case 51: return Read((Defiant.Data.ProfileData)value, source);
            case 52: return Read((Defiant.Data.QuestCardMetaModifierData)value, source);
            case 53: return Read((Defiant.Data.RuleChangeData)value, source);
            case 54: return Read((Defiant.Data.SaveData)value, source);
            case 55: return Read((Defiant.Data.ScoreData)value, source);
            case 56: return Read((Defiant.Data.ScoreHistoryData)value, source);
            case 57: return Read((Defiant.Data.ScoreItemData)value, source);
            case 58: return Read((Defiant.Data.ShopData)value, source);
            case 59: return Read((Defiant.Data.SlotData)value, source);
            case 60: return Read((Defiant.Data.SpiceData)value, source);
            case 61: return Read((Defiant.Data.SuitData)value, source);
            case 62: return Read((Defiant.Data.TokenInstanceData)value, source);
            case 63: return Read((Defiant.Data.TokenOwnerData)value, source);
            case 64: return Read((Defiant.Data.TrialData)value, source);
            case 65: return Read((Defiant.Data.TrialOutcomeData)value, source);
            case 66: return Read((Defiant.Data.VoiceClipData)value, source);
            case 67: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<int>>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<int>>), source));
            case 68: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<string, int>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<string, int>), source));
            case 69: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<string, string>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<string, string>), source));
            case 70: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<string, float>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<string, float>), source));
            case 71: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<string>>), source));
            case 72: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<string, Defiant.Data.VoiceClipData>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<string, Defiant.Data.VoiceClipData>), source));
            case 73: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<string, Defiant.Data.BlackboardData>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<string, Defiant.Data.BlackboardData>), source));
            // For example, a null value with key 74 starts from key 0 and a null list, so the list
            // is created only if field 2 appears.
            case 74: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<Defiant.Data.ScoreItemData>>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<int, System.Collections.Generic.List<Defiant.Data.ScoreItemData>>), source));
            // A null value with key 75 starts the int/int Read from (0, 0), so a missing field in
            // the stream reads back as 0.
            case 75: return ((value != null) ? Read((System.Collections.Generic.KeyValuePair<int, int>)value, source) : Read(default(System.Collections.Generic.KeyValuePair<int, int>), source));
            // An unknown key returns null without reading anything from source, which leaves the
            // reader's position unchanged.
            default: return null;
        }
    }
}
