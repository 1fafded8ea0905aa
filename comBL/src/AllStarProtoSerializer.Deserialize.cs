/*
 * Reads protobuf-net messages by a numeric type key: the TypeModel base hands the Deserialize
 * override a key, the current object and a ProtoReader, and the override casts the object to the
 * type that key stands for and passes both to the matching Read overload. The switch is the whole
 * key-to-type table, with 185 consecutive keys from 0 to 184, so changing a number here changes
 * which type that key is read as. No state is kept between calls; each result depends only on the
 * three arguments and on what Read consumes from the reader.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace com.BL
{
	public sealed partial class AllStarProtoSerializer : TypeModel
	{
		/// <summary>
		/// The TypeModel base calls this with the key of the type being read. Overload resolution
		/// picks the Read method at compile time from the cast type, so each case ties one key to
		/// one reader, and that reader's result is returned boxed as object. Example: key 3 with a
		/// sAddQuota instance casts cleanly and returns whatever Read(sAddQuota, source) produces.
		/// If value holds some other type than the one its key names, the cast throws
		/// InvalidCastException before any bytes are read.
		/// </summary>
		protected override object Deserialize(int key, object value, ProtoReader source)
		{
			// Case order in the source has no effect on the result; only the number on each case
			// decides which reader runs, and every key appears exactly once.
			switch (key)
			{
			// The keys follow the type names in alphabetical order, ignoring case, so MsgHead, the
			// one name without the s prefix, sorts ahead of every s-prefixed type and takes key 0.
			case 0:
				// Like every case, this one returns at once, so cases never fall through and at
				// most one Read runs per call.
				return Read((AllStarProto.MsgHead)value, source);
			// A request type and its response with the same stem sit on adjacent keys, here 1 and
			// 2, because the Req and Resp suffixes sort next to each other.
			case 1:
				return Read((AllStarProto.sAcceptNoticeReq)value, source);
			case 2:
				return Read((AllStarProto.sAcceptNoticeResp)value, source);
			case 3:
				return Read((AllStarProto.sAddQuota)value, source);
			case 4:
				return Read((AllStarProto.sAlbum)value, source);
			case 5:
				return Read((AllStarProto.sAllStarArZip)value, source);
			case 6:
				return Read((AllStarProto.sAllStarInfo)value, source);
			case 7:
				return Read((AllStarProto.sAttr)value, source);
			case 8:
				return Read((AllStarProto.sAwardAlbumReq)value, source);
			case 9:
				return Read((AllStarProto.sAwardAlbumResp)value, source);
			case 10:
				return Read((AllStarProto.sAwardFeastReq)value, source);
			case 11:
				return Read((AllStarProto.sAwardFeastResp)value, source);
			case 12:
				return Read((AllStarProto.sAwardGameReq)value, source);
			case 13:
				return Read((AllStarProto.sAwardGameResp)value, source);
			case 14:
				return Read((AllStarProto.sAwardMailReq)value, source);
			case 15:
				return Read((AllStarProto.sAwardMailResp)value, source);
			case 16:
				return Read((AllStarProto.sBeginGameReq)value, source);
			case 17:
				return Read((AllStarProto.sBeginGameResp)value, source);
			case 18:
				return Read((AllStarProto.sBindAccountReq)value, source);
			case 19:
				return Read((AllStarProto.sBindAccountResp)value, source);
			case 20:
				return Read((AllStarProto.sBuyEquipReq)value, source);
			case 21:
				return Read((AllStarProto.sBuyEquipResp)value, source);
			case 22:
				return Read((AllStarProto.sBuyVipReq)value, source);
			case 23:
				return Read((AllStarProto.sBuyVipResp)value, source);
			// Singular and plural forms such as sCAlbum and sCAlbums at 24 and 25 are distinct
			// types with their own keys, and each is read by its own overload; swapping their
			// numbers would cast one to the other and throw.
			case 24:
				return Read((AllStarProto.sCAlbum)value, source);
			case 25:
				return Read((AllStarProto.sCAlbums)value, source);
			case 26:
				return Read((AllStarProto.sCArScene)value, source);
			case 27:
				return Read((AllStarProto.sCArScenes)value, source);
			case 28:
				return Read((AllStarProto.sCds)value, source);
			case 29:
				return Read((AllStarProto.sCEquip)value, source);
			case 30:
				return Read((AllStarProto.sCEquips)value, source);
			case 31:
				return Read((AllStarProto.sCFeast)value, source);
			case 32:
				return Read((AllStarProto.sCFeasts)value, source);
			case 33:
				return Read((AllStarProto.sCGame)value, source);
			case 34:
				return Read((AllStarProto.sCGames)value, source);
			case 35:
				return Read((AllStarProto.sCheckVersionReq)value, source);
			case 36:
				return Read((AllStarProto.sCheckVersionResp)value, source);
			case 37:
				return Read((AllStarProto.sCmisc)value, source);
			case 38:
				return Read((AllStarProto.sCmiscs)value, source);
			case 39:
				return Read((AllStarProto.sCName)value, source);
			case 40:
				return Read((AllStarProto.sCNames)value, source);
			case 41:
				return Read((AllStarProto.sCNotice)value, source);
			case 42:
				return Read((AllStarProto.sCNotices)value, source);
			case 43:
				return Read((AllStarProto.sCOpus)value, source);
			case 44:
				return Read((AllStarProto.sCOpuses)value, source);
			case 45:
				return Read((AllStarProto.sCPiece)value, source);
			case 46:
				return Read((AllStarProto.sCPieces)value, source);
			case 47:
				return Read((AllStarProto.sCRandName)value, source);
			case 48:
				return Read((AllStarProto.sCRole)value, source);
			case 49:
				return Read((AllStarProto.sCRoleLevel)value, source);
			case 50:
				return Read((AllStarProto.sCRoleLevels)value, source);
			case 51:
				return Read((AllStarProto.sCRoles)value, source);
			case 52:
				return Read((AllStarProto.sCSkill)value, source);
			case 53:
				return Read((AllStarProto.sCSkills)value, source);
			case 54:
				return Read((AllStarProto.sCSuit)value, source);
			case 55:
				return Read((AllStarProto.sCSuits)value, source);
			case 56:
				return Read((AllStarProto.sCTalk)value, source);
			case 57:
				return Read((AllStarProto.sCTalks)value, source);
			case 58:
				return Read((AllStarProto.sCTask)value, source);
			case 59:
				return Read((AllStarProto.sCTasks)value, source);
			case 60:
				return Read((AllStarProto.sCTrip)value, source);
			case 61:
				return Read((AllStarProto.sCTrips)value, source);
			case 62:
				return Read((AllStarProto.sCVip)value, source);
			case 63:
				return Read((AllStarProto.sCVips)value, source);
			case 64:
				return Read((AllStarProto.sDeleteNoticeResp)value, source);
			case 65:
				return Read((AllStarProto.sDoFeastReq)value, source);
			case 66:
				return Read((AllStarProto.sDoFeastResp)value, source);
			case 67:
				return Read((AllStarProto.sDoNoticeReq)value, source);
			case 68:
				return Read((AllStarProto.sDoNoticeResp)value, source);
			case 69:
				return Read((AllStarProto.sEquip)value, source);
			case 70:
				return Read((AllStarProto.sErrorCode)value, source);
			case 71:
				return Read((AllStarProto.sErrorCodes)value, source);
			case 72:
				return Read((AllStarProto.sErrorResp)value, source);
			case 73:
				return Read((AllStarProto.sFeast)value, source);
			case 74:
				return Read((AllStarProto.sGame)value, source);
			// Key 75 is tied to sGameScroe9Resp by that exact type name; renaming the type means
			// updating this cast and its Read overload together, or the case no longer compiles.
			case 75:
				return Read((AllStarProto.sGameScroe9Resp)value, source);
			case 76:
				return Read((AllStarProto.sGetAlbumReq)value, source);
			case 77:
				return Read((AllStarProto.sGetAlbumResp)value, source);
			case 78:
				return Read((AllStarProto.sGetAllStarReq)value, source);
			case 79:
				return Read((AllStarProto.sGetAllStarResp)value, source);
			case 80:
				return Read((AllStarProto.sGetAllStarTagReq)value, source);
			case 81:
				return Read((AllStarProto.sGetAllStarTagResp)value, source);
			case 82:
				return Read((AllStarProto.sGetEquipsReq)value, source);
			case 83:
				return Read((AllStarProto.sGetEquipsResp)value, source);
			case 84:
				return Read((AllStarProto.sGetFeastsReq)value, source);
			case 85:
				return Read((AllStarProto.sGetFeastsResp)value, source);
			case 86:
				return Read((AllStarProto.sGetGamesReq)value, source);
			case 87:
				return Read((AllStarProto.sGetGamesResp)value, source);
			case 88:
				return Read((AllStarProto.sGetHotsReq)value, source);
			case 89:
				return Read((AllStarProto.sGetHotsResp)value, source);
			case 90:
				return Read((AllStarProto.sGetHttpUploadUrlReq)value, source);
			case 91:
				return Read((AllStarProto.sGetHttpUploadUrlResp)value, source);
			case 92:
				return Read((AllStarProto.sGetMailReq)value, source);
			case 93:
				return Read((AllStarProto.sGetMailResp)value, source);
			case 94:
				return Read((AllStarProto.sGetMyRankReq)value, source);
			case 95:
				return Read((AllStarProto.sGetMyRankResp)value, source);
			case 96:
				return Read((AllStarProto.sGetNoticesReq)value, source);
			case 97:
				return Read((AllStarProto.sGetNoticesResp)value, source);
			case 98:
				return Read((AllStarProto.sGetOpusesReq)value, source);
			case 99:
				return Read((AllStarProto.sGetOpusesResp)value, source);
			case 100:
				return Read((AllStarProto.sGetQuotaCdReq)value, source);
			case 101:
				return Read((AllStarProto.sGetQuotaCdResp)value, source);
			case 102:
				return Read((AllStarProto.sGetRanksReq)value, source);
			case 103:
				return Read((AllStarProto.sGetRanksResp)value, source);
			case 104:
				return Read((AllStarProto.sGetRoleEquipReq)value, source);
			case 105:
				return Read((AllStarProto.sGetRoleEquipResp)value, source);
			case 106:
				return Read((AllStarProto.sGetSearchReq)value, source);
			case 107:
				return Read((AllStarProto.sGetSearchResp)value, source);
			case 108:
				return Read((AllStarProto.sGetSkillReq)value, source);
			case 109:
				return Read((AllStarProto.sGetSkillResp)value, source);
			case 110:
				return Read((AllStarProto.sGetStarTitleReq)value, source);
			case 111:
				return Read((AllStarProto.sGetStarTitleResp)value, source);
			case 112:
				return Read((AllStarProto.sGetTitleReq)value, source);
			case 113:
				return Read((AllStarProto.sGetTitleResp)value, source);
			case 114:
				return Read((AllStarProto.sLoadEquipReq)value, source);
			case 115:
				return Read((AllStarProto.sLoadEquipResp)value, source);
			case 116:
				return Read((AllStarProto.sMail)value, source);
			case 117:
				return Read((AllStarProto.sNewRoleReq)value, source);
			case 118:
				return Read((AllStarProto.sNewRoleResp)value, source);
			case 119:
				return Read((AllStarProto.sNotice)value, source);
			case 120:
				return Read((AllStarProto.sNotifyArShowImageReq)value, source);
			case 121:
				return Read((AllStarProto.sNotifyBugReq)value, source);
			case 122:
				return Read((AllStarProto.sNotifyBugResp)value, source);
			case 123:
				return Read((AllStarProto.sNotifyCodeBugReq)value, source);
			case 124:
				return Read((AllStarProto.sNotifyCodeBugResp)value, source);
			case 125:
				return Read((AllStarProto.sNotifyDownPlayerTemplateReq)value, source);
			case 126:
				return Read((AllStarProto.sNotifyDownStarTitleReq)value, source);
			case 127:
				return Read((AllStarProto.sNotifyReadyTemplateReq)value, source);
			case 128:
				return Read((AllStarProto.sNotifyShareReq)value, source);
			case 129:
				return Read((AllStarProto.sNotifyTemplateReq)value, source);
			case 130:
				return Read((AllStarProto.sNotifyVideoTemplateReq)value, source);
			case 131:
				return Read((AllStarProto.sOpus)value, source);
			case 132:
				return Read((AllStarProto.sOpusLog)value, source);
			case 133:
				return Read((AllStarProto.sOpusLogs)value, source);
			case 134:
				return Read((AllStarProto.sOpusReq)value, source);
			case 135:
				return Read((AllStarProto.sOpusResp)value, source);
			case 136:
				return Read((AllStarProto.sPlayer)value, source);
			case 137:
				return Read((AllStarProto.sProbStuffs)value, source);
			case 138:
				return Read((AllStarProto.sQuotas)value, source);
			case 139:
				return Read((AllStarProto.sRank)value, source);
			case 140:
				return Read((AllStarProto.sReChangeRoleReq)value, source);
			case 141:
				return Read((AllStarProto.sReChangeRoleResp)value, source);
			case 142:
				return Read((AllStarProto.sRegisterUserReq)value, source);
			case 143:
				return Read((AllStarProto.sRegisterUserResp)value, source);
			case 144:
				return Read((AllStarProto.sRemoveTitleReq)value, source);
			case 145:
				return Read((AllStarProto.sRemoveTitleResp)value, source);
			case 146:
				return Read((AllStarProto.sRepairAlbumReq)value, source);
			case 147:
				return Read((AllStarProto.sRepairAlbumResp)value, source);
			case 148:
				return Read((AllStarProto.sRole)value, source);
			case 149:
				return Read((AllStarProto.sRoleArInfo)value, source);
			// sServerStateReq at 150 has no response partner in this table, as with
			// sNotifyArShowImageReq at 120, so its key is followed directly by an unrelated type.
			case 150:
				return Read((AllStarProto.sServerStateReq)value, source);
			// In the run from 151 to 161 most sSet types appear only as responses; sSetGuildReq
			// and sSetGuildResp at 154 and 155 are the one request and response pair, and sSetRole
			// at 160 carries no suffix.
			case 151:
				return Read((AllStarProto.sSetAlbumResp)value, source);
			case 152:
				return Read((AllStarProto.sSetFeastResp)value, source);
			case 153:
				return Read((AllStarProto.sSetGoldResp)value, source);
			case 154:
				return Read((AllStarProto.sSetGuildReq)value, source);
			case 155:
				return Read((AllStarProto.sSetGuildResp)value, source);
			case 156:
				return Read((AllStarProto.sSetMailResp)value, source);
			case 157:
				return Read((AllStarProto.sSetOpusResp)value, source);
			case 158:
				return Read((AllStarProto.sSetPayResp)value, source);
			case 159:
				return Read((AllStarProto.sSetQuotaCdResp)value, source);
			case 160:
				return Read((AllStarProto.sSetRole)value, source);
			case 161:
				return Read((AllStarProto.sSetSkillResp)value, source);
			case 162:
				return Read((AllStarProto.sSigninPlayerReq)value, source);
			case 163:
				return Read((AllStarProto.sSigninPlayerResp)value, source);
			case 164:
				return Read((AllStarProto.sSigninRoleReq)value, source);
			case 165:
				return Read((AllStarProto.sSigninRoleResp)value, source);
			case 166:
				return Read((AllStarProto.sSigninUserReq)value, source);
			case 167:
				return Read((AllStarProto.sSigninUserResp)value, source);
			case 168:
				return Read((AllStarProto.sSkill)value, source);
			case 169:
				return Read((AllStarProto.sSkillUpLogReq)value, source);
			case 170:
				return Read((AllStarProto.sSkillUpLogResp)value, source);
			case 171:
				return Read((AllStarProto.sSkillUpReq)value, source);
			case 172:
				return Read((AllStarProto.sSkillUpResp)value, source);
			case 173:
				return Read((AllStarProto.sStuff)value, source);
			case 174:
				return Read((AllStarProto.sTemplate)value, source);
			case 175:
				return Read((AllStarProto.sTickOutResp)value, source);
			case 176:
				return Read((AllStarProto.sTripReq)value, source);
			case 177:
				return Read((AllStarProto.sTripResp)value, source);
			case 178:
				return Read((AllStarProto.sTry)value, source);
			case 179:
				return Read((AllStarProto.sUnLoadEquipReq)value, source);
			case 180:
				return Read((AllStarProto.sUnLoadEquipResp)value, source);
			case 181:
				return Read((AllStarProto.sUpLoadTitleReq)value, source);
			case 182:
				return Read((AllStarProto.sUpLoadTitleResp)value, source);
			// Keys 183 and 184 close the range; a new type given key 185 needs a case of its own
			// here, otherwise its key falls through to the null return below.
			case 183:
				return Read((AllStarProto.sZZZ)value, source);
			case 184:
				return Read((AllStarProto.sZZZResp)value, source);
			}
			// Reached for any key outside 0 to 184, negative keys included. No error is raised
			// here and source is never touched on this path, so no bytes are consumed and the
			// caller simply gets null.
			return null;
		}

		/// <summary>
		/// Public parameterless constructor with an empty body; creating an instance runs the
		/// TypeModel base constructor, and nothing is set up in this body.
		/// </summary>
		public AllStarProtoSerializer()
		{
		}
	}
}
