/*
 * Converts game data records to and from protobuf messages with protobuf-net's ProtoWriter and
 * ProtoReader, one Write and one Read overload per record type. Each Write emits the members as
 * numbered fields, and each Read loops over incoming field headers, filling an object it creates
 * when the first field arrives. Nested records and lists of records travel as length-delimited
 * sub-items: a parent calls the child's overload between StartSubItem and EndSubItem, so the
 * child's field numbers start afresh inside that block. CardSortMethodData places its one subtype
 * under field 100, and both directions dispatch on that field. Each Read returns a non-null
 * object, even for an empty message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Defiant.Data;
using ProtoBuf;
using ProtoBuf.Meta;
#pragma warning disable CS1591

public sealed partial class DorvaLor : TypeModel
{
    /// <summary>
    /// Reads the three counters from fields 1 to 3 into a, or into a new instance when a is null.
    /// Any other field number is skipped, so a message carrying extra fields still loads.
    /// </summary>
    private static AnalyticsRewardDeckData Read(AnalyticsRewardDeckData a, ProtoReader b)
    {
        int num;
        // ReadFieldHeader gives a field number above zero for each field and zero at the end of
        // the message or sub-item, which ends the loop.
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The instance is created only when a field actually arrives. NoteObject registers
                // it with the reader as the object under construction before any value is stored.
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new AnalyticsRewardDeckData(), b);
                }
                // If a field number repeats, the later value overwrites the earlier one, following
                // protobuf's rule for single values.
                a.BlessingCount = b.ReadInt32();
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new AnalyticsRewardDeckData(), b);
                }
                a.EncounterCount = b.ReadInt32();
                continue;
            }
            if (num == 3)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new AnalyticsRewardDeckData(), b);
                }
                a.EquipmentCount = b.ReadInt32();
                continue;
            }
            // Even an unrecognised field forces the instance into existence. SkipField then
            // consumes that field's payload according to its wire type.
            if (a == null)
            {
                ProtoReader.NoteObject(a = new AnalyticsRewardDeckData(), b);
            }
            b.SkipField();
        }
        // This is reached when the message held no fields at all, for example a sub-item of length
        // zero. A default instance is returned, so callers never receive null.
        if (a == null)
        {
            ProtoReader.NoteObject(a = new AnalyticsRewardDeckData(), b);
        }
        return a;
    }

    /// <summary>
    /// Rejects any object whose runtime type is not exactly AnalyticsTrialOutcomeData, so a derived
    /// object cannot lose its extra members without notice. Id is written only when it is non-null.
    /// Count is always written.
    /// </summary>
    private static void Write(AnalyticsTrialOutcomeData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(AnalyticsTrialOutcomeData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AnalyticsTrialOutcomeData), a.GetType());
        }
        string id = a.Id;
        if (id != null)
        {
            // Header 0x0A is field 1 shifted left three bits plus wire type 2. The string's byte
            // length and bytes follow it, so an empty Id still costs two bytes while a null Id
            // costs none.
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(id, b);
        }
        // There is no skipping of default values. A Count of 0 still writes header 0x10 (field 2,
        // wire type 0) and the value byte 0x00.
        int count = a.Count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(count, b);
    }

    /// <summary>
    /// Reads Id from field 1 and Count from field 2 into a, creating the object when a is null.
    /// Unknown fields are skipped.
    /// </summary>
    private static AnalyticsTrialOutcomeData Read(AnalyticsTrialOutcomeData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new AnalyticsTrialOutcomeData(), b);
                }
                AnalyticsTrialOutcomeData analyticsTrialOutcomeData = a;
                string text = b.ReadString();
                // A null from ReadString leaves the Id already on the instance untouched. Any
                // string that is read replaces it outright.
                if (text != null)
                {
                    analyticsTrialOutcomeData.Id = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new AnalyticsTrialOutcomeData(), b);
                }
                a.Count = b.ReadInt32();
                continue;
            }
            if (a == null)
            {
                ProtoReader.NoteObject(a = new AnalyticsTrialOutcomeData(), b);
            }
            b.SkipField();
        }
        if (a == null)
        {
            ProtoReader.NoteObject(a = new AnalyticsTrialOutcomeData(), b);
        }
        return a;
    }

    /// <summary>
    /// Has the same shape as the trial outcome record: the JSON text goes to field 1 when non-null,
    /// and Changes always goes to field 2 as a varint.
    /// </summary>
    private static void Write(BlackboardData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(BlackboardData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BlackboardData), a.GetType());
        }
        string json = a.JSON;
        if (json != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(json, b);
        }
        int changes = a.Changes;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(changes, b);
    }

    /// <summary>
    /// Reads the JSON text and the Changes count back from fields 1 and 2, creating the object on
    /// the first field and skipping any other field.
    /// </summary>
    private static BlackboardData Read(BlackboardData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new BlackboardData(), b);
                }
                BlackboardData blackboardData = a;
                string text = b.ReadString();
                if (text != null)
                {
                    // The text is stored as received. Nothing in this method parses or checks it
                    // as JSON.
                    blackboardData.JSON = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new BlackboardData(), b);
                }
                a.Changes = b.ReadInt32();
                continue;
            }
            if (a == null)
            {
                ProtoReader.NoteObject(a = new BlackboardData(), b);
            }
            b.SkipField();
        }
        if (a == null)
        {
            ProtoReader.NoteObject(a = new BlackboardData(), b);
        }
        return a;
    }

    /// <summary>
    /// CreatureType goes to field 1. The three naming index lists follow as fields 2, 3 and 4 in
    /// unpacked form: one header per element and no length prefix. A null list and an empty list
    /// both write nothing, so after reading, that list holds whatever a fresh instance starts with.
    /// </summary>
    private static void Write(BossCreatureSaveData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(BossCreatureSaveData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BossCreatureSaveData), a.GetType());
        }
        int creatureType = a.CreatureType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(creatureType, b);
        List<int> namingIndicesA = a.NamingIndicesA;
        if (namingIndicesA != null)
        {
            // Elements are written in list order, and the reader appends them in the same order,
            // so index positions survive a round trip.
            using (IEnumerator<int> enumerator = namingIndicesA.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int num = enumerator.Current;
                    // For example, NamingIndicesA of [3, 7] writes 0x10 0x03 0x10 0x07, where 0x10
                    // is field 2 with wire type 0.
                    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                    ProtoWriter.WriteInt32(num, b);
                }
            }
        }
        List<int> namingIndicesB = a.NamingIndicesB;
        if (namingIndicesB != null)
        {
            using (IEnumerator<int> enumerator = namingIndicesB.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int num2 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
                    ProtoWriter.WriteInt32(num2, b);
                }
            }
        }
        List<int> namingIndicesC = a.NamingIndicesC;
        if (namingIndicesC != null)
        {
            using (IEnumerator<int> enumerator = namingIndicesC.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int num3 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
                    ProtoWriter.WriteInt32(num3, b);
                }
            }
        }
    }

    /// <summary>
    /// Restores CreatureType and the three index lists. Each list accepts both the repeated form
    /// this class's Write produces and the packed form, so data from either encoding loads.
    /// </summary>
    private static BossCreatureSaveData Read(BossCreatureSaveData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new BossCreatureSaveData(), b);
                }
                a.CreatureType = b.ReadInt32();
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new BossCreatureSaveData(), b);
                }
                BossCreatureSaveData bossCreatureSaveData = a;
                // The existing list is reused and appended to, so reading into an instance that
                // already holds indices adds to them rather than replacing them. list2 keeps the
                // original reference so the code can tell later whether a new list was created.
                List<int> list = bossCreatureSaveData.NamingIndicesA;
                List<int> list2 = list;
                if (list == null)
                {
                    list = new List<int>();
                }
                // Wire type String here means a packed block: one length prefix followed by
                // back-to-back varints. Any other wire type is treated as a single unpacked value.
                if (b.WireType != WireType.String)
                {
                    // After the first value, TryReadFieldHeader consumes the next header only if
                    // it repeats this field number. So 0x10 0x03 0x10 0x07 yields [3, 7] in one
                    // pass, and a different following field is left for the outer loop.
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        list.Add(b.ReadInt32());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // The packed block is opened as a sub-item. HasSubValue reports whether
                    // another varint remains inside its length, and EndSubItem closes the block
                    // before the outer loop resumes.
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    while (ProtoReader.HasSubValue(WireType.Variant, b))
                    {
                        list.Add(b.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, b);
                }
                // The list is assigned back only when it was newly created. A list that already
                // existed was filled in place and needs no setter call.
                if (list2 != list)
                {
                    bossCreatureSaveData.NamingIndicesA = list;
                }
                continue;
            }
            // Field 3 repeats the field 2 handling for NamingIndicesB, including the reuse of an
            // existing list and both encodings.
            if (num == 3)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new BossCreatureSaveData(), b);
                }
                BossCreatureSaveData bossCreatureSaveData2 = a;
                List<int> list3 = bossCreatureSaveData2.NamingIndicesB;
                List<int> list4 = list3;
                if (list3 == null)
                {
                    list3 = new List<int>();
                }
                if (b.WireType != WireType.String)
                {
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        list3.Add(b.ReadInt32());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token2 = ProtoReader.StartSubItem(b);
                    while (ProtoReader.HasSubValue(WireType.Variant, b))
                    {
                        list3.Add(b.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token2, b);
                }
                if (list4 != list3)
                {
                    bossCreatureSaveData2.NamingIndicesB = list3;
                }
                continue;
            }
            // Field 4 applies the same logic to NamingIndicesC.
            if (num == 4)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new BossCreatureSaveData(), b);
                }
                BossCreatureSaveData bossCreatureSaveData3 = a;
                List<int> list5 = bossCreatureSaveData3.NamingIndicesC;
                List<int> list6 = list5;
                if (list5 == null)
                {
                    list5 = new List<int>();
                }
                if (b.WireType != WireType.String)
                {
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        list5.Add(b.ReadInt32());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    SubItemToken token3 = ProtoReader.StartSubItem(b);
                    while (ProtoReader.HasSubValue(WireType.Variant, b))
                    {
                        list5.Add(b.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token3, b);
                }
                if (list6 != list5)
                {
                    bossCreatureSaveData3.NamingIndicesC = list5;
                }
                continue;
            }
            if (a == null)
            {
                ProtoReader.NoteObject(a = new BossCreatureSaveData(), b);
            }
            b.SkipField();
        }
        if (a == null)
        {
            ProtoReader.NoteObject(a = new BossCreatureSaveData(), b);
        }
        return a;
    }

    /// <summary>
    /// Each creature record becomes its own field 1 sub-item, so three creatures produce three
    /// length-prefixed entries rather than one block. The name follows as field 2 when non-null.
    /// </summary>
    private static void Write(BossSaveData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(BossSaveData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(BossSaveData), a.GetType());
        }
        List<BossCreatureSaveData> creatureSaveData = a.CreatureSaveData;
        if (creatureSaveData != null)
        {
            // Elements must be non-null, because the nested Write starts by calling GetType on its
            // argument.
            foreach (BossCreatureSaveData bossCreatureSaveData in creatureSaveData)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                // StartSubItem is given the item and opens a length-prefixed block. The nested
                // Write fills it with the creature's fields 1 to 4, and EndSubItem completes the
                // prefix once the length is known.
                SubItemToken token = ProtoWriter.StartSubItem(bossCreatureSaveData, b);
                Write(bossCreatureSaveData, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        string twitchBossName = a.TwitchBossName;
        if (twitchBossName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(twitchBossName, b);
        }
    }

    /// <summary>
    /// Rebuilds the creature list and the name. Creatures are appended to any list already on the
    /// instance, and each one is read from its own sub-item.
    /// </summary>
    private static BossSaveData Read(BossSaveData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new BossSaveData(), b);
                }
                BossSaveData bossSaveData = a;
                List<BossCreatureSaveData> list = bossSaveData.CreatureSaveData;
                List<BossCreatureSaveData> list2 = list;
                if (list == null)
                {
                    list = new List<BossCreatureSaveData>();
                }
                // The outer loop has already consumed the first field 1 header. Each pass reads
                // one whole creature sub-item, and the loop carries on while the next header is
                // again field 1, so consecutive entries are gathered here.
                int fieldNumber = b.FieldNumber;
                do
                {
                    List<BossCreatureSaveData> list3 = list;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // Passing null makes the creature Read build a new BossCreatureSaveData for
                    // every entry. Entries are appended as new objects and never merged into
                    // existing list items.
                    BossCreatureSaveData item = Read((BossCreatureSaveData)null, b);
                    ProtoReader.EndSubItem(token, b);
                    list3.Add(item);
                }
                while (b.TryReadFieldHeader(fieldNumber));
                if (list2 != list)
                {
                    bossSaveData.CreatureSaveData = list;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new BossSaveData(), b);
                }
                BossSaveData bossSaveData2 = a;
                string text = b.ReadString();
                if (text != null)
                {
                    bossSaveData2.TwitchBossName = text;
                }
                continue;
            }
            if (a == null)
            {
                ProtoReader.NoteObject(a = new BossSaveData(), b);
            }
            b.SkipField();
        }
        if (a == null)
        {
            ProtoReader.NoteObject(a = new BossSaveData(), b);
        }
        return a;
    }

    /// <summary>
    /// Writes each card as a separate field 1 sub-item through the CardData overload. A null card
    /// list produces an empty message.
    /// </summary>
    private static void Write(CardSetData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CardSetData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CardSetData), a.GetType());
        }
        // Elements must be non-null for the same reason as the creature list: the nested write
        // receives each element as its object to serialise.
        List<CardData> cardData = a.CardData;
        if (cardData != null)
        {
            foreach (CardData cardData2 in cardData)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(cardData2, b);
                Write(cardData2, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
    }

    /// <summary>
    /// Mirrors the creature list reading. Cards are appended to the existing list, each one is read
    /// into a new CardData, and the list is assigned only if it had to be created.
    /// </summary>
    private static CardSetData Read(CardSetData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new CardSetData(), b);
                }
                CardSetData cardSetData = a;
                List<CardData> list = cardSetData.CardData;
                List<CardData> list2 = list;
                if (list == null)
                {
                    list = new List<CardData>();
                }
                int fieldNumber = b.FieldNumber;
                do
                {
                    List<CardData> list3 = list;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // Each card's fields are read inside its own sub-item, so card field numbers
                    // cannot be confused with the set's field 1.
                    CardData item = Read((CardData)null, b);
                    ProtoReader.EndSubItem(token, b);
                    list3.Add(item);
                }
                while (b.TryReadFieldHeader(fieldNumber));
                if (list2 != list)
                {
                    cardSetData.CardData = list;
                }
                continue;
            }
            if (a == null)
            {
                ProtoReader.NoteObject(a = new CardSetData(), b);
            }
            b.SkipField();
        }
        if (a == null)
        {
            ProtoReader.NoteObject(a = new CardSetData(), b);
        }
        return a;
    }

    /// <summary>
    /// The base type has no fields of its own on the wire. A CardSortMethodEvenlyDistributeData is
    /// nested under field 100, a plain CardSortMethodData produces an empty message, and any other
    /// derived type throws.
    /// </summary>
    private static void Write(CardSortMethodData a, ProtoWriter b)
    {
        if (a is CardSortMethodEvenlyDistributeData card)
        {
            // The header for field 100 with wire type 2 is the varint of 802 (100 shifted left
            // three bits is 800, plus 2), which takes two bytes: 0xA2 0x06.
            ProtoWriter.WriteFieldHeader(100, WireType.String, b);
            // The subtype's own fields are written inside this block. Its Write still checks that
            // the runtime type is exactly CardSortMethodEvenlyDistributeData.
            SubItemToken token = ProtoWriter.StartSubItem(null, b);
            Write(card, b);
            ProtoWriter.EndSubItem(token, b);
        }
        else
        {
            if (a.GetType() != typeof(CardSortMethodData))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(CardSortMethodData), a.GetType());
            }
        }
    }

    /// <summary>
    /// Field 100 switches the result to the subtype. Any other field is skipped, and a plain base
    /// instance is created for it if nothing exists yet.
    /// </summary>
    private static CardSortMethodData Read(CardSortMethodData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 100)
            {
                // The cast requires a to be null or already the subtype. A plain base instance,
                // including one created earlier in this loop for a skipped field, makes the cast
                // throw InvalidCastException.
                CardSortMethodEvenlyDistributeData card = (CardSortMethodEvenlyDistributeData)a;
                SubItemToken token = ProtoReader.StartSubItem(b);
                // The subtype Read fills card, creating it when null. Its result replaces a, so
                // the caller receives the derived object typed as the base.
                CardSortMethodEvenlyDistributeData result = Read(card, b);
                ProtoReader.EndSubItem(token, b);
                a = result;
                continue;
            }
            if (a == null)
            {
                ProtoReader.NoteObject(a = new CardSortMethodData(), b);
            }
            b.SkipField();
        }
        // With no field 100 and no other fields, the result is a plain CardSortMethodData,
        // matching what Write emits for one.
        if (a == null)
        {
            ProtoReader.NoteObject(a = new CardSortMethodData(), b);
        }
        return a;
    }

    /// <summary>
    /// GroupId goes to field 1 when non-null. Random is always written to field 2 as a varint, 0
    /// for false and 1 for true.
    /// </summary>
    private static void Write(CardSortMethodEvenlyDistributeData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(CardSortMethodEvenlyDistributeData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CardSortMethodEvenlyDistributeData), a.GetType());
        }
        string groupId = a.GroupId;
        if (groupId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(groupId, b);
        }
        bool random = a.Random;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteBoolean(random, b);
    }

    /// <summary>
    /// These field numbers apply inside the field 100 sub-item, so fields 1 and 2 here do not clash
    /// with the base message's numbering.
    /// </summary>
    private static CardSortMethodEvenlyDistributeData Read(CardSortMethodEvenlyDistributeData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new CardSortMethodEvenlyDistributeData(), b);
                }
                CardSortMethodEvenlyDistributeData cardSortMethodEvenlyDistributeData = a;
                string text = b.ReadString();
                if (text != null)
                {
                    // A GroupId that is read replaces the existing one. When the field is absent,
                    // the instance keeps its initial value.
                    cardSortMethodEvenlyDistributeData.GroupId = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new CardSortMethodEvenlyDistributeData(), b);
                }
                // The 0 or 1 written by the matching Write becomes false or true.
                a.Random = b.ReadBoolean();
                continue;
            }
            if (a == null)
            {
                ProtoReader.NoteObject(a = new CardSortMethodEvenlyDistributeData(), b);
            }
            b.SkipField();
        }
        if (a == null)
        {
            ProtoReader.NoteObject(a = new CardSortMethodEvenlyDistributeData(), b);
        }
        return a;
    }

    /// <summary>
    /// Id and the nested deck are optional and skipped when null. Fields 3 to 6 are always written,
    /// so a challenge with zeros and false still spends eight bytes on them: two per field.
    /// </summary>
    private static void Write(ChallengeData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(ChallengeData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ChallengeData), a.GetType());
        }
        string id = a.Id;
        if (id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(id, b);
        }
        PlayerDeckData playerDeckData = a.PlayerDeckData;
        if (playerDeckData != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            // The deck travels as a length-delimited sub-item written by the PlayerDeckData
            // overload, with its own field numbering inside.
            SubItemToken token = ProtoWriter.StartSubItem(playerDeckData, b);
            Write(playerDeckData, b);
            ProtoWriter.EndSubItem(token, b);
        }
        int timesCompleted = a.TimesCompleted;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(timesCompleted, b);
        // Story is written as a varint, 0 or 1, under header 0x20 (field 4, wire type 0).
        bool story = a.Story;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteBoolean(story, b);
        int timesAttempted = a.TimesAttempted;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteInt32(timesAttempted, b);
        int bestAdventureProgress = a.BestAdventureProgress;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteInt32(bestAdventureProgress, b);
    }

    /// <summary>
    /// Reads the challenge's fields 1 to 6 into a, creating it on the first field. Unknown fields
    /// are skipped, so extra data does not stop loading.
    /// </summary>
    private static ChallengeData Read(ChallengeData a, ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new ChallengeData(), b);
                }
                ChallengeData challengeData = a;
                string text = b.ReadString();
                if (text != null)
                {
                    challengeData.Id = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new ChallengeData(), b);
                }
                ChallengeData challengeData2 = a;
                // The deck already on the challenge, possibly null, is passed to the nested Read
                // as the object to fill. The property is assigned only when that Read returns
                // non-null.
                PlayerDeckData obj = a.PlayerDeckData;
                // The nested Read runs between StartSubItem and EndSubItem, so it sees only the
                // deck's bytes and stops at their end.
                SubItemToken token = ProtoReader.StartSubItem(b);
                PlayerDeckData playerDeckData = Read(obj, b);
                ProtoReader.EndSubItem(token, b);
                if (playerDeckData != null)
                {
                    challengeData2.PlayerDeckData = playerDeckData;
                }
                continue;
            }
            if (num == 3)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new ChallengeData(), b);
                }
                // TimesCompleted, TimesAttempted and BestAdventureProgress are plain int32
                // varints. Each one is overwritten by the last occurrence of its field.
                a.TimesCompleted = b.ReadInt32();
                continue;
            }
            if (num == 4)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new ChallengeData(), b);
                }
                a.Story = b.ReadBoolean();
                continue;
            }
            if (num == 5)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new ChallengeData(), b);
                }
                a.TimesAttempted = b.ReadInt32();
                continue;
            }
            if (num == 6)
            {
                if (a == null)
                {
                    ProtoReader.NoteObject(a = new ChallengeData(), b);
                }
                a.BestAdventureProgress = b.ReadInt32();
                continue;
            }
            if (a == null)
            {
                ProtoReader.NoteObject(a = new ChallengeData(), b);
            }
            b.SkipField();
        }
        if (a == null)
        {
            ProtoReader.NoteObject(a = new ChallengeData(), b);
        }
        return a;
    }

    /// <summary>
    /// ChallengeId and GoldTokenId are optional strings on fields 1 and 2. SilverToken is always
    /// written to field 3, so false still appears on the wire as 0x18 0x00.
    /// </summary>
    private static void Write(ChallengeResultData a, ProtoWriter b)
    {
        if (a.GetType() != typeof(ChallengeResultData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ChallengeResultData), a.GetType());
        }
        string challengeId = a.ChallengeId;
        if (challengeId != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(challengeId, b);
        }
        // GoldTokenId is written independently of ChallengeId. Either string can be present
        // without the other, and the reader treats a missing one as absent.
        string goldTokenId = a.GoldTokenId;
        if (goldTokenId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(goldTokenId, b);
        }
        bool silverToken = a.SilverToken;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteBoolean(silverToken, b);
    }
}
