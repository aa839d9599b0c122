/*
 * Writes a CombatStatsData as protobuf fields 1 to 23 in ascending order. The single-value
 * counters, the float PlayerTotalDamage and the WasTrapLevel flag are written on every call. Each
 * list passed to WriteInt32 is written as one varint field per element. The two tally collections
 * go out as one length-delimited sub-message per entry, produced by the Write overload for their
 * element type. A null or empty collection writes nothing for its field number.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using System;
using Defiant.Data;

public sealed partial class DorvaLor : TypeModel
{
    static void Write(Defiant.Data.CombatStatsData __instance, ProtoWriter __writer)
    {
        // Only the exact CombatStatsData type is accepted; a subclass throws before any field is
        // written.
        if(__instance.GetType() != typeof(Defiant.Data.CombatStatsData))
            ThrowUnexpectedSubtype(typeof(Defiant.Data.CombatStatsData), __instance.GetType());
    
        {
            var value = __instance.PlayerTotalDamage;
            // PlayerTotalDamage is a float, so it takes a Fixed32 header and exactly four bytes,
            // unlike the varint counters around it.
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, __writer);
            ProtoWriter.WriteSingle(value, __writer);
        }
        {
            var value = __instance.PlayerWeaponAbilityUse;
            // Counters are varints: a value such as 5 costs one byte after the header, 300 costs
            // two, and a negative value is sign-extended to ten bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.PlayerArtifactAbilityUse;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.PlayerProneFinisher;
            // Lists are not packed: a PlayerProneFinisher list of [2, 0, 7] writes three separate
            // field-4 headers, each followed by one varint, and element order is kept.
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.PlayerFlurryFinisher;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            // EnemyAISpawned is a single int and is always written, even when zero, unlike the
            // EnemyAIKilled list that follows it.
            var value = __instance.EnemyAISpawned;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.EnemyAIKilled;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.FriendlyAISpawned;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.FriendlyAIKilled;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.EnemyCreatureTypes;
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.PlayerRiposte;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.PlayerBlockBash;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.PlayerArmourBreak;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(13, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.PlayerHitBy;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.PlayerCounter;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(15, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.PlayerReflect;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(16, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.ItemKillTally;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(17, WireType.String, __writer);
                    // Each ItemKillTally entry becomes a length-delimited sub-message written by
                    // the Write overload for the entry type. StartSubItem gets null here instead
                    // of the entry object, unlike the nested records in the other writers.
                    SubItemToken __sub17 = ProtoWriter.StartSubItem(null, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(__sub17, __writer);
                }
        }
        {
            var value = __instance.ItemHitTally;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(18, WireType.String, __writer);
                    // ItemHitTally uses the same one-sub-message-per-entry layout under field 18,
                    // so a reader must treat fields 17 and 18 as repeated nested records.
                    SubItemToken __sub18 = ProtoWriter.StartSubItem(null, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(__sub18, __writer);
                }
        }
        {
            var value = __instance.WasTrapLevel;
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, __writer);
            // WasTrapLevel is written as a varint 0 or 1 on every call, so false is stored
            // explicitly rather than omitted.
            ProtoWriter.WriteBoolean(value, __writer);
        }
        {
            var value = __instance.CompanionAbilityUse;
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.CompanionProneFinisher;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(21, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
        {
            var value = __instance.NumPoisonStacks;
            // NumPoisonStacks is a single int32 varint. Field 22 sits between the
            // CompanionProneFinisher list (21) and the PlayerChargedBash list (23), so field
            // numbers, not position, tie each value to its property.
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.PlayerChargedBash;
            // PlayerChargedBash ends the message; like the other lists, a null or empty one
            // produces no field-23 entry.
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(23, WireType.Variant, __writer);
                    ProtoWriter.WriteInt32(entry, __writer);
                }
        }
    }

    /// <summary>
    /// Mirrors Write field by field. The int lists and the two tallies are appended to what the
    /// instance already holds, and any other field number is skipped.
    /// </summary>
    static Defiant.Data.CombatStatsData Read(Defiant.Data.CombatStatsData __result, ProtoReader __reader)
    {
        while(__reader.ReadFieldHeader() > 0)
        {
            // Every field, known or not, needs the instance, so it is created and noted once here.
            if(null == __result)
                ProtoReader.NoteObject(__result = new Defiant.Data.CombatStatsData(), __reader);

            switch(__reader.FieldNumber)
            {
            case 1:
                __result.PlayerTotalDamage = __reader.ReadSingle();
                break;
            
            case 2:
                __result.PlayerWeaponAbilityUse = __reader.ReadInt32();
                break;
            
            case 3:
                __result.PlayerArtifactAbilityUse = __reader.ReadInt32();
                break;
            
            case 4:
                __result.PlayerProneFinisher = AppendInt32s(__result.PlayerProneFinisher, __reader);
                break;
            
            case 5:
                __result.PlayerFlurryFinisher = AppendInt32s(__result.PlayerFlurryFinisher, __reader);
                break;
            
            case 6:
                __result.EnemyAISpawned = __reader.ReadInt32();
                break;
            
            case 7:
                __result.EnemyAIKilled = AppendInt32s(__result.EnemyAIKilled, __reader);
                break;
            
            case 8:
                __result.FriendlyAISpawned = __reader.ReadInt32();
                break;
            
            case 9:
                __result.FriendlyAIKilled = AppendInt32s(__result.FriendlyAIKilled, __reader);
                break;
            
            case 10:
                __result.EnemyCreatureTypes = __reader.ReadInt32();
                break;
            
            case 11:
                __result.PlayerRiposte = AppendInt32s(__result.PlayerRiposte, __reader);
                break;
            
            case 12:
                __result.PlayerBlockBash = AppendInt32s(__result.PlayerBlockBash, __reader);
                break;
            
            case 13:
                __result.PlayerArmourBreak = AppendInt32s(__result.PlayerArmourBreak, __reader);
                break;
            
            case 14:
                __result.PlayerHitBy = AppendInt32s(__result.PlayerHitBy, __reader);
                break;
            
            case 15:
                __result.PlayerCounter = AppendInt32s(__result.PlayerCounter, __reader);
                break;
            
            case 16:
                __result.PlayerReflect = AppendInt32s(__result.PlayerReflect, __reader);
                break;
            
            case 17:
                __result.ItemKillTally = AppendTally(__result.ItemKillTally, __reader);
                break;
            
            case 18:
                __result.ItemHitTally = AppendTally(__result.ItemHitTally, __reader);
                break;
            
            case 19:
                __result.WasTrapLevel = __reader.ReadBoolean();
                break;
            
            case 20:
                __result.CompanionAbilityUse = __reader.ReadInt32();
                break;
            
            case 21:
                __result.CompanionProneFinisher = AppendInt32s(__result.CompanionProneFinisher, __reader);
                break;
            
            case 22:
                __result.NumPoisonStacks = __reader.ReadInt32();
                break;
            
            case 23:
                __result.PlayerChargedBash = AppendInt32s(__result.PlayerChargedBash, __reader);
                break;
            
            default:
                __reader.SkipField();
                break;
            }
        }

        if(null == __result)
            ProtoReader.NoteObject(__result = new Defiant.Data.CombatStatsData(), __reader);

        return __result;
    }

    /// <summary>
    /// Appends the varint whose header was just read, and each one that follows under the same
    /// field number, to __value, which is created when null.
    /// </summary>
    static List<int> AppendInt32s(List<int> __value, ProtoReader __reader)
    {
        if(null == __value)
            __value = new List<int>();

        int __fieldNumber = __reader.FieldNumber;
        do
        {
            __value.Add(__reader.ReadInt32());
        }
        while(__reader.TryReadFieldHeader(__fieldNumber));
        return __value;
    }

    /// <summary>
    /// Reads the run of KeyValuePair sub-messages that starts at the header just read into
    /// __value, which is created when null; a key read again takes the later count.
    /// </summary>
    static Dictionary<string, int> AppendTally(Dictionary<string, int> __value, ProtoReader __reader)
    {
        if(null == __value)
            __value = new Dictionary<string, int>();

        int __fieldNumber = __reader.FieldNumber;
        do
        {
            SubItemToken __sub = ProtoReader.StartSubItem(__reader);
            KeyValuePair<string, int> __item = Read(default(KeyValuePair<string, int>), __reader);
            ProtoReader.EndSubItem(__sub, __reader);
            __value[__item.Key] = __item.Value;
        }
        while(__reader.TryReadFieldHeader(__fieldNumber));
        return __value;
    }
}
