public sealed partial class DorvaLor : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes the encounter card as seven scalar fields numbered 1 to 7, in ascending order. Every
	/// field is written on each call, including zeros and false values. A card with ActivationCount
	/// 0, Repeatable 0 and all flags false still emits seven header/value pairs of two bytes each,
	/// fourteen bytes in all.
	/// </summary>
	private static void Write(global::Defiant.Data.EncounterCardData obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = obj.GetType();
		// Only the exact declared type is accepted. An instance of a derived class makes
		// ThrowUnexpectedSubtype throw, so it is never written with only its base fields.
		if (type != typeof(global::Defiant.Data.EncounterCardData)) ThrowUnexpectedSubtype(typeof(global::Defiant.Data.EncounterCardData), type);
		int val0 = obj.ActivationCount;
		// Field 1 with the Variant wire type gives the header byte (1 << 3) | 0 = 0x08, so an
		// ActivationCount of 3 is written as the bytes 08 03. A negative Int32 is sign-extended
		// and takes ten varint bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		bool val1 = obj.Revealed;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		// Booleans travel as the varints 0 or 1, so Revealed set to true under field 2 becomes the
		// bytes 10 01.
		ProtoBuf.ProtoWriter.WriteBoolean(val1, dest);
		int val2 = obj.Repeatable;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		bool val3 = obj.HideToken;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(val3, dest);
		bool val4 = obj.IsAdvancementCard;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(val4, dest);
		bool val5 = obj.HideShard;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(val5, dest);
		bool val6 = obj.DiscardOnComplete;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteBoolean(val6, dest);
	}
	/// <summary>
	/// Reads an encounter card until ReadFieldHeader returns 0, which happens at the end of the
	/// current message or sub-item. When obj is passed in, each field found is assigned onto it and
	/// absent fields keep their existing values, so the read merges rather than replaces. When obj
	/// is null, an instance is created on the first header, or after the loop if there are none, so
	/// the result is never null.
	/// </summary>
	private static global::Defiant.Data.EncounterCardData Read(global::Defiant.Data.EncounterCardData obj, ProtoBuf.ProtoReader source)
	{
		int num;
		// Fields may arrive in any order. If a number appears twice, the later value wins, because
		// each case simply assigns.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// Each case creates the instance lazily and registers it with NoteObject before
				// the first assignment. A caller-supplied object is therefore kept, and a fresh
				// one is noted to the reader only once, since obj is non-null from then on.
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
				obj.ActivationCount = source.ReadInt32();
				break;
			case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
				obj.Revealed = source.ReadBoolean();
				break;
			case 3:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
				obj.Repeatable = source.ReadInt32();
				break;
			case 4:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
				obj.HideToken = source.ReadBoolean();
				break;
			case 5:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
				obj.IsAdvancementCard = source.ReadBoolean();
				break;
			case 6:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
				obj.HideShard = source.ReadBoolean();
				break;
			case 7:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
				obj.DiscardOnComplete = source.ReadBoolean();
				break;
			// Unknown field numbers are consumed by SkipField according to their wire type, so
			// input that carries extra fields still loads. The object is created first, so a
			// message made only of unknown fields still yields an instance.
			default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
				source.SkipField();
				break;
			}
		}
		// This line creates the instance only when the message held no fields at all, as with a
		// zero-length sub-item. In that case a default-constructed card is returned.
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.EncounterCardData(), source);
		return obj;
	}
	/// <summary>
	/// Writes a companion card: an optional nested stats message under field 2, then two Int32
	/// counters under fields 3 and 4. Field number 1 is used neither here nor by the matching
	/// reader, which skips it like any unknown number.
	/// </summary>
	private static void Write(global::Defiant.Data.CompanionCardData obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = obj.GetType();
		if (type != typeof(global::Defiant.Data.CompanionCardData)) ThrowUnexpectedSubtype(typeof(global::Defiant.Data.CompanionCardData), type);
		global::Defiant.Data.CompanionStatsData val0 = obj.StatsData;
		// A null StatsData writes nothing at all. When such data is read back into an existing
		// card, its current StatsData is left untouched.
		if (val0 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			// The nested write is framed as a length-delimited record under header (2 << 3) | 2 =
			// 0x12. The token returned here must be handed to EndSubItem so that the length prefix
			// is completed around what Write put in between.
			ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(val0, dest);
			Write(val0, dest);
			ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
		}
		// Both counters are written even when zero, unlike StatsData, which depends on being
		// non-null.
		int val1 = obj.DisabledCounter;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		int val2 = obj.DisabledSteps;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
	}
	/// <summary>
	/// Reads a companion card with the same loop, which merges into obj when one is given. Field 2
	/// is decoded as a nested stats message. Field 1, like any unknown number, falls through to the
	/// default case and is skipped.
	/// </summary>
	private static global::Defiant.Data.CompanionCardData Read(global::Defiant.Data.CompanionCardData obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 2:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.CompanionCardData(), source);
				// The nested read starts from the card's current StatsData, so an existing stats
				// object is filled in place. StatsData is reassigned only when Read returns a
				// non-null result.
				global::Defiant.Data.CompanionCardData snapshotObj22 = obj;
				global::Defiant.Data.CompanionStatsData val = snapshotObj22.StatsData;
				// StartSubItem limits the reader to the sub-item's length, so the nested Read loop
				// stops at its end instead of consuming the card's remaining fields. EndSubItem
				// restores the outer limit and must follow the nested Read, with the same token.
				ProtoBuf.SubItemToken tok = ProtoBuf.ProtoReader.StartSubItem(source);
				val = Read(val, source);
				ProtoBuf.ProtoReader.EndSubItem(tok, source);
				if (val != null) snapshotObj22.StatsData = val;
				break;
			}
			case 3:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.CompanionCardData(), source);
				obj.DisabledCounter = source.ReadInt32();
				break;
			case 4:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.CompanionCardData(), source);
				obj.DisabledSteps = source.ReadInt32();
				break;
			default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.CompanionCardData(), source);
				source.SkipField();
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.CompanionCardData(), source);
		return obj;
	}
	/// <summary>
	/// Writes adventure progress in ascending field order: LevelIndex as field 1 and six string
	/// lists as the repeated fields 2, 3, 4, 8, 9 and 10. Two optional strings go in as fields 5
	/// and 6, and optional nested tracking data as field 7. List elements are not packed, so a list
	/// of n strings costs n headers plus n length prefixes.
	/// </summary>
	private static void Write(global::Defiant.Data.AdventureData obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = obj.GetType();
		if (type != typeof(global::Defiant.Data.AdventureData)) ThrowUnexpectedSubtype(typeof(global::Defiant.Data.AdventureData), type);
		int val0 = obj.LevelIndex;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		// A null list and an empty list both write nothing, so the reader cannot tell them apart
		// after a round trip.
		global::System.Collections.Generic.List<string> val1 = obj.MapLayoutSets;
		if (val1 != null)
		{
			// The finally block disposes the enumerator even if a write throws midway. Changing
			// the list while it is being written makes MoveNext throw.
			global::System.Collections.Generic.List<string>.Enumerator en1 = val1.GetEnumerator();
			try
			{
				while (en1.MoveNext())
				{
					string eleVal = en1.Current;
					// Each element gets its own field-2 header with the String wire type (0x12)
					// and a length prefix. MapLayoutSets holding "a" and "b" therefore encodes as
					// 12 01 61 12 01 62.
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(eleVal, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en1).Dispose();
			}
		}
		// LastChosenCards uses the same per-element framing under field 3, so its header byte is
		// 0x1A.
		global::System.Collections.Generic.List<string> val2 = obj.LastChosenCards;
		if (val2 != null)
		{
			global::System.Collections.Generic.List<string>.Enumerator en2 = val2.GetEnumerator();
			try
			{
				while (en2.MoveNext())
				{
					string eleVal = en2.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(eleVal, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en2).Dispose();
			}
		}
		global::System.Collections.Generic.List<string> val3 = obj.CardsToRecirculate;
		if (val3 != null)
		{
			global::System.Collections.Generic.List<string>.Enumerator en3 = val3.GetEnumerator();
			try
			{
				while (en3.MoveNext())
				{
					string eleVal = en3.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(eleVal, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en3).Dispose();
			}
		}
		// The prefab name is written only when non-null. An empty string is still written, as the
		// header followed by a zero length.
		string val4 = obj.EndEncounterCardPrefab;
		if (val4 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val4, dest);
		}
		string val5 = obj.ExitEncounterCardPrefab;
		if (val5 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(val5, dest);
		}
		// TrackingData is nested under field 7 with the same length-prefixed sub-item framing as
		// the companion stats, and it is omitted when null.
		global::Defiant.Data.AdventureTrackingData val6 = obj.TrackingData;
		if (val6 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(val6, dest);
			Write(val6, dest);
			ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
		}
		// The two name-key lists and the dealer instances that follow use the same unpacked
		// encoding under fields 8, 9 and 10.
		global::System.Collections.Generic.List<string> val7 = obj.EndEncounterNameKeys;
		if (val7 != null)
		{
			global::System.Collections.Generic.List<string>.Enumerator en4 = val7.GetEnumerator();
			try
			{
				while (en4.MoveNext())
				{
					string eleVal = en4.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(eleVal, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en4).Dispose();
			}
		}
		global::System.Collections.Generic.List<string> val8 = obj.ExitEncounterNameKeys;
		if (val8 != null)
		{
			global::System.Collections.Generic.List<string>.Enumerator en5 = val8.GetEnumerator();
			try
			{
				while (en5.MoveNext())
				{
					string eleVal = en5.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(eleVal, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en5).Dispose();
			}
		}
		global::System.Collections.Generic.List<string> val9 = obj.LastDealerCardInstances;
		if (val9 != null)
		{
			global::System.Collections.Generic.List<string>.Enumerator en6 = val9.GetEnumerator();
			try
			{
				while (en6.MoveNext())
				{
					string eleVal = en6.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(eleVal, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en6).Dispose();
			}
		}
	}
	/// <summary>
	/// Reads adventure progress with the same merge loop. List fields are appended to the list
	/// already on obj, so reading into an object whose lists are populated adds to them rather than
	/// replacing them.
	/// </summary>
	private static global::Defiant.Data.AdventureData Read(global::Defiant.Data.AdventureData obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				obj.LevelIndex = source.ReadInt32();
				break;
			case 2:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj2 = obj;
				// origList holds whatever list the object had before this field was read, so the
				// code can afterwards tell whether it had to create a new one.
				global::System.Collections.Generic.List<string> val2 = snapshotObj2.MapLayoutSets;
				global::System.Collections.Generic.List<string> origList2 = val2;
				if (val2 == null) val2 = new global::System.Collections.Generic.List<string>();
				// FieldNumber is the number of the header just read, here 2. The do/while keeps
				// reading strings for as long as the next header carries that same number.
				int fieldNumber = source.FieldNumber;
				do
				{
					val2.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
				// The property is set only when a new list was created here. An existing list was
				// filled in place and needs no reassignment.
				global::System.Collections.Generic.List<string> newList2 = (global::System.Collections.Generic.List<string>.ReferenceEquals(origList2, val2) ? null : val2);
				if (newList2 != null) snapshotObj2.MapLayoutSets = newList2;
				break;
			}
			case 3:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj3 = obj;
				global::System.Collections.Generic.List<string> val3 = snapshotObj3.LastChosenCards;
				global::System.Collections.Generic.List<string> origList3 = val3;
				if (val3 == null) val3 = new global::System.Collections.Generic.List<string>();
				int fieldNumber = source.FieldNumber;
				do
				{
					val3.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<string> newList3 = (global::System.Collections.Generic.List<string>.ReferenceEquals(origList3, val3) ? null : val3);
				if (newList3 != null) snapshotObj3.LastChosenCards = newList3;
				break;
			}
			case 4:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj4 = obj;
				global::System.Collections.Generic.List<string> val4 = snapshotObj4.CardsToRecirculate;
				global::System.Collections.Generic.List<string> origList4 = val4;
				if (val4 == null) val4 = new global::System.Collections.Generic.List<string>();
				int fieldNumber = source.FieldNumber;
				do
				{
					val4.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<string> newList4 = (global::System.Collections.Generic.List<string>.ReferenceEquals(origList4, val4) ? null : val4);
				if (newList4 != null) snapshotObj4.CardsToRecirculate = newList4;
				break;
			}
			case 5:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj5 = obj;
				string val5 = source.ReadString();
				// ReadString returns an empty string for a zero-length payload, so an empty prefab
				// name in the input sets the property to empty rather than leaving it unchanged.
				if (val5 != null) snapshotObj5.EndEncounterCardPrefab = val5;
				break;
			}
			case 6:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj6 = obj;
				string val6 = source.ReadString();
				if (val6 != null) snapshotObj6.ExitEncounterCardPrefab = val6;
				break;
			}
			case 7:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj7 = obj;
				// Existing TrackingData is passed into the nested Read and filled in place, as
				// with the companion stats.
				global::Defiant.Data.AdventureTrackingData val7 = snapshotObj7.TrackingData;
				ProtoBuf.SubItemToken tok7 = ProtoBuf.ProtoReader.StartSubItem(source);
				val7 = Read(val7, source);
				ProtoBuf.ProtoReader.EndSubItem(tok7, source);
				if (val7 != null) snapshotObj7.TrackingData = val7;
				break;
			}
			case 8:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj8 = obj;
				// The name-key and dealer-instance cases repeat the field-2 pattern, including the
				// appending into existing lists.
				global::System.Collections.Generic.List<string> val8 = snapshotObj8.EndEncounterNameKeys;
				global::System.Collections.Generic.List<string> origList8 = val8;
				if (val8 == null) val8 = new global::System.Collections.Generic.List<string>();
				int fieldNumber = source.FieldNumber;
				do
				{
					val8.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<string> newList8 = (global::System.Collections.Generic.List<string>.ReferenceEquals(origList8, val8) ? null : val8);
				if (newList8 != null) snapshotObj8.EndEncounterNameKeys = newList8;
				break;
			}
			case 9:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj9 = obj;
				global::System.Collections.Generic.List<string> val9 = snapshotObj9.ExitEncounterNameKeys;
				global::System.Collections.Generic.List<string> origList9 = val9;
				if (val9 == null) val9 = new global::System.Collections.Generic.List<string>();
				int fieldNumber = source.FieldNumber;
				do
				{
					val9.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<string> newList9 = (global::System.Collections.Generic.List<string>.ReferenceEquals(origList9, val9) ? null : val9);
				if (newList9 != null) snapshotObj9.ExitEncounterNameKeys = newList9;
				break;
			}
			case 10:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				global::Defiant.Data.AdventureData snapshotObj10 = obj;
				global::System.Collections.Generic.List<string> val10 = snapshotObj10.LastDealerCardInstances;
				global::System.Collections.Generic.List<string> origList10 = val10;
				if (val10 == null) val10 = new global::System.Collections.Generic.List<string>();
				int fieldNumber = source.FieldNumber;
				do
				{
					val10.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<string> newList10 = (global::System.Collections.Generic.List<string>.ReferenceEquals(origList10, val10) ? null : val10);
				if (newList10 != null) snapshotObj10.LastDealerCardInstances = newList10;
				break;
			}
			// Unknown numbers are skipped, and the adventure object is still created, so an input
			// holding only unrecognised fields returns an empty adventure.
			default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
				source.SkipField();
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureData(), source);
		return obj;
	}
	/// <summary>
	/// Writes the completed-adventure records as repeated nested messages under field 1, then the
	/// RefusedOptionalTrials counter as field 2. The counter is written even when zero.
	/// </summary>
	private static void Write(global::Defiant.Data.AdventuresTrackingData obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = obj.GetType();
		if (type != typeof(global::Defiant.Data.AdventuresTrackingData)) ThrowUnexpectedSubtype(typeof(global::Defiant.Data.AdventuresTrackingData), type);
		global::System.Collections.Generic.List<global::Defiant.Data.AdventureTrackingData> val0 = obj.CompletedAdventures;
		if (val0 != null)
		{
			global::System.Collections.Generic.List<global::Defiant.Data.AdventureTrackingData>.Enumerator en0 = val0.GetEnumerator();
			try
			{
				while (en0.MoveNext())
				{
					global::Defiant.Data.AdventureTrackingData eleVal = en0.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					// Each element is framed as its own sub-item, so three completed adventures
					// produce three field-1 records, each with its own length.
					ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(eleVal, dest);
					Write(eleVal, dest);
					ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en0).Dispose();
			}
		}
		int val1 = obj.RefusedOptionalTrials;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
	}
	/// <summary>
	/// Reads the tracking collection by the same merge pattern. Completed adventures are appended
	/// to any list already on obj.
	/// </summary>
	private static global::Defiant.Data.AdventuresTrackingData Read(global::Defiant.Data.AdventuresTrackingData obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventuresTrackingData(), source);
				global::Defiant.Data.AdventuresTrackingData snapshotObj13 = obj;
				global::System.Collections.Generic.List<global::Defiant.Data.AdventureTrackingData> val13 = snapshotObj13.CompletedAdventures;
				global::System.Collections.Generic.List<global::Defiant.Data.AdventureTrackingData> origList13 = val13;
				if (val13 == null) val13 = new global::System.Collections.Generic.List<global::Defiant.Data.AdventureTrackingData>();
				int fieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken tok13 = ProtoBuf.ProtoReader.StartSubItem(source);
					// Each element is read starting from default, which is null, so every record
					// gets a fresh AdventureTrackingData rather than merging into an existing one.
					// An empty sub-item still yields an instance with default values, so no null
					// entry is added.
					global::Defiant.Data.AdventureTrackingData item13 = Read(default(global::Defiant.Data.AdventureTrackingData), source);
					ProtoBuf.ProtoReader.EndSubItem(tok13, source);
					val13.Add(item13);
				} while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<global::Defiant.Data.AdventureTrackingData> newList13 = (global::System.Collections.Generic.List<global::Defiant.Data.AdventureTrackingData>.ReferenceEquals(origList13, val13) ? null : val13);
				if (newList13 != null) snapshotObj13.CompletedAdventures = newList13;
				break;
			}
			case 2:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventuresTrackingData(), source);
				// A repeated field 2 overwrites: the last RefusedOptionalTrials value in the input
				// wins.
				obj.RefusedOptionalTrials = source.ReadInt32();
				break;
			default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventuresTrackingData(), source);
				source.SkipField();
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventuresTrackingData(), source);
		return obj;
	}
	/// <summary>
	/// Writes the single-field tracking record. CompletedOptionalTrialsCount is written even when
	/// zero, so each record takes at least two bytes, 08 00, and eleven bytes for a negative count.
	/// </summary>
	private static void Write(global::Defiant.Data.AdventureTrackingData obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = obj.GetType();
		if (type != typeof(global::Defiant.Data.AdventureTrackingData)) ThrowUnexpectedSubtype(typeof(global::Defiant.Data.AdventureTrackingData), type);
		int val0 = obj.CompletedOptionalTrialsCount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
	}
	/// <summary>
	/// Reads one tracking record. It serves both AdventureData's field 7, where an existing record
	/// is passed in, and each completed-adventure entry, where null is passed and a new record is
	/// created.
	/// </summary>
	private static global::Defiant.Data.AdventureTrackingData Read(global::Defiant.Data.AdventureTrackingData obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureTrackingData(), source);
				obj.CompletedOptionalTrialsCount = source.ReadInt32();
				break;
			default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureTrackingData(), source);
				source.SkipField();
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AdventureTrackingData(), source);
		return obj;
	}
	/// <summary>
	/// Writes analytics: encounter identifiers as repeated strings under field 1, trial outcomes as
	/// repeated nested messages under field 2, and an optional reward deck record under field 3.
	/// Each trial outcome is passed to the Write overload for AnalyticsTrialOutcomeData.
	/// </summary>
	private static void Write(global::Defiant.Data.AnalyticsData obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = obj.GetType();
		if (type != typeof(global::Defiant.Data.AnalyticsData)) ThrowUnexpectedSubtype(typeof(global::Defiant.Data.AnalyticsData), type);
		// A null EncounterIds list writes nothing. Otherwise each identifier becomes its own
		// field-1 string record with header byte 0x0A.
		global::System.Collections.Generic.List<string> val0 = obj.EncounterIds;
		if (val0 != null)
		{
			global::System.Collections.Generic.List<string>.Enumerator en0 = val0.GetEnumerator();
			try
			{
				while (en0.MoveNext())
				{
					string eleVal = en0.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(eleVal, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en0).Dispose();
			}
		}
		// Each trial outcome is emitted as a separate length-prefixed field-2 record, and a null
		// TrialOutcomes list contributes nothing.
		global::System.Collections.Generic.List<global::Defiant.Data.AnalyticsTrialOutcomeData> val1 = obj.TrialOutcomes;
		if (val1 != null)
		{
			global::System.Collections.Generic.List<global::Defiant.Data.AnalyticsTrialOutcomeData>.Enumerator en1 = val1.GetEnumerator();
			try
			{
				while (en1.MoveNext())
				{
					global::Defiant.Data.AnalyticsTrialOutcomeData eleVal = en1.Current;
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(eleVal, dest);
					Write(eleVal, dest);
					ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
				}
			}
			finally
			{
				((global::System.IDisposable)en1).Dispose();
			}
		}
		// The reward deck is nested under field 3 only when present.
		global::Defiant.Data.AnalyticsRewardDeckData val2 = obj.RewardDeckData;
		if (val2 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken tok = ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
			Write(val2, dest);
			ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
		}
	}
	/// <summary>
	/// Reads analytics by merging into obj. Encounter IDs are appended to any existing list. Trial
	/// outcomes are appended as freshly created instances. The reward deck is filled in place when
	/// one already exists.
	/// </summary>
	private static global::Defiant.Data.AnalyticsData Read(global::Defiant.Data.AnalyticsData obj, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AnalyticsData(), source);
				global::Defiant.Data.AnalyticsData snapshotObj10 = obj;
				global::System.Collections.Generic.List<string> val10 = snapshotObj10.EncounterIds;
				global::System.Collections.Generic.List<string> origList10 = val10;
				if (val10 == null) val10 = new global::System.Collections.Generic.List<string>();
				int fieldNumber = source.FieldNumber;
				do
				{
					// The do/while reads consecutive field-1 strings in one pass. Non-adjacent
					// ones re-enter this case and are appended to the same list.
					val10.Add(source.ReadString());
				} while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<string> newList10 = (global::System.Collections.Generic.List<string>.ReferenceEquals(origList10, val10) ? null : val10);
				if (newList10 != null) snapshotObj10.EncounterIds = newList10;
				break;
			}
			case 2:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AnalyticsData(), source);
				global::Defiant.Data.AnalyticsData snapshotObj11 = obj;
				global::System.Collections.Generic.List<global::Defiant.Data.AnalyticsTrialOutcomeData> val11 = snapshotObj11.TrialOutcomes;
				global::System.Collections.Generic.List<global::Defiant.Data.AnalyticsTrialOutcomeData> origList11 = val11;
				if (val11 == null) val11 = new global::System.Collections.Generic.List<global::Defiant.Data.AnalyticsTrialOutcomeData>();
				int fieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken tok11 = ProtoBuf.ProtoReader.StartSubItem(source);
					// Each outcome starts from default, so it is built as a new instance rather
					// than merged, as with completed adventures.
					global::Defiant.Data.AnalyticsTrialOutcomeData item11 = Read(default(global::Defiant.Data.AnalyticsTrialOutcomeData), source);
					ProtoBuf.ProtoReader.EndSubItem(tok11, source);
					val11.Add(item11);
				} while (source.TryReadFieldHeader(fieldNumber));
				global::System.Collections.Generic.List<global::Defiant.Data.AnalyticsTrialOutcomeData> newList11 = (global::System.Collections.Generic.List<global::Defiant.Data.AnalyticsTrialOutcomeData>.ReferenceEquals(origList11, val11) ? null : val11);
				if (newList11 != null) snapshotObj11.TrialOutcomes = newList11;
				break;
			}
			case 3:
			{
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AnalyticsData(), source);
				global::Defiant.Data.AnalyticsData snapshotObj12 = obj;
				global::Defiant.Data.AnalyticsRewardDeckData val12 = snapshotObj12.RewardDeckData;
				ProtoBuf.SubItemToken tok12 = ProtoBuf.ProtoReader.StartSubItem(source);
				// The current RewardDeckData is passed in, so an existing record is updated field
				// by field and is reassigned only when the result is non-null.
				val12 = Read(val12, source);
				ProtoBuf.ProtoReader.EndSubItem(tok12, source);
				if (val12 != null) snapshotObj12.RewardDeckData = val12;
				break;
			}
			default:
				if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AnalyticsData(), source);
				source.SkipField();
				break;
			}
		}
		if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::Defiant.Data.AnalyticsData(), source);
		return obj;
	}
	/// <summary>
	/// Writes the three reward deck counts as fields 1 to 3, each always present. Counts of 2, 5
	/// and 1 encode as 08 02 10 05 18 01.
	/// </summary>
	private static void Write(global::Defiant.Data.AnalyticsRewardDeckData obj, ProtoBuf.ProtoWriter dest)
	{
		global::System.Type type = obj.GetType();
		if (type != typeof(global::Defiant.Data.AnalyticsRewardDeckData)) ThrowUnexpectedSubtype(typeof(global::Defiant.Data.AnalyticsRewardDeckData), type);
		// The field numbers follow the order of these three writes, and the reader matches fields
		// by number, not by position.
		int val0 = obj.BlessingCount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val0, dest);
		int val1 = obj.EncounterCount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		int val2 = obj.EquipmentCount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
	}
}
