/*
 * The remaining overloads that Serialize, Deserialize and the other overloads call: the dungeon
 * sizes, whose two subtypes nest under fields 100 and 200 as the card subtypes do; the pairs that
 * the int-keyed ones in DorvaLor_TypeKeysAndDispatch.cs leave, in their layout of key in field 1
 * and value in field 2; the map layout order at the root; and one generic pair for the records
 * that no file gives a member. Null references are left out, as the other writers leave them out.
 */
using System;
using System.Collections.Generic;
using Defiant.Data;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class DorvaLor : TypeModel
{
    /// <summary>
    /// A record with no members of its own is written as an empty message once its runtime type
    /// is found to be exactly T. DungeonSizeEndlessData and DungeonSizeFitData also come here from
    /// the sub-items of Write(DungeonSizeData).
    /// </summary>
    private static void Write<T>(T obj, ProtoWriter dest) where T : class
    {
        if (obj.GetType() != typeof(T)) ThrowUnexpectedSubtype(typeof(T), obj.GetType());
    }

    /// <summary>
    /// Skips every field into obj, or into a new T that is noted on the first field, or at the end
    /// when no field came, so the result is never null.
    /// </summary>
    private static T Read<T>(T obj, ProtoReader source) where T : class, new()
    {
        while (source.ReadFieldHeader() > 0)
        {
            if (obj == null) ProtoReader.NoteObject(obj = new T(), source);
            source.SkipField();
        }
        if (obj == null) ProtoReader.NoteObject(obj = new T(), source);
        return obj;
    }

    /// <summary>
    /// DungeonSizeEndlessData goes in a sub-item under field 100 and DungeonSizeFitData under field
    /// 200; a plain DungeonSizeData is an empty message, and any other derived type throws.
    /// </summary>
    private static void Write(DungeonSizeData obj, ProtoWriter dest)
    {
        if (obj is DungeonSizeEndlessData endless)
        {
            ProtoWriter.WriteFieldHeader(100, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(null, dest);
            Write(endless, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        else if (obj is DungeonSizeFitData fit)
        {
            ProtoWriter.WriteFieldHeader(200, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(null, dest);
            Write(fit, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        else if (obj.GetType() != typeof(DungeonSizeData)) ThrowUnexpectedSubtype(typeof(DungeonSizeData), obj.GetType());
    }

    /// <summary>
    /// Field 100 or 200 replaces obj with the subtype that its sub-item holds; as with the cards,
    /// the cast throws if a skipped field had already created a plain DungeonSizeData.
    /// </summary>
    private static DungeonSizeData Read(DungeonSizeData obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 100:
            {
                SubItemToken token = ProtoReader.StartSubItem(source);
                obj = Read((DungeonSizeEndlessData)obj, source);
                ProtoReader.EndSubItem(token, source);
                break;
            }
            case 200:
            {
                SubItemToken token = ProtoReader.StartSubItem(source);
                obj = Read((DungeonSizeFitData)obj, source);
                ProtoReader.EndSubItem(token, source);
                break;
            }
            default:
                if (obj == null) ProtoReader.NoteObject(obj = new DungeonSizeData(), source);
                source.SkipField();
                break;
            }
        }
        if (obj == null) ProtoReader.NoteObject(obj = new DungeonSizeData(), source);
        return obj;
    }

    /// <summary>
    /// At the root, protobuf-net reads field 1's header itself before it calls Deserialize with
    /// key 42, so Write puts the value under field 1 and Read takes just the value.
    /// </summary>
    private static void Write(MapLayoutData.OrderMethodType obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32((int)obj, dest);
    }

    private static MapLayoutData.OrderMethodType Read(MapLayoutData.OrderMethodType value, ProtoReader source)
    {
        return (MapLayoutData.OrderMethodType)source.ReadInt32();
    }

    /// <summary>
    /// The key goes in field 1 and each score item in its own field-2 sub-item, the layout that
    /// the matching Read in DorvaLor_TypeKeysAndDispatch.cs expects.
    /// </summary>
    private static void Write(KeyValuePair<int, List<ScoreItemData>> obj, ProtoWriter dest)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.Key, dest);
        if (obj.Value != null)
        {
            foreach (ScoreItemData item in obj.Value)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }

    /// <summary>
    /// Writes the string key of a pair as field 1, or nothing when it is null.
    /// </summary>
    private static void WriteKey(string key, ProtoWriter dest)
    {
        if (key != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(key, dest);
        }
    }

    private static void Write(KeyValuePair<string, List<int>> obj, ProtoWriter dest)
    {
        WriteKey(obj.Key, dest);
        if (obj.Value != null)
        {
            foreach (int item in obj.Value)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(item, dest);
            }
        }
    }

    private static void Write(KeyValuePair<string, int> obj, ProtoWriter dest)
    {
        WriteKey(obj.Key, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(obj.Value, dest);
    }

    private static void Write(KeyValuePair<string, string> obj, ProtoWriter dest)
    {
        WriteKey(obj.Key, dest);
        if (obj.Value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(obj.Value, dest);
        }
    }

    private static void Write(KeyValuePair<string, float> obj, ProtoWriter dest)
    {
        WriteKey(obj.Key, dest);
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
        ProtoWriter.WriteSingle(obj.Value, dest);
    }

    private static void Write(KeyValuePair<string, List<string>> obj, ProtoWriter dest)
    {
        WriteKey(obj.Key, dest);
        if (obj.Value != null)
        {
            foreach (string item in obj.Value)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(item, dest);
            }
        }
    }

    private static void Write(KeyValuePair<string, VoiceClipData> obj, ProtoWriter dest)
    {
        WriteKey(obj.Key, dest);
        if (obj.Value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(obj.Value, dest);
            Write(obj.Value, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    private static void Write(KeyValuePair<string, BlackboardData> obj, ProtoWriter dest)
    {
        WriteKey(obj.Key, dest);
        if (obj.Value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(obj.Value, dest);
            Write(obj.Value, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
    }

    /// <summary>
    /// Like the int-keyed readers, each string-keyed one starts from the incoming pair, so a field
    /// that is absent keeps its incoming value, and a list value is appended to.
    /// </summary>
    private static KeyValuePair<string, List<int>> Read(KeyValuePair<string, List<int>> value, ProtoReader source)
    {
        string key = value.Key;
        List<int> list = value.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1) key = source.ReadString();
            else if (num == 2) list = AppendInt32s(list, source);
            else source.SkipField();
        }
        return new KeyValuePair<string, List<int>>(key, list);
    }

    private static KeyValuePair<string, int> Read(KeyValuePair<string, int> value, ProtoReader source)
    {
        string key = value.Key;
        int count = value.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1) key = source.ReadString();
            else if (num == 2) count = source.ReadInt32();
            else source.SkipField();
        }
        return new KeyValuePair<string, int>(key, count);
    }

    private static KeyValuePair<string, string> Read(KeyValuePair<string, string> value, ProtoReader source)
    {
        string key = value.Key;
        string text = value.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1) key = source.ReadString();
            else if (num == 2) text = source.ReadString();
            else source.SkipField();
        }
        return new KeyValuePair<string, string>(key, text);
    }

    private static KeyValuePair<string, float> Read(KeyValuePair<string, float> value, ProtoReader source)
    {
        string key = value.Key;
        float number = value.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1) key = source.ReadString();
            else if (num == 2) number = source.ReadSingle();
            else source.SkipField();
        }
        return new KeyValuePair<string, float>(key, number);
    }

    private static KeyValuePair<string, List<string>> Read(KeyValuePair<string, List<string>> value, ProtoReader source)
    {
        string key = value.Key;
        List<string> list = value.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1) key = source.ReadString();
            else if (num == 2)
            {
                if (list == null) list = new List<string>();
                int field = source.FieldNumber;
                do
                {
                    list.Add(source.ReadString());
                }
                while (source.TryReadFieldHeader(field));
            }
            else source.SkipField();
        }
        return new KeyValuePair<string, List<string>>(key, list);
    }

    private static KeyValuePair<string, VoiceClipData> Read(KeyValuePair<string, VoiceClipData> value, ProtoReader source)
    {
        string key = value.Key;
        VoiceClipData clip = value.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1) key = source.ReadString();
            else if (num == 2)
            {
                SubItemToken token = ProtoReader.StartSubItem(source);
                clip = Read(clip, source);
                ProtoReader.EndSubItem(token, source);
            }
            else source.SkipField();
        }
        return new KeyValuePair<string, VoiceClipData>(key, clip);
    }

    private static KeyValuePair<string, BlackboardData> Read(KeyValuePair<string, BlackboardData> value, ProtoReader source)
    {
        string key = value.Key;
        BlackboardData blackboard = value.Value;
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1) key = source.ReadString();
            else if (num == 2)
            {
                SubItemToken token = ProtoReader.StartSubItem(source);
                blackboard = Read(blackboard, source);
                ProtoReader.EndSubItem(token, source);
            }
            else source.SkipField();
        }
        return new KeyValuePair<string, BlackboardData>(key, blackboard);
    }
}
