/*
 * Converts save-data objects to and from the protobuf wire format by hand, with one static Write
 * and one static Read per type that call each other for nested objects. Writers leave out
 * reference and string members that are null, but always write value members, even when they are
 * zero or false. Card inheritance is encoded by nesting. Write(CardData) first puts the derived
 * card's own fields in a sub-item under field 100, 200, 300 or 400, then adds the base CardData
 * fields. Write(TrialCardData) nests an adventure card under its own field 100 in the same way.
 * Readers loop over field headers and create the instance on the first field, and a subtype branch
 * can replace that instance so that later base fields land on the derived object.
 */
using System;
using System.Collections.Generic;
using Defiant.Data;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DorvaLor : TypeModel
{

    /// <summary>
    /// Lists the types the model is set up for and is filled once by the constructor; it includes a
    /// nested type of MapLayoutData and nine KeyValuePair instantiations with string or int keys.
    /// </summary>
    private readonly System.Type[] knownTypes;
    
    /// <summary>
    /// Only fills knownTypes; the Write and Read overloads below are static and read no instance
    /// state.
    /// </summary>
    public DorvaLor()
    {

        this.knownTypes = (new System.Type[] {
            typeof(AdventureCardData)
            , typeof(TrialCardData)
            , typeof(UtilityCardData)
            , typeof(EncounterCardData)
            , typeof(CompanionCardData)
            , typeof(CardSortMethodEvenlyDistributeData)
            , typeof(DungeonSizeEndlessData)
            , typeof(DungeonSizeFitData)
            , typeof(AddonData)
            , typeof(CardData)
            , typeof(AdventureData)
            , typeof(AdventuresTrackingData)
            , typeof(AdventureTrackingData)
            , typeof(AnalyticsData)
            , typeof(AnalyticsRewardDeckData)
            , typeof(AnalyticsTrialOutcomeData)
            , typeof(BlackboardData)
            , typeof(BossCreatureSaveData)
            , typeof(BossSaveData)
            , typeof(CardSetData)
            , typeof(CardSortMethodData)
            , typeof(ChallengeData)
            , typeof(ChallengeResultData)
            , typeof(ChallengeSaveData)
            , typeof(ChallengeStatsData)
            , typeof(CombatStatsData)
            , typeof(CompanionStatsData)
            , typeof(CounterMetaModifierData)
            , typeof(MetaModifierData)
            , typeof(CustomisationData)
            , typeof(DeckData)
            , typeof(DungeonData)
            , typeof(DungeonLevelData)
            , typeof(DungeonSizeData)
            , typeof(DungeonSizeFitComboData)
            , typeof(EnumHintAttribute)
            , typeof(EquipmentData)
            , typeof(FactionRuleChangeData)
            , typeof(GameData)
            , typeof(KeyData)
            , typeof(MapData)
            , typeof(MapLayoutData)
            , typeof(MapLayoutData.OrderMethodType)
            , typeof(MapSlotData)
            , typeof(MapWallData)
            , typeof(ModData)
            , typeof(ObjectiveChannelData)
            , typeof(ObjectiveData)
            , typeof(PlayerData)
            , typeof(PlayerDeckData)
            , typeof(ProfileCollectionData)
            , typeof(ProfileData)
            , typeof(QuestCardMetaModifierData)
            , typeof(RuleChangeData)
            , typeof(SaveData)
            , typeof(ScoreData)
            , typeof(ScoreHistoryData)
            , typeof(ScoreItemData)
            , typeof(ShopData)
            , typeof(SlotData)
            , typeof(SpiceData)
            , typeof(SuitData)
            , typeof(TokenInstanceData)
            , typeof(TokenOwnerData)
            , typeof(TrialData)
            , typeof(TrialOutcomeData)
            , typeof(VoiceClipData)
            , typeof(KeyValuePair<string, List<int>>)
            , typeof(KeyValuePair<string, int>)
            , typeof(KeyValuePair<string, string>)
            , typeof(KeyValuePair<string, float>)
            , typeof(KeyValuePair<string, List<string>>)
            , typeof(KeyValuePair<string, VoiceClipData>)
            , typeof(KeyValuePair<string, BlackboardData>)
            , typeof(KeyValuePair<int, List<ScoreItemData>>)
            , typeof(KeyValuePair<int, int>)
        });

    }

    /// <summary>
    /// Writes the three add-on strings as fields 1 to 3, leaving out any that is null, so a later
    /// Read keeps whatever the target already held for that field.
    /// </summary>
    private static void Write(AddonData obj, ProtoWriter writer)
    {

        // Only an exact AddonData is accepted, because this type has no subtype field; an instance
        // of any derived type throws here before anything is written.
        if(obj.GetType() != typeof(AddonData)) TypeModel.ThrowUnexpectedSubtype(typeof(AddonData), obj.GetType());

        {

            string addonId = obj.AddonId;
            if(addonId != null)
            {

                // A length-delimited field 1 gives the tag byte (1 << 3) | 2 = 0x0A, then the
                // UTF-8 byte length and the bytes; an empty string still writes the tag and a zero
                // length.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(addonId, writer);

            }
        }
        {

            string addonProgress = obj.AddonProgress;
            if(addonProgress != null)
            {

                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(addonProgress, writer);

            }
        }
        {

            string addonIcon = obj.AddonIcon;
            if(addonIcon != null)
            {

                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(addonIcon, writer);

            }
        }

    }

	/// <summary>
	/// obj is either an existing instance to merge into or null. A new AddonData is created and
	/// noted with the reader only when the first field arrives, or at the end if no field came, so
	/// the result is never null.
	/// </summary>
	private static AddonData Read(AddonData obj, ProtoReader reader)
    {

        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop without consuming the parent's next field.
        while((field = reader.ReadFieldHeader()) > 0)
        {

            if(field == 1)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new AddonData(), reader);

                AddonData target = obj;

                string value = reader.ReadString();
                if(value != null) target.AddonId = value;
                
            }
            else if(field == 2)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new AddonData(), reader);

                AddonData target = obj;

                string value = reader.ReadString();
                if(value != null) target.AddonProgress = value;
                
            }
            else if(field == 3)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new AddonData(), reader);

                AddonData target = obj;

                string value = reader.ReadString();
                if(value != null) target.AddonIcon = value;
                
            }
            else
            {

                // Any other field number is consumed by SkipField so the next header is read from
                // the right place; an instance is still created, so a message holding only unknown
                // fields yields an empty AddonData.
                if(obj == null) ProtoReader.NoteObject(obj = new AddonData(), reader);
                reader.SkipField();

            }
        }

        // Reached when the message had no fields at all; returning a fresh instance spares callers
        // a null check.
        if(obj == null) ProtoReader.NoteObject(obj = new AddonData(), reader);

        return obj;

    }
    /// <summary>
    /// Writes only the field declared for AdventureCardData. The trial and base card fields come
    /// from the enclosing Write(TrialCardData) and Write(CardData) calls that nest this one, and
    /// any type derived from AdventureCardData is rejected.
    /// </summary>
    private static void Write(AdventureCardData obj, ProtoWriter writer)
    {

        if(obj.GetType() != typeof(AdventureCardData)) TypeModel.ThrowUnexpectedSubtype(typeof(AdventureCardData), obj.GetType());

        {

            AdventureData adventureData = obj.AdventureData;
            if(adventureData != null)
            {

                // StartSubItem and EndSubItem must pair around the nested Write so that the
                // adventure's bytes are framed by a length prefix under field 1.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(adventureData, writer);
                Write(adventureData, writer);
                ProtoWriter.EndSubItem(token, writer);

            }
        }

    }

	/// <summary>
	/// When called from the field-100 branch of Read(TrialCardData) with obj null, this method
	/// creates the AdventureCardData that the trial and base card readers then keep filling.
	/// </summary>
	private static AdventureCardData Read(AdventureCardData obj, ProtoReader reader)
    {

        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {

            if(field == 1)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new AdventureCardData(), reader);

                AdventureCardData target = obj;
                // The existing AdventureData is passed as the starting object for the nested Read,
                // and only a non-null result replaces the property.
                AdventureData current = obj.AdventureData;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                AdventureData result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);

                if(result != null) target.AdventureData = result;
                
            }
            else
            {

                if(obj == null) ProtoReader.NoteObject(obj = new AdventureCardData(), reader);
                reader.SkipField();

            }
        }

        // An empty field-100 sub-item still returns an AdventureCardData, so the card keeps its
        // subtype even without adventure data.
        if(obj == null) ProtoReader.NoteObject(obj = new AdventureCardData(), reader);

        return obj;

    }
    /// <summary>
    /// For an AdventureCardData the output is field 100 holding the adventure fields, then field 1
    /// holding the trial data. A plain TrialCardData gets only field 1, and any other derived type
    /// throws.
    /// </summary>
    private static void Write(TrialCardData obj, ProtoWriter writer)
    {

        AdventureCardData adventure = obj as AdventureCardData;
        if(obj is AdventureCardData)
        {

            ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
            // null is passed instead of obj because obj itself is already being written by this
            // call and by the calls that enclose it.
            SubItemToken token = ProtoWriter.StartSubItem(null, writer);
            Write(adventure, writer);
            ProtoWriter.EndSubItem(token, writer);

        }
        else if(obj.GetType() != typeof(TrialCardData)) TypeModel.ThrowUnexpectedSubtype(typeof(TrialCardData), obj.GetType());

        {

            TrialData trialData = obj.TrialData;
            if(trialData != null)
            {

                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(trialData, writer);
                Write(trialData, writer);
                ProtoWriter.EndSubItem(token, writer);

            }
        }

    }

	/// <summary>
	/// Field 100 must come before field 1, as Write(TrialCardData) writes it. The field-100 branch
	/// casts obj to AdventureCardData, which works when obj is null or an adventure card but throws
	/// InvalidCastException if field 1 had already created a plain TrialCardData.
	/// </summary>
	private static TrialCardData Read(TrialCardData obj, ProtoReader reader)
    {

        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {

            if(field == 1)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new TrialCardData(), reader);

                TrialCardData target = obj;
                TrialData current = obj.TrialData;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                TrialData result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);

                if(result != null) target.TrialData = result;
                
            }
            else if(field == 100)
            {

                // There is no NoteObject here: when obj is null, Read(AdventureCardData) creates
                // and notes the instance itself.
                AdventureCardData subtype = (AdventureCardData)obj;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                AdventureCardData result = Read(subtype, reader);
                ProtoReader.EndSubItem(token, reader);

                // Swapping obj makes the adventure card the object that field 1, and then the
                // caller's base fields, are applied to.
                obj = result;
                
            }
            else
            {

                if(obj == null) ProtoReader.NoteObject(obj = new TrialCardData(), reader);
                reader.SkipField();

            }
        }

        if(obj == null) ProtoReader.NoteObject(obj = new TrialCardData(), reader);

        return obj;

    }
    /// <summary>
    /// The subtype check runs first and writes the derived part as one nested sub-item, then the
    /// base fields follow, so a reader meets the subtype field before any base value. Types derived
    /// from CardData other than the four checked here throw.
    /// </summary>
    private static void Write(CardData obj, ProtoWriter writer)
    {

        CompanionCardData companion = obj as CompanionCardData;
        if(obj is CompanionCardData)
        {

            ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
            // As in Write(TrialCardData), null is passed because obj is the object already being
            // written.
            SubItemToken token = ProtoWriter.StartSubItem(null, writer);
            Write(companion, writer);
            ProtoWriter.EndSubItem(token, writer);

        }
        else
        {

            EncounterCardData encounter = obj as EncounterCardData;
            if(obj is EncounterCardData)
            {

                ProtoWriter.WriteFieldHeader(200, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                Write(encounter, writer);
                ProtoWriter.EndSubItem(token, writer);

            }
            else
            {

                TrialCardData trial = obj as TrialCardData;
                if(obj is TrialCardData)
                {

                    // The tag for field 300 is the varint of (300 << 3) | 2 = 2402, which is the
                    // two bytes 0xE2 0x12.
                    ProtoWriter.WriteFieldHeader(300, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                    Write(trial, writer);
                    ProtoWriter.EndSubItem(token, writer);

                }
                else
                {

                    UtilityCardData utility = obj as UtilityCardData;
                    if(obj is UtilityCardData)
                    {

                        ProtoWriter.WriteFieldHeader(400, WireType.String, writer);
                        SubItemToken token = ProtoWriter.StartSubItem(null, writer);
                        Write(utility, writer);
                        ProtoWriter.EndSubItem(token, writer);

                    }
                    else if(obj.GetType() != typeof(CardData)) TypeModel.ThrowUnexpectedSubtype(typeof(CardData), obj.GetType());
                }
            }
        }

        {

            string id = obj.Id;
            if(id != null)
            {

                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(id, writer);

            }
        }
        {

            string instanceId = obj.InstanceId;
            if(instanceId != null)
            {

                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(instanceId, writer);

            }
        }

        // From here on, value members are written unconditionally; for example, Pinned false still
        // adds the tag 0x18 and the value byte 0x00.
        bool pinned = obj.Pinned;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(pinned, writer);

        // WriteInt32 with the Variant wire type sign-extends negatives, so Difficulty -1 takes ten
        // value bytes while 5 takes one.
        int difficulty = obj.Difficulty;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(difficulty, writer);

        int scoreValue = obj.ScoreValue;
        // Field numbers jump from 4 to 9 here and leave other gaps below; Read(CardData) matches
        // the same numbers and skips any number it does not list.
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(scoreValue, writer);

        bool instantiatedOnDemand = obj.InstantiatedOnDemand;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(instantiatedOnDemand, writer);

        bool hidden = obj.Hidden;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(hidden, writer);

        bool locked = obj.Locked;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(locked, writer);

        {

            BlackboardData blackboardData = obj.BlackboardData;
            if(blackboardData != null)
            {

                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(blackboardData, writer);
                Write(blackboardData, writer);
                ProtoWriter.EndSubItem(token, writer);

            }
        }

        bool mapAppendage = obj.MapAppendage;
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(mapAppendage, writer);

        bool isDefault = obj.Default;
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isDefault, writer);

        {

            // Sort method, key data and blackboard follow the same pattern: omitted when null,
            // otherwise a length-delimited sub-item written by the matching Write overload.
            CardSortMethodData sortMethodData = obj.SortMethodData;
            if(sortMethodData != null)
            {

                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(sortMethodData, writer);
                Write(sortMethodData, writer);
                ProtoWriter.EndSubItem(token, writer);

            }
        }
        {

            KeyData keyData = obj.KeyData;
            if(keyData != null)
            {

                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(keyData, writer);
                Write(keyData, writer);
                ProtoWriter.EndSubItem(token, writer);

            }
        }

        int overrideRarity = obj.OverrideRarity;
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
        ProtoWriter.WriteInt32(overrideRarity, writer);

        bool resetOverrideOnDiscard = obj.ResetOverrideOnDiscard;
        ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(resetOverrideOnDiscard, writer);

        {

            string markId = obj.MarkId;
            if(markId != null)
            {

                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                ProtoWriter.WriteString(markId, writer);

            }
        }

        int modifiedScoreValue = obj.ModifiedScoreValue;
        ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
        ProtoWriter.WriteInt32(modifiedScoreValue, writer);

        {

            string title = obj.Title;
            if(title != null)
            {

                ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                ProtoWriter.WriteString(title, writer);

            }
        }

        // Version and InternalVersion are written last as fields 27 and 28; Read(CardData)
        // dispatches by number, not position, so they are applied wherever they appear.
        int version = obj.Version;
        ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
        ProtoWriter.WriteInt32(version, writer);

        int internalVersion = obj.InternalVersion;
        ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
        ProtoWriter.WriteInt32(internalVersion, writer);

    }

	/// <summary>
	/// Handles plain cards and the four subtype fields. A subtype branch runs the derived reader on
	/// obj cast to that subtype and replaces obj with the result, so base fields read afterwards
	/// land on the derived object. A base field read before a subtype field would create a plain
	/// CardData and make the later cast throw.
	/// </summary>
	private static CardData Read(CardData obj, ProtoReader reader)
    {

        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {

            if(field == 1)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);

                CardData target = obj;

                string value = reader.ReadString();
                if(value != null) target.Id = value;
                
            }
            else if(field == 2)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);

                CardData target = obj;

                string value = reader.ReadString();
                if(value != null) target.InstanceId = value;
                
            }
            else if(field == 3)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                // Value fields overwrite the target on every occurrence, so if a number appears
                // twice the last value wins.
                obj.Pinned = reader.ReadBoolean();
                
            }
            else if(field == 4)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.Difficulty = reader.ReadInt32();
                
            }
            else if(field == 9)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.ScoreValue = reader.ReadInt32();
                
            }
            else if(field == 10)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.InstantiatedOnDemand = reader.ReadBoolean();
                
            }
            else if(field == 13)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.Hidden = reader.ReadBoolean();
                
            }
            else if(field == 14)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.Locked = reader.ReadBoolean();
                
            }
            else if(field == 16)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);

                CardData target = obj;
                // The current BlackboardData is handed to the nested Read as its starting object;
                // the property is replaced only by a non-null result.
                BlackboardData current = obj.BlackboardData;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                BlackboardData result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);

                if(result != null) target.BlackboardData = result;
                
            }
            else if(field == 17)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.MapAppendage = reader.ReadBoolean();
                
            }
            else if(field == 18)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.Default = reader.ReadBoolean();
                
            }
            else if(field == 19)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);

                CardData target = obj;
                CardSortMethodData current = obj.SortMethodData;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                CardSortMethodData result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);

                if(result != null) target.SortMethodData = result;
                
            }
            else if(field == 20)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);

                CardData target = obj;
                KeyData current = obj.KeyData;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                KeyData result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);

                if(result != null) target.KeyData = result;
                
            }
            else if(field == 22)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.OverrideRarity = reader.ReadInt32();
                
            }
            else if(field == 23)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.ResetOverrideOnDiscard = reader.ReadBoolean();
                
            }
            else if(field == 24)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);

                CardData target = obj;

                string value = reader.ReadString();
                if(value != null) target.MarkId = value;
                
            }
            else if(field == 25)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.ModifiedScoreValue = reader.ReadInt32();
                
            }
            else if(field == 26)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);

                CardData target = obj;

                string value = reader.ReadString();
                if(value != null) target.Title = value;
                
            }
            else if(field == 27)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.Version = reader.ReadInt32();
                
            }
            else if(field == 28)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                
                obj.InternalVersion = reader.ReadInt32();
                
            }
            else if(field == 100)
            {

                // Casting a null obj gives null, which lets the companion reader create the
                // instance itself.
                CompanionCardData subtype = (CompanionCardData)obj;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                CompanionCardData result = Read(subtype, reader);
                ProtoReader.EndSubItem(token, reader);

                obj = result;
                
            }
            else if(field == 200)
            {

                EncounterCardData subtype = (EncounterCardData)obj;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                EncounterCardData result = Read(subtype, reader);
                ProtoReader.EndSubItem(token, reader);

                obj = result;
                
            }
            else if(field == 300)
            {

                // For an adventure card this passes through Read(TrialCardData) and its field-100
                // branch, so the returned object is an AdventureCardData typed as TrialCardData.
                TrialCardData subtype = (TrialCardData)obj;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                TrialCardData result = Read(subtype, reader);
                ProtoReader.EndSubItem(token, reader);

                obj = result;
                
            }
            else if(field == 400)
            {

                UtilityCardData subtype = (UtilityCardData)obj;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                UtilityCardData result = Read(subtype, reader);
                ProtoReader.EndSubItem(token, reader);

                obj = result;
                
            }
            else
            {

                if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);
                reader.SkipField();

            }
        }

        // A card message with no fields yields a plain CardData, not one of the subtypes.
        if(obj == null) ProtoReader.NoteObject(obj = new CardData(), reader);

        return obj;

    }
    /// <summary>
    /// Writes only the utility card's objective channel as field 1; base card fields come from the
    /// enclosing Write(CardData), and derived types throw.
    /// </summary>
    private static void Write(UtilityCardData obj, ProtoWriter writer)
    {

        if(obj.GetType() != typeof(UtilityCardData)) TypeModel.ThrowUnexpectedSubtype(typeof(UtilityCardData), obj.GetType());

        {

            ObjectiveChannelData objectiveChannel = obj.ObjectiveChannel;
            if(objectiveChannel != null)
            {

                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(objectiveChannel, writer);
                Write(objectiveChannel, writer);
                ProtoWriter.EndSubItem(token, writer);

            }
        }

    }

	/// <summary>
	/// When reached from field 400 of Read(CardData) with obj null, this creates the
	/// UtilityCardData that the base reader then fills with the remaining card fields.
	/// </summary>
	private static UtilityCardData Read(UtilityCardData obj, ProtoReader reader)
    {

        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {

            if(field == 1)
            {

                if(obj == null) ProtoReader.NoteObject(obj = new UtilityCardData(), reader);

                UtilityCardData target = obj;
                // The existing objective channel is the starting object for the nested Read, and a
                // non-null result replaces it.
                ObjectiveChannelData current = obj.ObjectiveChannel;
                SubItemToken token = ProtoReader.StartSubItem(reader);
                ObjectiveChannelData result = Read(current, reader);
                ProtoReader.EndSubItem(token, reader);

                if(result != null) target.ObjectiveChannel = result;
                
            }
            else
            {

                if(obj == null) ProtoReader.NoteObject(obj = new UtilityCardData(), reader);
                reader.SkipField();

            }
        }

        // An empty field-400 sub-item still yields a UtilityCardData, so the card keeps its
        // subtype without an objective channel.
        if(obj == null) ProtoReader.NoteObject(obj = new UtilityCardData(), reader);

        return obj;

    }
}
