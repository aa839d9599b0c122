/*
 * Rebuilds a ChallengeResultData from a protobuf stream. A single loop reads field headers until
 * the current message ends. It sets ChallengeId from field 1, GoldTokenId from field 2 and
 * SilverToken from field 3, and skips any other field number. The instance is created lazily on
 * the first field, or after the loop when no field arrived, so a caller passing null still gets an
 * object back.
 */
using ProtoBuf;
using ProtoBuf.Meta;

using Defiant.Data;

public sealed partial class DorvaLor : TypeModel
{
    static Defiant.Data.ChallengeResultData Read(Defiant.Data.ChallengeResultData __result, ProtoReader __reader)
    {
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
        // Fields may arrive in any order, and a number seen twice overwrites the earlier value.
        while(__reader.ReadFieldHeader() > 0)
            switch(__reader.FieldNumber)
            {
            case 1:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeResultData(), __reader);
            
                Defiant.Data.ChallengeResultData __typedInstance1 = __result;
                string __value1 = __reader.ReadString();
                // A null string from the reader leaves the existing ChallengeId untouched rather
                // than clearing it.
                if(__value1 != null)
                    __typedInstance1.ChallengeId = __value1;
                break;
            
            case 2:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeResultData(), __reader);
            
                Defiant.Data.ChallengeResultData __typedInstance2 = __result;
                string __value2 = __reader.ReadString();
                if(__value2 != null)
                    __typedInstance2.GoldTokenId = __value2;
                break;
            
            case 3:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeResultData(), __reader);
            
                __result.SilverToken = __reader.ReadBoolean();
                break;
            
            default:
                if(null == __result)
                    ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeResultData(), __reader);
            
                __reader.SkipField();
                break;
            }

        if(null == __result)
            ProtoReader.NoteObject(__result = new Defiant.Data.ChallengeResultData(), __reader);

        return __result;
    }
}
