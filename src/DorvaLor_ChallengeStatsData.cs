/*
 * Converts a ChallengeStatsData whose only content is its CombatStatsData list. Write emits each
 * entry as a separate field-1 sub-message built by the CombatStatsData overload of Write, and Read
 * collects consecutive field-1 entries back into a list. Because Read appends to a list the
 * instance already holds, reading into an existing object adds entries instead of replacing them.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

using System;
using Defiant.Data;

public sealed partial class DorvaLor : TypeModel
{
    /// <summary>
    /// A null or empty list writes no bytes, so the result is an empty message; Read then returns a
    /// new instance without touching CombatStatsData.
    /// </summary>
    static void Write(Defiant.Data.ChallengeStatsData __instance, ProtoWriter __writer)
    {
        // Only the exact ChallengeStatsData type passes; a subclass instance is rejected before
        // anything is written.
        if(__instance.GetType() != typeof(Defiant.Data.ChallengeStatsData))
            ThrowUnexpectedSubtype(typeof(Defiant.Data.ChallengeStatsData), __instance.GetType());
    
        {
            var value = __instance.CombatStatsData;
            if(null != value)
                foreach(var entry in value)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, __writer);
                    SubItemToken __sub1 = ProtoWriter.StartSubItem(entry, __writer);
                    Write(entry, __writer);
                    ProtoWriter.EndSubItem(__sub1, __writer);
                }
        }
    }

    static Defiant.Data.ChallengeStatsData Read(Defiant.Data.ChallengeStatsData __result, ProtoReader __reader)
    {
        while(__reader.ReadFieldHeader() > 0)
            switch(__reader.FieldNumber)
            {
            case 1:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeStatsData(), __reader);
            
                Defiant.Data.ChallengeStatsData __typedInstance1 = __result;
                var __value1 = __typedInstance1.CombatStatsData;
                var __fieldList1 = __value1;
            
                if(null == __value1)
                    __value1 = new List<Defiant.Data.CombatStatsData>();
            
                // Each entry has its own header. After one item is read, TryReadFieldHeader
                // consumes the next header only if it is field 1 again, so a run of entries is
                // collected in one pass and any other header goes back to the outer loop.
                int __fieldNumber1 = __reader.FieldNumber;
                do
                {
                    var __localList1 = __value1;
                    SubItemToken __sub1 = ProtoReader.StartSubItem(__reader);
            
                    Defiant.Data.CombatStatsData __item1;
                    // Every item is read with a null instance and appended in stream order, so two
                    // field-1 entries in the stream add two elements.
                    __item1 = Read((Defiant.Data.CombatStatsData)null, __reader);
                    ProtoReader.EndSubItem(__sub1, __reader);
                    __localList1.Add(__item1);
                }
                while(__reader.TryReadFieldHeader(__fieldNumber1));
            
                // Only a newly created list is assigned back; an existing list was already
                // extended in place by Add.
                var __assignList1 = !object.ReferenceEquals(__fieldList1, __value1) ? __value1 : null;
                {
                    if(null != __assignList1)
                        __typedInstance1.CombatStatsData = __assignList1;
                }
                break;
            
            default:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeStatsData(), __reader);
            
                __reader.SkipField();
                break;
            }

        if(null == __result)
            ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeStatsData(), __reader);

        return __result;
    }
}
