using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

//------------------------------------------------------------------------------
// 접속
//------------------------------------------------------------------------------
public partial class ProfileMessages
{
    //----------------------------------------------------------------------
    // 네트워크 제어
    //----------------------------------------------------------------------
    /// <summary>	<para>타입 ID : 21001 </para></summary>
	static public uint Version_Certify_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 21001 );
	/// <summary>	<para>타입 ID : 21002 </para></summary>
	static public uint Version_Certify_RES = 	BitConversionHelper.MAKE_WDORD( 90, 21002 );

	//----------------------------------------------------------------------
	// 접속
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 21011 </para></summary>
	static public uint CONN_Login_V2_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 21011 );
	/// <summary>	<para>타입 ID : 21012 </para></summary>
	static public uint CONN_Login_V2_RES = 	BitConversionHelper.MAKE_WDORD( 90, 21012 );
	/// <summary>	<para>타입 ID : 21023 </para>
	/// <para>로그인 완료 완료 정보.</para></summary>
	static public uint CONN_Login_Complete_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 21023 );
	/// <summary>	<para>타입 ID : 21005 </para></summary>
	static public uint CONN_Login_Lock_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 21005 );
	/// <summary>	<para>타입 ID : 21031 </para></summary>
	static public uint CONN_Logout_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 21031 );
	/// <summary>	<para>타입 ID : 21032 </para></summary>
	static public uint CONN_Logout_RES = 	BitConversionHelper.MAKE_WDORD( 90, 21032 );
	/// <summary>	<para>타입 ID : 21007 </para></summary>
	static public uint CONN_TourList_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 21007 );
	/// <summary>	<para>타입 ID : 21021 </para>
	/// <para>버전 갱신을 통한 하위버전오픈시에 유저의 정상적인 로그인처리를 위하여 게임을 실행시킬지 말지를 </para>
	/// <para>결정할수있는 timestamp를 세팅하는 정보.</para></summary>
	static public uint CONN_Login_Update_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 21021 );
	/// <summary>	<para>타입 ID : 21022 </para></summary>
	static public uint CONN_Login_Update_RES = 	BitConversionHelper.MAKE_WDORD( 90, 21022 );
	/// <summary>	<para>타입 ID : 21041 </para>
	/// <para>App Gaurd 로그인 관련 클라이언트 통신 시작 시점.</para></summary>
	static public uint CONN_App_Guard_Start_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 21041 );

	//----------------------------------------------------------------------
	// 채팅
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 1021 </para></summary>
	static public uint Messenger_New_Chat_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 1021 );

	//----------------------------------------------------------------------
	// 라운지
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 1031 </para></summary>
	static public uint GS_Info_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1031 );
	/// <summary>	<para>타입 ID : 1032 </para></summary>
	static public uint GS_Info_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1032 );
	/// <summary>	<para>타입 ID : 1033 </para></summary>
	static public uint GS_Info_Before_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1033 );
	/// <summary>	<para>타입 ID : 1034 </para></summary>
	static public uint GS_Info_Before_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1034 );
	/// <summary>	<para>타입 ID : 1041 </para></summary>
	static public uint Get_Balance_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1041 );
	/// <summary>	<para>타입 ID : 1042 </para></summary>
	static public uint Get_Balance_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1042 );
	/// <summary>	<para>타입 ID : 1043 </para></summary>
	static public uint Get_Balance_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 1043 );
	/// <summary>	<para>타입 ID : 1045 </para></summary>
	static public uint Balance_Update_Event_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 1045 );
	/// <summary>	<para>타입 ID : 1073 </para></summary>
	static public uint Inbox_System_List_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1073 );
	/// <summary>	<para>타입 ID : 1074 </para></summary>
	static public uint Inbox_System_List_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1074 );
	/// <summary>	<para>타입 ID : 1075 </para></summary>
	static public uint Inbox_System_Detail_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1075 );
	/// <summary>	<para>타입 ID : 1076 </para></summary>
	static public uint Inbox_System_Detail_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1076 );
	/// <summary>	<para>타입 ID : 1077 </para></summary>
	static public uint Inbox_Club_List_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1077 );
	/// <summary>	<para>타입 ID : 1078 </para></summary>
	static public uint Inbox_Club_List_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1078 );
	/// <summary>	<para>타입 ID : 1079 </para></summary>
	static public uint Inbox_Club_Tickets_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1079 );
	/// <summary>	<para>타입 ID : 1080 </para></summary>
	static public uint Inbox_Club_Tickets_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1080 );
	/// <summary>	<para>타입 ID : 1081 </para></summary>
	static public uint Notification_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1081 );
	/// <summary>	<para>타입 ID : 1082 </para></summary>
	static public uint Notification_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1082 );
	/// <summary>	<para>타입 ID : 1083 </para></summary>
	static public uint Notification_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 1083 );

	//----------------------------------------------------------------------
	// 시스템 관련
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 1102 </para></summary>
	static public uint SYS_Release_Lock_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 1102 );
	/// <summary>	<para>타입 ID : 1103 </para></summary>
	static public uint SYS_Block_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 1103 );

	//----------------------------------------------------------------------
	// 프로필
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 1191 </para></summary>
	static public uint Profile_Change_Before_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1191 );
	/// <summary>	<para>타입 ID : 1192 </para></summary>
	static public uint Profile_Change_Before_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1192 );
	/// <summary>	<para>타입 ID : 1193 </para></summary>
	static public uint Profile_KYC_Get_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1193 );
	/// <summary>	<para>타입 ID : 1194 </para></summary>
	static public uint Profile_KYC_Get_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1194 );
	/// <summary>	<para>타입 ID : 1195 </para></summary>
	static public uint Profile_KYC_Reject_Info_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1195 );
	/// <summary>	<para>타입 ID : 1196 </para></summary>
	static public uint Profile_KYC_Reject_Info_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1196 );
	/// <summary>	<para>타입 ID : 1211 </para></summary>
	static public uint Profile_Nickname_Change_Before_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1211 );
	/// <summary>	<para>타입 ID : 1212 </para></summary>
	static public uint Profile_Nickname_Change_Before_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1212 );
	/// <summary>	<para>타입 ID : 1213 </para></summary>
	static public uint Profile_Nickname_Change_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1213 );
	/// <summary>	<para>타입 ID : 1214 </para></summary>
	static public uint Profile_Nickname_Change_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1214 );
	/// <summary>	<para>타입 ID : 1221 </para></summary>
	static public uint Profile_Avatar_Change_Before_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1221 );
	/// <summary>	<para>타입 ID : 1222 </para></summary>
	static public uint Profile_Avatar_Change_Before_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1222 );
	/// <summary>	<para>타입 ID : 1233 </para></summary>
	static public uint Profile_Avatar_Nft_Connect_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 1233 );
	/// <summary>	<para>타입 ID : 1235 </para></summary>
	static public uint Profile_Avatar_Nft_Disconnect_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1235 );
	/// <summary>	<para>타입 ID : 1236 </para></summary>
	static public uint Profile_Avatar_Nft_Disconnect_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1236 );
	/// <summary>	<para>타입 ID : 1237 </para></summary>
	static public uint Profile_Avatar_Nft_Search_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1237 );
	/// <summary>	<para>타입 ID : 1238 </para></summary>
	static public uint Profile_Avatar_Nft_Search_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1238 );
	/// <summary>	<para>타입 ID : 1251 </para></summary>
	static public uint Profile_Load_Labels_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1251 );
	/// <summary>	<para>타입 ID : 1252 </para></summary>
	static public uint Profile_Load_Labels_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1252 );
	/// <summary>	<para>타입 ID : 1253 </para></summary>
	static public uint Profile_Save_Labels_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1253 );
	/// <summary>	<para>타입 ID : 1254 </para></summary>
	static public uint Profile_Save_Labels_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1254 );
	/// <summary>	<para>타입 ID : 1261 </para></summary>
	static public uint Profile_Player_Label_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1261 );
	/// <summary>	<para>타입 ID : 1262 </para></summary>
	static public uint Profile_Player_Label_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1262 );
	/// <summary>	<para>타입 ID : 1271 </para></summary>
	static public uint Profile_Game_Player_Label_Edit_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1271 );
	/// <summary>	<para>타입 ID : 1272 </para></summary>
	static public uint Profile_Game_Player_Label_Edit_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1272 );
	/// <summary>	<para>타입 ID : 1273 </para></summary>
	static public uint Profile_Game_Player_Note_Edit_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1273 );
	/// <summary>	<para>타입 ID : 1274 </para></summary>
	static public uint Profile_Game_Player_Note_Edit_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1274 );
	/// <summary>	<para>타입 ID : 1275 </para></summary>
	static public uint Profile_Update_CountryCode_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 1275 );

	//----------------------------------------------------------------------
	// 마이페이지
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 1301 </para></summary>
	static public uint ME_Coupon_Reward_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1301 );
	/// <summary>	<para>타입 ID : 1302 </para></summary>
	static public uint ME_Coupon_Reward_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1302 );
	/// <summary>	<para>타입 ID : 1311 </para></summary>
	static public uint ME_TDollar_History_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1311 );
	/// <summary>	<para>타입 ID : 1312 </para></summary>
	static public uint ME_TDollar_History_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1312 );
	/// <summary>	<para>타입 ID : 1321 </para></summary>
	static public uint ME_TDollar_Redeem_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1321 );
	/// <summary>	<para>타입 ID : 1322 </para></summary>
	static public uint ME_TDollar_Redeem_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1322 );
	/// <summary>	<para>타입 ID : 1331 </para></summary>
	static public uint ME_Ticket_History_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1331 );
	/// <summary>	<para>타입 ID : 1332 </para></summary>
	static public uint ME_Ticket_History_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1332 );
	/// <summary>	<para>타입 ID : 1341 </para></summary>
	static public uint ME_Live_Ticket_History_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1341 );
	/// <summary>	<para>타입 ID : 1342 </para></summary>
	static public uint ME_Live_Ticket_History_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1342 );

	//----------------------------------------------------------------------
	// 핸드히스토리
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 1401 </para></summary>
	static public uint Hnd_Hst_Main_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1401 );
	/// <summary>	<para>타입 ID : 1402 </para></summary>
	static public uint Hnd_Hst_Main_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1402 );
	/// <summary>	<para>타입 ID : 1403 </para></summary>
	static public uint Hnd_Hst_Detail_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1403 );
	/// <summary>	<para>타입 ID : 1404 </para></summary>
	static public uint Hnd_Hst_Detail_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1404 );

	//----------------------------------------------------------------------
	// 공개핸드히스토리
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 1411 </para></summary>
	static public uint Pub_Hnd_Hst_Main_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1411 );
	/// <summary>	<para>타입 ID : 1412 </para></summary>
	static public uint Pub_Hnd_Hst_Main_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1412 );
	/// <summary>	<para>타입 ID : 1413 </para></summary>
	static public uint Pub_Hnd_Hst_List_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1413 );
	/// <summary>	<para>타입 ID : 1414 </para></summary>
	static public uint Pub_Hnd_Hst_List_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1414 );

	//----------------------------------------------------------------------
	// 커리어
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 1501 </para></summary>
	static public uint Career_Select_Box_Club_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1501 );
	/// <summary>	<para>타입 ID : 1502 </para></summary>
	static public uint Career_Select_Box_Club_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1502 );
	/// <summary>	<para>타입 ID : 1511 </para></summary>
	static public uint Career_Main_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1511 );
	/// <summary>	<para>타입 ID : 1512 </para></summary>
	static public uint Career_Main_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1512 );
	/// <summary>	<para>타입 ID : 1513 </para></summary>
	static public uint Career_Game_History_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 1513 );
	/// <summary>	<para>타입 ID : 1514 </para></summary>
	static public uint Career_Game_History_RES = 	BitConversionHelper.MAKE_WDORD( 90, 1514 );

	//----------------------------------------------------------------------
	// 환경설정
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 2001 </para></summary>
	static public uint Setting_Change_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 2001 );
	/// <summary>	<para>타입 ID : 2002 </para></summary>
	static public uint Setting_Change_RES = 	BitConversionHelper.MAKE_WDORD( 90, 2002 );
	/// <summary>	<para>타입 ID : 2011 </para></summary>
	static public uint Setting_Get_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 2011 );
	/// <summary>	<para>타입 ID : 2012 </para></summary>
	static public uint Setting_Get_RES = 	BitConversionHelper.MAKE_WDORD( 90, 2012 );

	//----------------------------------------------------------------------
	// 포커크래프트
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 2070 </para></summary>
	static public uint PokerCraft_Login_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 2070 );
	/// <summary>	<para>타입 ID : 2071 </para></summary>
	static public uint PokerCraft_Login_RES = 	BitConversionHelper.MAKE_WDORD( 90, 2071 );

	//----------------------------------------------------------------------
	// 카지노
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 2111 </para></summary>
	static public uint Ring_Enter_CMD = 	BitConversionHelper.MAKE_WDORD( 90, 2111 );

	// CASINO UI
	/// <summary>	<para>타입 ID : 2201 </para></summary>
	static public uint Casino_Chip_View_Start_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 2201 );
	/// <summary>	<para>타입 ID : 2202 </para></summary>
	static public uint Casino_Chip_View_Start_RES = 	BitConversionHelper.MAKE_WDORD( 90, 2202 );
	/// <summary>	<para>타입 ID : 2203 </para></summary>
	static public uint Casino_Chip_View_End_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 2203 );

	//----------------------------------------------------------------------
	// 시스템 정보
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 9001 </para>
	/// <para>에러 정보.</para></summary>
	static public uint Error_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9001 );
	/// <summary>	<para>타입 ID : 9002 </para>
	/// <para>서버 에러 정보.</para></summary>
	static public uint Server_Error_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9002 );
	/// <summary>	<para>타입 ID : 9003 </para>
	/// <para>공지 메시지 정보.</para></summary>
	static public uint Notice_Msg_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9003 );
	/// <summary>	<para>타입 ID : 9004 </para></summary>
	static public uint User_Membership_Change_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9004 );
	/// <summary>	<para>타입 ID : 9005 </para>
	/// <para>멤버십 만료 체크 요청: 클라이언트가 타이머가 아닌 UI 동작으로 멤버십 기간 만료 여부를 체크</para></summary>
	static public uint User_Membership_Expire_Check_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 9005 );
	/// <summary>	<para>타입 ID : 9006 </para></summary>
	static public uint User_Membership_Expire_Check_RES = 	BitConversionHelper.MAKE_WDORD( 90, 9006 );
	/// <summary>	<para>타입 ID : 9011 </para></summary>
	static public uint Server_Time_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 9011 );
	/// <summary>	<para>타입 ID : 9012 </para></summary>
	static public uint Server_Time_RES = 	BitConversionHelper.MAKE_WDORD( 90, 9012 );
	/// <summary>	<para>타입 ID : 9021 </para></summary>
	static public uint View_Redraw_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9021 );
	/// <summary>	<para>타입 ID : 9031 </para></summary>
	static public uint Maintenance_Reserve_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9031 );
	/// <summary>	<para>타입 ID : 9032 </para>
	/// <para>도메인 정보 갱신 정보.</para></summary>
	static public uint Reload_API_Config_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9032 );
	/// <summary>	<para>타입 ID : 9033 </para></summary>
	static public uint Change_LS_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9033 );
	/// <summary>	<para>타입 ID : 9034 </para>
	/// <para>긴급 트래픽조절을 통한 보안패키지 배포 시작 정보.</para></summary>
	static public uint Maintenance_Start_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9034 );
	/// <summary>	<para>타입 ID : 9035 </para>
	/// <para>비상시 패치파일 변경 정보.</para></summary>
	static public uint Bundle_Update_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9035 );

	//----------------------------------------------------------------------
	// 계정
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 9101 </para></summary>
	static public uint Account_Type_Change_INFO = 	BitConversionHelper.MAKE_WDORD( 90, 9101 );

	//----------------------------------------------------------------------
	// 친구관리
	//----------------------------------------------------------------------
	/// <summary>	<para>타입 ID : 9501 </para></summary>
	static public uint Chat_REQ = 	BitConversionHelper.MAKE_WDORD( 90, 9501 );
	/// <summary>	<para>타입 ID : 9502 </para></summary>
	static public uint Chat_RES = 	BitConversionHelper.MAKE_WDORD( 90, 9502 );






	/// <summary>
	/// Login request sent by the client. Its fields go on the wire in the order they are declared
	/// here, and that order must match the server.
	/// </summary>
	[Serializable]
	public class P_CONN_Login_V2_REQ : pk_encoder
	{
		public 	LoginKind	login_ty;			// 로그인 방식.
		public 	long   	relogin_user_no;	// 재접속 계정 고유번호. 가장 마지막 로그인했던 사용자
		public 	LoginProvider2	login_acc_ty;		// 로그인 계정 종류
		public 	string 	login_id;			// 로그인 ID.
		public 	string 	login_pw;			// 로그인 PW.
		public 	LanguageCode	lang;				// 언어코드.
		public 	string 	device_id;			// 디바이스 ID.
		public 	string 	device_name;		// 디바이스 이름.
		public 	string 	device_model;		// 디바이스 모델.
		public 	string 	device_type;		// 디바이스 타입.
		public 	ClientPlatform	platform;			// 클라이언트 플랫폼.
		public 	PlatformKind	client_os;			// 클라이언트 운영체제.
		public 	string 	client_version;		// 클라이언트 버전.
		public 	ClientCertifyLevel	c_level;				// 클라이언트 증명레벨.
		/// <summary>
		/// When true, an older connection of the same account is closed so the account does not
		/// stay logged in twice.
		/// </summary>
		public 	bool   	terminate_pre_connection;	// 이전 접속 종료 여부. 중복 예방용.
		public 	string 	onesignal_playerId;	// OneSignal PlayerId.
		public 	string 	firebase_key;		// Firebase 구분키.
		public 	string 	firebase_value;		// Firebase 구분값.
		/// <summary>
		/// Offset from UTC in minutes, kept in a short; for example, UTC+9 is 540 and UTC-5 is
		/// -300.
		/// </summary>
		public 	short  	time_zone_minute;	// 타임존.
		/// <summary>
		/// Epoch time on the client when the request is built, sent through write_time.
		/// </summary>
		public 	long   	client_time;		// 클라이언트 현재 시각. Epoch Time 사용.
		public 	DomainType	api_domain;			// API 도메인.
		public 	DomainType	ls_domain;			// 라운지 도메인.
		public 	string 	client_ip;			// 클라이언트IP.
		public 	string 	client_os_version;	// 클라이언트 운영체제 버전
		/// <summary>
		/// Built in the constructor and written and read by the region's own methods at the end of
		/// the packet.
		/// </summary>
		public 	ClubPackets.P_Region	client_region;		// 리전 정보.

        /// <summary>
        /// Compares the request with another one field by field and returns false at the first
        /// difference. strict is passed only to the region comparison; every other field is
        /// compared exactly. Strings are compared by value, so two empty strings are equal and null
        /// is not equal to an empty string.
        /// </summary>
        public bool ContentEquals(ref ProfileMessages.P_CONN_Login_V2_REQ other, bool strict = false)
        {
            // A null other never matches, even when this request holds only default values.
            if (other == null)
                return false;
            if (login_ty != other.login_ty) return false;
            if (relogin_user_no != other.relogin_user_no) return false;
            if (login_acc_ty != other.login_acc_ty) return false;
            if (login_id != other.login_id) return false;
            if (login_pw != other.login_pw) return false;
            if (lang != other.lang) return false;
            if (device_id != other.device_id) return false;
            if (device_name != other.device_name) return false;
            if (device_model != other.device_model) return false;
            if (device_type != other.device_type) return false;
            if (platform != other.platform) return false;
            if (client_os != other.client_os) return false;
            if (client_version != other.client_version) return false;
            if (c_level != other.c_level) return false;
            if (terminate_pre_connection != other.terminate_pre_connection) return false;
            if (onesignal_playerId != other.onesignal_playerId) return false;
            if (firebase_key != other.firebase_key) return false;
            if (firebase_value != other.firebase_value) return false;
            if (time_zone_minute != other.time_zone_minute) return false;
            if (client_time != other.client_time) return false;
            if (api_domain != other.api_domain) return false;
            if (ls_domain != other.ls_domain) return false;
            if (client_ip != other.client_ip) return false;
            if (client_os_version != other.client_os_version) return false;
            // The region is compared by its own rule, which is the only place where strict has any
            // effect.
            if (!client_region.IsEquivalentTo(ref other.client_region, strict)) return false;
            return true;
        }

		/// <summary>
		/// Appends every field to ss in a fixed wire order that ReadContent mirrors step for step.
		/// Adding, removing or reordering a field here needs the same change in ReadContent and on
		/// the server, or every later field is read from the wrong position. Stops at the first
		/// write that fails and returns false, so ss may already hold a partial packet.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList ss)
		{
			// Enum fields travel as a single byte, so only enum values from 0 to 255 survive the
			// round trip. A larger value would be cut to its low byte by the cast.
			if(write_byte(ss, (byte)this.login_ty) == false)
				return false;
			if(write_long(ss, this.relogin_user_no) == false)
				return false;
			if(write_byte(ss, (byte)this.login_acc_ty) == false)
				return false;
			if(write_string(ss, this.login_id) == false)
				return false;
			if(write_string(ss, this.login_pw) == false)
				return false;
			if(write_byte(ss, (byte)this.lang) == false)
				return false;
			if(write_string(ss, this.device_id) == false)
				return false;
			if(write_string(ss, this.device_name) == false)
				return false;
			if(write_string(ss, this.device_model) == false)
				return false;
			if(write_string(ss, this.device_type) == false)
				return false;
			if(write_byte(ss, (byte)this.platform) == false)
				return false;
			if(write_byte(ss, (byte)this.client_os) == false)
				return false;
			if(write_string(ss, this.client_version) == false)
				return false;
			if(write_byte(ss, (byte)this.c_level) == false)
				return false;
			if(write_bool(ss, this.terminate_pre_connection) == false)
				return false;
			if(write_string(ss, this.onesignal_playerId) == false)
				return false;
			if(write_string(ss, this.firebase_key) == false)
				return false;
			if(write_string(ss, this.firebase_value) == false)
				return false;
			if(write_short(ss, this.time_zone_minute) == false)
				return false;
			// Written with write_time rather than write_long, so the wire form follows whatever
			// encoding the base class uses for times, not a plain long.
			if(write_time(ss, this.client_time) == false)
				return false;
			if(write_byte(ss, (byte)this.api_domain) == false)
				return false;
			if(write_byte(ss, (byte)this.ls_domain) == false)
				return false;
			if(write_string(ss, this.client_ip) == false)
				return false;
			if(write_string(ss, this.client_os_version) == false)
				return false;
			// The region writes its own fields last. It is built in the constructor, so this call
			// does not meet a null region unless the field is replaced with null after
			// construction.
			if(this.client_region.WriteContent(ss) == false)
				return false;
			return true;
		}
		/// <summary>
		/// Tags the packet as a connection request and stamps it with the CONN_Login_V2_REQ id, so
		/// a new instance is ready to send. Every string starts empty and the region starts as a
		/// new instance, so WriteContent and ContentEquals do not meet null in a new instance.
		/// </summary>
		public P_CONN_Login_V2_REQ()	// constructor
		{
			// The packet type has to be set together with the id; both identify the packet to the
			// network layer.
			this._pk_type = _e_packet_type.Req;
			this.set(ProfileMessages.CONN_Login_V2_REQ);
			this.login_id = "";
			this.login_pw = "";
			this.device_id = "";
			this.device_name = "";
			this.device_model = "";
			this.device_type = "";
			this.client_version = "";
			this.onesignal_playerId = "";
			this.firebase_key = "";
			this.firebase_value = "";
			this.client_ip = "";
			this.client_os_version = "";
			this.client_region = new ClubPackets.P_Region();
			return;
		}

		/// <summary>
		/// Reads the fields in exactly the order WriteContent writes them, advancing offset past
		/// each one. The first field that fails to read stops parsing and returns false; fields
		/// already read keep their new values and later ones keep what they held before.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int offset)
		{
			if( read_byte<LoginKind>(ref this.login_ty, buf, ref offset) == false )
				return false;
			if( read_long(ref this.relogin_user_no, buf, ref offset) == false )
				return false;
			if( read_byte<LoginProvider2>(ref this.login_acc_ty, buf, ref offset) == false )
				return false;
			if( read_string(ref this.login_id, buf, ref offset) == false )
				return false;
			if( read_string(ref this.login_pw, buf, ref offset) == false )
				return false;
			if( read_byte<LanguageCode>(ref this.lang, buf, ref offset) == false )
				return false;
			if( read_string(ref this.device_id, buf, ref offset) == false )
				return false;
			if( read_string(ref this.device_name, buf, ref offset) == false )
				return false;
			if( read_string(ref this.device_model, buf, ref offset) == false )
				return false;
			if( read_string(ref this.device_type, buf, ref offset) == false )
				return false;
			if( read_byte<ClientPlatform>(ref this.platform, buf, ref offset) == false )
				return false;
			if( read_byte<PlatformKind>(ref this.client_os, buf, ref offset) == false )
				return false;
			if( read_string(ref this.client_version, buf, ref offset) == false )
				return false;
			if( read_byte<ClientCertifyLevel>(ref this.c_level, buf, ref offset) == false )
				return false;
			if( read_bool(ref this.terminate_pre_connection, buf, ref offset) == false )
				return false;
			if( read_string(ref this.onesignal_playerId, buf, ref offset) == false )
				return false;
			if( read_string(ref this.firebase_key, buf, ref offset) == false )
				return false;
			if( read_string(ref this.firebase_value, buf, ref offset) == false )
				return false;
			// The type argument gives the target type of the read; it must stay short to match
			// time_zone_minute and the two bytes of write_short.
			if( read_short<short>(ref this.time_zone_minute, buf, ref offset) == false )
				return false;
			if( read_time(ref this.client_time, buf, ref offset) == false )
				return false;
			if( read_byte<DomainType>(ref this.api_domain, buf, ref offset) == false )
				return false;
			if( read_byte<DomainType>(ref this.ls_domain, buf, ref offset) == false )
				return false;
			if( read_string(ref this.client_ip, buf, ref offset) == false )
				return false;
			if( read_string(ref this.client_os_version, buf, ref offset) == false )
				return false;
			// The region must be read last, matching its position in WriteContent.
			if (this.client_region.ReadContent(buf, ref offset) == false)
				return false;
            // After every field has been read, the offset must not have run past the end of the
            // buffer. Bytes left over after the last field still count as success, so a longer
            // packet with extra trailing fields still parses.
            if (buf.Length >= offset)
            	return true;
            return false;
		}
	}

	[Serializable]
	public partial class P_CONN_Login_V2_RES : pk_encoder
	{
		/// <summary>
		/// Login response from the server. The fields are read in the order they are declared, and
		/// WriteContent must keep that order.
		/// </summary>
		public 	ErrorCode2	err_cd;					// 에러코드
		public 	string 	code;					// 서버 업데이트 알림팝업 제어 코드.
		public 	int    	popup1;					// 팝업 구성 플래그1.
		public 	int    	popup2;					// 팝업 구성 플래그2.
		public 	string 	ggpass_account_type;	// 회원가입 방식.
		public 	string 	pre_vdb_user_key;		// Pre-VDB 계정 연동 시 사용하는 키.
		public 	string 	selectable_nicknames_json;	// 선택 가능한 닉네임 목록. JSON 형태로 전달.
		public 	LoginKind	login_ty;				// 로그인 방식.
		public 	LoginProvider2	login_acc_ty;			// 로그인 계정 종류.
		public 	string 	login_id_relay;			// 로그인 아이디.
		public 	string 	email;					// 연동된 이메일 주소.
		public 	string 	linked_email;			// 계정 회원가입 및 연동시 사용한 이메일 주소.
		/// <summary>
		/// Nested user data, written inline in the middle of the response.
		/// </summary>
		public 	PokerPackets2.P_User_Data	UserData;						// 유저기본데이터.
		/// <summary>
		/// Balances are carried as a list written with write_list, after UserData.
		/// </summary>
		public 	System.Collections.Generic.List<ClubPackets._s_balance>	balances;				// 유저 잔액 정보.
		public 	string 	login_session_key;		// 로그인 세션키.
		public 	string 	otp_login_session_key;	// 콘솔로그인시 OTP전용 세션키.
		public 	string 	auto_login_pw;			// 자동 로그인 인증값.
		public 	LanguageCode	lang;					// 언어코드. 이 코드를 기점으로 로컬이 변경됨.
		public 	string 	refer_friend_referer_uid;	// REFER_FRIEND 이벤트에서 표시되는 초대한 유저의 uid 코드. 
		public 	string 	forced_update_app_version;	// 강제 업데이트되는 앱 버전.
		public 	ProductKind2	membership_ty;			// 멤버십 종류.
		public 	TicketTier	membership;				// 멤버십 등급.
		/// <summary>
		/// Expiry moment, carried through write_time.
		/// </summary>
		public 	long   	membership_expire;		// 멤버십 만료일.
		public 	string 	membership_product_id;	// 서버로그 업로드용 멤버십 상품 ID.
		public 	string 	sbsc_purchased_token;	// 현재 사용중인 정기구독권의 구매 토큰.
		public 	bool   	sbsc_auto_renew_cancel;	// 정기구독권의 자동갱신이 false 일떄 멤버십 만료 메세지 갱신 목적.
		public 	int    	brand_bundle_ver;		// 브랜드 번들 버전.
		/// <summary>
		/// The field comment gives a window of 30 minutes after the first payment; this class only
		/// carries the flag.
		/// </summary>
		public 	bool   	is_enable_refer_friend_referee_reward;	// 첫 결제 후 30분 동안 true. RAF 리워드 미션 보상 버튼 표시 목적.
		public 	int    	raf_reward_ticket_cnt;	// 첫 결제 후 30분 동안 수신한 리워드 티겟개수. RAF 리워드 미션 보상 버튼 표시 목적.
		public 	string 	last_sbsc_purchase_key;	// 마지막 구독 구매키. 구독자가 재구독 시 renew(구독 재시작) 판단용.
		public 	string 	app_guard_client_unique_id;	// 클라이언트 고유식별키.

		/// <summary>
		/// Tags the packet as a connection response with the CONN_Login_V2_RES id. Every string
		/// starts empty and UserData and balances start as new instances, so writing a fresh
		/// response does not meet null. The enum and number fields keep their default of zero.
		/// </summary>
		public P_CONN_Login_V2_RES()	// constructor
		{
			this._pk_type = _e_packet_type.Res;
			this.set(ProfileMessages.CONN_Login_V2_RES);
			this.code = "";
			this.ggpass_account_type = "";
			this.pre_vdb_user_key = "";
			this.selectable_nicknames_json = "";
			this.login_id_relay = "";
			this.email = "";
			this.linked_email = "";
			this.UserData = new PokerPackets2.P_User_Data();
			this.balances = new System.Collections.Generic.List<ClubPackets._s_balance>();
			this.login_session_key = "";
			this.otp_login_session_key = "";
			this.auto_login_pw = "";
			this.refer_friend_referer_uid = "";
			this.forced_update_app_version = "";
			this.membership_product_id = "";
			this.sbsc_purchased_token = "";
			this.last_sbsc_purchase_key = "";
			this.app_guard_client_unique_id = "";
			return;
		}
		/// <summary>
		/// Writes the response fields in a fixed order; the reader on the other side must follow
		/// the same order. Returns false at the first field that fails, and ss may then hold part
		/// of the packet.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList ss)
		{
			// The error code travels as a full int, unlike the other enums, which travel as one
			// byte. Its range is not limited to 0 to 255.
			if(write_int(ss, (int)this.err_cd) == false)
				return false;
			if(write_string(ss, this.code) == false)
				return false;
			if(write_int(ss, this.popup1) == false)
				return false;
			if(write_int(ss, this.popup2) == false)
				return false;
			if(write_string(ss, this.ggpass_account_type) == false)
				return false;
			if(write_string(ss, this.pre_vdb_user_key) == false)
				return false;
			// This is the only field written with write_wstring, so it uses the wide-string form
			// and not the form of the other strings. Its reader has to use the matching
			// wide-string read.
			if(write_wstring(ss, this.selectable_nicknames_json) == false)
				return false;
			if(write_byte(ss, (byte)this.login_ty) == false)
				return false;
			if(write_byte(ss, (byte)this.login_acc_ty) == false)
				return false;
			if(write_string(ss, this.login_id_relay) == false)
				return false;
			if(write_string(ss, this.email) == false)
				return false;
			if(write_string(ss, this.linked_email) == false)
				return false;
			// User data is written inline by its own WriteContent, so its layout is part of this
			// packet's layout.
			if(this.UserData.WriteContent(ss) == false)
				return false;
			// The balance list is written by write_list; an empty list is written as a list with
			// no items.
			if(write_list<ClubPackets._s_balance>(ss, this.balances) == false)
				return false;
			if(write_string(ss, this.login_session_key) == false)
				return false;
			if(write_string(ss, this.otp_login_session_key) == false)
				return false;
			if(write_string(ss, this.auto_login_pw) == false)
				return false;
			if(write_byte(ss, (byte)this.lang) == false)
				return false;
			if(write_string(ss, this.refer_friend_referer_uid) == false)
				return false;
			if(write_string(ss, this.forced_update_app_version) == false)
				return false;
			if(write_byte(ss, (byte)this.membership_ty) == false)
				return false;
			if(write_byte(ss, (byte)this.membership) == false)
				return false;
			// The expiry is sent through write_time, like client_time in the request.
			if(write_time(ss, this.membership_expire) == false)
				return false;
			if(write_string(ss, this.membership_product_id) == false)
				return false;
			if(write_string(ss, this.sbsc_purchased_token) == false)
				return false;
			if(write_bool(ss, this.sbsc_auto_renew_cancel) == false)
				return false;
			if(write_int(ss, this.brand_bundle_ver) == false)
				return false;
			if(write_bool(ss, this.is_enable_refer_friend_referee_reward) == false)
				return false;
			if(write_int(ss, this.raf_reward_ticket_cnt) == false)
				return false;
			if(write_string(ss, this.last_sbsc_purchase_key) == false)
				return false;
			if(write_string(ss, this.app_guard_client_unique_id) == false)
				return false;
			return true;
		}

        // 맴버 비교
        public bool ContentEquals(ref ProfileMessages.P_CONN_Login_V2_RES other, bool strict = false)
        {
            // A null other never matches.
            if (other == null)
                return false;
            if (err_cd != other.err_cd) return false;
            if (code != other.code) return false;
            if (popup1 != other.popup1) return false;
            if (popup2 != other.popup2) return false;
            if (ggpass_account_type != other.ggpass_account_type) return false;
            if (pre_vdb_user_key != other.pre_vdb_user_key) return false;
            if (selectable_nicknames_json != other.selectable_nicknames_json) return false;
            if (login_ty != other.login_ty) return false;
            if (login_acc_ty != other.login_acc_ty) return false;
            if (login_id_relay != other.login_id_relay) return false;
            if (email != other.email) return false;
            if (linked_email != other.linked_email) return false;
            // User data is compared by its own method, which is the only place strict is used.
            if (UserData.IsEquivalentTo(ref other.UserData, strict)) return false;
            if (login_session_key != other.login_session_key) return false;
            if (otp_login_session_key != other.otp_login_session_key) return false;
            if (auto_login_pw != other.auto_login_pw) return false;
            if (lang != other.lang) return false;
            if (refer_friend_referer_uid != other.refer_friend_referer_uid) return false;
            if (forced_update_app_version != other.forced_update_app_version) return false;
            if (membership_ty != other.membership_ty) return false;
            if (membership != other.membership) return false;
            if (membership_expire != other.membership_expire) return false;
            if (membership_product_id != other.membership_product_id) return false;
            if (sbsc_purchased_token != other.sbsc_purchased_token) return false;
            if (sbsc_auto_renew_cancel != other.sbsc_auto_renew_cancel) return false;
            if (brand_bundle_ver != other.brand_bundle_ver) return false;
            if (is_enable_refer_friend_referee_reward != other.is_enable_refer_friend_referee_reward) return false;
            if (raf_reward_ticket_cnt != other.raf_reward_ticket_cnt) return false;
            if (last_sbsc_purchase_key != other.last_sbsc_purchase_key) return false;
            if (app_guard_client_unique_id != other.app_guard_client_unique_id) return false;
            return true;
        }
	}
}
