public partial class ClubPackets3
{
	/// <summary>
	/// Every field in this class is a public static uint built by BitConversionHelper.MAKE_WDORD
	/// with 93 as its first argument and a per-message second argument, so only the second argument
	/// tells these codes apart, and no two fields here share one. The fields are not readonly:
	/// their static initializers set them before any of them is first read, and they then keep
	/// those values unless some code assigns them.
	/// </summary>
	public static uint Club_Main_Lobby_InGame_REQ = BitConversionHelper.MAKE_WDORD(93, 1011);

	/// <summary>
	/// The RES code passes 1012, one above the 1011 of its REQ. This holds for every REQ and RES
	/// pair in this class, so a new pair should keep RES equal to REQ plus one.
	/// </summary>
	public static uint Club_Main_Lobby_InGame_RES = BitConversionHelper.MAKE_WDORD(93, 1012);

	/// <summary>
	/// Start_REQ 1013 through End_RES 1017 form a five-code set: a Start pair, an Update_INFO, then
	/// an End pair. Together with the InGame pair it fills 1011 to 1017 with no gap.
	/// </summary>
	public static uint Club_Main_Lobby_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1013);

	public static uint Club_Main_Lobby_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1014);

	/// <summary>
	/// Update_INFO has no RES of its own and sits between the Start pair and the End pair, so 1015
	/// is followed directly by End_REQ 1016.
	/// </summary>
	public static uint Club_Main_Lobby_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1015);

	/// <summary>
	/// This set closes with an End_REQ and End_RES pair. The Lobby_Jackpot, Satellite, Multiday,
	/// Send_Ticket_Candidate and TLB list sets close with a single End_INFO instead, so code
	/// written for one closing style cannot assume the other.
	/// </summary>
	public static uint Club_Main_Lobby_End_REQ = BitConversionHelper.MAKE_WDORD(93, 1016);

	public static uint Club_Main_Lobby_End_RES = BitConversionHelper.MAKE_WDORD(93, 1017);

	/// <summary>
	/// The plain Create pair takes 1021 and 1022, and its Before pair comes after it at 1023 and
	/// 1024, so numeric order here does not follow the word Before.
	/// </summary>
	public static uint Club_Create_REQ = BitConversionHelper.MAKE_WDORD(93, 1021);

	public static uint Club_Create_RES = BitConversionHelper.MAKE_WDORD(93, 1022);

	public static uint Club_Create_Before_REQ = BitConversionHelper.MAKE_WDORD(93, 1023);

	public static uint Club_Create_Before_RES = BitConversionHelper.MAKE_WDORD(93, 1024);

	/// <summary>
	/// Step2 jumps to 1031, and no field here uses 1025 to 1030.
	/// </summary>
	public static uint Club_Create_Step2_REQ = BitConversionHelper.MAKE_WDORD(93, 1031);

	public static uint Club_Create_Step2_RES = BitConversionHelper.MAKE_WDORD(93, 1032);

	/// <summary>
	/// Join_Search takes 1041 and 1042, one pair alone in its ten.
	/// </summary>
	public static uint Club_Join_Search_REQ = BitConversionHelper.MAKE_WDORD(93, 1041);

	public static uint Club_Join_Search_RES = BitConversionHelper.MAKE_WDORD(93, 1042);

	public static uint Club_Join_REQ = BitConversionHelper.MAKE_WDORD(93, 1051);

	public static uint Club_Join_RES = BitConversionHelper.MAKE_WDORD(93, 1052);

	/// <summary>
	/// Join_Approve_INFO 1053 and Join_INFO 1054 take the next numbers after Join_RES 1052, and
	/// neither has a RES of its own.
	/// </summary>
	public static uint Club_Join_Approve_INFO = BitConversionHelper.MAKE_WDORD(93, 1053);

	public static uint Club_Join_INFO = BitConversionHelper.MAKE_WDORD(93, 1054);

	/// <summary>
	/// The notice, name and logo edits step by tens at 1101, 1111 and 1121, and each pair takes the
	/// first two numbers of its ten.
	/// </summary>
	public static uint Club_Notice_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1101);

	public static uint Club_Notice_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1102);

	public static uint Club_Name_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1111);

	public static uint Club_Name_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1112);

	public static uint Club_Logo_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1121);

	public static uint Club_Logo_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1122);

	/// <summary>
	/// Lobby_View starts at 1303 rather than 1301 and repeats the five-code Start, Update, End
	/// layout, with its INFO at 1305.
	/// </summary>
	public static uint Club_Lobby_View_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1303);

	public static uint Club_Lobby_View_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1304);

	public static uint Club_Lobby_View_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1305);

	public static uint Club_Lobby_View_End_REQ = BitConversionHelper.MAKE_WDORD(93, 1306);

	public static uint Club_Lobby_View_End_RES = BitConversionHelper.MAKE_WDORD(93, 1307);

	/// <summary>
	/// Game_List and RG_Detail repeat that five-code layout at bases 1311 and 1321, each with its
	/// Update_INFO at base plus two, for example 1313 and 1323.
	/// </summary>
	public static uint Club_Game_List_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1311);

	public static uint Club_Game_List_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1312);

	public static uint Club_Game_List_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1313);

	public static uint Club_Game_List_End_REQ = BitConversionHelper.MAKE_WDORD(93, 1314);

	public static uint Club_Game_List_End_RES = BitConversionHelper.MAKE_WDORD(93, 1315);

	public static uint Club_RG_Detail_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1321);

	public static uint Club_RG_Detail_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1322);

	public static uint Club_RG_Detail_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1323);

	public static uint Club_RG_Detail_End_REQ = BitConversionHelper.MAKE_WDORD(93, 1324);

	public static uint Club_RG_Detail_End_RES = BitConversionHelper.MAKE_WDORD(93, 1325);

	/// <summary>
	/// The Wait_List Add pair takes 1331 and 1332 and the Cancel pair takes 1335 and 1336, so 1333
	/// and 1334 are not used by any field here.
	/// </summary>
	public static uint Club_RG_Detail_Wait_List_Add_REQ = BitConversionHelper.MAKE_WDORD(93, 1331);

	public static uint Club_RG_Detail_Wait_List_Add_RES = BitConversionHelper.MAKE_WDORD(93, 1332);

	public static uint Club_RG_Detail_Wait_List_Cancel_REQ = BitConversionHelper.MAKE_WDORD(93, 1335);

	public static uint Club_RG_Detail_Wait_List_Cancel_RES = BitConversionHelper.MAKE_WDORD(93, 1336);

	/// <summary>
	/// The Lobby_Jackpot set is Start_REQ 1341, Start_RES 1342, Update_INFO 1343 and End_INFO 1344,
	/// with no End pair. The Prize_History pair follows in the same ten at 1345 and 1346.
	/// </summary>
	public static uint Club_Lobby_Jackpot_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1341);

	public static uint Club_Lobby_Jackpot_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1342);

	public static uint Club_Lobby_Jackpot_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1343);

	public static uint Club_Lobby_Jackpot_End_INFO = BitConversionHelper.MAKE_WDORD(93, 1344);

	public static uint Club_Lobby_Jackpot_Prize_History_REQ = BitConversionHelper.MAKE_WDORD(93, 1345);

	public static uint Club_Lobby_Jackpot_Prize_History_RES = BitConversionHelper.MAKE_WDORD(93, 1346);

	/// <summary>
	/// Jackpot_Info and its Admin variant fill 1351 to 1354 as two adjacent pairs.
	/// </summary>
	public static uint Club_Jackpot_Info_REQ = BitConversionHelper.MAKE_WDORD(93, 1351);

	public static uint Club_Jackpot_Info_RES = BitConversionHelper.MAKE_WDORD(93, 1352);

	public static uint Club_Jackpot_Info_Admin_REQ = BitConversionHelper.MAKE_WDORD(93, 1353);

	public static uint Club_Jackpot_Info_Admin_RES = BitConversionHelper.MAKE_WDORD(93, 1354);

	public static uint Club_Jackpot_Use_REQ = BitConversionHelper.MAKE_WDORD(93, 1355);

	public static uint Club_Jackpot_Use_RES = BitConversionHelper.MAKE_WDORD(93, 1356);

	/// <summary>
	/// Use_INFO shares its stem with the Use pair at 1355 and 1356 but is a separate code, 1357,
	/// with no RES. The next field, Topup_REQ, starts at 1359, skipping 1358.
	/// </summary>
	public static uint Club_Jackpot_Use_INFO = BitConversionHelper.MAKE_WDORD(93, 1357);

	public static uint Club_Jackpot_Topup_REQ = BitConversionHelper.MAKE_WDORD(93, 1359);

	public static uint Club_Jackpot_Topup_RES = BitConversionHelper.MAKE_WDORD(93, 1360);

	/// <summary>
	/// The Topup, Topup_History and Set_Rule_Payout pairs run from 1359 to 1364 without a gap.
	/// </summary>
	public static uint Club_Jackpot_Topup_History_REQ = BitConversionHelper.MAKE_WDORD(93, 1361);

	public static uint Club_Jackpot_Topup_History_RES = BitConversionHelper.MAKE_WDORD(93, 1362);

	public static uint Club_Jackpot_Set_Rule_Payout_REQ = BitConversionHelper.MAKE_WDORD(93, 1363);

	public static uint Club_Jackpot_Set_Rule_Payout_RES = BitConversionHelper.MAKE_WDORD(93, 1364);

	/// <summary>
	/// Check_Password 1371 and Create_Game_Before 1381 each stand alone in their ten.
	/// </summary>
	public static uint Club_Check_Password_REQ = BitConversionHelper.MAKE_WDORD(93, 1371);

	public static uint Club_Check_Password_RES = BitConversionHelper.MAKE_WDORD(93, 1372);

	public static uint Club_Create_Game_Before_REQ = BitConversionHelper.MAKE_WDORD(93, 1381);

	public static uint Club_Create_Game_Before_RES = BitConversionHelper.MAKE_WDORD(93, 1382);

	/// <summary>
	/// Templ_List and Templ_Delete fill 1391 to 1394.
	/// </summary>
	public static uint Club_Templ_List_REQ = BitConversionHelper.MAKE_WDORD(93, 1391);

	public static uint Club_Templ_List_RES = BitConversionHelper.MAKE_WDORD(93, 1392);

	public static uint Club_Templ_Delete_REQ = BitConversionHelper.MAKE_WDORD(93, 1393);

	public static uint Club_Templ_Delete_RES = BitConversionHelper.MAKE_WDORD(93, 1394);

	/// <summary>
	/// The Ring, Sng and Mtt blocks share one layout over bases 1400, 1420 and 1440: Create_Game at
	/// base plus 1, Templ_Create_Game at plus 3, Templ_Detail at plus 11 and Templ_Save at plus 13.
	/// For Ring this gives 1401, 1403, 1411 and 1413.
	/// </summary>
	public static uint Club_Ring_Create_Game_REQ = BitConversionHelper.MAKE_WDORD(93, 1401);

	public static uint Club_Ring_Create_Game_RES = BitConversionHelper.MAKE_WDORD(93, 1402);

	public static uint Club_Ring_Templ_Create_Game_REQ = BitConversionHelper.MAKE_WDORD(93, 1403);

	public static uint Club_Ring_Templ_Create_Game_RES = BitConversionHelper.MAKE_WDORD(93, 1404);

	public static uint Club_Ring_Templ_Detail_REQ = BitConversionHelper.MAKE_WDORD(93, 1411);

	public static uint Club_Ring_Templ_Detail_RES = BitConversionHelper.MAKE_WDORD(93, 1412);

	public static uint Club_Ring_Templ_Save_REQ = BitConversionHelper.MAKE_WDORD(93, 1413);

	public static uint Club_Ring_Templ_Save_RES = BitConversionHelper.MAKE_WDORD(93, 1414);

	/// <summary>
	/// The Sng block is the Ring layout moved up by 20: 1421, 1423, 1431 and 1433.
	/// </summary>
	public static uint Club_Sng_Create_Game_REQ = BitConversionHelper.MAKE_WDORD(93, 1421);

	public static uint Club_Sng_Create_Game_RES = BitConversionHelper.MAKE_WDORD(93, 1422);

	public static uint Club_Sng_Templ_Create_Game_REQ = BitConversionHelper.MAKE_WDORD(93, 1423);

	public static uint Club_Sng_Templ_Create_Game_RES = BitConversionHelper.MAKE_WDORD(93, 1424);

	public static uint Club_Sng_Templ_Detail_REQ = BitConversionHelper.MAKE_WDORD(93, 1431);

	public static uint Club_Sng_Templ_Detail_RES = BitConversionHelper.MAKE_WDORD(93, 1432);

	public static uint Club_Sng_Templ_Save_REQ = BitConversionHelper.MAKE_WDORD(93, 1433);

	public static uint Club_Sng_Templ_Save_RES = BitConversionHelper.MAKE_WDORD(93, 1434);

	/// <summary>
	/// The Mtt block is the Ring layout moved up by 40: 1441, 1443, 1451 and 1453.
	/// </summary>
	public static uint Club_Mtt_Create_Game_REQ = BitConversionHelper.MAKE_WDORD(93, 1441);

	public static uint Club_Mtt_Create_Game_RES = BitConversionHelper.MAKE_WDORD(93, 1442);

	public static uint Club_Mtt_Templ_Create_Game_REQ = BitConversionHelper.MAKE_WDORD(93, 1443);

	public static uint Club_Mtt_Templ_Create_Game_RES = BitConversionHelper.MAKE_WDORD(93, 1444);

	public static uint Club_Mtt_Templ_Detail_REQ = BitConversionHelper.MAKE_WDORD(93, 1451);

	public static uint Club_Mtt_Templ_Detail_RES = BitConversionHelper.MAKE_WDORD(93, 1452);

	public static uint Club_Mtt_Templ_Save_REQ = BitConversionHelper.MAKE_WDORD(93, 1453);

	public static uint Club_Mtt_Templ_Save_RES = BitConversionHelper.MAKE_WDORD(93, 1454);

	/// <summary>
	/// The 1601 to 1642 block is declared here, ahead of 1471, so declaration order is not numeric.
	/// Satellite_Candidate, Satellite_Upcoming, Multiday_Day1 and Send_Ticket_Candidate each take
	/// four codes at 1601, 1611, 1621 and 1631: a Start pair, an Update_INFO and an End_INFO.
	/// </summary>
	public static uint Club_Satellite_Candidate_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1601);

	public static uint Club_Satellite_Candidate_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1602);

	public static uint Club_Satellite_Candidate_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1603);

	public static uint Club_Satellite_Candidate_End_INFO = BitConversionHelper.MAKE_WDORD(93, 1604);

	public static uint Club_Satellite_Upcoming_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1611);

	public static uint Club_Satellite_Upcoming_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1612);

	public static uint Club_Satellite_Upcoming_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1613);

	public static uint Club_Satellite_Upcoming_End_INFO = BitConversionHelper.MAKE_WDORD(93, 1614);

	public static uint Club_Multiday_Day1_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1621);

	public static uint Club_Multiday_Day1_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1622);

	public static uint Club_Multiday_Day1_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1623);

	public static uint Club_Multiday_Day1_End_INFO = BitConversionHelper.MAKE_WDORD(93, 1624);

	/// <summary>
	/// Send_Ticket_Candidate at 1631 is a different set from Club_Send_Ticket at 3041 and from
	/// Member_Detail_Send_Ticket at 1791. The names are close but the numbers differ.
	/// </summary>
	public static uint Club_Send_Ticket_Candidate_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1631);

	public static uint Club_Send_Ticket_Candidate_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1632);

	public static uint Club_Send_Ticket_Candidate_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1633);

	public static uint Club_Send_Ticket_Candidate_End_INFO = BitConversionHelper.MAKE_WDORD(93, 1634);

	/// <summary>
	/// Send_Ticket_Move at 1641 and 1642 ends the out-of-order block, and the next field drops back
	/// to 1471. A number should be checked against the whole class before it is reused.
	/// </summary>
	public static uint Club_Send_Ticket_Move_REQ = BitConversionHelper.MAKE_WDORD(93, 1641);

	public static uint Club_Send_Ticket_Move_RES = BitConversionHelper.MAKE_WDORD(93, 1642);

	/// <summary>
	/// Set_StartTime and PinOfTop_Edit share one ten, at 1471 to 1474.
	/// </summary>
	public static uint Club_Set_StartTime_REQ = BitConversionHelper.MAKE_WDORD(93, 1471);

	public static uint Club_Set_StartTime_RES = BitConversionHelper.MAKE_WDORD(93, 1472);

	public static uint Club_PinOfTop_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1473);

	public static uint Club_PinOfTop_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1474);

	/// <summary>
	/// Stop_MTT is spelled in upper case, while the creation codes use Mtt. C# identifiers are
	/// case-sensitive, so these are different names.
	/// </summary>
	public static uint Club_Stop_MTT_REQ = BitConversionHelper.MAKE_WDORD(93, 1481);

	public static uint Club_Stop_MTT_RES = BitConversionHelper.MAKE_WDORD(93, 1482);

	/// <summary>
	/// Blind_Struct 1491 and Prize_Pool 1501 each sit alone at the start of their ten.
	/// </summary>
	public static uint Club_Blind_Struct_REQ = BitConversionHelper.MAKE_WDORD(93, 1491);

	public static uint Club_Blind_Struct_RES = BitConversionHelper.MAKE_WDORD(93, 1492);

	public static uint Club_Prize_Pool_REQ = BitConversionHelper.MAKE_WDORD(93, 1501);

	public static uint Club_Prize_Pool_RES = BitConversionHelper.MAKE_WDORD(93, 1502);

	/// <summary>
	/// Autho_Buyin_Register_INFO 1510 is a lone INFO on a round number with no REQ or RES. Approve,
	/// at 1521 to 1523, and Edit, at 1531 to 1533, are each a pair plus an INFO.
	/// </summary>
	public static uint Club_Autho_Buyin_Register_INFO = BitConversionHelper.MAKE_WDORD(93, 1510);

	public static uint Club_Autho_Buyin_Approve_REQ = BitConversionHelper.MAKE_WDORD(93, 1521);

	public static uint Club_Autho_Buyin_Approve_RES = BitConversionHelper.MAKE_WDORD(93, 1522);

	public static uint Club_Autho_Buyin_Approve_INFO = BitConversionHelper.MAKE_WDORD(93, 1523);

	public static uint Club_Autho_Buyin_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1531);

	public static uint Club_Autho_Buyin_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1532);

	public static uint Club_Autho_Buyin_Edit_INFO = BitConversionHelper.MAKE_WDORD(93, 1533);

	/// <summary>
	/// Sng_Auto_Create_Edit sits inside the Autho_Buyin numbers at 1535 and 1536, right after
	/// Edit_INFO 1533 and skipping 1534.
	/// </summary>
	public static uint Club_Sng_Auto_Create_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1535);

	public static uint Club_Sng_Auto_Create_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1536);

	/// <summary>
	/// Autho_Ask_List takes 1541 and 1542. Update_Icon follows with 1543 as the only _CMD code in
	/// this class, then its own REQ and RES at 1544 and 1545.
	/// </summary>
	public static uint Club_Autho_Ask_List_REQ = BitConversionHelper.MAKE_WDORD(93, 1541);

	public static uint Club_Autho_Ask_List_RES = BitConversionHelper.MAKE_WDORD(93, 1542);

	public static uint Club_Autho_List_Update_Icon_CMD = BitConversionHelper.MAKE_WDORD(93, 1543);

	public static uint Club_Autho_List_Update_Icon_REQ = BitConversionHelper.MAKE_WDORD(93, 1544);

	public static uint Club_Autho_List_Update_Icon_RES = BitConversionHelper.MAKE_WDORD(93, 1545);

	/// <summary>
	/// Autho_Buyin_Cancel at 1551 and 1552 is the last of the 15xx codes.
	/// </summary>
	public static uint Club_Autho_Buyin_Cancel_REQ = BitConversionHelper.MAKE_WDORD(93, 1551);

	public static uint Club_Autho_Buyin_Cancel_RES = BitConversionHelper.MAKE_WDORD(93, 1552);

	/// <summary>
	/// Counter_Main at 1701 opens the member codes, which run up to 1794.
	/// </summary>
	public static uint Club_Counter_Main_REQ = BitConversionHelper.MAKE_WDORD(93, 1701);

	public static uint Club_Counter_Main_RES = BitConversionHelper.MAKE_WDORD(93, 1702);

	/// <summary>
	/// The Member_Detail codes use five consecutive pairs from 1711 to 1720: Detail, Statistics,
	/// Send_Membership, MenuPermission_Get and MenuPermission_Set.
	/// </summary>
	public static uint Club_Member_Detail_REQ = BitConversionHelper.MAKE_WDORD(93, 1711);

	public static uint Club_Member_Detail_RES = BitConversionHelper.MAKE_WDORD(93, 1712);

	public static uint Club_Member_Detail_Statistics_REQ = BitConversionHelper.MAKE_WDORD(93, 1713);

	public static uint Club_Member_Detail_Statistics_RES = BitConversionHelper.MAKE_WDORD(93, 1714);

	public static uint Club_Member_Detail_Send_Membership_REQ = BitConversionHelper.MAKE_WDORD(93, 1715);

	public static uint Club_Member_Detail_Send_Membership_RES = BitConversionHelper.MAKE_WDORD(93, 1716);

	public static uint Club_Member_Detail_MenuPermission_Get_REQ = BitConversionHelper.MAKE_WDORD(93, 1717);

	public static uint Club_Member_Detail_MenuPermission_Get_RES = BitConversionHelper.MAKE_WDORD(93, 1718);

	public static uint Club_Member_Detail_MenuPermission_Set_REQ = BitConversionHelper.MAKE_WDORD(93, 1719);

	public static uint Club_Member_Detail_MenuPermission_Set_RES = BitConversionHelper.MAKE_WDORD(93, 1720);

	/// <summary>
	/// Role_Edit and its Role_Change_INFO take 1721 to 1723. Alias_Note_Edit starts at 1725,
	/// skipping 1724.
	/// </summary>
	public static uint Club_Member_Role_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1721);

	public static uint Club_Member_Role_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1722);

	public static uint Club_Member_Role_Change_INFO = BitConversionHelper.MAKE_WDORD(93, 1723);

	public static uint Club_Member_Alias_Note_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1725);

	public static uint Club_Member_Alias_Note_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1726);

	/// <summary>
	/// AccessGame Get and Set take 1727 to 1730. Member_Del then adds a pair and an INFO at 1731 to
	/// 1733.
	/// </summary>
	public static uint Club_Member_AccessGame_Get_REQ = BitConversionHelper.MAKE_WDORD(93, 1727);

	public static uint Club_Member_AccessGame_Get_RES = BitConversionHelper.MAKE_WDORD(93, 1728);

	public static uint Club_Member_AccessGame_Set_REQ = BitConversionHelper.MAKE_WDORD(93, 1729);

	public static uint Club_Member_AccessGame_Set_RES = BitConversionHelper.MAKE_WDORD(93, 1730);

	public static uint Club_Member_Del_REQ = BitConversionHelper.MAKE_WDORD(93, 1731);

	public static uint Club_Member_Del_RES = BitConversionHelper.MAKE_WDORD(93, 1732);

	public static uint Club_Member_Del_INFO = BitConversionHelper.MAKE_WDORD(93, 1733);

	/// <summary>
	/// Member_Agent_List and Upline_Link take 1751 to 1754. These are separate from the Club_Agent
	/// codes that start at 1801.
	/// </summary>
	public static uint Club_Member_Agent_List_REQ = BitConversionHelper.MAKE_WDORD(93, 1751);

	public static uint Club_Member_Agent_List_RES = BitConversionHelper.MAKE_WDORD(93, 1752);

	public static uint Club_Member_Agent_Upline_Link_REQ = BitConversionHelper.MAKE_WDORD(93, 1753);

	public static uint Club_Member_Agent_Upline_Link_RES = BitConversionHelper.MAKE_WDORD(93, 1754);

	/// <summary>
	/// Member_Trace repeats the five-code Start, Update, End layout at 1761 to 1765, with its INFO
	/// at 1763.
	/// </summary>
	public static uint Club_Member_Trace_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 1761);

	public static uint Club_Member_Trace_Start_RES = BitConversionHelper.MAKE_WDORD(93, 1762);

	public static uint Club_Member_Trace_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 1763);

	public static uint Club_Member_Trace_End_REQ = BitConversionHelper.MAKE_WDORD(93, 1764);

	public static uint Club_Member_Trace_End_RES = BitConversionHelper.MAKE_WDORD(93, 1765);

	/// <summary>
	/// ChatBlock_Set at 1771 is numbered before ChatBlock_Before at 1773, matching the Create and
	/// Create_Before order at 1021 and 1023.
	/// </summary>
	public static uint Club_Member_Detail_ChatBlock_Set_REQ = BitConversionHelper.MAKE_WDORD(93, 1771);

	public static uint Club_Member_Detail_ChatBlock_Set_RES = BitConversionHelper.MAKE_WDORD(93, 1772);

	public static uint Club_Member_Detail_ChatBlock_Before_REQ = BitConversionHelper.MAKE_WDORD(93, 1773);

	public static uint Club_Member_Detail_ChatBlock_Before_RES = BitConversionHelper.MAKE_WDORD(93, 1774);

	/// <summary>
	/// MenuPermission_Check at 1781 is a different code from Member_Detail_MenuPermission_Get at
	/// 1717 and Member_Detail_MenuPermission_Set at 1719.
	/// </summary>
	public static uint Club_Member_MenuPermission_Check_REQ = BitConversionHelper.MAKE_WDORD(93, 1781);

	public static uint Club_Member_MenuPermission_Check_RES = BitConversionHelper.MAKE_WDORD(93, 1782);

	/// <summary>
	/// The Pretest pair at 1791 sits just below the Send_Ticket pair at 1793. This is the same base
	/// plus 1 and base plus 3 spacing used by the 30xx Pretest codes.
	/// </summary>
	public static uint Club_Member_Detail_Send_Ticket_Pretest_REQ = BitConversionHelper.MAKE_WDORD(93, 1791);

	public static uint Club_Member_Detail_Send_Ticket_Pretest_RES = BitConversionHelper.MAKE_WDORD(93, 1792);

	public static uint Club_Member_Detail_Send_Ticket_REQ = BitConversionHelper.MAKE_WDORD(93, 1793);

	public static uint Club_Member_Detail_Send_Ticket_RES = BitConversionHelper.MAKE_WDORD(93, 1794);

	/// <summary>
	/// The Agent statistics codes take 1801 to 1804, and the member and downline codes take 1811 to
	/// 1816, three pairs with no gap.
	/// </summary>
	public static uint Club_Agent_Statistics_REQ = BitConversionHelper.MAKE_WDORD(93, 1801);

	public static uint Club_Agent_Statistics_RES = BitConversionHelper.MAKE_WDORD(93, 1802);

	public static uint Club_Agent_Statistics_Filter_REQ = BitConversionHelper.MAKE_WDORD(93, 1803);

	public static uint Club_Agent_Statistics_Filter_RES = BitConversionHelper.MAKE_WDORD(93, 1804);

	public static uint Club_Agent_Member_REQ = BitConversionHelper.MAKE_WDORD(93, 1811);

	public static uint Club_Agent_Member_RES = BitConversionHelper.MAKE_WDORD(93, 1812);

	public static uint Club_Agent_Downline_Search_REQ = BitConversionHelper.MAKE_WDORD(93, 1813);

	public static uint Club_Agent_Downline_Search_RES = BitConversionHelper.MAKE_WDORD(93, 1814);

	public static uint Club_Agent_Downline_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 1815);

	public static uint Club_Agent_Downline_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 1816);

	/// <summary>
	/// Agent Get_Balance, Grant_Credit, Send_Out and Claim_Back each take one pair per ten, from
	/// 1841 to 1871. They are separate from Club_Get_Balance 8001, Club_Send_Out 3003,
	/// Club_Claim_Back 3013 and the Union pairs at 6521 and 6531.
	/// </summary>
	public static uint Club_Agent_Get_Balance_REQ = BitConversionHelper.MAKE_WDORD(93, 1841);

	public static uint Club_Agent_Get_Balance_RES = BitConversionHelper.MAKE_WDORD(93, 1842);

	public static uint Club_Agent_Grant_Credit_REQ = BitConversionHelper.MAKE_WDORD(93, 1851);

	public static uint Club_Agent_Grant_Credit_RES = BitConversionHelper.MAKE_WDORD(93, 1852);

	public static uint Club_Agent_Send_Out_REQ = BitConversionHelper.MAKE_WDORD(93, 1861);

	public static uint Club_Agent_Send_Out_RES = BitConversionHelper.MAKE_WDORD(93, 1862);

	public static uint Club_Agent_Claim_Back_REQ = BitConversionHelper.MAKE_WDORD(93, 1871);

	public static uint Club_Agent_Claim_Back_RES = BitConversionHelper.MAKE_WDORD(93, 1872);

	/// <summary>
	/// Applicants, Applicants_Approve and Set_Auto_Approve each take one pair per ten, at 1901,
	/// 1911 and 1921.
	/// </summary>
	public static uint Club_Applicants_REQ = BitConversionHelper.MAKE_WDORD(93, 1901);

	public static uint Club_Applicants_RES = BitConversionHelper.MAKE_WDORD(93, 1902);

	public static uint Club_Applicants_Approve_REQ = BitConversionHelper.MAKE_WDORD(93, 1911);

	public static uint Club_Applicants_Approve_RES = BitConversionHelper.MAKE_WDORD(93, 1912);

	public static uint Club_Set_Auto_Approve_REQ = BitConversionHelper.MAKE_WDORD(93, 1921);

	public static uint Club_Set_Auto_Approve_RES = BitConversionHelper.MAKE_WDORD(93, 1922);

	/// <summary>
	/// The numbers jump to 3001. Each Pretest pair sits at base plus 1 with its action pair at base
	/// plus 3: Send_Out at 3001 and 3003, Claim_Back at 3011 and 3013, and Send_Ticket at 3041 and
	/// 3043.
	/// </summary>
	public static uint Club_Send_Out_Pretest_REQ = BitConversionHelper.MAKE_WDORD(93, 3001);

	public static uint Club_Send_Out_Pretest_RES = BitConversionHelper.MAKE_WDORD(93, 3002);

	public static uint Club_Send_Out_REQ = BitConversionHelper.MAKE_WDORD(93, 3003);

	public static uint Club_Send_Out_RES = BitConversionHelper.MAKE_WDORD(93, 3004);

	public static uint Club_Claim_Back_Pretest_REQ = BitConversionHelper.MAKE_WDORD(93, 3011);

	public static uint Club_Claim_Back_Pretest_RES = BitConversionHelper.MAKE_WDORD(93, 3012);

	public static uint Club_Claim_Back_REQ = BitConversionHelper.MAKE_WDORD(93, 3013);

	public static uint Club_Claim_Back_RES = BitConversionHelper.MAKE_WDORD(93, 3014);

	/// <summary>
	/// SendOut_ClaimBack_INFO at 3021 and Manage_INFO at 3031 are standalone INFO codes, each alone
	/// in its ten.
	/// </summary>
	public static uint Club_SendOut_ClaimBack_INFO = BitConversionHelper.MAKE_WDORD(93, 3021);

	public static uint Club_SendOut_ClaimBack_Manage_INFO = BitConversionHelper.MAKE_WDORD(93, 3031);

	public static uint Club_Send_Ticket_Pretest_REQ = BitConversionHelper.MAKE_WDORD(93, 3041);

	public static uint Club_Send_Ticket_Pretest_RES = BitConversionHelper.MAKE_WDORD(93, 3042);

	public static uint Club_Send_Ticket_REQ = BitConversionHelper.MAKE_WDORD(93, 3043);

	public static uint Club_Send_Ticket_RES = BitConversionHelper.MAKE_WDORD(93, 3044);

	/// <summary>
	/// Trade_Record 3101 stands alone, ahead of the Chip_Request codes from 3111 to 3142.
	/// </summary>
	public static uint Club_Trade_Record_REQ = BitConversionHelper.MAKE_WDORD(93, 3101);

	public static uint Club_Trade_Record_RES = BitConversionHelper.MAKE_WDORD(93, 3102);

	public static uint Club_Chip_Request_List_REQ = BitConversionHelper.MAKE_WDORD(93, 3111);

	public static uint Club_Chip_Request_List_RES = BitConversionHelper.MAKE_WDORD(93, 3112);

	/// <summary>
	/// Chip_Request and Chip_Request_Approve are each a pair plus an INFO, at 3121 to 3123 and 3131
	/// to 3133.
	/// </summary>
	public static uint Club_Chip_Request_REQ = BitConversionHelper.MAKE_WDORD(93, 3121);

	public static uint Club_Chip_Request_RES = BitConversionHelper.MAKE_WDORD(93, 3122);

	public static uint Club_Chip_Request_Noti_INFO = BitConversionHelper.MAKE_WDORD(93, 3123);

	public static uint Club_Chip_Request_Approve_REQ = BitConversionHelper.MAKE_WDORD(93, 3131);

	public static uint Club_Chip_Request_Approve_RES = BitConversionHelper.MAKE_WDORD(93, 3132);

	public static uint Club_Chip_Request_Approve_INFO = BitConversionHelper.MAKE_WDORD(93, 3133);

	public static uint Club_Chip_Request_Set_Auto_Reject_REQ = BitConversionHelper.MAKE_WDORD(93, 3141);

	public static uint Club_Chip_Request_Set_Auto_Reject_RES = BitConversionHelper.MAKE_WDORD(93, 3142);

	/// <summary>
	/// The Data codes start at 4001. The RG and TG codes each put Game at base plus 1 and Rank at
	/// base plus 3, which gives 4011 and 4013 for RG and 4021 and 4023 for TG.
	/// </summary>
	public static uint Club_Data_List_REQ = BitConversionHelper.MAKE_WDORD(93, 4001);

	public static uint Club_Data_List_RES = BitConversionHelper.MAKE_WDORD(93, 4002);

	public static uint Club_Data_RG_Game_REQ = BitConversionHelper.MAKE_WDORD(93, 4011);

	public static uint Club_Data_RG_Game_RES = BitConversionHelper.MAKE_WDORD(93, 4012);

	public static uint Club_Data_RG_Rank_REQ = BitConversionHelper.MAKE_WDORD(93, 4013);

	public static uint Club_Data_RG_Rank_RES = BitConversionHelper.MAKE_WDORD(93, 4014);

	public static uint Club_Data_TG_Game_REQ = BitConversionHelper.MAKE_WDORD(93, 4021);

	public static uint Club_Data_TG_Game_RES = BitConversionHelper.MAKE_WDORD(93, 4022);

	public static uint Club_Data_TG_Rank_REQ = BitConversionHelper.MAKE_WDORD(93, 4023);

	public static uint Club_Data_TG_Rank_RES = BitConversionHelper.MAKE_WDORD(93, 4024);

	/// <summary>
	/// Export_EMail at 4031 comes before Export at 4033, and Export_History at 4041 comes before
	/// Resend at 4043, in the same two-step spacing.
	/// </summary>
	public static uint Club_Data_Export_EMail_REQ = BitConversionHelper.MAKE_WDORD(93, 4031);

	public static uint Club_Data_Export_EMail_RES = BitConversionHelper.MAKE_WDORD(93, 4032);

	public static uint Club_Data_Export_REQ = BitConversionHelper.MAKE_WDORD(93, 4033);

	public static uint Club_Data_Export_RES = BitConversionHelper.MAKE_WDORD(93, 4034);

	public static uint Club_Data_Export_History_REQ = BitConversionHelper.MAKE_WDORD(93, 4041);

	public static uint Club_Data_Export_History_RES = BitConversionHelper.MAKE_WDORD(93, 4042);

	public static uint Club_Data_Export_History_Resend_REQ = BitConversionHelper.MAKE_WDORD(93, 4043);

	public static uint Club_Data_Export_History_Resend_RES = BitConversionHelper.MAKE_WDORD(93, 4044);

	/// <summary>
	/// The Admin codes start at 5001, with Admin_Main_Member following Admin_Main at 5003.
	/// </summary>
	public static uint Club_Admin_Main_REQ = BitConversionHelper.MAKE_WDORD(93, 5001);

	public static uint Club_Admin_Main_RES = BitConversionHelper.MAKE_WDORD(93, 5002);

	public static uint Club_Admin_Main_Member_REQ = BitConversionHelper.MAKE_WDORD(93, 5003);

	public static uint Club_Admin_Main_Member_RES = BitConversionHelper.MAKE_WDORD(93, 5004);

	/// <summary>
	/// Popup_Notice Load, Edit and Get fill 5011 to 5016 as three consecutive pairs.
	/// </summary>
	public static uint Club_Popup_Notice_Load_REQ = BitConversionHelper.MAKE_WDORD(93, 5011);

	public static uint Club_Popup_Notice_Load_RES = BitConversionHelper.MAKE_WDORD(93, 5012);

	public static uint Club_Popup_Notice_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 5013);

	public static uint Club_Popup_Notice_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 5014);

	public static uint Club_Popup_Notice_Get_REQ = BitConversionHelper.MAKE_WDORD(93, 5015);

	public static uint Club_Popup_Notice_Get_RES = BitConversionHelper.MAKE_WDORD(93, 5016);

	/// <summary>
	/// Disband starts mid-ten at 5033, while Leave_Club takes the round base 5041. Club_Disband
	/// 5033 is a different code from Union_Disband 6621.
	/// </summary>
	public static uint Club_Disband_REQ = BitConversionHelper.MAKE_WDORD(93, 5033);

	public static uint Club_Disband_RES = BitConversionHelper.MAKE_WDORD(93, 5034);

	public static uint Club_Leave_Club_REQ = BitConversionHelper.MAKE_WDORD(93, 5041);

	public static uint Club_Leave_Club_RES = BitConversionHelper.MAKE_WDORD(93, 5042);

	/// <summary>
	/// Edit_Currency_Symbol is a pair plus an INFO at 5051 to 5053.
	/// </summary>
	public static uint Club_Edit_Currency_Symbol_REQ = BitConversionHelper.MAKE_WDORD(93, 5051);

	public static uint Club_Edit_Currency_Symbol_RES = BitConversionHelper.MAKE_WDORD(93, 5052);

	public static uint Club_Edit_Currency_Symbol_INFO = BitConversionHelper.MAKE_WDORD(93, 5053);

	/// <summary>
	/// Admin_Game_History takes 5101. The result details then split into RG at 5111 and TG at 5121,
	/// the same order as the RG and TG data codes at 4011 and 4021.
	/// </summary>
	public static uint Club_Admin_Game_History_REQ = BitConversionHelper.MAKE_WDORD(93, 5101);

	public static uint Club_Admin_Game_History_RES = BitConversionHelper.MAKE_WDORD(93, 5102);

	public static uint Club_Game_Result_Detail_RG_REQ = BitConversionHelper.MAKE_WDORD(93, 5111);

	public static uint Club_Game_Result_Detail_RG_RES = BitConversionHelper.MAKE_WDORD(93, 5112);

	public static uint Club_Game_Result_Detail_TG_REQ = BitConversionHelper.MAKE_WDORD(93, 5121);

	public static uint Club_Game_Result_Detail_TG_RES = BitConversionHelper.MAKE_WDORD(93, 5122);

	/// <summary>
	/// Gift_Membership_Log 5131 and Time_Zone_Edit 5141 each take one pair per ten.
	/// </summary>
	public static uint Club_Admin_Gift_Membership_Log_REQ = BitConversionHelper.MAKE_WDORD(93, 5131);

	public static uint Club_Admin_Gift_Membership_Log_RES = BitConversionHelper.MAKE_WDORD(93, 5132);

	public static uint Club_Admin_Time_Zone_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 5141);

	public static uint Club_Admin_Time_Zone_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 5142);

	/// <summary>
	/// The Union codes run from 6001 to 6622. Here Main_Before at 6001 comes before Main at 6003,
	/// the opposite of Create_Before, which follows Create.
	/// </summary>
	public static uint Club_Union_Main_Before_REQ = BitConversionHelper.MAKE_WDORD(93, 6001);

	public static uint Club_Union_Main_Before_RES = BitConversionHelper.MAKE_WDORD(93, 6002);

	public static uint Club_Union_Main_REQ = BitConversionHelper.MAKE_WDORD(93, 6003);

	public static uint Club_Union_Main_RES = BitConversionHelper.MAKE_WDORD(93, 6004);

	/// <summary>
	/// Union_Create at 6011 is followed by its Cancel at 6013. Join_Before, Join and Join_Cancel
	/// fill 6031 to 6036 as three pairs.
	/// </summary>
	public static uint Club_Union_Create_REQ = BitConversionHelper.MAKE_WDORD(93, 6011);

	public static uint Club_Union_Create_RES = BitConversionHelper.MAKE_WDORD(93, 6012);

	public static uint Club_Union_Create_Cancel_REQ = BitConversionHelper.MAKE_WDORD(93, 6013);

	public static uint Club_Union_Create_Cancel_RES = BitConversionHelper.MAKE_WDORD(93, 6014);

	public static uint Club_Union_Join_Before_REQ = BitConversionHelper.MAKE_WDORD(93, 6031);

	public static uint Club_Union_Join_Before_RES = BitConversionHelper.MAKE_WDORD(93, 6032);

	public static uint Club_Union_Join_REQ = BitConversionHelper.MAKE_WDORD(93, 6033);

	public static uint Club_Union_Join_RES = BitConversionHelper.MAKE_WDORD(93, 6034);

	public static uint Club_Union_Join_Cancel_REQ = BitConversionHelper.MAKE_WDORD(93, 6035);

	public static uint Club_Union_Join_Cancel_RES = BitConversionHelper.MAKE_WDORD(93, 6036);

	/// <summary>
	/// Union_INFO at 6091 is a standalone code with no pair.
	/// </summary>
	public static uint Club_Union_INFO = BitConversionHelper.MAKE_WDORD(93, 6091);

	/// <summary>
	/// Member_List takes 6101, then Applicant at 6211 and Applicant_Approve at 6221, skipping the
	/// whole 6102 to 6210 range.
	/// </summary>
	public static uint Club_Union_Member_List_REQ = BitConversionHelper.MAKE_WDORD(93, 6101);

	public static uint Club_Union_Member_List_RES = BitConversionHelper.MAKE_WDORD(93, 6102);

	public static uint Club_Union_Applicant_REQ = BitConversionHelper.MAKE_WDORD(93, 6211);

	public static uint Club_Union_Applicant_RES = BitConversionHelper.MAKE_WDORD(93, 6212);

	public static uint Club_Union_Applicant_Approve_REQ = BitConversionHelper.MAKE_WDORD(93, 6221);

	public static uint Club_Union_Applicant_Approve_RES = BitConversionHelper.MAKE_WDORD(93, 6222);

	/// <summary>
	/// Select_Box_Club takes 6301, and Club_List and Club_List_All fill 6311 to 6314.
	/// </summary>
	public static uint Club_Union_Select_Box_Club_REQ = BitConversionHelper.MAKE_WDORD(93, 6301);

	public static uint Club_Union_Select_Box_Club_RES = BitConversionHelper.MAKE_WDORD(93, 6302);

	public static uint Club_Union_Club_List_REQ = BitConversionHelper.MAKE_WDORD(93, 6311);

	public static uint Club_Union_Club_List_RES = BitConversionHelper.MAKE_WDORD(93, 6312);

	public static uint Club_Union_Club_List_All_REQ = BitConversionHelper.MAKE_WDORD(93, 6313);

	public static uint Club_Union_Club_List_All_RES = BitConversionHelper.MAKE_WDORD(93, 6314);

	/// <summary>
	/// Club_Detail and the RestrictGame Get and Set pairs fill 6331 to 6336 as three consecutive
	/// pairs.
	/// </summary>
	public static uint Club_Union_Club_Detail_REQ = BitConversionHelper.MAKE_WDORD(93, 6331);

	public static uint Club_Union_Club_Detail_RES = BitConversionHelper.MAKE_WDORD(93, 6332);

	public static uint Club_Union_Club_RestrictGame_Get_REQ = BitConversionHelper.MAKE_WDORD(93, 6333);

	public static uint Club_Union_Club_RestrictGame_Get_RES = BitConversionHelper.MAKE_WDORD(93, 6334);

	public static uint Club_Union_Club_RestrictGame_Set_REQ = BitConversionHelper.MAKE_WDORD(93, 6335);

	public static uint Club_Union_Club_RestrictGame_Set_RES = BitConversionHelper.MAKE_WDORD(93, 6336);

	/// <summary>
	/// Auth_CreateTable 6341, Suspend 6351 and Union_Data 6401 each stand alone in their ten.
	/// </summary>
	public static uint Club_Union_Auth_CreateTable_REQ = BitConversionHelper.MAKE_WDORD(93, 6341);

	public static uint Club_Union_Auth_CreateTable_RES = BitConversionHelper.MAKE_WDORD(93, 6342);

	public static uint Club_Union_Club_Suspend_REQ = BitConversionHelper.MAKE_WDORD(93, 6351);

	public static uint Club_Union_Club_Suspend_RES = BitConversionHelper.MAKE_WDORD(93, 6352);

	public static uint Club_Union_Data_REQ = BitConversionHelper.MAKE_WDORD(93, 6401);

	public static uint Club_Union_Data_RES = BitConversionHelper.MAKE_WDORD(93, 6402);

	/// <summary>
	/// The Credit codes take one pair per ten: Main 6501, Check 6511, Send_Out 6521 and Claim_Back
	/// 6531. Grant_Credit_INFO takes 6541 alone, and Trade_Record takes 6551.
	/// </summary>
	public static uint Club_Union_Credit_Main_REQ = BitConversionHelper.MAKE_WDORD(93, 6501);

	public static uint Club_Union_Credit_Main_RES = BitConversionHelper.MAKE_WDORD(93, 6502);

	public static uint Club_Union_Credit_Check_REQ = BitConversionHelper.MAKE_WDORD(93, 6511);

	public static uint Club_Union_Credit_Check_RES = BitConversionHelper.MAKE_WDORD(93, 6512);

	public static uint Club_Union_Send_Out_REQ = BitConversionHelper.MAKE_WDORD(93, 6521);

	public static uint Club_Union_Send_Out_RES = BitConversionHelper.MAKE_WDORD(93, 6522);

	public static uint Club_Union_Claim_Back_REQ = BitConversionHelper.MAKE_WDORD(93, 6531);

	public static uint Club_Union_Claim_Back_RES = BitConversionHelper.MAKE_WDORD(93, 6532);

	public static uint Club_Union_Grant_Credit_INFO = BitConversionHelper.MAKE_WDORD(93, 6541);

	public static uint Club_Union_Trade_Record_REQ = BitConversionHelper.MAKE_WDORD(93, 6551);

	public static uint Club_Union_Trade_Record_RES = BitConversionHelper.MAKE_WDORD(93, 6552);

	/// <summary>
	/// Remove_Club, Leave_Union and Union_Disband each take one pair per ten, at 6601, 6611 and
	/// 6621.
	/// </summary>
	public static uint Club_Union_Remove_Club_REQ = BitConversionHelper.MAKE_WDORD(93, 6601);

	public static uint Club_Union_Remove_Club_RES = BitConversionHelper.MAKE_WDORD(93, 6602);

	public static uint Club_Union_Leave_Union_REQ = BitConversionHelper.MAKE_WDORD(93, 6611);

	public static uint Club_Union_Leave_Union_RES = BitConversionHelper.MAKE_WDORD(93, 6612);

	public static uint Club_Union_Disband_REQ = BitConversionHelper.MAKE_WDORD(93, 6621);

	public static uint Club_Union_Disband_RES = BitConversionHelper.MAKE_WDORD(93, 6622);

	/// <summary>
	/// The TLB codes start at 7001. The template List, Edit, View, Del and Select_Clubs codes each
	/// take one pair per ten, from 7001 to 7042.
	/// </summary>
	public static uint Club_TLB_Template_List_REQ = BitConversionHelper.MAKE_WDORD(93, 7001);

	public static uint Club_TLB_Template_List_RES = BitConversionHelper.MAKE_WDORD(93, 7002);

	public static uint Club_TLB_Template_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 7011);

	public static uint Club_TLB_Template_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 7012);

	public static uint Club_TLB_Template_View_REQ = BitConversionHelper.MAKE_WDORD(93, 7021);

	public static uint Club_TLB_Template_View_RES = BitConversionHelper.MAKE_WDORD(93, 7022);

	public static uint Club_TLB_Template_Del_REQ = BitConversionHelper.MAKE_WDORD(93, 7031);

	public static uint Club_TLB_Template_Del_RES = BitConversionHelper.MAKE_WDORD(93, 7032);

	public static uint Club_TLB_Template_Select_Clubs_REQ = BitConversionHelper.MAKE_WDORD(93, 7041);

	public static uint Club_TLB_Template_Select_Clubs_RES = BitConversionHelper.MAKE_WDORD(93, 7042);

	/// <summary>
	/// Manage_List, Manage_View_Detail and Manage_View_Ranking are four-code sets at 7101, 7111 and
	/// 7121. Each has a Start pair, an Update_INFO and an End_INFO, with no End pair.
	/// </summary>
	public static uint Club_TLB_Manage_List_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 7101);

	public static uint Club_TLB_Manage_List_Start_RES = BitConversionHelper.MAKE_WDORD(93, 7102);

	public static uint Club_TLB_Manage_List_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 7103);

	public static uint Club_TLB_Manage_List_End_INFO = BitConversionHelper.MAKE_WDORD(93, 7104);

	public static uint Club_TLB_Manage_View_Detail_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 7111);

	public static uint Club_TLB_Manage_View_Detail_Start_RES = BitConversionHelper.MAKE_WDORD(93, 7112);

	public static uint Club_TLB_Manage_View_Detail_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 7113);

	public static uint Club_TLB_Manage_View_Detail_End_INFO = BitConversionHelper.MAKE_WDORD(93, 7114);

	public static uint Club_TLB_Manage_View_Ranking_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 7121);

	public static uint Club_TLB_Manage_View_Ranking_Start_RES = BitConversionHelper.MAKE_WDORD(93, 7122);

	public static uint Club_TLB_Manage_View_Ranking_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 7123);

	public static uint Club_TLB_Manage_View_Ranking_End_INFO = BitConversionHelper.MAKE_WDORD(93, 7124);

	/// <summary>
	/// Manage_View takes 7129 and 7130, after the ranking set ends at 7124. Manage_Edit takes 7131,
	/// and Manage_Del takes 7135, skipping 7133 and 7134.
	/// </summary>
	public static uint Club_TLB_Manage_View_REQ = BitConversionHelper.MAKE_WDORD(93, 7129);

	public static uint Club_TLB_Manage_View_RES = BitConversionHelper.MAKE_WDORD(93, 7130);

	public static uint Club_TLB_Manage_Edit_REQ = BitConversionHelper.MAKE_WDORD(93, 7131);

	public static uint Club_TLB_Manage_Edit_RES = BitConversionHelper.MAKE_WDORD(93, 7132);

	public static uint Club_TLB_Manage_Del_REQ = BitConversionHelper.MAKE_WDORD(93, 7135);

	public static uint Club_TLB_Manage_Del_RES = BitConversionHelper.MAKE_WDORD(93, 7136);

	/// <summary>
	/// TLB_List, View_Detail and View_Ranking repeat the Manage four-code layout moved up by 40:
	/// 7101 becomes 7141, 7111 becomes 7151 and 7121 becomes 7161.
	/// </summary>
	public static uint Club_TLB_List_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 7141);

	public static uint Club_TLB_List_Start_RES = BitConversionHelper.MAKE_WDORD(93, 7142);

	public static uint Club_TLB_List_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 7143);

	public static uint Club_TLB_List_End_INFO = BitConversionHelper.MAKE_WDORD(93, 7144);

	public static uint Club_TLB_View_Detail_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 7151);

	public static uint Club_TLB_View_Detail_Start_RES = BitConversionHelper.MAKE_WDORD(93, 7152);

	public static uint Club_TLB_View_Detail_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 7153);

	public static uint Club_TLB_View_Detail_End_INFO = BitConversionHelper.MAKE_WDORD(93, 7154);

	public static uint Club_TLB_View_Ranking_Start_REQ = BitConversionHelper.MAKE_WDORD(93, 7161);

	public static uint Club_TLB_View_Ranking_Start_RES = BitConversionHelper.MAKE_WDORD(93, 7162);

	public static uint Club_TLB_View_Ranking_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 7163);

	public static uint Club_TLB_View_Ranking_End_INFO = BitConversionHelper.MAKE_WDORD(93, 7164);

	/// <summary>
	/// The End_Notify_Close pair takes 7201 and 7202, and End_Notify_INFO takes 7205, skipping 7203
	/// and 7204.
	/// </summary>
	public static uint Club_TLB_End_Notify_Close_REQ = BitConversionHelper.MAKE_WDORD(93, 7201);

	public static uint Club_TLB_End_Notify_Close_RES = BitConversionHelper.MAKE_WDORD(93, 7202);

	public static uint Club_TLB_End_Notify_INFO = BitConversionHelper.MAKE_WDORD(93, 7205);

	/// <summary>
	/// Club_Get_Balance at 8001 is a different code from Agent_Get_Balance at 1841.
	/// </summary>
	public static uint Club_Get_Balance_REQ = BitConversionHelper.MAKE_WDORD(93, 8001);

	public static uint Club_Get_Balance_RES = BitConversionHelper.MAKE_WDORD(93, 8002);

	/// <summary>
	/// Lounge_Join_INFO at 8011 and Membership_Update_INFO at 8031 are standalone INFO codes with
	/// no REQ.
	/// </summary>
	public static uint Club_Lounge_Join_INFO = BitConversionHelper.MAKE_WDORD(93, 8011);

	public static uint Club_Membership_Update_INFO = BitConversionHelper.MAKE_WDORD(93, 8031);

	/// <summary>
	/// Test_Buy_Chip at 9001 and 9002 uses the highest second arguments in this class.
	/// </summary>
	public static uint Club_Test_Buy_Chip_REQ = BitConversionHelper.MAKE_WDORD(93, 9001);

	public static uint Club_Test_Buy_Chip_RES = BitConversionHelper.MAKE_WDORD(93, 9002);
}
