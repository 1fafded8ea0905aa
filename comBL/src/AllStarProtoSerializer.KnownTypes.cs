/*
 * Builds the fixed table that gives each AllStarProto message type its own integer, running
 * MsgHead at 0 through sZZZResp at 184 with no gaps. The table is filled in a static constructor,
 * so all 185 entries are in place before the serializer's static members or instances are first
 * used. Keys are Type objects from typeof, so a lookup matches only the exact type listed: a
 * derived or unlisted type is not found. Apart from MsgHead at 0, the numbers follow the
 * alphabetical order of the type names, ignoring case.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Meta;
using AllStarProto;


namespace com.BL{
public sealed partial class AllStarProtoSerializer : TypeModel{
/// <summary>
/// The runtime runs this constructor once per application domain and locks it against concurrent
/// first use. If any line here throws, later use of the class raises TypeInitializationException
/// instead of retrying.
/// </summary>
static AllStarProtoSerializer(){
// The starting capacity of 185 equals the number of Add calls below, so the dictionary never
// resizes while it is being filled. More entries would still work, because the dictionary grows on
// its own.
knownTypes = new Dictionary<Type,int>(185);
// Numbering is the position in a case-insensitive alphabetical list. For example, sCGames is 34,
// sCheckVersionReq is 35 and 36, and sCmisc is 37, because "cg" < "ch" < "cm" when case is
// ignored. Adding a type in its sorted place while keeping the numbers consecutive would shift
// every number after it.
knownTypes.Add(typeof(MsgHead),0);
// Dictionary.Add throws ArgumentException for a key that is already present. A type listed twice
// would therefore break the static constructor and leave the class unusable.
knownTypes.Add(typeof(sAcceptNoticeReq),1);
knownTypes.Add(typeof(sAcceptNoticeResp),2);
knownTypes.Add(typeof(sAddQuota),3);
knownTypes.Add(typeof(sAlbum),4);
knownTypes.Add(typeof(sAllStarArZip),5);
knownTypes.Add(typeof(sAllStarInfo),6);
knownTypes.Add(typeof(sAttr),7);
knownTypes.Add(typeof(sAwardAlbumReq),8);
knownTypes.Add(typeof(sAwardAlbumResp),9);
knownTypes.Add(typeof(sAwardFeastReq),10);
knownTypes.Add(typeof(sAwardFeastResp),11);
knownTypes.Add(typeof(sAwardGameReq),12);
knownTypes.Add(typeof(sAwardGameResp),13);
knownTypes.Add(typeof(sAwardMailReq),14);
knownTypes.Add(typeof(sAwardMailResp),15);
knownTypes.Add(typeof(sBeginGameReq),16);
knownTypes.Add(typeof(sBeginGameResp),17);
knownTypes.Add(typeof(sBindAccountReq),18);
knownTypes.Add(typeof(sBindAccountResp),19);
knownTypes.Add(typeof(sBuyEquipReq),20);
knownTypes.Add(typeof(sBuyEquipResp),21);
knownTypes.Add(typeof(sBuyVipReq),22);
knownTypes.Add(typeof(sBuyVipResp),23);
knownTypes.Add(typeof(sCAlbum),24);
knownTypes.Add(typeof(sCAlbums),25);
knownTypes.Add(typeof(sCArScene),26);
knownTypes.Add(typeof(sCArScenes),27);
knownTypes.Add(typeof(sCds),28);
knownTypes.Add(typeof(sCEquip),29);
knownTypes.Add(typeof(sCEquips),30);
knownTypes.Add(typeof(sCFeast),31);
knownTypes.Add(typeof(sCFeasts),32);
knownTypes.Add(typeof(sCGame),33);
knownTypes.Add(typeof(sCGames),34);
knownTypes.Add(typeof(sCheckVersionReq),35);
knownTypes.Add(typeof(sCheckVersionResp),36);
knownTypes.Add(typeof(sCmisc),37);
knownTypes.Add(typeof(sCmiscs),38);
knownTypes.Add(typeof(sCName),39);
knownTypes.Add(typeof(sCNames),40);
knownTypes.Add(typeof(sCNotice),41);
knownTypes.Add(typeof(sCNotices),42);
knownTypes.Add(typeof(sCOpus),43);
knownTypes.Add(typeof(sCOpuses),44);
knownTypes.Add(typeof(sCPiece),45);
knownTypes.Add(typeof(sCPieces),46);
knownTypes.Add(typeof(sCRandName),47);
knownTypes.Add(typeof(sCRole),48);
knownTypes.Add(typeof(sCRoleLevel),49);
knownTypes.Add(typeof(sCRoleLevels),50);
// Request and response pairs usually take adjacent numbers with Req first, as in 65 and 66. That
// is not guaranteed, though: sDeleteNoticeResp has no request type in the table. A response number
// cannot safely be worked out as its request number plus one.
knownTypes.Add(typeof(sCRoles),51);
knownTypes.Add(typeof(sCSkill),52);
knownTypes.Add(typeof(sCSkills),53);
knownTypes.Add(typeof(sCSuit),54);
knownTypes.Add(typeof(sCSuits),55);
knownTypes.Add(typeof(sCTalk),56);
knownTypes.Add(typeof(sCTalks),57);
knownTypes.Add(typeof(sCTask),58);
knownTypes.Add(typeof(sCTasks),59);
knownTypes.Add(typeof(sCTrip),60);
knownTypes.Add(typeof(sCTrips),61);
knownTypes.Add(typeof(sCVip),62);
knownTypes.Add(typeof(sCVips),63);
knownTypes.Add(typeof(sDeleteNoticeResp),64);
knownTypes.Add(typeof(sDoFeastReq),65);
knownTypes.Add(typeof(sDoFeastResp),66);
knownTypes.Add(typeof(sDoNoticeReq),67);
knownTypes.Add(typeof(sDoNoticeResp),68);
knownTypes.Add(typeof(sEquip),69);
knownTypes.Add(typeof(sErrorCode),70);
knownTypes.Add(typeof(sErrorCodes),71);
knownTypes.Add(typeof(sErrorResp),72);
knownTypes.Add(typeof(sFeast),73);
knownTypes.Add(typeof(sGame),74);
knownTypes.Add(typeof(sGameScroe9Resp),75);
knownTypes.Add(typeof(sGetAlbumReq),76);
knownTypes.Add(typeof(sGetAlbumResp),77);
knownTypes.Add(typeof(sGetAllStarReq),78);
knownTypes.Add(typeof(sGetAllStarResp),79);
knownTypes.Add(typeof(sGetAllStarTagReq),80);
knownTypes.Add(typeof(sGetAllStarTagResp),81);
knownTypes.Add(typeof(sGetEquipsReq),82);
knownTypes.Add(typeof(sGetEquipsResp),83);
knownTypes.Add(typeof(sGetFeastsReq),84);
knownTypes.Add(typeof(sGetFeastsResp),85);
knownTypes.Add(typeof(sGetGamesReq),86);
knownTypes.Add(typeof(sGetGamesResp),87);
knownTypes.Add(typeof(sGetHotsReq),88);
knownTypes.Add(typeof(sGetHotsResp),89);
knownTypes.Add(typeof(sGetHttpUploadUrlReq),90);
knownTypes.Add(typeof(sGetHttpUploadUrlResp),91);
knownTypes.Add(typeof(sGetMailReq),92);
knownTypes.Add(typeof(sGetMailResp),93);
knownTypes.Add(typeof(sGetMyRankReq),94);
knownTypes.Add(typeof(sGetMyRankResp),95);
knownTypes.Add(typeof(sGetNoticesReq),96);
knownTypes.Add(typeof(sGetNoticesResp),97);
knownTypes.Add(typeof(sGetOpusesReq),98);
knownTypes.Add(typeof(sGetOpusesResp),99);
knownTypes.Add(typeof(sGetQuotaCdReq),100);
knownTypes.Add(typeof(sGetQuotaCdResp),101);
knownTypes.Add(typeof(sGetRanksReq),102);
knownTypes.Add(typeof(sGetRanksResp),103);
knownTypes.Add(typeof(sGetRoleEquipReq),104);
knownTypes.Add(typeof(sGetRoleEquipResp),105);
knownTypes.Add(typeof(sGetSearchReq),106);
knownTypes.Add(typeof(sGetSearchResp),107);
knownTypes.Add(typeof(sGetSkillReq),108);
knownTypes.Add(typeof(sGetSkillResp),109);
knownTypes.Add(typeof(sGetStarTitleReq),110);
knownTypes.Add(typeof(sGetStarTitleResp),111);
// Entries 125 to 130 are request types with no response type listed. Together with
// sNotifyArShowImageReq at 120, they break the Req/Resp pairing too.
knownTypes.Add(typeof(sGetTitleReq),112);
knownTypes.Add(typeof(sGetTitleResp),113);
knownTypes.Add(typeof(sLoadEquipReq),114);
knownTypes.Add(typeof(sLoadEquipResp),115);
knownTypes.Add(typeof(sMail),116);
knownTypes.Add(typeof(sNewRoleReq),117);
knownTypes.Add(typeof(sNewRoleResp),118);
knownTypes.Add(typeof(sNotice),119);
knownTypes.Add(typeof(sNotifyArShowImageReq),120);
knownTypes.Add(typeof(sNotifyBugReq),121);
knownTypes.Add(typeof(sNotifyBugResp),122);
knownTypes.Add(typeof(sNotifyCodeBugReq),123);
knownTypes.Add(typeof(sNotifyCodeBugResp),124);
knownTypes.Add(typeof(sNotifyDownPlayerTemplateReq),125);
knownTypes.Add(typeof(sNotifyDownStarTitleReq),126);
knownTypes.Add(typeof(sNotifyReadyTemplateReq),127);
knownTypes.Add(typeof(sNotifyShareReq),128);
knownTypes.Add(typeof(sNotifyTemplateReq),129);
knownTypes.Add(typeof(sNotifyVideoTemplateReq),130);
knownTypes.Add(typeof(sOpus),131);
knownTypes.Add(typeof(sOpusLog),132);
knownTypes.Add(typeof(sOpusLogs),133);
knownTypes.Add(typeof(sOpusReq),134);
knownTypes.Add(typeof(sOpusResp),135);
knownTypes.Add(typeof(sPlayer),136);
knownTypes.Add(typeof(sProbStuffs),137);
knownTypes.Add(typeof(sQuotas),138);
knownTypes.Add(typeof(sRank),139);
knownTypes.Add(typeof(sReChangeRoleReq),140);
knownTypes.Add(typeof(sReChangeRoleResp),141);
knownTypes.Add(typeof(sRegisterUserReq),142);
knownTypes.Add(typeof(sRegisterUserResp),143);
knownTypes.Add(typeof(sRemoveTitleReq),144);
knownTypes.Add(typeof(sRemoveTitleResp),145);
knownTypes.Add(typeof(sRepairAlbumReq),146);
knownTypes.Add(typeof(sRepairAlbumResp),147);
knownTypes.Add(typeof(sRole),148);
knownTypes.Add(typeof(sRoleArInfo),149);
knownTypes.Add(typeof(sServerStateReq),150);
knownTypes.Add(typeof(sSetAlbumResp),151);
knownTypes.Add(typeof(sSetFeastResp),152);
knownTypes.Add(typeof(sSetGoldResp),153);
knownTypes.Add(typeof(sSetGuildReq),154);
knownTypes.Add(typeof(sSetGuildResp),155);
knownTypes.Add(typeof(sSetMailResp),156);
knownTypes.Add(typeof(sSetOpusResp),157);
knownTypes.Add(typeof(sSetPayResp),158);
knownTypes.Add(typeof(sSetQuotaCdResp),159);
knownTypes.Add(typeof(sSetRole),160);
knownTypes.Add(typeof(sSetSkillResp),161);
knownTypes.Add(typeof(sSigninPlayerReq),162);
knownTypes.Add(typeof(sSigninPlayerResp),163);
knownTypes.Add(typeof(sSigninRoleReq),164);
knownTypes.Add(typeof(sSigninRoleResp),165);
knownTypes.Add(typeof(sSigninUserReq),166);
knownTypes.Add(typeof(sSigninUserResp),167);
knownTypes.Add(typeof(sSkill),168);
knownTypes.Add(typeof(sSkillUpLogReq),169);
knownTypes.Add(typeof(sSkillUpLogResp),170);
knownTypes.Add(typeof(sSkillUpReq),171);
knownTypes.Add(typeof(sSkillUpResp),172);
knownTypes.Add(typeof(sStuff),173);
knownTypes.Add(typeof(sTemplate),174);
knownTypes.Add(typeof(sTickOutResp),175);
knownTypes.Add(typeof(sTripReq),176);
knownTypes.Add(typeof(sTripResp),177);
knownTypes.Add(typeof(sTry),178);
knownTypes.Add(typeof(sUnLoadEquipReq),179);
knownTypes.Add(typeof(sUnLoadEquipResp),180);
knownTypes.Add(typeof(sUpLoadTitleReq),181);
knownTypes.Add(typeof(sUpLoadTitleResp),182);
// The final two entries take 183 and 184. The highest number is one less than the entry count,
// which matches the capacity given above.
knownTypes.Add(typeof(sZZZ),183);
knownTypes.Add(typeof(sZZZResp),184);
}//end static
}//end class

}
