/*
 * Converts a ChallengeSaveData to and from protobuf fields. Write emits fields 1 to 16 in
 * ascending order, leaving number 8 unused, and Read switches on each incoming field number to
 * fill the matching property. Nested records such as DungeonData, CardData, AdventureData,
 * ShopData and BlackboardData each go out as a length-prefixed sub-message produced by that type's
 * own Write overload and come back through its Read overload, so both sides must agree on every
 * field number and wire type. The two lists are written as one repeated field per entry and read
 * back by appending to the list the instance already holds.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using System;
using Defiant.Data;

public sealed partial class DorvaLor : TypeModel
{
    /// <summary>
    /// Fields are written in ascending number order. Value-type fields (the ints, the float Timer,
    /// StartTime and BlockCampfireAccess) are written on every call, even at their default, while
    /// null references and null lists produce no bytes at all.
    /// </summary>
    static void Write(Defiant.Data.ChallengeSaveData __instance, ProtoWriter __writer)
    {
        // Only the exact ChallengeSaveData type is accepted; a subclass instance is rejected here
        // before any byte is written.
        if(__instance.GetType() != typeof(Defiant.Data.ChallengeSaveData))
            ThrowUnexpectedSubtype(typeof(Defiant.Data.ChallengeSaveData), __instance.GetType());
    
        {
            var value = __instance.Version;
            // Version is a varint: a small non-negative value such as 3 takes one byte after the
            // header, while a negative int32 is sign-extended to ten bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.DungeonData;
            if(null != value)
            {
                // WireType.String marks a length-delimited field. StartSubItem opens the nested
                // message, the DungeonData overload of Write fills the body, and EndSubItem
                // completes the length prefix, so the token from StartSubItem must be passed to
                // the matching EndSubItem.
                ProtoWriter.WriteFieldHeader(2, WireType.String, __writer);
                SubItemToken __sub2 = ProtoWriter.StartSubItem(value, __writer);
                Write(value, __writer);
                ProtoWriter.EndSubItem(__sub2, __writer);
            }
        }
        {
            var value = __instance.Timer;
            // Fixed32 stores the float as exactly four bytes regardless of its value, and Read
            // must use ReadSingle for the same field.
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, __writer);
            ProtoWriter.WriteSingle(value, __writer);
        }
        {
            var value = __instance.CampfireCardData;
            if(null != value)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, __writer);
                SubItemToken __sub4 = ProtoWriter.StartSubItem(value, __writer);
                Write(value, __writer);
                ProtoWriter.EndSubItem(__sub4, __writer);
            }
        }
        {
            // Each list entry gets its own field-5 header and sub-message, so a list of three
            // records writes three consecutive field-5 items. An empty list writes nothing, just
            // as a null one does, and Read cannot tell the two apart.
            var value = __instance.ObjectiveChannelData;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, __writer);
                    SubItemToken __sub5 = ProtoWriter.StartSubItem(entry, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(__sub5, __writer);
                }
        }
        {
            var value = __instance.AdventureData;
            if(null != value)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, __writer);
                SubItemToken __sub6 = ProtoWriter.StartSubItem(value, __writer);
                Write(value, __writer);
                ProtoWriter.EndSubItem(__sub6, __writer);
            }
        }
        {
            var value = __instance.ChallengeSet;
            if(null != value)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, __writer);
                ProtoWriter.WriteString(value, __writer);
            }
        }
        {
            // Field numbers jump from 7 to 9 here. Number 8 is never written, and an incoming
            // field 8 lands in Read's default case and is skipped.
            var value = __instance.AdventuresTrackingData;
            if(null != value)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, __writer);
                SubItemToken __sub9 = ProtoWriter.StartSubItem(value, __writer);
                Write(value, __writer);
                ProtoWriter.EndSubItem(__sub9, __writer);
            }
        }
        {
            var value = __instance.StartTime;
            // StartTime is a DateTime, which BclHelpers writes as its own length-delimited
            // sub-message, hence WireType.String rather than a fixed-width type; ReadDateTime in
            // case 10 is its counterpart.
            ProtoWriter.WriteFieldHeader(10, WireType.String, __writer);
            BclHelpers.WriteDateTime(value, __writer);
        }
        {
            var value = __instance.ShopData;
            if(null != value)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, __writer);
                SubItemToken __sub11 = ProtoWriter.StartSubItem(value, __writer);
                Write(value, __writer);
                ProtoWriter.EndSubItem(__sub11, __writer);
            }
        }
        {
            var value = __instance.FactionRuleChangeData;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(12, WireType.String, __writer);
                    SubItemToken __sub12 = ProtoWriter.StartSubItem(entry, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(__sub12, __writer);
                }
        }
        {
            var value = __instance.EnvironmentStateType;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.BlackboardData;
            if(null != value)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, __writer);
                SubItemToken __sub14 = ProtoWriter.StartSubItem(value, __writer);
                Write(value, __writer);
                ProtoWriter.EndSubItem(__sub14, __writer);
            }
        }
        {
            var value = __instance.DisableCampfire;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, __writer);
            ProtoWriter.WriteInt32(value, __writer);
        }
        {
            var value = __instance.BlockCampfireAccess;
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, __writer);
            // The boolean is a varint holding 0 or 1 and is always written, so a stored false
            // still produces a field-16 entry.
            ProtoWriter.WriteBoolean(value, __writer);
        }
    }

    /// <summary>
    /// Read fills __result when one is passed in, and otherwise creates a new ChallengeSaveData on
    /// the first field it meets. After the loop, an empty message still yields a fresh instance, so
    /// the method never returns null.
    /// </summary>
    static Defiant.Data.ChallengeSaveData Read(Defiant.Data.ChallengeSaveData __result, ProtoReader __reader)
    {
        // The loop ends when ReadFieldHeader returns 0 at the end of the current message. Fields
        // can arrive in any order, and a scalar seen twice keeps the later value.
        while(__reader.ReadFieldHeader() > 0)
            switch(__reader.FieldNumber)
            {
            case 1:
                // The same null check opens every case, so the instance is created and registered
                // with the reader through NoteObject only once, before any of its fields or nested
                // records are read.
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                __result.Version = __reader.ReadInt32();
                break;
            
            case 2:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance2 = __result;
                // The current DungeonData is handed to its Read overload so incoming fields can
                // merge into an existing object. The property is assigned only when a non-null
                // result comes back, so a null never overwrites it.
                Defiant.Data.DungeonData __fieldValue2 = __result.DungeonData;
                SubItemToken __sub2 = ProtoReader.StartSubItem(__reader);
                Defiant.Data.DungeonData __readValue2 = Read(__fieldValue2, __reader);
                ProtoReader.EndSubItem(__sub2, __reader);
                if(__readValue2 != null)
                    __typedInstance2.DungeonData = __readValue2;
                break;
            
            case 3:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                __result.Timer = __reader.ReadSingle();
                break;
            
            case 4:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance4 = __result;
                Defiant.Data.CardData __fieldValue4 = __result.CampfireCardData;
                SubItemToken __sub4 = ProtoReader.StartSubItem(__reader);
                Defiant.Data.CardData __readValue4 = Read(__fieldValue4, __reader);
                ProtoReader.EndSubItem(__sub4, __reader);
                if(__readValue4 != null)
                    __typedInstance4.CampfireCardData = __readValue4;
                break;
            
            case 5:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance5 = __result;
                // The list is read in place: __fieldList5 remembers the list the instance already
                // held, and a new list is made only when that was null.
                var __value5 = __typedInstance5.ObjectiveChannelData;
                var __fieldList5 = __value5;
            
                if(null == __value5)
                    __value5 = new List<Defiant.Data.ObjectiveChannelData>();
            
                // Repeated entries are not packed, so each item carries its own header. The
                // do-while reads the item whose header was just consumed, and TryReadFieldHeader
                // then takes the next header only if it is field 5 again, leaving any other header
                // for the outer loop.
                int __fieldNumber5 = __reader.FieldNumber;
                do
                {
                    var __localList5 = __value5;
                    SubItemToken __sub5 = ProtoReader.StartSubItem(__reader);
            
                    Defiant.Data.ObjectiveChannelData __item5;
                    // Each item is read with a null instance, so no existing element is reused,
                    // and items are appended in stream order.
                    __item5 = Read((Defiant.Data.ObjectiveChannelData)null, __reader);
                    ProtoReader.EndSubItem(__sub5, __reader);
                    __localList5.Add(__item5);
                }
                while(__reader.TryReadFieldHeader(__fieldNumber5));
            
                // The property is assigned only when a new list was created. For example, an
                // instance already holding two items that meets three field-5 entries ends with
                // five items in the same list object, while a null property receives a new
                // three-item list.
                var __assignList5 = !object.ReferenceEquals(__fieldList5, __value5) ? __value5 : null;
                {
                    if(null != __assignList5)
                        __typedInstance5.ObjectiveChannelData = __assignList5;
                }
                break;
            
            case 6:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance6 = __result;
                Defiant.Data.AdventureData __fieldValue6 = __result.AdventureData;
                SubItemToken __sub6 = ProtoReader.StartSubItem(__reader);
                Defiant.Data.AdventureData __readValue6 = Read(__fieldValue6, __reader);
                ProtoReader.EndSubItem(__sub6, __reader);
                if(__readValue6 != null)
                    __typedInstance6.AdventureData = __readValue6;
                break;
            
            case 7:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance7 = __result;
                // A null string from ReadString leaves ChallengeSet as it was.
                string __value7 = __reader.ReadString();
                if(__value7 != null)
                    __typedInstance7.ChallengeSet = __value7;
                break;
            
            case 9:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance9 = __result;
                Defiant.Data.AdventuresTrackingData __fieldValue9 = __result.AdventuresTrackingData;
                SubItemToken __sub9 = ProtoReader.StartSubItem(__reader);
                Defiant.Data.AdventuresTrackingData __readValue9 = Read(__fieldValue9, __reader);
                ProtoReader.EndSubItem(__sub9, __reader);
                if(__readValue9 != null)
                    __typedInstance9.AdventuresTrackingData = __readValue9;
                break;
            
            case 10:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                // ReadDateTime consumes the sub-message written by WriteDateTime in the field-10
                // block of Write.
                __result.StartTime = BclHelpers.ReadDateTime(__reader);
                break;
            
            case 11:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance11 = __result;
                Defiant.Data.ShopData __fieldValue11 = __result.ShopData;
                SubItemToken __sub11 = ProtoReader.StartSubItem(__reader);
                Defiant.Data.ShopData __readValue11 = Read(__fieldValue11, __reader);
                ProtoReader.EndSubItem(__sub11, __reader);
                if(__readValue11 != null)
                    __typedInstance11.ShopData = __readValue11;
                break;
            
            case 12:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance12 = __result;
                // FactionRuleChangeData follows the same in-place list scheme as field 5: entries
                // are appended to an existing list, and a new list is assigned only when the
                // property was null.
                var __value12 = __typedInstance12.FactionRuleChangeData;
                var __fieldList12 = __value12;
            
                if(null == __value12)
                    __value12 = new List<Defiant.Data.FactionRuleChangeData>();
            
                int __fieldNumber12 = __reader.FieldNumber;
                do
                {
                    var __localList12 = __value12;
                    SubItemToken __sub12 = ProtoReader.StartSubItem(__reader);
            
                    Defiant.Data.FactionRuleChangeData __item12;
                    __item12 = Read((Defiant.Data.FactionRuleChangeData)null, __reader);
                    ProtoReader.EndSubItem(__sub12, __reader);
                    __localList12.Add(__item12);
                }
                while(__reader.TryReadFieldHeader(__fieldNumber12));
            
                var __assignList12 = !object.ReferenceEquals(__fieldList12, __value12) ? __value12 : null;
                {
                    if(null != __assignList12)
                        __typedInstance12.FactionRuleChangeData = __assignList12;
                }
                break;
            
            case 13:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                __result.EnvironmentStateType = __reader.ReadInt32();
                break;
            
            case 14:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                Defiant.Data.ChallengeSaveData __typedInstance14 = __result;
                Defiant.Data.BlackboardData __fieldValue14 = __result.BlackboardData;
                SubItemToken __sub14 = ProtoReader.StartSubItem(__reader);
                Defiant.Data.BlackboardData __readValue14 = Read(__fieldValue14, __reader);
                ProtoReader.EndSubItem(__sub14, __reader);
                if(__readValue14 != null)
                    __typedInstance14.BlackboardData = __readValue14;
                break;
            
            case 15:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                __result.DisableCampfire = __reader.ReadInt32();
                break;
            
            case 16:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                __result.BlockCampfireAccess = __reader.ReadBoolean();
                break;
            
            // Unknown field numbers, including 8, are skipped with SkipField according to the
            // header's wire type, so data with extra fields still loads; the instance is still
            // created first.
            default:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);
            
                __reader.SkipField();
                break;
            }

        // Covers a message with no fields at all, such as an empty sub-message, so callers get an
        // instance rather than null.
        if(null == __result)
            ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeSaveData(), __reader);

        return __result;
    }
}
