/*
 * Each public method fills one packet object from its arguments, and sometimes from process-wide
 * singletons read at call time (user account, lobby manager, GPS, localization), then hands it to
 * one of two delegates fixed in the constructor. The instance holds only those two delegates, the
 * relay registry and the domain registry. The relay registry keeps client-side payloads under the
 * request_uid written into a packet; the domain registry is read once, during login. Many methods
 * raise a network-wait popup under a string key, and nothing in this class closes it. Paired
 * Start/End methods share a viewUid that callers carry from one call to the next, and several of
 * them send nothing when that id or a tour number is 0.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Builds and sends every client request. Lobby-level requests go through the lobby send delegate;
/// table requests go through the session send delegate with the table's gcKey. This class does not
/// wait for replies. Response handling lives elsewhere.
/// </summary>
public class ServerRequestSender
{
    /// <summary>
    /// Bound once in the constructor to the lobby Func. Its bool result is checked only in
    /// SearchProfileAvatarNft, ChangeProfileNickname and DisconnectProfileAvatarNft. Every other
    /// lobby send in this class discards it.
    /// </summary>
    private readonly LobbySendHandler ls_send;

    /// <summary>
    /// Routes a packet to the game connection chosen by gcKey. Every call in this class discards
    /// its bool result, so no table request here reacts to a failed hand-off.
    /// </summary>
    private readonly SessionSendHandler session_send;

    /// <summary>
    /// Holds payloads that stay on the client while a request is in flight. RegisterPayload returns
    /// the id that goes into a request's request_uid field, so the reply can be matched back to its
    /// payload.
    /// </summary>
    private readonly RequestTokenRegistry _relay;

    /// <summary>
    /// Domain selection for the lobby connection. Its current type is reported at login as
    /// ls_domain.
    /// </summary>
    private readonly DomainRegistry _domains;

    /// <summary>
    /// Returns whether the packet was handed to the lobby connection. Most callers ignore the
    /// result. A few use it to decide whether to show a wait indicator.
    /// </summary>
    private delegate bool LobbySendHandler(tortenia.pk_encoder packet);

    /// <summary>
    /// Same as the lobby delegate, but addressed to the game connection identified by gcKey.
    /// </summary>
    private delegate bool SessionSendHandler(long gcKey, tortenia.pk_encoder packet);

    /// <summary>
    /// The two Func arguments are wrapped in private delegate types, so callers never see those
    /// types. Both Funcs must be non-null, because the constructor calls Invoke on them right away
    /// and a null would throw here.
    /// </summary>
    public ServerRequestSender(RequestTokenRegistry relay, DomainRegistry domains, Func<tortenia.pk_encoder, bool> lobbySend, Func<long, tortenia.pk_encoder, bool> sessionSend)
    {
        // Stored without a null check. A null registry would only fail later, when
        // GetGsInfoBefore, StartMttState or RegisterMttBefore call RegisterPayload on it.
        _relay = relay;
        // Read in one place only: LoginV2 copies its CurrentType into ls_domain. No other method
        // touches it.
        _domains = domains;
        // Binding to Invoke makes each call go through the Func given here. Swapping the Func
        // later has no effect on this instance.
        ls_send = new LobbySendHandler(lobbySend.Invoke);
        // Both fields are readonly and assigned only here, so every send made by this instance
        // goes through these two bindings for its whole lifetime.
        session_send = new SessionSendHandler(sessionSend.Invoke);
    }

    /// <summary>
    /// 클럽 SENDOUT 지급하기 사전테스트
    /// </summary>
    public void SendClubSendOutPretest(int clubNo, List<long> userNoList)
    {
        // Carries only the club number and the target user numbers. Unlike SendOutClub, it runs no
        // membership-expiry check and shows no wait indicator.
        ClubPackets3.P_Club_Send_Out_Pretest_REQ request = new ClubPackets3.P_Club_Send_Out_Pretest_REQ();
        request.club_no = clubNo;
        request.user_no_list = userNoList;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 AGENT SENDOUT 지급하기
    /// </summary>
    public void SendClubAgentSendOut(ClubPackets._s_club_agent_sendout_claimback_data data)
    {
        // The caller's data struct is forwarded whole, with no expiry gate. ClaimBackClubAgent
        // sends the same struct type in its own packet.
        ClubPackets3.P_Club_Agent_Send_Out_REQ request = new ClubPackets3.P_Club_Agent_Send_Out_REQ();
        request.data = data;
        ls_send(request);
    }

    /// <summary>
    /// 바이인 승인 요청 처리
    /// </summary>
    public void SendBuyinAuthProcess(long gcKey, long userNo, bool isApprove)
    {
        // Goes over the game connection, so gcKey selects the table. user_no names the player the
        // decision is about, and is_approve carries the decision itself.
        ClubPackets2.P_Club_Auth_Buyin_Process_REQ request = new ClubPackets2.P_Club_Auth_Buyin_Process_REQ();
        request.user_no = userNo;
        request.is_approve = isApprove;
        session_send(gcKey, request);
    }

    /// <summary>클럽 지난토너 티켓 지급하기 사전 테스트 </summary>
    public void SendClubTicketPretest(int clubNo, List<long> userNoList, int tourNo, long voucherChips, long voucherExpireDate)
    {
        // Fills the same five fields as SendClubTicket. A caller can run this pretest and then the
        // real send with identical arguments.
        ClubPackets3.P_Club_Send_Ticket_Pretest_REQ request = new ClubPackets3.P_Club_Send_Ticket_Pretest_REQ();
        request.club_no = clubNo;
        request.user_no_list = userNoList;
        request.tour_no = tourNo;
        request.voucher_chips = voucherChips;
        request.voucher_exp_dt = voucherExpireDate;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 팝업 공지사항 정보
    /// </summary>
    public void LoadPopupNotice(int clubNo)
    {
        // Sends only the club number. GetPopupNotice builds a different packet type, but it also
        // sends just club_no.
        ClubPackets3.P_Club_Popup_Notice_Load_REQ request = new ClubPackets3.P_Club_Popup_Notice_Load_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary>클럽 잭팟 정보 </summary>
    public void LoadJackpotInfoAdmin(int clubNo)
    {
        // Admin variant of the jackpot info request. GetClubJackpotInfo sends the same single
        // club_no in its own packet type.
        ClubPackets3.P_Club_Jackpot_Info_Admin_REQ request = new ClubPackets3.P_Club_Jackpot_Info_Admin_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary> 클럽 바이인 승인 요청 목록 </summary>
    public void LoadAuthoAskList(int tourNo, int clubNo, int startIndex, int pageSize)
    {
        // startIndex goes to s_idx and pageSize to page_size. Most paged list requests in this
        // class use the same pair, and none of them checks the values here.
        ClubPackets3.P_Club_Autho_Ask_List_REQ request = new ClubPackets3.P_Club_Autho_Ask_List_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>SNG 템플릿 저장</summary>
    public void SaveSngTemplate(int clubNo, TableTypeId tableType, bool isCreate, ClubPackets._s_club_sng_templ template)
    {
        // The table type is written to the field named SlotNumber. The ring and MTT template saves
        // put the same kind of value into SlotNo and SiNo.
        ClubPackets3.P_Club_Sng_Templ_Save_REQ request = new ClubPackets3.P_Club_Sng_Templ_Save_REQ();
        request.club_no = clubNo;
        request.SlotNumber = tableType;
        request.is_create = isCreate;
        request.temp = template;
        ls_send(request);
    }

    /// <summary>
    /// regStartTime defaults to 0L, so a caller that omits it sends 0 in reg_start_time. gcIndex
    /// travels as data in relay_gc_index, because this request is routed over the lobby connection.
    /// </summary>
    public void SetStartTime(int tourNo, int gcIndex, int clubNo, long time, long regStartTime = 0L)
    {
        ls_send(new ClubPackets3.P_Club_Set_StartTime_REQ
        {
            tour_no = tourNo,
            relay_gc_index = gcIndex,
            club_no = clubNo,
            time = time,
            reg_start_time = regStartTime
        });
    }

    /// <summary>
    /// 블라인드 상세 정보 조회
    /// </summary>
    public void GetBlindsDetailInfo(int tourNo, int blindSetNo, int gcKey, bool isClubGame)
    {
        // Inside a game process, AppEnvironment.GcKey replaces the caller's key. For example,
        // gcKey 7 is sent as 7 from the lobby, but from a game process the process's own key goes
        // out and 7 is ignored.
        ls_send(new LiveTourPackets.P_Tour_Blinds_Detail_Info_REQ
        {
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            blind_set_no = blindSetNo,
            tour_no = tourNo,
            is_club_game = isClubGame
        });
    }

    /// <summary>
    /// 라이브 MTT 토너먼트 상금 수령 사전 체크
    /// </summary>
    public void RedeemBeforeLiveTour(PaymentProvider provider)
    {
        // The wait indicator appears before the send. It stays up even if ls_send returns false,
        // because the result is not checked.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "Background");
        // Builds the same packet type as RedeemBeforeLiveTourMtt, which differs only in its wait
        // key. The provider enum is cast to int for relay_client_val.
        ls_send(new LiveTourPackets.P_Live_Tour_Redeem_Before_REQ
        {
            relay_client_val = (int)provider
        });
    }

    /// <summary>
    /// 베팅 버튼 요청.
    /// </summary>
    public void SendSelect(long gcKey, uint tableState, ActionButtonMode betAction, uint buttonFlags, long betChip, ushort timeBankUseTime)
    {
        // Every betting argument is copied unchanged; no bet size or flag is checked or adjusted
        // here. The packet reaches the table identified by gcKey.
        PokerPackets3.P_Select_REQ request = new PokerPackets3.P_Select_REQ();
        request.tableState = tableState;
        request.betActionTy = betAction;
        request.btnFlags = buttonFlags;
        request.betChip = betChip;
        request.time_bank_use_time = timeBankUseTime;
        session_send(gcKey, request);
    }

    /// <summary>
    /// 핸드 히스토리에서 유저의 닉네임을 눌렀을 때.
    /// </summary>
    /// <param name="opponentUserNo">상대의 유저 번호</param>
    public void GetPlayerProfile(long gcKey, long opponentUserNo, TableTypeId tableType = TableTypeId.none, LevelStage satelliteStage = LevelStage.none)
    {
        ClubPackets2.P_Profile_Player_Get_REQ request = new ClubPackets2.P_Profile_Player_Get_REQ();
        // Any non-zero active membership counts as being a member.
        request.is_user_membership = Singleton2<UserAccount>.Instance.GetActiveMembership() != 0;
        // tableType and satelliteStage default to none, so a plain profile lookup sends none in
        // si_no and satellite_stage.
        request.opponent_user_no = opponentUserNo;
        request.si_no = tableType;
        request.satellite_stage = satelliteStage;
        session_send(gcKey, request);
    }

    /// <summary> 클럽 협회 가입 신청 취소. </summary>
    public void CancelClubUnionJoin(int clubNo)
    {
        // Cancels a union join request with only the club number. No expiry gate and no wait
        // indicator.
        ClubPackets3.P_Club_Union_Join_Cancel_REQ request = new ClubPackets3.P_Club_Union_Join_Cancel_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary>
    /// MTT 바이인 등록
    /// </summary>
    public void RegisterMtt(int clubNo, int tourNo, int buyinCount, bool isReEntry, int gcIndex)
    {
        // Although gcIndex describes a game connection, this request goes over the lobby
        // connection, so the index only travels as data.
        LiveTourPackets.P_MTT_Registration_REQ request = new LiveTourPackets.P_MTT_Registration_REQ();
        request.club_no = clubNo;
        request.tour_no = tourNo;
        request.buyin_cnt = buyinCount;
        request.re_entry_yn = isReEntry;
        request.relay_gc_index = gcIndex;
        // The false argument is passed to GetLastInfoLS. StartMttLists passes true for the same
        // call.
        request.gps = RALVEREL.FSMonoSingleton<RALVEREL.GPSManager>.Instance.GetLastInfoLS(false);
        ls_send(request);

        // Here the wait indicator is shown after the send, unlike most methods in this class. If
        // the reply can arrive before this line runs, the order matters.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_tgm_P_MTT_Registration_REQ");
    }

    /// <summary>
    /// 클럽 협회 SENDOUT 지급하기
    /// </summary>
    public void SendOutClubUnion(int clubNo, List<int> clubList, long clubChip)
    {
        // clubList holds the receiving club numbers and clubChip the amount. All three are sent as
        // given, with no expiry gate.
        ClubPackets3.P_Club_Union_Send_Out_REQ request = new ClubPackets3.P_Club_Union_Send_Out_REQ();
        request.club_no = clubNo;
        request.club_list = clubList;
        request.club_chip = clubChip;
        ls_send(request);
    }

    /// <summary> 클럽 리더보드 상세보기 종료 </summary>
    public void ViewTlbDetailEnd(int viewUid)
    {
        // No zero guard here, unlike EndMttTables, so a viewUid of 0 is still sent.
        ClubPackets3.P_Club_TLB_View_Detail_End_INFO request = new ClubPackets3.P_Club_TLB_View_Detail_End_INFO();
        request.view_uid = viewUid;
        ls_send(request);
    }

    public void SetClubUnionRestrictGame(int clubNo, int unionNo, int targetClubNo, List<ClubPackets.P_Club_RestrictGame> datas)
    {
        // Sets the game restrictions that one club (targetClubNo) has inside a union. The datas
        // list goes through as the caller built it.
        ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ request = new ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.target_club_no = targetClubNo;
        request.datas = datas;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 협회 메인 사전 요청
    /// </summary>
    public void LoadClubUnionMainBefore(int clubNo)
    {
        // The wait indicator goes up before the packet is even built. LoadClubUnionMain sends a
        // similar club_no request with no indicator.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Club_Union_Main_Before_REQ");
        ClubPackets3.P_Club_Union_Main_Before_REQ request = new ClubPackets3.P_Club_Union_Main_Before_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 관리 리스트 시작
    /// </summary>
    public void StartTlbManageList(int viewUid, int clubNo, int startIndex, int pageSize, bool isCreateTab)
    {
        // Opens a paged leaderboard management list under viewUid. EndClubTlbManageList later
        // sends the same viewUid with club_no.
        ClubPackets3.P_Club_TLB_Manage_List_Start_REQ request = new ClubPackets3.P_Club_TLB_Manage_List_Start_REQ();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.is_create_tab = isCreateTab;
        ls_send(request);
    }

    /// <summary>
    /// Same packet and field as EndMultidayDay1InfoRequest. Neither checks viewUid for 0.
    /// </summary>
    public void EndMultidayDay1Info(int viewUid)
    {
        ClubPackets3.P_Club_Multiday_Day1_End_INFO request = new ClubPackets3.P_Club_Multiday_Day1_End_INFO();
        request.view_uid = viewUid;
        ls_send(request);
    }

    /// <summary> 클럽 협회 메인 요청 </summary>
    public void LoadClubUnionMain(int clubNo)
    {
        // Plain club-number request with no wait indicator, unlike its pre-request
        // LoadClubUnionMainBefore.
        ClubPackets3.P_Club_Union_Main_REQ request = new ClubPackets3.P_Club_Union_Main_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary>사용자 DB에 값을 저장하는 설정 저장.</summary>
    public void SetUserConfig(PopupType configType, string value = "", int clubNo = 0)
    {
        // value defaults to an empty string and clubNo to 0. The nested user_conf must already
        // exist on a fresh packet, because this code writes into it without creating it.
        ProtocolMessages.P_User_Config_Set_REQ request = new ProtocolMessages.P_User_Config_Set_REQ();
        request.user_conf.conf_ty = configType;
        request.user_conf.value = value;
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary>
    /// End counterpart of StartMttTables: both carry view_uid, so the id must be the one the start
    /// call used.
    /// </summary>
    public void EndMttTables(int viewUid)
    {
        // A viewUid of 0 means no view was started, so there is nothing to end and no packet is
        // sent. The other Start/End view methods below use the same guard.
        if (viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_MTT_Tables_End_REQ
        {
            view_uid = viewUid
        });
    }

    /// <summary>
    /// 토너먼트 입장 요청
    /// </summary>
    public void EnterMttTour(int clubNo, int tourNo, int tableNo, bool isInGame)
    {
        // tableNo and isInGame are sent in relay_ fields next to the club and tour numbers.
        LiveTourPackets.P_MTT_Tour_Enter_REQ request = new LiveTourPackets.P_MTT_Tour_Enter_REQ();
        request.club_no = clubNo;
        request.tour_no = tourNo;
        request.relay_table_no = tableNo;
        request.relay_in_game = isInGame;
        ls_send(request);
    }

    /// <summary>
    /// 유저 옵션 변경
    /// </summary>
    public void ChangeUserOption(long gcKey, SeatFlag changeType, bool flag)
    {
        // changeType selects which seat option to change and flag is its new state. Both are sent
        // to the table chosen by gcKey.
        ClubPackets2.P_Change_User_Option_REQ request = new ClubPackets2.P_Change_User_Option_REQ();
        request.changeTy = changeType;
        request.flag = flag;
        session_send(gcKey, request);
    }

    public void EditClubCurrencySymbol(int clubNo, CurrencyCode currencySymbol)
    {
        ClubPackets3.P_Club_Edit_Currency_Symbol_REQ request = new ClubPackets3.P_Club_Edit_Currency_Symbol_REQ();
        request.club_no = clubNo;
        request.curr_symbol = currencySymbol;
        ls_send(request);
    }

    /// <summary>
    /// 웨이팅 등록 취소.
    /// </summary>
    public void CancelWaitList(long gcKey)
    {
        // The packet has no fields. The table is identified only by gcKey routing, as in
        // AddWaitList.
        ClubPackets2.P_Wait_List_Cancel_Wait_REQ request = new ClubPackets2.P_Wait_List_Cancel_Wait_REQ();
        session_send(gcKey, request);
    }

    public void StartCasinoChipView()
    {
        // Opens the casino chip view with an empty packet. EndCasinoChipView closes it, and no
        // view id is involved.
        ls_send(new ProfileMessages.P_Casino_Chip_View_Start_REQ());
    }

    /// <summary>
    /// 클럽 MTT 중지/취소
    /// </summary>
    public void StopMtt(int tourNo, int clubNo, bool isCancel)
    {
        // One packet covers both outcomes: isCancel travels as is_cancel next to the tour and club
        // numbers.
        ClubPackets3.P_Club_Stop_MTT_REQ request = new ClubPackets3.P_Club_Stop_MTT_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        request.is_cancel = isCancel;
        ls_send(request);
    }

    public void GetCareerGameHistory(int searchClubNo, GameCategory2 gameType, int startIndex, int pageSize, int requestUid)
    {
        // The game type and paging are copied through unchanged. Only requestUid is narrowed,
        // below.
        ProfileMessages.P_Career_Game_History_REQ request = new ProfileMessages.P_Career_Game_History_REQ();
        request.search_club_no = searchClubNo;
        request.game_ty = gameType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        // requestUid is narrowed to ushort. Values above 65535 or below 0 wrap around; for
        // example, 65536 is sent as 0.
        request.request_uid = (ushort)requestUid;
        ls_send(request);
    }

    /// <summary>
    /// 라이브 MTT 상금수령 사전 요청
    /// </summary>
    public void RedeemBeforeLiveTourMtt(PaymentProvider provider)
    {
        // The wait key names this packet, while RedeemBeforeLiveTour sends the same packet under a
        // different key.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_mtt_P_Live_Tour_Redeem_Before_REQ");
        LiveTourPackets.P_Live_Tour_Redeem_Before_REQ request = new LiveTourPackets.P_Live_Tour_Redeem_Before_REQ();
        request.relay_client_val = (int)provider;
        ls_send(request);
    }

    public void LoginPokerCraft()
    {
        // Sends a packet with no fields set and shows no wait indicator.
        ls_send(new ProfileMessages.P_PokerCraft_Login_REQ());
    }

    /// <summary>
    /// 클럽 데이터 토너먼트 게임 조회
    /// </summary>
    public void GetClubTgGame(int clubNo, int tourNo)
    {
        // Requests one tournament's data for one club. Both numbers are copied unchanged.
        ClubPackets3.P_Club_Data_TG_Game_REQ request = new ClubPackets3.P_Club_Data_TG_Game_REQ();
        request.club_no = clubNo;
        request.tour_no = tourNo;
        ls_send(request);
    }

    /// <summary>
    /// 협회 자회사 영업중지 시나리오
    /// </summary>
    public void SuspendClubUnionClub(int clubNo, int targetClubNo, bool isSuspend)
    {
        // isSuspend travels as suspend_yn, so one packet both suspends and lifts a suspension.
        ClubPackets3.P_Club_Union_Club_Suspend_REQ request = new ClubPackets3.P_Club_Union_Club_Suspend_REQ();
        request.club_no = clubNo;
        request.target_club_no = targetClubNo;
        request.suspend_yn = isSuspend;
        ls_send(request);
    }

    /// <summary>
    /// 스플래쉬 아이템 사용
    /// </summary>
    public void UseSplashItem(long gcKey, ItemType itemType)
    {
        // Goes to the table chosen by gcKey. PrepareSplashItem sends an empty packet on the same
        // route.
        ClubPackets2.P_Splash_Item_Use_REQ request = new ClubPackets2.P_Splash_Item_Use_REQ();
        request.item_ty = itemType;
        session_send(gcKey, request);
    }

    public void GetLiveTourLuxonpayAuthoInfo()
    {
        // Sends an empty lobby packet, with no wait indicator.
        ls_send(new LiveTourPackets.P_Live_Tour_Luxonpay_Autho_INFO());
    }

    public void EndLiveTourList()
    {
        // Closes the live tour list. The packet has no fields, so no view id is matched.
        LiveTourPackets.P_Live_Tour_List_End_INFO request = new LiveTourPackets.P_Live_Tour_List_End_INFO();
        ls_send(request);
    }

    /// <summary>
    /// 클럽 멀티데이 Day1 시작
    /// </summary>
    public void StartMultidayDay1(int clubNo, int unionNo, int tourNo, int startIndex, int pageSize, int viewUid, long gcKey)
    {
        // gcKey goes straight into relay_gc_key here, with no game-process substitution, unlike
        // the MTT state and prize views.
        ClubPackets3.P_Club_Multiday_Day1_Start_REQ request = new ClubPackets3.P_Club_Multiday_Day1_Start_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.tour_no = tourNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.view_uid = viewUid;
        request.relay_gc_key = gcKey;
        ls_send(request);
    }

    /// <summary>
    /// End counterpart of StartMttLists. Both skip a viewUid of 0, so a list that never started
    /// never sends an end.
    /// </summary>
    public void EndMttLists(int viewUid)
    {
        if (viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_MTT_Lists_End_REQ
        {
            view_uid = viewUid
        });
    }

    /// <summary>
    /// 릿 바이인 : 타이머 구매.
    /// </summary>
    public void BuyAddTime(long gcKey, long currentJewel)
    {
        // Sends the jewel count the caller passes, for the server to compare against.
        PokerPackets3.P_RIT_Buy_Add_Time_REQ request = new PokerPackets3.P_RIT_Buy_Add_Time_REQ();
        request.curJewel = currentJewel;
        session_send(gcKey, request);
    }

    /// <summary> 토끼카드 구매시 토끼 관람 요청 </summary>
    public void ShowRabbitCard(long gcKey, byte value)
    {
        PokerPackets3.P_Show_Rabbit_Card_REQ request = new PokerPackets3.P_Show_Rabbit_Card_REQ();
        // The byte is written into the field named nothing exactly as given.
        request.nothing = value;
        session_send(gcKey, request);
    }

    /// <summary>
    /// 클럽 멤버 MENU PERMISSION 설정.
    /// </summary>
    public void SetClubMemberMenuPermission(int clubNo, long memberUserNo, List<ClubPackets.P_Menu_Permission> permissions)
    {
        // The permission list replaces nothing on the client; it is sent as given for the member
        // in memberUserNo.
        ClubPackets3.P_Club_Member_Detail_MenuPermission_Set_REQ request = new ClubPackets3.P_Club_Member_Detail_MenuPermission_Set_REQ();
        request.club_no = clubNo;
        request.member_user_no = memberUserNo;
        request.datas = permissions;
        ls_send(request);
    }

    /// <summary>
    /// 링게임 GS 정보 요청
    /// </summary>
    public void GetRingGameGsInfo(TableTypeId tableType, int gameOptionNo)
    {
        RingGamePackets.P_RingGame_GS_Info_REQ request = new RingGamePackets.P_RingGame_GS_Info_REQ();
        // gameOptionNo goes into the field spelled gameOptinNo; the table type goes into si_no.
        request.si_no = tableType;
        request.gameOptinNo = gameOptionNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 가입 신청 목록
    /// </summary>
    public void GetClubApplicants(int clubNo, int startIndex, int pageSize)
    {
        // A paged list of join applicants; the three arguments map directly to club_no, s_idx and
        // page_size.
        ClubPackets3.P_Club_Applicants_REQ request = new ClubPackets3.P_Club_Applicants_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 템플릿 보기
    /// </summary>
    public void GetClubTlbTemplateView(int clubNo, int templateNo)
    {
        // Sends the template number as tmp_no, the field name DeleteClubTlbTemplate also uses.
        ClubPackets3.P_Club_TLB_Template_View_REQ request = new ClubPackets3.P_Club_TLB_Template_View_REQ();
        request.club_no = clubNo;
        request.tmp_no = templateNo;
        ls_send(request);
    }

    /// <summary>
    /// 유저 멤버십 만료 체크.
    /// </summary>
    public void CheckMembershipExpire()
    {
        ProfileMessages.P_User_Membership_Expire_Check_REQ request = new ProfileMessages.P_User_Membership_Expire_Check_REQ();
        // The packet carries a placeholder byte with no meaning and is always sent as 0.
        request.nothing = 0;
        ls_send(request);
    }

    public void Logout()
    {
        // The packet is created before the wait is shown, but nothing is sent until both steps
        // finish. No local state is cleared here.
        ProfileMessages.P_CONN_Logout_REQ request = new ProfileMessages.P_CONN_Logout_REQ();
        // The wait indicator is shown before the logout packet is sent.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "conn_P_CONN_Logout_REQ");
        ls_send(request);
    }

    public void GetBlindsLatest(TableTypeId tableType)
    {
        LiveTourPackets.P_Tour_Blinds_Latest_REQ request = new LiveTourPackets.P_Tour_Blinds_Latest_REQ();
        // The table type goes into the field named Seat.
        request.Seat = tableType;
        ls_send(request);
    }

    /// <summary> 클럽 회원 채팅 차단 사전 정보 요청 </summary>
    public void BlockClubMemberChat(int clubNo, int targetClubNo, long targetUserNo, string menuName)
    {
        // A "before" step that asks for chat-block information on one user in targetClubNo.
        // menuName is passed through as given.
        ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_REQ request = new ClubPackets3.P_Club_Member_Detail_ChatBlock_Before_REQ();
        request.club_no = clubNo;
        request.target_club_no = targetClubNo;
        request.target_user_no = targetUserNo;
        request.menu_name = menuName;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 로비 잭팟 시작 - 복수 요청
    /// </summary>
    public void StartClubLobbyJackpot(List<PokerPackets2.P_Club_Union> clubUnions)
    {
        // Takes a whole list of club/union pairs in one packet. EndClubLobbyJackpot sends an empty
        // packet to close it.
        ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ request = new ClubPackets3.P_Club_Lobby_Jackpot_Start_REQ();
        request.club_union_list = clubUnions;
        ls_send(request);
    }

    /// <summary>
    /// MTT 템플릿으로 토너먼트 생성 요청.
    /// </summary>
    public void CreateMttTemplateGame(int clubNo, TableTypeId tableType, int templateNo, long startDate, long regStartDate = 0L)
    {
        // If the club's membership has expired, an expiration popup is shown and nothing is sent.
        // The other create and payout methods use the same gate.
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(clubNo))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(clubNo);
        }
        else
        {
            // Both start times go out. regStartDate defaults to 0L when a caller leaves it out.
            ClubPackets3.P_Club_Mtt_Templ_Create_Game_REQ request = new ClubPackets3.P_Club_Mtt_Templ_Create_Game_REQ();
            request.club_no = clubNo;
            request.SiNo = tableType;
            request.template_no = templateNo;
            request.start_dt = startDate;
            request.reg_start_dt = regStartDate;
            ls_send(request);
        }
    }

    /// <summary>
    /// 클럽 생성 가능 여부 체크
    /// </summary>
    public void CreateClubBefore()
    {
        // Empty packet with no wait indicator. CreateClubStep2 and the two club-creation methods
        // carry the actual club data.
        ClubPackets3.P_Club_Create_Before_REQ request = new ClubPackets3.P_Club_Create_Before_REQ();
        ls_send(request);
    }

    public void LoadClubCounterMain(int clubNo, CounterTradeKind requestType, string searchRole, string orderField, byte order, int startIndex, int pageSize, string search, bool isClubCounterRequest)
    {
        // All nine arguments are copied one-to-one into the packet, including the raw order byte
        // and the search text.
        ls_send(new ClubPackets3.P_Club_Counter_Main_REQ
        {
            club_no = clubNo,
            req_ty = requestType,
            search_role = searchRole,
            order_field = orderField,
            order = order,
            s_idx = startIndex,
            page_size = pageSize,
            search = search,
            is_request_of_club_counter = isClubCounterRequest
        });
    }

    public void SearchProfileAvatarNft(string walletAddress, string contractAddress, string tokenId)
    {
        // The three identifiers are sent as given. The wait indicator below depends on the send
        // result.
        ProfileMessages.P_Profile_Avatar_Nft_Search_REQ request = new ProfileMessages.P_Profile_Avatar_Nft_Search_REQ();
        request.wallet_address = walletAddress;
        request.contract_address = contractAddress;
        request.token_id = tokenId;
        // The wait indicator only appears if the send succeeded. This avoids a wait that no reply
        // would ever clear.
        if (ls_send(request))
        {
            Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_P_Profile_Avatar_Nft_Search_REQ");
        }
    }

    /// <summary>
    /// 로드 체크.(앱 버전, 시간).
    /// </summary>
    public void CertifyVersion(long clientTime)
    {
        ProfileMessages.P_Version_Certify_REQ request = new ProfileMessages.P_Version_Certify_REQ();
        // The caller supplies clientTime rather than the method reading the clock, unlike
        // SendServerTime and LoginV2.
        request.cl_time = clientTime;
        // The client version is a fixed string here and in SendConnectVersion. LoginV2 sends
        // Application.version instead, so the two can differ.
        request.cl_version = "2.4.5.7";
        ls_send(request);
    }

    public void EditClubPinOfTop(int tourNo, int clubNo, bool pinOfTop)
    {
        // pinOfTop travels as pin_of_top for the given tour within the given club.
        ClubPackets3.P_Club_PinOfTop_Edit_REQ request = new ClubPackets3.P_Club_PinOfTop_Edit_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        request.pin_of_top = pinOfTop;
        ls_send(request);
    }

    public void DrawEventApply()
    {
        // Empty packet with no wait indicator.
        ProtocolMessages.P_BRAVONOR_Draw_Event_Apply_REQ request = new ProtocolMessages.P_BRAVONOR_Draw_Event_Apply_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 클럽 게임 대기 취소.
    /// </summary>
    public void CancelClubRgWaitList(int tableNo)
    {
        // The wait key names this packet. Unlike AddClubRgWaitList, only the table number is sent,
        // with no club number.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Club_RG_Detail_Wait_List_Cancel_REQ");
        ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ request = new ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_REQ();
        request.table_no = tableNo;
        ls_send(request);
    }

    public void GetClubAdminMain(int clubNo, GameCategory2 gameType)
    {
        // The game category filters the admin main view. Both values are copied unchanged.
        ClubPackets3.P_Club_Admin_Main_REQ request = new ClubPackets3.P_Club_Admin_Main_REQ();
        request.club_no = clubNo;
        request.game_ty = gameType;
        ls_send(request);
    }

    /// <summary> SNG 템플릿 상세 보기 </summary>
    public void GetClubSngTemplateDetail(int clubNo, int templateNo)
    {
        // Sends club_no and template_no. GetClubRingTemplateDetail and GetClubMttTemplateDetail
        // follow the same two-field pattern in their own packets.
        ClubPackets3.P_Club_Sng_Templ_Detail_REQ request = new ClubPackets3.P_Club_Sng_Templ_Detail_REQ();
        request.club_no = clubNo;
        request.template_no = templateNo;
        ls_send(request);
    }

    public void GetClubJackpotInfo(int clubNo)
    {
        // Non-admin jackpot info; compare LoadJackpotInfoAdmin, which sends the same club_no in
        // another packet.
        ClubPackets3.P_Club_Jackpot_Info_REQ request = new ClubPackets3.P_Club_Jackpot_Info_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    public void GetClubUnionClubList(int clubNo, int startIndex, int pageSize)
    {
        // Paged union club list. GetClubUnionClubListAll sends just club_no with no paging.
        ClubPackets3.P_Club_Union_Club_List_REQ request = new ClubPackets3.P_Club_Union_Club_List_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 상대 프로파일 조회
    /// hud조회, 키핸드 조회
    /// </summary>
    public void GetProfileSmartBoxOpponent(long gcKey, long opponentUserNo)
    {
        // Goes over the table connection chosen by gcKey, with only the opponent's user number in
        // the packet.
        ClubPackets2.P_Profile_SmartBox_Opponent_REQ request = new ClubPackets2.P_Profile_SmartBox_Opponent_REQ();
        request.opponent_user_no = opponentUserNo;
        session_send(gcKey, request);
    }

    public void GetGsInfoBefore(int clubNo, int tourNo, int tableNo, HoldemTableCreateData createData)
    {
        // The payload is registered before ls_send runs, so its token already exists if a reply
        // comes back at once.
        ProfileMessages.P_GS_Info_Before_REQ request = new ProfileMessages.P_GS_Info_Before_REQ();
        request.club_no = clubNo;
        request.tour_no = tourNo;
        request.table_no = tableNo;
        // The table-creation data stays on the client. Only the token returned by the relay
        // registry goes over the wire.
        request.request_uid = _relay.RegisterPayload(new GsInfoRelayRequest
        {
            CreateTableRelayData = createData
        });
        ls_send(request);
    }

    /// <summary>
    /// 링게임 그룹 정보 시작
    /// </summary>
    public void StartRingGroupInfo(int startIndex, int pageSize, TableTypeId tableType)
    {
        // Only the table type is sent. startIndex and pageSize are accepted but not put into the
        // packet.
        RingGamePackets.P_RingGame_Group_Info_Start_REQ request = new RingGamePackets.P_RingGame_Group_Info_Start_REQ();
        // Compare EndRingGroupInfo, which sends an end packet with no fields.
        request.si_no = tableType;
        ls_send(request);
    }

    /// <summary> 실시간 결과 요청. </summary>
    public void GetRealtimeResult(long gcKey)
    {
        // Empty packet; the table is chosen by gcKey routing alone.
        ClubPackets2.P_Realtime_Result_REQ request = new ClubPackets2.P_Realtime_Result_REQ();
        session_send(gcKey, request);
    }

    /// <summary>
    /// 클럽 회원 멤버십 부여하기
    /// </summary>
    public void SendClubMemberMembership(int clubNo, long memberUserNo, int memberClubNo, int grade, int days)
    {
        // grade is narrowed to byte, so values outside 0–255 wrap. For example, 300 is sent as 44
        // and -1 as 255. days goes out as an int without change.
        ClubPackets3.P_Club_Member_Detail_Send_Membership_REQ request = new ClubPackets3.P_Club_Member_Detail_Send_Membership_REQ();
        request.club_no = clubNo;
        request.member_user_no = memberUserNo;
        request.member_club_no = memberClubNo;
        request.grade = (byte)grade;
        request.day = days;
        ls_send(request);
    }

    /// <summary> 클럽 대리점 하부 멤버 수정하기 </summary>
    public void EditClubAgentDownline(int clubNo, long agentUserNo, string agentUserId, List<ClubPackets._s_club_agent_downline_select_user> editUsers)
    {
        // Sends the agent's number and id together with the edited downline list, all unchanged.
        ClubPackets3.P_Club_Agent_Downline_Edit_REQ request = new ClubPackets3.P_Club_Agent_Downline_Edit_REQ();
        request.club_no = clubNo;
        request.agent_user_no = agentUserNo;
        request.agent_user_id = agentUserId;
        request.edit_user_list = editUsers;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 공지사항 수정하기
    /// </summary>
    public void EditClubNotice(int clubNo, string notice)
    {
        // The notice text is sent as given, with no length or emptiness check here.
        ClubPackets3.P_Club_Notice_Edit_REQ request = new ClubPackets3.P_Club_Notice_Edit_REQ();
        request.club_no = clubNo;
        request.club_notice = notice;
        ls_send(request);
    }

    /// <summary> 클럽 비밀번호 체크 </summary>
    public void CheckClubPassword(int clubNo, int tourNo, int tableNo, string password)
    {
        // The password string goes into private_pwd as given, next to the club, tour and table
        // numbers it applies to.
        ClubPackets3.P_Club_Check_Password_REQ request = new ClubPackets3.P_Club_Check_Password_REQ();
        request.club_no = clubNo;
        request.tour_no = tourNo;
        request.table_no = tableNo;
        request.private_pwd = password;
        ls_send(request);
    }

    /// <summary>
    /// 링게임 템플릿 저장
    /// </summary>
    public void SaveClubRingTemplate(int clubNo, TableTypeId tableType, bool isCreate, ClubPackets._s_club_rg_templ template)
    {
        // The ring template's table type is written to SlotNo. isCreate tells the server whether
        // this is a new template.
        ClubPackets3.P_Club_Ring_Templ_Save_REQ request = new ClubPackets3.P_Club_Ring_Templ_Save_REQ();
        request.club_no = clubNo;
        request.SlotNo = tableType;
        request.is_create = isCreate;
        request.temp = template;
        ls_send(request);
    }

    /// <summary>클럽 선택 박스 시작 </summary>
    public void GetCareerSelectBoxClub()
    {
        // Empty packet for the career club select box.
        ProfileMessages.P_Career_Select_Box_Club_REQ request = new ProfileMessages.P_Career_Select_Box_Club_REQ();
        ls_send(request);
    }

    /// <summary> 클럽 협회 가입 전 코드 확인 </summary>
    public void BeforeJoinClubUnion(int clubNo, string unionId)
    {
        // unionId is written to the field spelled uinon_id.
        ClubPackets3.P_Club_Union_Join_Before_REQ request = new ClubPackets3.P_Club_Union_Join_Before_REQ();
        request.club_no = clubNo;
        request.uinon_id = unionId;
        ls_send(request);
    }

    public void DisbandClubUnion(int clubNo, string unionId)
    {
        // Unlike BeforeJoinClubUnion, this packet's field is spelled union_id.
        ClubPackets3.P_Club_Union_Disband_REQ request = new ClubPackets3.P_Club_Union_Disband_REQ();
        request.club_no = clubNo;
        request.union_id = unionId;
        ls_send(request);
    }

    /// <summary>
    /// [라이브 MTT] 클럽 바이인 승인 설정
    /// </summary>
    public void EditClubAuthoBuyin(int tourNo, int clubNo, bool isAuthoBuyin)
    {
        // isAuthoBuyin travels as autho_buyin_yn for one tour in one club.
        ClubPackets3.P_Club_Autho_Buyin_Edit_REQ request = new ClubPackets3.P_Club_Autho_Buyin_Edit_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        request.autho_buyin_yn = isAuthoBuyin;
        ls_send(request);
    }

    public void CancelLiveTour(int liveTourNo)
    {
        // Wait shown first, then the packet is built and sent.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_mtt_P_Live_Tour_Cancel_REQ");
        LiveTourPackets.P_Live_Tour_Cancel_REQ request = new LiveTourPackets.P_Live_Tour_Cancel_REQ();
        request.live_tour_no = liveTourNo;
        ls_send(request);
    }

    public void GetTourAutoPayoutDetail(int awardSetNo)
    {
        // Single-field request keyed by awardSetNo. GetTourAutoPayoutDetailStep2 adds an
        // enroll_start value.
        LiveTourPackets.P_Tour_Auto_Payout_Detail_REQ request = new LiveTourPackets.P_Tour_Auto_Payout_Detail_REQ();
        request.award_set_no = awardSetNo;
        ls_send(request);
    }

    /// <summary>
    /// 토너먼트 상세 보기 종료
    /// </summary>
    public void EndMttDetailInfo(long gcKey, int viewUid)
    {
        // End counterpart of StartMttDetailInfo. Only viewUid is checked here, while the start
        // call also requires a tour.
        if (viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_MTT_Detail_Info_End_REQ
        {
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            view_uid = viewUid
        });
    }

    /// <summary>
    /// 웨이팅 등록.
    /// </summary>
    public void AddWaitList(long gcKey)
    {
        // Empty packet; gcKey routing alone selects the table to wait on.
        ClubPackets2.P_Wait_List_Add_Wait_REQ request = new ClubPackets2.P_Wait_List_Add_Wait_REQ();
        session_send(gcKey, request);
    }

    public void StartClubGameList(int clubNo, int startIndex, int pageSize, bool isRegViewList, TableTypeFilter gameType, int unionNo, int viewUid, bool requestBlindList)
    {
        // Only viewUid is checked, so a clubNo of 0 with a real viewUid still sends.
        if (viewUid == 0)
        {
            return;
        }

        ClubPackets3.P_Club_Game_List_Start_REQ request = new ClubPackets3.P_Club_Game_List_Start_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.is_reg_view_list = isRegViewList;
        request.view_uid = viewUid;
        // hide comes from a per-club filter chosen by gameType: all, nlh and sho each read their
        // own getter, and every other type (plo4, mtt and sng included) reads GFilterRingHidePlo.
        if (gameType == TableTypeFilter.all)
        {
            request.hide = Singleton2<ClubLobbyManager>.Instance.GFilterRingHideAll(clubNo);
        }
        else if (gameType == TableTypeFilter.nlh)
        {
            request.hide = Singleton2<ClubLobbyManager>.Instance.GFilterNLHCards(clubNo);
        }
        else if (gameType == TableTypeFilter.sho)
        {
            request.hide = Singleton2<ClubLobbyManager>.Instance.GFilterSixPlusCards(clubNo);
        }
        else
        {
            request.hide = Singleton2<ClubLobbyManager>.Instance.GFilterRingHidePlo(clubNo);
        }

        // Normally the filter type is echoed back. Only plo4 is replaced, just below.
        request.gametype = gameType;
        if (gameType == TableTypeFilter.plo4)
        {
            // For plo4, the club's stored value from GetFigural replaces it. If that value is 0,
            // plo_group is sent instead. For example, a club with no stored value sends plo_group,
            // not plo4.
            request.gametype = Singleton2<ClubLobbyManager>.Instance.GetFigural(clubNo);
            if (request.gametype == 0)
            {
                request.gametype = TableTypeFilter.plo_group;
            }
        }

        // The creation scope is fixed to all for every call.
        request.createtype = AffiliationScope.all;
        // Only mtt and sng fill the tournament filters. Any other game type leaves tour_buyin,
        // tour_gametype and tg_hide at the packet's own defaults.
        switch (gameType)
        {
            case TableTypeFilter.mtt:
                request.tour_buyin = Singleton2<ClubLobbyManager>.Instance.GFilterTourFilters(clubNo);
                request.tour_gametype = Singleton2<ClubLobbyManager>.Instance.GFilterTourGameTypes(clubNo);
                request.tg_hide = Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHides(clubNo);
                break;
            case TableTypeFilter.sng:
                request.tour_buyin = Singleton2<ClubLobbyManager>.Instance.GFilterTourStakesSnG(clubNo);
                request.tour_gametype = Singleton2<ClubLobbyManager>.Instance.GFilterTourGameTypesSnG(clubNo);
                request.tg_hide = Singleton2<ClubLobbyManager>.Instance.GFilterTourFullHidesSnG(clubNo);
                break;
        }

        // The ring stake list follows the same split as hide: all, nlh and sho read their own
        // lists, and every other type reads PLOFilterSelectList.
        switch (gameType)
        {
            case TableTypeFilter.all:
                request.rg_stake_bb_list = Singleton2<ClubLobbyManager>.Instance.AllFilterSelectList(clubNo);
                break;
            case TableTypeFilter.nlh:
                request.rg_stake_bb_list = Singleton2<ClubLobbyManager>.Instance.NLHFilterSelectList(clubNo);
                break;
            case TableTypeFilter.sho:
                request.rg_stake_bb_list = Singleton2<ClubLobbyManager>.Instance.SnGFilterSelectList(clubNo);
                break;
            default:
                request.rg_stake_bb_list = Singleton2<ClubLobbyManager>.Instance.PLOFilterSelectList(clubNo);
                break;
        }

        // Set last, so it applies whatever gameType was chosen.
        request.is_req_rg_blind_list = requestBlindList;
        ls_send(request);
    }

    /// <summary>
    /// 스플래쉬 아이템 구매 가능 정보 요청
    /// </summary>
    public void PrepareSplashItem(long gcKey)
    {
        // Empty packet to the table chosen by gcKey. UseSplashItem then names the item type.
        ClubPackets2.P_Splash_Item_Prepare_REQ request = new ClubPackets2.P_Splash_Item_Prepare_REQ();
        session_send(gcKey, request);
    }

    /// <summary>
    /// 클럽 게임 대기 신청.
    /// </summary>
    public void AddClubRgWaitList(int clubNo, int tableNo)
    {
        // The wait key names this packet. Club and table numbers are both sent, unlike the cancel
        // call.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Club_RG_Detail_Wait_List_Add_REQ");
        ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ request = new ClubPackets3.P_Club_RG_Detail_Wait_List_Add_REQ();
        request.club_no = clubNo;
        request.table_no = tableNo;
        ls_send(request);
    }

    public void GetClubTemplateList(int clubNo, TournamentKind3 templateGameType, int startIndex, int pageSize)
    {
        // templateGameType selects which kind of template to list. Paging is copied unchanged.
        ClubPackets3.P_Club_Templ_List_REQ request = new ClubPackets3.P_Club_Templ_List_REQ();
        request.club_no = clubNo;
        request.templ_game_ty = templateGameType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary> 클럽 지난토너 티켓 지급하기 </summary>
    public void SendClubTicket(int clubNo, List<long> userNoList, int tourNo, long voucherChips, long voucherExpireDate)
    {
        // Same five fields as SendClubTicketPretest, with no expiry gate and no wait indicator.
        ClubPackets3.P_Club_Send_Ticket_REQ request = new ClubPackets3.P_Club_Send_Ticket_REQ();
        request.club_no = clubNo;
        request.user_no_list = userNoList;
        request.tour_no = tourNo;
        request.voucher_chips = voucherChips;
        request.voucher_exp_dt = voucherExpireDate;
        ls_send(request);
    }

    /// <summary>
    /// IOS 로열티 구매 시작
    /// </summary>
    public void SendIosPurchase(ushort requestUid, string transactionId, string productId, bool isLastReceipt, int sentTotalSize, string receiptData)
    {
        // Each call sends exactly one packet. requestUid is supplied by the caller rather than
        // allocated here, and the receipt fields are copied as given.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_IOS_Purchase_REQ");
        PurchasePackets.P_IOS_Purchase_REQ request = new PurchasePackets.P_IOS_Purchase_REQ();
        request.request_uid = requestUid;
        request.transaction_id = transactionId;
        request.product_id = productId;
        request.receipt_is_last = isLastReceipt;
        request.receipt_sent_total_size = sentTotalSize;
        request.receipt_data = receiptData;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 지난토너 티켓 지급하기 사전 자료 요청 종료.
    /// </summary>
    public void EndSendTicketCandidateInfo(int viewUid)
    {
        // No zero guard, so a viewUid of 0 is still sent.
        ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO request = new ClubPackets3.P_Club_Send_Ticket_Candidate_End_INFO();
        request.view_uid = viewUid;
        ls_send(request);
    }

    /// <summary> 클럽 협회 멤버 목록 </summary>
    public void GetClubUnionMemberList(int clubNo, string searchRole, string orderField, byte order, int startIndex, int pageSize, string search, int searchClubNo)
    {
        // Same fields as GetClubUnionMemberListPage; the two build identical packets.
        ClubPackets3.P_Club_Union_Member_List_REQ request = new ClubPackets3.P_Club_Union_Member_List_REQ();
        request.club_no = clubNo;
        request.search_role = searchRole;
        request.order_field = orderField;
        request.order = order;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.search = search;
        request.search_club_no = searchClubNo;
        ls_send(request);
    }

    public void CreateClubStep2(string clubName, string clubImage)
    {
        // The notice is always sent empty, and no cover image field is set, unlike CreateClub and
        // CreateClubRequest.
        ClubPackets3.P_Club_Create_Step2_REQ request = new ClubPackets3.P_Club_Create_Step2_REQ();
        request.club_name = clubName;
        request.club_img = clubImage;
        request.club_notice = string.Empty;
        ls_send(request);
    }

    /// <summary>
    /// 프로파일 플레이어 노트 수정
    /// </summary>
    public void EditProfileGamePlayerNote(long gcKey, long opponentUserNo, string note)
    {
        // Sent over the lobby connection; gcKey only travels as data in gc_key_relay.
        // EditOpponentNote builds an identical packet.
        ProfileMessages.P_Profile_Game_Player_Note_Edit_REQ request = new ProfileMessages.P_Profile_Game_Player_Note_Edit_REQ();
        request.gc_key_relay = gcKey;
        request.opponent_user_no = opponentUserNo;
        request.note = note;
        ls_send(request);
    }

    /// <summary> 채팅 thro 에 채팅 메시지 보내기 요청하기. 보내기 성공하면 true, 보낼 수 없는 상황이면 false </summary>
    public bool SendChat(long gcKey, ChatItemKind type, string message)
    {
        // Returns false without sending when no table matches gcKey.
        HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gcKey);
        if (table == null)
        {
            return false;
        }

        // Only one chat can be in flight per table. A second attempt gets a warning popup and
        // returns false.
        if (table.IsChatSending)
        {
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_chat_processed"), MessageBoxKind.Warning, -1L);
            return false;
        }

        // The flag is set before sending and is not cleared in this method. Whatever handles the
        // reply has to reset it, or this table can never send chat again.
        table.IsChatSending = true;
        // type and message are copied unchanged; no length or empty-text check is made before
        // sending.
        ClubPackets2.P_Chat_REQ request = new ClubPackets2.P_Chat_REQ();
        request.type = type;
        request.msg = message;
        // The return value of session_send is ignored. The method returns true even if the send
        // failed, and IsChatSending stays set.
        session_send(gcKey, request);
        return true;
    }

    /// <summary>
    /// 클럽 리더보드 관리 리스트 삭제
    /// </summary>
    public void DeleteClubTlbManage(int clubNo, int leaderboardNo)
    {
        // Deletes one leaderboard by number; lb_no is the same field the view and manage calls
        // use.
        ClubPackets3.P_Club_TLB_Manage_Del_REQ request = new ClubPackets3.P_Club_TLB_Manage_Del_REQ();
        request.club_no = clubNo;
        request.lb_no = leaderboardNo;
        ls_send(request);
    }

    /// <summary>
    /// 링게임 그룹 정보 종료
    /// </summary>
    public void EndRingGroupInfo()
    {
        // Ends the ring group info with an empty CMD packet, so no view id or table type is
        // matched.
        RingGamePackets.P_RingGame_Group_Info_End_CMD request = new RingGamePackets.P_RingGame_Group_Info_End_CMD();
        ls_send(request);
    }

    /// <summary> 클럽 협회 생성하기. </summary>
    public void CreateClubUnion(int clubNo, string unionName)
    {
        // unionName is written to the field spelled uinon_name.
        ClubPackets3.P_Club_Union_Create_REQ request = new ClubPackets3.P_Club_Union_Create_REQ();
        request.club_no = clubNo;
        request.uinon_name = unionName;
        ls_send(request);
    }

    /// <summary>
    /// 테이블 접속 요청.
    /// </summary>
    public void ConnectTableAlternate(long gcKey, TableTypeId tableType, int tourNo, int tableNo, long userNo, int myClubNo, int gameOptionNo, LocationStatus locationStatus = LocationStatus.none, double latitude = 0.0, double longitude = 0.0, bool isTourRegistered = false)
    {
        // locationStatus, latitude and longitude are accepted but not put into the packet.
        PacketTypes.P_Connect_REQ request = new PacketTypes.P_Connect_REQ();
        request.si_no = tableType;
        request.tour_no = tourNo;
        request.tableNo = tableNo;
        request.my_club_no = myClubNo;
        request.userNo = userNo;
        // The device id and the OTP session key are read from global state at call time, not
        // passed in.
        request.device_id = AppEnvironment.DeviceCID;
        request.otp_login_session_key = Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey();
        request.gameOptionNo = gameOptionNo;
        request.tour_reg_yn = isTourRegistered;
        // Built the same way as ConnectTable, field for field.
        session_send(gcKey, request);
    }

    /// <summary> 클럽 리더보드 상세보기 시작 </summary>
    public void StartClubTlbViewDetail(int viewUid, int clubNo, int leaderboardNo)
    {
        // Opens a leaderboard detail view under viewUid. ViewTlbDetailEnd later sends the same id.
        ClubPackets3.P_Club_TLB_View_Detail_Start_REQ request = new ClubPackets3.P_Club_TLB_View_Detail_Start_REQ();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        request.lb_no = leaderboardNo;
        ls_send(request);
    }

    /// <summary>
    /// IOS 카지노칩 구매 시작
    /// </summary>
    public void SendIosCasinoChipPurchase(ushort requestUid, string transactionId, string productId, bool isLastReceipt, int sentTotalSize, string receiptData)
    {
        // Same receipt fields as SendIosPurchase, but in the casino-chip packet and under a
        // different wait key.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_shop_P_IOS_Purchase_CasinoChip_REQ");
        PurchasePackets.P_IOS_Purchase_CasinoChip_REQ request = new PurchasePackets.P_IOS_Purchase_CasinoChip_REQ();
        request.request_uid = requestUid;
        request.transaction_id = transactionId;
        request.product_id = productId;
        request.receipt_is_last = isLastReceipt;
        request.receipt_sent_total_size = sentTotalSize;
        request.receipt_data = receiptData;
        ls_send(request);
    }

    /// <summary> 클럽 티켓 지급 대상자 정보 시작 </summary>
    public void StartSendTicketCandidate(int clubNo, int unionNo, int startIndex, int pageSize, int viewUid)
    {
        // No zero guard on viewUid. EndSendTicketCandidateInfo ends the view by the same id.
        ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ request = new ClubPackets3.P_Club_Send_Ticket_Candidate_Start_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.view_uid = viewUid;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 회원 CLAIMBACK 사전테스트
    /// </summary>
    public void ClaimBackClubPretest(int clubNo, List<long> userNoList)
    {
        // Pretest for claim-back, with only club and user numbers and no expiry gate, unlike
        // ClaimBackClub.
        ClubPackets3.P_Club_Claim_Back_Pretest_REQ request = new ClubPackets3.P_Club_Claim_Back_Pretest_REQ();
        request.club_no = clubNo;
        request.user_no_list = userNoList;
        ls_send(request);
    }

    /// <summary> 클럽 대리점 멤버 목록 </summary>
    public void GetClubMemberAgentList(int clubNo, int startIndex, int pageSize, string search, long targetUserNo)
    {
        // targetUserNo narrows the agent list. Every argument is copied unchanged.
        ClubPackets3.P_Club_Member_Agent_List_REQ request = new ClubPackets3.P_Club_Member_Agent_List_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.search = search;
        request.target_user_no = targetUserNo;
        ls_send(request);
    }

    public void DeleteClubMember(int clubNo, long targetUserNo)
    {
        // targetUserNo is written to member_user_no.
        ClubPackets3.P_Club_Member_Del_REQ request = new ClubPackets3.P_Club_Member_Del_REQ();
        request.club_no = clubNo;
        request.member_user_no = targetUserNo;
        ls_send(request);
    }

    public void ChangeNicknameBefore()
    {
        // Empty packet; ChangeProfileNickname sends the actual new name.
        ProfileMessages.P_Profile_Nickname_Change_Before_REQ request = new ProfileMessages.P_Profile_Nickname_Change_Before_REQ();
        ls_send(request);
    }

    public void LoadProfileLabels()
    {
        // Empty packet; SaveProfileLabels sends the labels back.
        ProfileMessages.P_Profile_Load_Labels_REQ request = new ProfileMessages.P_Profile_Load_Labels_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 상세보기에서 순위 조회
    /// </summary>
    public void StartClubTlbViewRanking(int viewUid, int clubNo, int leaderboardNo, int startIndex, int pageSize)
    {
        // Opens the ranking page of a leaderboard detail under viewUid. EndClubTlbViewRanking ends
        // it with the same id and the club number.
        ClubPackets3.P_Club_TLB_View_Ranking_Start_REQ request = new ClubPackets3.P_Club_TLB_View_Ranking_Start_REQ();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        request.lb_no = leaderboardNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 예약 선택 저장.
    /// </summary>
    public void SaveSelectReserve(long gcKey, FoldType reserveFlag)
    {
        // The reserve flags go out as revBtnFlag to the table chosen by gcKey.
        PokerPackets3.P_Select_Reserve_Save_INFO request = new PokerPackets3.P_Select_Reserve_Save_INFO();
        request.revBtnFlag = reserveFlag;
        session_send(gcKey, request);
    }

    /// <summary>
    /// 토너먼트 플레이어 리스트 시작
    /// </summary>
    public void StartMttPlayers(int gcKey, int tourNo, int startIndex, int pageSize, bool isRegViewList, bool hasDataInResponse, bool isClub, int viewUid)
    {
        // A tourNo or viewUid of 0 means there is no tour or view to start, so nothing is sent.
        if (tourNo == 0 || viewUid == 0)
        {
            return;
        }

        // ended_tour_view is always false here. The relay key follows the same game-process
        // substitution as the other MTT views.
        ls_send(new LiveTourPackets.P_MTT_Players_Start_REQ
        {
            tour_no = tourNo,
            s_idx = startIndex,
            page_size = pageSize,
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            ended_tour_view = false,
            is_reg_view_list = isRegViewList,
            is_exist_data_in_res = hasDataInResponse,
            is_club = isClub,
            view_uid = viewUid
        });
    }

    /// <summary> 클럽 협회 클럽 상세 보기. </summary>
    public void GetClubUnionClubDetail(int clubNo, int targetClubNo)
    {
        // Detail of one club inside a union; both numbers are copied unchanged.
        ClubPackets3.P_Club_Union_Club_Detail_REQ request = new ClubPackets3.P_Club_Union_Club_Detail_REQ();
        request.club_no = clubNo;
        request.target_club_no = targetClubNo;
        ls_send(request);
    }

    public void GetPubHndHstList(bool itmOnly, int startIndex, int pageSize)
    {
        // itmOnly narrows the list; paging goes into s_idx and page_size.
        ProfileMessages.P_Pub_Hnd_Hst_List_REQ request = new ProfileMessages.P_Pub_Hnd_Hst_List_REQ();
        request.itm_only = itmOnly;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 토너먼트 상세 테이블 정보 요청
    /// </summary>
    public void GetMttTablesDetail(int tourNo, int tableNo, int gcIndex, bool isClub = false)
    {
        // isClub defaults to false, so a caller that omits it sends false.
        LiveTourPackets.P_MTT_Tables_Detail_REQ request = new LiveTourPackets.P_MTT_Tables_Detail_REQ();
        request.tour_no = tourNo;
        request.table_no = tableNo;
        request.relay_gc_index = gcIndex;
        request.is_club = isClub;
        ls_send(request);
    }

    public void GetClubJackpotTopupHistory(int clubNo, int startIndex, int pageSize)
    {
        // Builds the same packet as GetJackpotTopupHistoryPage, field for field.
        ClubPackets3.P_Club_Jackpot_Topup_History_REQ request = new ClubPackets3.P_Club_Jackpot_Topup_History_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// sng 토너먼트 생성
    /// </summary>
    public void CreateClubSngGame(ClubPackets._s_club_sng_option data)
    {
        // The expiry check reads the club number out of data itself, so data must not be null.
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(data.club_no))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(data.club_no);
        }
        else
        {
            ClubPackets3.P_Club_Sng_Create_Game_REQ request = new ClubPackets3.P_Club_Sng_Create_Game_REQ();
            request.data = data;
            ls_send(request);
        }
    }

    /// <summary>
    /// 전체 카지노 핸드 히스토리 - 핸드리스트
    /// </summary>
    public void GetHndHstMain(int clubNo, GameCategory2 gameType, int startIndex, int pageSize, int requestUid)
    {
        ProfileMessages.P_Hnd_Hst_Main_REQ request = new ProfileMessages.P_Hnd_Hst_Main_REQ();
        request.club_no = clubNo;
        request.game_ty = gameType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        // The same narrowing to ushort as in GetCareerGameHistory applies to this request_uid.
        request.request_uid = (ushort)requestUid;
        ls_send(request);
    }

    public void ResetPurchaseSubscriptionStep()
    {
        // Wait shown before an empty reset packet is sent.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Purchase_Subscription_StepReset_REQ");
        PurchasePackets.P_Purchase_Subscription_StepReset_REQ request = new PurchasePackets.P_Purchase_Subscription_StepReset_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 블라인드 금액 설정
    /// </summary>
    public void SendBlind(long gcKey, ActionButtonMode betAction, int roundNo, bool timeBankMode, PokerMessages.P_Blind blind)
    {
        // The blind struct, round number and time-bank flag are copied unchanged to the table
        // chosen by gcKey.
        PokerPackets3.P_Blind_REQ request = new PokerPackets3.P_Blind_REQ();
        request.betActionTy = betAction;
        request.rBlind = blind;
        request.round_no = roundNo;
        request.time_bank_mode = timeBankMode;
        session_send(gcKey, request);
    }

    /// <summary>
    /// 스테이지별 핸드 상세 조회 요청
    /// </summary>
    public void GetHndHstInfoV2(long gcKey, long stageNo, int stageIndex, int totalStageCount)
    {
        // Asks for one stage's hand detail; stageIndex and totalStageCount travel next to the
        // stage number.
        ClubPackets2.P_Hnd_Hst_Info_V2_REQ request = new ClubPackets2.P_Hnd_Hst_Info_V2_REQ();
        request.stage_no = stageNo;
        request.stage_idx = stageIndex;
        request.total_stage_cnt = totalStageCount;
        session_send(gcKey, request);
    }

    /// <summary>
    /// 클럽 로비 잭팟 시나리오 : 잭팟 당첨 기록
    /// </summary>
    public void GetClubLobbyJackpotPrizeHistory(int clubNo, int startIndex, int pageSize)
    {
        // Paged prize history for one club; no expiry gate or wait.
        ClubPackets3.P_Club_Lobby_Jackpot_Prize_History_REQ request = new ClubPackets3.P_Club_Lobby_Jackpot_Prize_History_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    public void StartMttLists(int startIndex, int pageSize, LevelStage satelliteStage, bool isMyTournaments, bool isRegViewList, int viewUid)
    {
        // Only viewUid is checked here. StartMttTables and StartMttPlayers also require a non-zero
        // tour.
        if (viewUid == 0)
        {
            return;
        }

        // GPS comes from GetLastInfoLS(true), the only call in this class that passes true.
        LiveTourPackets.P_MTT_Lists_Start_REQ request = new LiveTourPackets.P_MTT_Lists_Start_REQ
        {
            s_idx = startIndex,
            page_size = pageSize,
            satl_stage = satelliteStage,
            is_reg_view_list = isRegViewList,
            view_uid = viewUid,
            is_my_tournaments = isMyTournaments,
            gps = RALVEREL.FSMonoSingleton<RALVEREL.GPSManager>.Instance.GetLastInfoLS(true)
        };
        ls_send(request);
    }

    /// <summary>
    /// 클럽 회원 MENU PERMISSION 가져오기.
    /// </summary>
    public void GetClubMemberMenuPermission(int clubNo, long memberUserNo)
    {
        // Get counterpart of SetClubMemberMenuPermission for the same club and member.
        ClubPackets3.P_Club_Member_Detail_MenuPermission_Get_REQ request = new ClubPackets3.P_Club_Member_Detail_MenuPermission_Get_REQ();
        request.club_no = clubNo;
        request.member_user_no = memberUserNo;
        ls_send(request);
    }

    /// <summary>
    /// 라이브 토너먼트 리스트 시작
    /// </summary>
    public void StartLiveTourList(int viewUid, int startIndex, int pageSize, string brand, bool isRegViewList, bool requestBrandFilter, bool requestRegisteredTours, bool onlyRegisteredTours)
    {
        // No zero guard on viewUid. brand goes into brand_2, and the three request flags choose
        // which extra lists come back.
        LiveTourPackets.P_Live_Tour_List_Start_REQ request = new LiveTourPackets.P_Live_Tour_List_Start_REQ();
        request.view_uid = viewUid;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.brand_2 = brand;
        request.is_reg_view_list = isRegViewList;
        request.is_req_filter_brand_list = requestBrandFilter;
        request.is_req_register_tour_list = requestRegisteredTours;
        request.only_register_tour = onlyRegisteredTours;
        ls_send(request);
    }

    /// <summary>
    /// 토너먼트 테이블 정보 리스트 시작
    /// </summary>
    public void StartMttTables(int tourNo, int gcIndex, int startIndex, int pageSize, bool isRegViewList, bool hasDataInResponse, bool isClub, int viewUid)
    {
        // Needs both a tour and a view id. Either being 0 skips the send.
        if (tourNo == 0 || viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_MTT_Tables_Start_REQ
        {
            tour_no = tourNo,
            relay_gc_index = gcIndex,
            s_idx = startIndex,
            page_size = pageSize,
            is_reg_view_list = isRegViewList,
            is_exist_data_in_res = hasDataInResponse,
            is_club = isClub,
            view_uid = viewUid
        });
    }

    public void CancelAuthoBuyin(int tourNo, int clubNo, int unionNo)
    {
        // Identical to CancelAuthoBuyinRequest field for field.
        ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ request = new ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        request.union_no = unionNo;
        ls_send(request);
    }

    public void GetClubMemberStatistics(int clubNo, long memberUserNo, int memberClubNo, ExpiryPeriod period)
    {
        // period selects a fixed range. GetClubMemberStatisticsRange sends explicit dates instead.
        ClubPackets3.P_Club_Member_Detail_Statistics_REQ request = new ClubPackets3.P_Club_Member_Detail_Statistics_REQ();
        request.club_no = clubNo;
        request.member_user_no = memberUserNo;
        request.member_club_no = memberClubNo;
        request.period = period;
        ls_send(request);
    }

    /// <summary>
    /// 데이터 내보내기 이력 요청
    /// </summary>
    public void GetClubDataExportHistory(int clubNo)
    {
        // Export history for one club; ResendDataExportHistory names a single export from it.
        ClubPackets3.P_Club_Data_Export_History_REQ request = new ClubPackets3.P_Club_Data_Export_History_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    public void UpdateLoginOneSignal()
    {
        // Sends only the stored OneSignal id, read fresh at each call.
        ProfileMessages.P_CONN_Login_Update_REQ request = new ProfileMessages.P_CONN_Login_Update_REQ();
        // If no OneSignal id has been stored, an empty string is sent.
        request.onesignal_playerId = StringPreference.GetString("OneSignalUserID", "");
        ls_send(request);
    }

    public void GetClubTradeRecord(int clubNo, long startTime, long endTime, TransferAction tradeType, byte order, int startIndex, int pageSize, string search)
    {
        // Sends the time range, trade type, order byte, paging and search text unchanged.
        ClubPackets3.P_Club_Trade_Record_REQ request = new ClubPackets3.P_Club_Trade_Record_REQ();
        request.club_no = clubNo;
        request.start_time = startTime;
        request.end_time = endTime;
        request.trade_ty = tradeType;
        request.order = order;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.search = search;
        ls_send(request);
    }

    /// <summary> GS 정보 요청 </summary>
    public void GetGsInfo(int gsNo, int gcIndex, long relayGcKey, int clubNo, int tourNo, int tableNo)
    {
        // Both the gc index and the relay gc key are sent, with the lobby connection as the route.
        ProfileMessages.P_GS_Info_REQ request = new ProfileMessages.P_GS_Info_REQ();
        request.GsNo = gsNo;
        request.gc_index = gcIndex;
        request.gc_key_relay = relayGcKey;
        request.club_no = clubNo;
        request.tour_no = tourNo;
        request.table_no = tableNo;
        ls_send(request);
    }

    public void SetClubUnionCreateTable(int clubNo, int targetClubNo, bool canCreateUnionGame)
    {
        // canCreateUnionGame is granted or revoked for targetClubNo.
        ClubPackets3.P_Club_Union_Auth_CreateTable_REQ request = new ClubPackets3.P_Club_Union_Auth_CreateTable_REQ();
        request.club_no = clubNo;
        request.target_club_no = targetClubNo;
        request.can_create_union_game = canCreateUnionGame;
        ls_send(request);
    }

    /// <summary>
    /// [라이브 MTT] AMAZON 기프트 카드 상금 수령 신청
    /// </summary>
    public void RedeemLiveTourAmazon(string email, long tdollarAmount)
    {
        // Sends the email and the amount as given, after the wait indicator is shown.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_mtt_P_Live_Tour_Redeem_Amazon_REQ");
        LiveTourPackets.P_Live_Tour_Redeem_Amazon_REQ request = new LiveTourPackets.P_Live_Tour_Redeem_Amazon_REQ();
        request.email = email;
        request.tdollar_amount = tdollarAmount;
        ls_send(request);
    }

    /// <summary>
    /// KYC 거절 정보 요청
    /// </summary>
    public void GetProfileKycRejectInfo()
    {
        // Empty packet asking for the KYC reject information.
        ProfileMessages.P_Profile_KYC_Reject_Info_REQ request = new ProfileMessages.P_Profile_KYC_Reject_Info_REQ();
        ls_send(request);
    }

    public void PurchaseCasinoChipBefore()
    {
        // Wait shown first, then an empty packet.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_shop_P_Purchase_CasinoChip_Before_REQ");
        PurchasePackets.P_Purchase_CasinoChip_Before_REQ request = new PurchasePackets.P_Purchase_CasinoChip_Before_REQ();
        ls_send(request);
    }

    public void GetClubTlbManageView(int clubNo, int leaderboardNo)
    {
        // Builds the same packet as StartClubTlbManageView.
        ClubPackets3.P_Club_TLB_Manage_View_REQ request = new ClubPackets3.P_Club_TLB_Manage_View_REQ();
        request.club_no = clubNo;
        request.lb_no = leaderboardNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 관리 순위 조회 종료
    /// </summary>
    public void EndClubTlbManageViewRanking(int viewUid, int clubNo)
    {
        // No zero guard; the club number goes along with viewUid.
        ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO request = new ClubPackets3.P_Club_TLB_Manage_View_Ranking_End_INFO();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary> 클럽 잭팟 충전 내역</summary>
    public void GetJackpotTopupHistoryPage(int clubNo, int startIndex, int pageSize)
    {
        // Identical to GetClubJackpotTopupHistory.
        ClubPackets3.P_Club_Jackpot_Topup_History_REQ request = new ClubPackets3.P_Club_Jackpot_Topup_History_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary> 클럽 대리점 승인된 멤버 목록 </summary>
    public void GetClubAgentMember(int clubNo, long agentUserNo, string orderField, byte order, int startIndex, int pageSize, string search)
    {
        // Paged, sorted and searched list for one agent; all values are copied unchanged.
        ClubPackets3.P_Club_Agent_Member_REQ request = new ClubPackets3.P_Club_Agent_Member_REQ();
        request.club_no = clubNo;
        request.agent_user_no = agentUserNo;
        request.order_field = orderField;
        request.order = order;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.search = search;
        ls_send(request);
    }

    /// <summary> 배너 리스트 가져오기 </summary>
    public void GetBannerList()
    {
        // Empty banner list request.
        ProtocolMessages.P_Banner_List_REQ request = new ProtocolMessages.P_Banner_List_REQ();
        ls_send(request);
    }

    public void EditClubTlbManage(int clubNo, bool isCreate, int leaderboardNo, ClubPackets.P_Club_TLB_Data leaderboardData)
    {
        // isCreate with leaderboardNo tells the server whether to add or update; the data struct
        // is forwarded whole.
        ClubPackets3.P_Club_TLB_Manage_Edit_REQ request = new ClubPackets3.P_Club_TLB_Manage_Edit_REQ();
        request.club_no = clubNo;
        request.is_create = isCreate;
        request.lb_no = leaderboardNo;
        request.lb_data = leaderboardData;
        ls_send(request);
    }

    /// <summary> 친구 추천 피추천인 보상 요청. </summary>
    public void SendReferFriendRefereeReward(string email)
    {
        // Only the email is sent for the referee side. The referrer side also sends a friend
        // count.
        ProtocolMessages.P_Refer_Friend_Event_Referee_Reward_REQ request = new ProtocolMessages.P_Refer_Friend_Event_Referee_Reward_REQ();
        request.email = email;
        ls_send(request);
    }

    /// <summary>
    /// 카지노칩 교환 요청
    /// </summary>
    public void RedeemCasinoChip(long redeemAmount)
    {
        // redeemAmount is written to the field named redeem_ldollar.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_shop_P_CasinoChip_Redeem_REQ");
        PurchasePackets.P_CasinoChip_Redeem_REQ request = new PurchasePackets.P_CasinoChip_Redeem_REQ();
        request.redeem_ldollar = redeemAmount;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 로비 잭팟 시나리오 : 잭팟 당첨 종료
    /// </summary>
    public void EndClubLobbyJackpot()
    {
        // Empty packet closing the jackpot view that StartClubLobbyJackpot opened.
        ls_send(new ClubPackets3.P_Club_Lobby_Jackpot_End_INFO());
    }

    /// <summary>
    /// 클럽 대리점 보유 크레딧 보기
    /// </summary>
    public void GetClubAgentBalance(int clubNo, long agentUserNo)
    {
        // Reads one agent's credit in one club.
        ClubPackets3.P_Club_Agent_Get_Balance_REQ request = new ClubPackets3.P_Club_Agent_Get_Balance_REQ();
        request.club_no = clubNo;
        request.agent_user_no = agentUserNo;
        ls_send(request);
    }

    /// <summary> [라이브 MTT] 클럽 바이인 승인 취소</summary>
    public void CancelAuthoBuyinRequest(int tourNo, int clubNo, int unionNo)
    {
        // Same as CancelAuthoBuyin.
        ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ request = new ClubPackets3.P_Club_Autho_Buyin_Cancel_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        request.union_no = unionNo;
        ls_send(request);
    }

    /// <summary> 클럽 링게임 템플릿 상세 보기</summary>
    public void GetClubRingTemplateDetail(int clubNo, int templateNo)
    {
        // Ring template detail; same two-field shape as the SNG and MTT detail calls.
        ClubPackets3.P_Club_Ring_Templ_Detail_REQ request = new ClubPackets3.P_Club_Ring_Templ_Detail_REQ();
        request.club_no = clubNo;
        request.template_no = templateNo;
        ls_send(request);
    }

    public void GetClubChipRequestList(int clubNo, int startIndex, int pageSize)
    {
        // Paged chip request list; ApproveClubChipRequest acts on an index from it.
        ClubPackets3.P_Club_Chip_Request_List_REQ request = new ClubPackets3.P_Club_Chip_Request_List_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>클럽 리더보드 템플릿 생성 및 수정</summary>
    public void EditClubTlbTemplate(ref ClubPackets3.P_Club_TLB_Template_Edit_REQ request)
    {
        // The caller builds the whole packet; this method only forwards it and sets or checks
        // nothing.
        ls_send(request);
    }

    /// <summary>
    /// 닉네임 변경함.
    /// </summary>
    public void ChangeProfileNickname(string nickname)
    {
        // The wait indicator below only appears when the hand-off succeeds.
        ProfileMessages.P_Profile_Nickname_Change_REQ request = new ProfileMessages.P_Profile_Nickname_Change_REQ();
        request.new_nickname = nickname;
        if (ls_send(request))
        {
            Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_P_Profile_Nickname_Change_REQ");
        }
    }

    /// <summary>
    /// 클럽 데이터 내보내기 - 이메일 주소 요청
    /// </summary>
    public void SendClubDataExportEmail(int clubNo)
    {
        // Only the club number is sent; the reply is expected to carry the address.
        ClubPackets3.P_Club_Data_Export_EMail_REQ request = new ClubPackets3.P_Club_Data_Export_EMail_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    public void EndMttTablesDetail()
    {
        // Empty end packet; no tour or table is named.
        LiveTourPackets.P_MTT_Tables_Detail_End_REQ request = new LiveTourPackets.P_MTT_Tables_Detail_End_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 타임뱅크 선택
    /// </summary>
    public void SelectTimeBank(long gcKey)
    {
        // Empty packet for the table chosen by gcKey. StartTimeBank sends a CMD packet instead.
        PokerPackets3.P_Time_Bank_Select_REQ request = new PokerPackets3.P_Time_Bank_Select_REQ();
        session_send(gcKey, request);
    }

    /// <summary> 클럽 회원 허용게임 조회 </summary>
    public void GetClubMemberAccessGame(int clubNo, long targetUserNo, int targetClubNo)
    {
        // Same packet and fields as GetClubMemberAccessGameRequest.
        ClubPackets3.P_Club_Member_AccessGame_Get_REQ request = new ClubPackets3.P_Club_Member_AccessGame_Get_REQ();
        request.club_no = clubNo;
        request.target_user_no = targetUserNo;
        request.target_club_no = targetClubNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 협회 클럽 승인 가입 리스트
    /// </summary>
    public void GetClubUnionApplicants(int clubNo, int startIndex, int pageSize)
    {
        // Paged list of clubs applying to the union.
        ClubPackets3.P_Club_Union_Applicant_REQ request = new ClubPackets3.P_Club_Union_Applicant_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 토너먼트 순위 데이터
    /// </summary>
    public void GetClubDataTgRank(int clubNo, int tourNo, string orderField, int startIndex, int pageSize)
    {
        // orderField is a string sort key and is copied unchanged.
        ClubPackets3.P_Club_Data_TG_Rank_REQ request = new ClubPackets3.P_Club_Data_TG_Rank_REQ();
        request.club_no = clubNo;
        request.tour_no = tourNo;
        request.order_field = orderField;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    public void GetClubBlindStruct(TableTypeId tableType, int startIndex, int pageSize)
    {
        // The table type goes into game_type for the blind structure list.
        ClubPackets3.P_Club_Blind_Struct_REQ request = new ClubPackets3.P_Club_Blind_Struct_REQ();
        request.game_type = tableType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 배너 토너먼트 정보 요청
    /// </summary>
    public void GetBannerTour(LinkTargetType bannerType, int linkNo, LevelStage linkStage, string linkText = "")
    {
        // linkText defaults to an empty string.
        ProtocolMessages.P_Banner_Get_Tour_REQ request = new ProtocolMessages.P_Banner_Get_Tour_REQ();
        request.banner_ty = bannerType;
        request.link_no = linkNo;
        request.link_stage = linkStage;
        request.link_txt = linkText;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 라운지 참여/불참 플래그 요청
    /// </summary>
    public void JoinClubLounge(bool isJoin, int clubNo, int unionNo)
    {
        // Club 0 is treated as no club. No lounge packet is sent for it.
        if (clubNo == 0)
        {
            return;
        }

        // Example: leaving club 9 while table slot 2 holds a club 9 table returns early and
        // nothing goes out; with no such table, is_join false is sent.
        if (!isJoin)
        {
            // This checks table slots 0 through 4 inclusive.
            for (int i = 0; i <= 4; i++)
            {
                HoldemTableViewModel table = Singleton2<TableManager>.Instance.GetTable<HoldemTableViewModel>(i);
                // A leave request is suppressed while any open table belongs to this club. Join
                // requests skip this check.
                if (table != null && table.ClubNo == clubNo)
                {
                    return;
                }
            }
        }

        // A new club/union pair is built on every call, so no earlier request shares it.
        ClubPackets3.P_Club_Lounge_Join_INFO request = new ClubPackets3.P_Club_Lounge_Join_INFO();
        request.is_join = isJoin;
        request.club_union = new PokerPackets2.P_Club_Union
        {
            club_no = clubNo,
            union_no = unionNo
        };
        ls_send(request);
    }

    /// <summary> 클럽 잭팟 분배율 설정. 순서대로 보낸다. </summary>
    public void SetClubJackpotRulePayout(int clubNo, List<int> triggerNoList, List<int> sortedPayoutList)
    {
        // Both lists are sent as given; this method neither sorts them nor checks that their
        // lengths match.
        ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ request = new ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_REQ();
        request.club_no = clubNo;
        request.trigger_no_list = triggerNoList;
        request.sorted_payout_list = sortedPayoutList;
        ls_send(request);
    }

    /// <summary>
    /// 프로파일 플레이어 노트 수정
    /// </summary>
    public void EditOpponentNote(long gcKey, long opponentUserNo, string note)
    {
        // Identical to EditProfileGamePlayerNote.
        ProfileMessages.P_Profile_Game_Player_Note_Edit_REQ request = new ProfileMessages.P_Profile_Game_Player_Note_Edit_REQ();
        request.gc_key_relay = gcKey;
        request.opponent_user_no = opponentUserNo;
        request.note = note;
        ls_send(request);
    }

    /// <summary>
    /// 상금 지급
    /// </summary>
    public void RedeemProfileTDollar(long tdollarAmount)
    {
        // Wait shown before the redeem packet is built and sent.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_P_ME_TDollar_Redeem_REQ");
        ProfileMessages.P_ME_TDollar_Redeem_REQ request = new ProfileMessages.P_ME_TDollar_Redeem_REQ();
        request.tdollar_amount = tdollarAmount;
        ls_send(request);
    }

    /// <summary>
    /// 스테이지 종료 완료.
    /// </summary>
    public void SendStageEndComplete(long gcKey, long stageNo)
    {
        // Reports that the stage given by stageNo has finished on the table chosen by gcKey.
        ClubPackets2.P_Stage_End_Complete_REQ request = new ClubPackets2.P_Stage_End_Complete_REQ();
        request.stageNo = stageNo;
        session_send(gcKey, request);
    }

    public void EndClubLobbyView()
    {
        // The local club entries are reset before the packet goes out. If no ClubService is
        // registered, the reset is skipped but the packet is still sent.
        ContextHelper.GetServiceContainer().Resolve<ClubService>()?.ResetClubEntries();
        ClubPackets3.P_Club_Lobby_View_End_REQ request = new ClubPackets3.P_Club_Lobby_View_End_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 클럽 게임이력 그룹별 상세보기
    /// </summary>
    public void GetClubGameResultDetailRg(long gcKey, int gameOptionNo, int startIndex, int pageSize)
    {
        // gcKey is sent as data in gc_key, because this request goes over the lobby connection.
        ClubPackets3.P_Club_Game_Result_Detail_RG_REQ request = new ClubPackets3.P_Club_Game_Result_Detail_RG_REQ();
        request.gc_key = gcKey;
        request.game_option_no = gameOptionNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 링게임그룹 생성 - 일반
    /// </summary>
    public void CreateClubRingGame(ClubPackets._s_club_ringgame_option data)
    {
        // Gate reads data.club_no, so data must not be null.
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(data.club_no))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(data.club_no);
        }
        else
        {
            ClubPackets3.P_Club_Ring_Create_Game_REQ request = new ClubPackets3.P_Club_Ring_Create_Game_REQ();
            request.data = data;
            ls_send(request);
        }
    }

    /// <summary>
    /// 클럽 옵션 요청.
    /// </summary>
    public void SendClubOption(long gcKey)
    {
        // Empty packet; ChangeClubOption carries the changes.
        ClubPackets2.P_Club_Option_REQ request = new ClubPackets2.P_Club_Option_REQ();
        session_send(gcKey, request);
    }

    public void GetReferFriendEventBahama()
    {
        ProtocolMessages.P_Refer_Friend_Event_Bahama_Get_REQ request = new ProtocolMessages.P_Refer_Friend_Event_Bahama_Get_REQ();
        ls_send(request);
    }

    public void ChangeClubOption(long gcKey, bool tableDisband, bool authorizedBuyinUpdate = false, bool authorizedBuyin = false, bool autoExtensionUpdate = false, byte autoExtensionCount = 0, ushort extendDurationMinutes = 0)
    {
        // Each _update flag travels next to its value. With all defaults, both update flags are
        // false and the values are 0 or false.
        ClubPackets2.P_Club_Option_Change_REQ request = new ClubPackets2.P_Club_Option_Change_REQ();
        request.table_disband = tableDisband;
        request.authorized_buyin_update = authorizedBuyinUpdate;
        request.authorized_buyin = authorizedBuyin;
        request.auto_extension_update = autoExtensionUpdate;
        request.auto_extension_cnt = autoExtensionCount;
        request.extend_duration_add_minute = extendDurationMinutes;
        session_send(gcKey, request);
    }

    public void CloseConnection(long gcKey)
    {
        PacketTypes.P_Close_REQ request = new PacketTypes.P_Close_REQ();
        // The nothing byte is always 0.
        request.nothing = 0;
        session_send(gcKey, request);
    }

    /// <summary> 클럽 링게임 상세 종료 요청. </summary>
    public void EndClubRgDetail(ushort requestUid)
    {
        // requestUid should be the key StartClubRgDetail handed back, so the server can match the
        // end to that start.
        ClubPackets3.P_Club_RG_Detail_End_REQ request = new ClubPackets3.P_Club_RG_Detail_End_REQ();
        request.request_uid = requestUid;
        ls_send(request);
    }

    /// <summary> 클럽 협회 CLAIMBACK 지급 </summary>
    public void ClaimBackClubUnion(int clubNo, List<int> clubList, long clubChip)
    {
        // Union claim-back with the same shape as SendOutClubUnion: club number, club list and
        // chip amount.
        ClubPackets3.P_Club_Union_Claim_Back_REQ request = new ClubPackets3.P_Club_Union_Claim_Back_REQ();
        request.club_no = clubNo;
        request.club_list = clubList;
        request.club_chip = clubChip;
        ls_send(request);
    }

    /// <summary>
    /// 앱 가드 시작.
    /// </summary>
    public void StartAppGuard()
    {
        // Empty INFO packet with no arguments.
        ls_send(new ProfileMessages.P_CONN_App_Guard_Start_INFO());
    }

    /// <summary>
    /// 클럽 회원 ALLOW-LIST 설정.
    /// </summary>
    public void SetClubMemberAccessGame(int clubNo, int unionNo, long targetUserNo, int targetClubNo, List<ClubPackets.P_Club_RestrictGame> datas)
    {
        // Sets the allow-list for one user in one club within a union; datas is forwarded as
        // given.
        ClubPackets3.P_Club_Member_AccessGame_Set_REQ request = new ClubPackets3.P_Club_Member_AccessGame_Set_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.target_user_no = targetUserNo;
        request.target_club_no = targetClubNo;
        request.datas = datas;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 링게임 순위 데이터
    /// </summary>
    public void GetClubDataRgRank(int clubNo, int tableOptionNo, string orderField, int startIndex, int pageSize, string date)
    {
        // Filters by table option and date string; the order key and paging are copied unchanged.
        ClubPackets3.P_Club_Data_RG_Rank_REQ request = new ClubPackets3.P_Club_Data_RG_Rank_REQ();
        request.club_no = clubNo;
        request.table_option_no = tableOptionNo;
        request.order_field = orderField;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.date = date;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 우리 클럽 회원 칩 요청
    /// </summary>
    public void RequestClubChip(int clubNo, PaymentType requestType, long requestBalance)
    {
        // requestType and requestBalance go out as req_ty and req_balance.
        ClubPackets3.P_Club_Chip_Request_REQ request = new ClubPackets3.P_Club_Chip_Request_REQ();
        request.club_no = clubNo;
        request.req_ty = requestType;
        request.req_balance = requestBalance;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 멤버 TRACE 시작
    /// </summary>
    public void StartClubMemberTrace(int clubNo, int unionNo, long memberUserNo, int memberClubNo)
    {
        // Opens a member trace. EndClubMemberTrace sends an empty packet, so only one trace is
        // implied at a time.
        ClubPackets3.P_Club_Member_Trace_Start_REQ request = new ClubPackets3.P_Club_Member_Trace_Start_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.member_user_no = memberUserNo;
        request.member_club_no = memberClubNo;
        ls_send(request);
    }

    /// <summary>
    /// [라이브 MTT] RALVEREL MONEY 상금지급 요청
    /// </summary>
    public void RegisterLiveTourRalverelRefresh(string nickname, long tdollarAmount)
    {
        // Same packet as the other nickname-and-amount registration method below, but this one
        // uses the plain wait style and a named key.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_mtt_P_Live_Tour_Register_RALVEREL_REQ");
        LiveTourPackets.P_Live_Tour_Register_RALVEREL_REQ request = new LiveTourPackets.P_Live_Tour_Register_RALVEREL_REQ();
        request.ralverel_nickname = nickname;
        request.tdollar_amount = tdollarAmount;
        ls_send(request);
    }

    /// <summary>
    /// MTT 상태 보기 종료
    /// </summary>
    public void EndMttState(int gcKey, int viewUid)
    {
        // Only viewUid is checked. gcKey is an int parameter here, as in the other MTT views.
        if (viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_MTT_State_End_REQ
        {
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            view_uid = viewUid
        });
    }

    /// <summary>
    /// 인박스 시스템 상세
    /// </summary>
    public void GetInboxSystemDetail(int inboxSeq, LanguageCode language)
    {
        // Same packet as GetInboxSystemDetailLang.
        ProfileMessages.P_Inbox_System_Detail_REQ request = new ProfileMessages.P_Inbox_System_Detail_REQ();
        request.inbox_seq = inboxSeq;
        request.lang = language;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 협회 요청 승인하기
    /// 승인도 protocol, 거절도 protocol
    /// </summary>
    public void ApproveClubUnionApplicant(int clubNo, int targetClubNo, bool isApprove)
    {
        // isApprove is sent as the decision, so one packet type both approves and rejects.
        ClubPackets3.P_Club_Union_Applicant_Approve_REQ request = new ClubPackets3.P_Club_Union_Applicant_Approve_REQ();
        request.club_no = clubNo;
        request.target_club_no = targetClubNo;
        request.is_approve = isApprove;
        ls_send(request);
    }

    /// <summary> 시간 체크 </summary>
    public void SendServerTime()
    {
        // DateTime.Now is read once into now, which the two time fields below share.
        DateTime now = DateTime.Now;
        ProfileMessages.P_Server_Time_REQ request = new ProfileMessages.P_Server_Time_REQ();
        // Outside a game process, 0 is sent as the relay key.
        request.relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : 0);
        // The client time is split into whole Unix seconds plus the millisecond part of the same
        // DateTime.Now reading. Taking both from one reading keeps the pair consistent.
        request.relay_client_time = TimeHelpers.ToUnixSeconds(now, false);
        request.relay_client_time_millisecond = now.Millisecond;
        ls_send(request);
    }

    /// <summary> MTT 상태 보기 시작 </summary>
    public void StartMttState(int gcKey, int tourNo, byte entryNo, TableTypeId tableType, bool isClubManager, int unionNo, int clubNo, int viewUid, bool isInLobby, bool checkPrivateGame = false, TourInfo tourInfo = null)
    {
        if (tourNo == 0 || viewUid == 0)
        {
            return;
        }

        // entry_no is a byte, so callers pass the entry number narrowed already.
        LiveTourPackets.P_MTT_State_Start_REQ request = new LiveTourPackets.P_MTT_State_Start_REQ
        {
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            tour_no = tourNo,
            entry_no = entryNo,
            si_no = tableType,
            is_club_manager = isClubManager,
            union_no = unionNo,
            club_no = clubNo,
            view_uid = viewUid,
            is_in_lobby = isInLobby
        };
        // checkPrivateGame takes precedence. When it is set, tourInfo is ignored. When neither is
        // given, request_uid is left at its default and no payload is registered.
        if (checkPrivateGame)
        {
            request.request_uid = _relay.RegisterPayload(new GameEntryRequest
            {
                CheckPrivateGame = true
            });
        }
        else if (tourInfo != null)
        {
            request.request_uid = _relay.RegisterPayload(new GameEntryRequest
            {
                EntryData = tourInfo
            });
        }

        ls_send(request);
    }

    public void JoinClub(int clubNo, string applyMemo, string referrerUserId)
    {
        // Identical to JoinClubWithReferrer.
        ClubPackets3.P_Club_Join_REQ request = new ClubPackets3.P_Club_Join_REQ();
        request.club_no = clubNo;
        request.club_Apply_memo = applyMemo;
        request.referrer_user_id = referrerUserId;
        ls_send(request);
    }

    /// <summary>카지노칩 보기 종료</summary>
    public void EndCasinoChipView()
    {
        // Empty INFO packet closing the view that StartCasinoChipView opened.
        ls_send(new ProfileMessages.P_Casino_Chip_View_End_INFO());
    }

    /// <summary>
    /// 클럽 바이인 승인 목록
    /// </summary>
    public void GetClubAuthBuyinList(long gcKey)
    {
        // Empty request to the table chosen by gcKey.
        ClubPackets2.P_Club_Auth_Buyin_List_REQ request = new ClubPackets2.P_Club_Auth_Buyin_List_REQ();
        session_send(gcKey, request);
    }

    /// <summary>
    /// 보유 토너 티켓 리스트
    /// </summary>
    public void GetMyTicketListPage(int startIndex, int pageSize)
    {
        // Identical to GetMyTicketList.
        LiveTourPackets.P_My_Ticket_List_REQ request = new LiveTourPackets.P_My_Ticket_List_REQ();
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 로비 보기 시작
    /// </summary>
    public void StartClubLobbyView(int clubNo, int unionNo)
    {
        ClubPackets3.P_Club_Lobby_View_Start_REQ request = new ClubPackets3.P_Club_Lobby_View_Start_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        // Unlike EndClubLobbyView, this sends the packet first and then notifies the local
        // service.
        ls_send(request);
        ContextHelper.GetServiceContainer().Resolve<ClubService>()?.SelectClub(clubNo);
    }

    /// <summary>
    /// 클럽 협회 데이터
    /// </summary>
    public void GetClubUnionData(int clubNo, int startIndex, int pageSize, string fromDate, string toDate, int searchClubNo)
    {
        // fromDate and toDate are strings, copied as given.
        ClubPackets3.P_Club_Union_Data_REQ request = new ClubPackets3.P_Club_Union_Data_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.from_date = fromDate;
        request.to_date = toDate;
        request.search_club_no = searchClubNo;
        ls_send(request);
    }

    /// <summary>
    /// 쿠폰 보상 요청
    /// </summary>
    public void RedeemMeCouponReward(string couponCode)
    {
        // The coupon code is sent as given, after the wait indicator is shown.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_P_ME_Coupon_Reward_REQ");
        ProfileMessages.P_ME_Coupon_Reward_REQ request = new ProfileMessages.P_ME_Coupon_Reward_REQ();
        request.coupon_code = couponCode;
        ls_send(request);
    }

    public void SendNotification(int clubNo, bool onlyRefreshBahamaEvent = false)
    {
        // onlyRefreshBahamaEvent defaults to false.
        ProfileMessages.P_Notification_REQ request = new ProfileMessages.P_Notification_REQ();
        request.club_no = clubNo;
        request.only_refresh_bravonor_event_bahama = onlyRefreshBahamaEvent;
        ls_send(request);
    }

    /// <summary> 인박스 시스템 상세 </summary>
    public void GetInboxSystemDetailLang(int inboxSeq, LanguageCode language)
    {
        // Same packet and fields as GetInboxSystemDetail.
        ProfileMessages.P_Inbox_System_Detail_REQ request = new ProfileMessages.P_Inbox_System_Detail_REQ();
        request.inbox_seq = inboxSeq;
        request.lang = language;
        ls_send(request);
    }

    /// <summary>
    /// GOOGLE PLAY 로얄티 구매 시작
    /// </summary>
    public void PurchaseAos(ushort requestUid, string transactionId, string productId, string purchaseToken)
    {
        // Wait first. The four arguments are copied unchanged, with no null or empty check, unlike
        // PurchaseAosSubscription.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Purchase_AOS_REQ");
        PurchasePackets.P_Purchase_AOS_REQ request = new PurchasePackets.P_Purchase_AOS_REQ();
        request.request_uid = requestUid;
        request.transaction_id = transactionId;
        request.product_id = productId;
        request.purchase_token = purchaseToken;
        ls_send(request);
    }

    /// <summary>
    /// 프로파일 라벨 설정변경
    /// </summary>
    public void EditProfileGamePlayerLabel(long gcKey, long opponentUserNo, byte labelNum)
    {
        // gcKey goes into gc_key as data; the label number is a byte.
        ProfileMessages.P_Profile_Game_Player_Label_Edit_REQ request = new ProfileMessages.P_Profile_Game_Player_Label_Edit_REQ();
        request.gc_key = gcKey;
        request.opponent_user_no = opponentUserNo;
        request.label_num = labelNum;
        ls_send(request);
    }

    public void CreateRingTemplateGame(int clubNo, TableTypeId tableType, int templateNo, int createCount)
    {
        // Same expiry gate as the other create methods. The table type goes into SeatNo and
        // createCount into create_cnt.
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(clubNo))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(clubNo);
        }
        else
        {
            ClubPackets3.P_Club_Ring_Templ_Create_Game_REQ request = new ClubPackets3.P_Club_Ring_Templ_Create_Game_REQ();
            request.club_no = clubNo;
            request.SeatNo = tableType;
            request.template_no = templateNo;
            request.create_cnt = createCount;
            ls_send(request);
        }
    }

    /// <summary>
    /// 클럽 회원 상세 티켓 지급하기
    /// </summary>
    public void SendClubMemberDetailTicket(int clubNo, long targetUserNo, int targetClubNo, int tourNo, long voucherChips, long voucherExpireDate)
    {
        // targ_ fields carry the target user and club.
        ClubPackets3.P_Club_Member_Detail_Send_Ticket_REQ request = new ClubPackets3.P_Club_Member_Detail_Send_Ticket_REQ();
        request.club_no = clubNo;
        request.targ_user_no = targetUserNo;
        request.targ_club_no = targetClubNo;
        request.tour_no = tourNo;
        request.voucher_chips = voucherChips;
        request.voucher_exp_dt = voucherExpireDate;
        ls_send(request);
    }

    /// <summary> 클럽 대리점 통계 요청. </summary>
    public void GetClubAgentStatistics(int clubNo, long agentUserNo, int agentClubNo, string clientLocalTime)
    {
        ClubPackets3.P_Club_Agent_Statistics_REQ request = new ClubPackets3.P_Club_Agent_Statistics_REQ();
        request.club_no = clubNo;
        request.agent_user_no = agentUserNo;
        // When the agent belongs to the same club, 0 is sent instead of the repeated club number.
        // For example, clubNo 12 with agentClubNo 12 sends 0, and agentClubNo 34 sends 34.
        request.agent_club_no = ((clubNo == agentClubNo) ? 0 : agentClubNo);
        request.client_local_time = clientLocalTime;
        ls_send(request);
    }

    /// <summary>
    /// 인박스 클럽 티켓 보관함 목록 요청
    /// </summary>
    public void GetInboxClubTickets(int clubNo, int startIndex, int pageSize)
    {
        // Paged club ticket list for one club.
        ProfileMessages.P_Inbox_Club_Tickets_REQ request = new ProfileMessages.P_Inbox_Club_Tickets_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary> 클럽 토너먼트 참가 신청 정보 조회 </summary>
    public void RegisterMttBefore(int clubNo, int tourNo, string displayName, bool isReEntry = false, long gcKey = -1L)
    {
        LiveTourPackets.P_MTT_Registration_Before_REQ request = new LiveTourPackets.P_MTT_Registration_Before_REQ();
        request.club_no = clubNo;
        request.tour_no = tourNo;
        // -1 means no table. It is kept when gcKey is left at its default of -1 or no table
        // matches the key.
        int gcIndex = -1;
        // The lookup runs even for the default -1. If no table answers to -1, gcIndex stays -1.
        HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(gcKey);
        if (table != null)
        {
            gcIndex = table.GCIndex;
        }

        request.relay_gc_index = gcIndex;
        // Same GPS call with false as RegisterMtt.
        request.gps = RALVEREL.FSMonoSingleton<RALVEREL.GPSManager>.Instance.GetLastInfoLS(false);
        // The re-entry flag, gcKey and display name stay on the client under the returned token
        // for use when the reply arrives.
        request.request_uid = _relay.RegisterPayload(new RelayRegistrationData
        {
            ReEntry = isReEntry,
            GcKey = gcKey,
            DisplayName = displayName
        });
        ls_send(request);

        // Shown after the send, in the same order as RegisterMtt.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_tgm_P_MTT_Registration_Before_REQ");
    }

    public void SetClubAutoApprove(int clubNo, bool isAutoApprove)
    {
        // Wait shown before the packet is built.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Club_Set_Auto_Approve_REQ");
        ClubPackets3.P_Club_Set_Auto_Approve_REQ request = new ClubPackets3.P_Club_Set_Auto_Approve_REQ();
        request.club_no = clubNo;
        request.is_auto_approve = isAutoApprove;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 토너먼트 취소.
    /// </summary>
    public void CancelMttRegistration(int tourNo, int gcIndex, int clubNo)
    {
        // As with RegisterMtt, the wait indicator follows the send.
        LiveTourPackets.P_MTT_Registration_Cancel_REQ request = new LiveTourPackets.P_MTT_Registration_Cancel_REQ();
        request.tour_no = tourNo;
        request.relay_gc_index = gcIndex;
        request.club_no = clubNo;
        ls_send(request);

        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_tgm_P_MTT_Registration_Cancel_REQ");
    }

    /// <summary>
    /// THRO , GNET : 바이인.
    /// </summary>
    public void SendBuyin(long gcKey, ChipTransactionKind buyinType, long buyinCurrency)
    {
        // buyinType and buyinCurrency are copied unchanged.
        ClubPackets2.P_Buyin_REQ request = new ClubPackets2.P_Buyin_REQ();
        request.buyinTy = buyinType;
        request.buyinCurrency = buyinCurrency;
        // Whole Unix seconds from local time, sent together with the latency TimeHelpers holds, so
        // the server can compare clocks.
        request.client_curr_time = TimeHelpers.ToUnixSeconds(DateTime.Now, false);
        request.client_time_gap = TimeHelpers.SVLatency;
        session_send(gcKey, request);
    }

    /// <summary> 클럽 회원 ChatBlock 설정 </summary>
    public void EditClubMemberChatBlock(int clubNo, int memberClubNo, long memberUserNo, BlockDuration period)
    {
        // BlockDuration period is sent as the block length for one member.
        ClubPackets3.P_Club_Member_Detail_ChatBlock_Set_REQ request = new ClubPackets3.P_Club_Member_Detail_ChatBlock_Set_REQ();
        request.club_no = clubNo;
        request.member_club_no = memberClubNo;
        request.member_user_no = memberUserNo;
        request.period = period;
        ls_send(request);
    }

    /// <summary> 클럽 회원 멤버권한 부여하기 </summary>
    public void EditClubMemberRole(int clubNo, long memberUserNo, string role)
    {
        // The role string is sent as given.
        ClubPackets3.P_Club_Member_Role_Edit_REQ request = new ClubPackets3.P_Club_Member_Role_Edit_REQ();
        request.club_no = clubNo;
        request.member_user_no = memberUserNo;
        request.role = role;
        ls_send(request);
    }

    public void GetRingGameEventHistory(int eventNo, int blindOptionNo, int startIndex)
    {
        // Same as GetRingGameEventHistoryPage. No page size is sent, only the start index.
        RingGamePackets.P_RingGame_Event_History_REQ request = new RingGamePackets.P_RingGame_Event_History_REQ();
        request.event_no = eventNo;
        request.blind_option_no = blindOptionNo;
        request.s_idx = startIndex;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 회원 승인하기
    /// </summary>
    public void ApproveClubApplicant(int clubNo, long targetUserNo, ReviewDecision approveType)
    {
        // Same as ApproveClubApplicantDirect.
        ClubPackets3.P_Club_Applicants_Approve_REQ request = new ClubPackets3.P_Club_Applicants_Approve_REQ();
        request.club_no = clubNo;
        request.target_user_no = targetUserNo;
        request.approve_ty = approveType;
        ls_send(request);
    }

    public void SendConnectVersion(long gcKey)
    {
        PacketTypes.P_Connect_Version_REQ request = new PacketTypes.P_Connect_Version_REQ();
        // Sent over the game connection, unlike CertifyVersion.
        request.clientVer = "2.4.5.7";
        session_send(gcKey, request);
    }

    public void GetTourAutoPayoutLatest(bool isClubSng)
    {
        // Outside a game process, 0 goes in relay_gc_key, the same rule as SendServerTime.
        LiveTourPackets.P_Tour_Auto_Payout_Latest_REQ request = new LiveTourPackets.P_Tour_Auto_Payout_Latest_REQ();
        request.is_club_sng = isClubSng;
        request.relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : 0);
        ls_send(request);
    }

    /// <summary>
    /// 클럽 대리점 하부 멤버 리스트 클럽에 들어와 있으면서 하부멤버와 레벨차이 나는 사람들을 트리 형태로 내려준다.
    /// </summary>
    public void SearchClubAgentDownline(int clubNo, long agentUserNo, int startIndex, int pageSize, bool hideDownline, string search)
    {
        // hideDownline travels as is_hide_downline; search is copied unchanged.
        ClubPackets3.P_Club_Agent_Downline_Search_REQ request = new ClubPackets3.P_Club_Agent_Downline_Search_REQ();
        request.club_no = clubNo;
        request.agent_user_no = agentUserNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.is_hide_downline = hideDownline;
        request.search = search;
        ls_send(request);
    }

    public void ChangeSetting()
    {
        // The selected language is read once here and again for the JSON below. Both reads happen
        // within this one call.
        ProfileMessages.P_Setting_Change_REQ request = new ProfileMessages.P_Setting_Change_REQ();
        request.new_lang = Singleton2<LocalizationManager>.Instance.GetSelectedLanguage();
        // Settings are serialized as compact JSON. The language is written as its integer enum
        // value, next to the auto top-up use, threshold and add amount.
        Newtonsoft.Json.Linq.JObject settings = new Newtonsoft.Json.Linq.JObject(new Newtonsoft.Json.Linq.JProperty("language", (int)Singleton2<LocalizationManager>.Instance.GetSelectedLanguage()), new Newtonsoft.Json.Linq.JProperty("atu_use", RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance._popup_auto_topup.Use), new Newtonsoft.Json.Linq.JProperty("atu_set1", RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance._popup_auto_topup.FallUnder), new Newtonsoft.Json.Linq.JProperty("atu_set2", RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance._popup_auto_topup.AutoAdd));
        // Formatting.None leaves no spaces or line breaks, and the keys keep the order added, for
        // example {"language":3,"atu_use":...}.
        request.setting_json = settings.ToString(Newtonsoft.Json.Formatting.None);
        ls_send(request);
    }

    /// <summary> 모든 종류의 보유금액 조회 (로얄티, 칩(가), 머니) </summary>
    public void GetBalance(CurrencyFlags currencyBits)
    {
        // currencyBits is sent as a flags value, so one request can ask for several balances at
        // once.
        ProfileMessages.P_Get_Balance_REQ request = new ProfileMessages.P_Get_Balance_REQ();
        request.req_currency_bits = currencyBits;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 메뉴 권한 체크.
    /// </summary>
    public void CheckClubMenuPermission(long gcKey, string menuName)
    {
        // Goes to the table connection, unlike CheckClubMemberMenuPermission, which uses the lobby
        // and a club number.
        ClubPackets2.P_Club_MenuPermission_Check_REQ request = new ClubPackets2.P_Club_MenuPermission_Check_REQ();
        request.menu_name = menuName;
        session_send(gcKey, request);
    }

    /// <summary>
    /// 클럽 해체하기
    /// </summary>
    public void DisbandClub(int clubNo, string clubId)
    {
        // Sends both the club number and its id string.
        ClubPackets3.P_Club_Disband_REQ request = new ClubPackets3.P_Club_Disband_REQ();
        request.club_no = clubNo;
        request.club_id = clubId;
        ls_send(request);
    }

    /// <summary>
    /// MTT 템플릿 저장.
    /// </summary>
    public void SaveClubMttTemplate(int clubNo, TableTypeId tableType, bool isCreate, ClubPackets._s_club_mtt_templ template)
    {
        // The MTT template's table type goes into SiNo.
        ClubPackets3.P_Club_Mtt_Templ_Save_REQ request = new ClubPackets3.P_Club_Mtt_Templ_Save_REQ();
        request.club_no = clubNo;
        request.SiNo = tableType;
        request.is_create = isCreate;
        request.temp = template;
        ls_send(request);
    }

    /// <summary> 로비 메인에서 벗어나면 </summary>
    public void EndClubMainLobby()
    {
        // Empty packet; StartMainLobby carries the lobby parameters.
        ls_send(new ClubPackets3.P_Club_Main_Lobby_End_REQ());
    }

    /// <summary>
    /// 클럽 리더보드 리스트 시작
    /// </summary>
    public void StartClubTlbList(int viewUid, int clubNo, int startIndex, int pageSize, bool isInProgress)
    {
        // isInProgress narrows the list; no zero guard on viewUid.
        ClubPackets3.P_Club_TLB_List_Start_REQ request = new ClubPackets3.P_Club_TLB_List_Start_REQ();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.is_in_progress = isInProgress;
        ls_send(request);
    }

    /// <summary> 클럽 리더보드 관리 순위 보기 시작</summary>
    public void StartClubTlbManageViewRanking(int viewUid, int clubNo, int leaderboardNo, int startIndex, int pageSize)
    {
        // Opens the management ranking view; EndClubTlbManageViewRanking closes it with the same
        // viewUid.
        ClubPackets3.P_Club_TLB_Manage_View_Ranking_Start_REQ request = new ClubPackets3.P_Club_TLB_Manage_View_Ranking_Start_REQ();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        request.lb_no = leaderboardNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 위성 토너먼트 예정 리스트 시작
    /// </summary>
    public void StartSatelliteUpcomingList(int sourceTourNo, int gcIndex, int startIndex, int pageSize, int viewUid)
    {
        // Two separate guards: a missing source tour or a missing view id each stops the send.
        if (sourceTourNo == 0)
        {
            return;
        }

        if (viewUid == 0)
        {
            return;
        }

        LiveTourPackets.P_Satellite_Upcoming_List_Start_REQ request = new LiveTourPackets.P_Satellite_Upcoming_List_Start_REQ
        {
            source_tour_no = sourceTourNo,
            relay_gc_index = gcIndex,
            s_idx = startIndex,
            page_size = pageSize,
            ended_tour_view = false,
            view_uid = viewUid
        };
        ls_send(request);
    }

    /// <summary>
    /// 라이브 티켓 이력
    /// </summary>
    public void GetMeLiveTicketHistory(int viewUid, int liveTicketNo, BonusFilter historyType, int startIndex, int pageSize, long dbStartIndex, bool requestTicketList)
    {
        // Every argument is copied unchanged, including the long dbStartIndex next to the int
        // startIndex.
        ProfileMessages.P_ME_Live_Ticket_History_REQ request = new ProfileMessages.P_ME_Live_Ticket_History_REQ();
        request.view_uid = viewUid;
        request.live_ticket_no = liveTicketNo;
        request.ft_history_ty = historyType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.db_start_idx = dbStartIndex;
        request.is_request_ticket_list = requestTicketList;
        ls_send(request);
    }

    public void GetRingGameEventHistoryPage(int eventNo, int blindOptionNo, int startIndex)
    {
        // Identical to GetRingGameEventHistory.
        RingGamePackets.P_RingGame_Event_History_REQ request = new RingGamePackets.P_RingGame_Event_History_REQ();
        request.event_no = eventNo;
        request.blind_option_no = blindOptionNo;
        request.s_idx = startIndex;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 메인리스트에서 클럽 떠나기.
    /// </summary>
    public void LeaveClub(int clubNo, string clubId)
    {
        // Sends both club number and club id, as DisbandClub does.
        ClubPackets3.P_Club_Leave_Club_REQ request = new ClubPackets3.P_Club_Leave_Club_REQ();
        request.club_no = clubNo;
        request.club_id = clubId;
        ls_send(request);
    }

    /// <summary>
    /// 맴버십 구매 요청
    /// </summary>
    public void PurchaseClubMembership(int clubNo, byte membershipLevel, int days, int newMemberLimit)
    {
        // The level is a byte; the new member limit goes into a relay_ field.
        PurchasePackets.P_Club_Membership_Purchase_REQ request = new PurchasePackets.P_Club_Membership_Purchase_REQ();
        request.club_no = clubNo;
        request.membership_level = membershipLevel;
        request.days = days;
        request.relay_new_member_limit = newMemberLimit;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 리스트 종료
    /// </summary>
    public void EndClubTlbList(int viewUid, int clubNo)
    {
        // Sends the club number with viewUid; no zero guard.
        ClubPackets3.P_Club_TLB_List_End_INFO request = new ClubPackets3.P_Club_TLB_List_End_INFO();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary>
    /// 맴버십 구매 Step 1
    /// </summary>
    public void PurchaseClubMembershipStep1(int clubNo, byte membershipLevel, int currentMemberLimit, int newPrice, int newMemberLimit, int newDays)
    {
        // The current and new values are all sent in relay_ fields.
        PurchasePackets.P_Club_Membership_Purchase_Step1_REQ request = new PurchasePackets.P_Club_Membership_Purchase_Step1_REQ();
        request.club_no = clubNo;
        request.membership_level = membershipLevel;
        request.relay_cur_member_limit = currentMemberLimit;
        request.relay_new_price = newPrice;
        request.relay_new_member_limit = newMemberLimit;
        request.relay_new_day = newDays;
        ls_send(request);
    }

    /// <summary>
    /// 링게임 이벤트 이력 종료
    /// </summary>
    public void EndRingGameEventHistory()
    {
        // Empty end packet for the ring game event history.
        RingGamePackets.P_RingGame_Event_History_End_REQ request = new RingGamePackets.P_RingGame_Event_History_End_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 클럽 잔액 조회
    /// </summary>
    public void GetClubBalance(int clubNo)
    {
        ClubPackets3.P_Club_Get_Balance_REQ request = new ClubPackets3.P_Club_Get_Balance_REQ();
        // Outside a game process, 0 is sent, as in SendServerTime.
        request.relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : 0);
        // Appends to club_no_list, which the packet creates. Exactly one club is requested here.
        request.club_no_list.Add(clubNo);
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 템플릿 삭제
    /// </summary>
    public void DeleteClubTlbTemplate(int clubNo, int templateNo)
    {
        // Uses tmp_no, matching GetClubTlbTemplateView.
        ClubPackets3.P_Club_TLB_Template_Del_REQ request = new ClubPackets3.P_Club_TLB_Template_Del_REQ();
        request.club_no = clubNo;
        request.tmp_no = templateNo;
        ls_send(request);
    }

    /// <summary>
    /// [라이브 MTT] 종료한 토너먼트 보기
    /// </summary>
    public void LoadEndedTour(int tourNo)
    {
        // The packet is built first, then the wait is shown, then it is sent.
        LiveTourPackets.P_Ended_Tour_Load_REQ request = new LiveTourPackets.P_Ended_Tour_Load_REQ();
        request.tour_no = tourNo;
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_mtt_P_Ended_Tour_Load_REQ");
        ls_send(request);
    }

    /// <summary>
    /// 구독결제 Step1
    /// </summary>
    public void StartPurchaseSubscriptionStep1(string productId, MembershipChangeType buyType)
    {
        // The platform comes from AppEnvironment, not from an argument.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Purchase_Subscription_Step1_REQ");
        PurchasePackets.P_Purchase_Subscription_Step1_REQ request = new PurchasePackets.P_Purchase_Subscription_Step1_REQ();
        request.platform = AppEnvironment.Platform;
        request.product_id = productId;
        request.buy_ty = buyType;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 링게임 날짜별 데이터 조회
    /// </summary>
    public void GetClubDataRgGame(int clubNo, int tableOptionNo, string date)
    {
        // Date-specific ring game data; the date is a string.
        ClubPackets3.P_Club_Data_RG_Game_REQ request = new ClubPackets3.P_Club_Data_RG_Game_REQ();
        request.club_no = clubNo;
        request.table_option_no = tableOptionNo;
        request.date = date;
        ls_send(request);
    }

    public void EndCardSqueeze(long gcKey)
    {
        // Empty CMD packet to the table chosen by gcKey.
        PokerPackets3.P_Card_Squeeze_End_CMD request = new PokerPackets3.P_Card_Squeeze_End_CMD();
        session_send(gcKey, request);
    }

    /// <summary>
    /// 카지노칩 무료 정보 요청
    /// </summary>
    public void GetCasinoChipFreeInfo()
    {
        // Wait first, then an empty request.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_shop_P_CasinoChip_Free_Info_REQ");
        PurchasePackets.P_CasinoChip_Free_Info_REQ request = new PurchasePackets.P_CasinoChip_Free_Info_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 클럽 멤버 회원목록 허용게임 조회
    /// </summary>
    public void GetClubMemberAccessGameRequest(int clubNo, long targetUserNo, int targetClubNo)
    {
        // Same as GetClubMemberAccessGame.
        ClubPackets3.P_Club_Member_AccessGame_Get_REQ request = new ClubPackets3.P_Club_Member_AccessGame_Get_REQ();
        request.club_no = clubNo;
        request.target_user_no = targetUserNo;
        request.target_club_no = targetClubNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 회원 MENU PERMISSION 체크.
    /// </summary>
    public void CheckClubMemberMenuPermission(int clubNo, string menuName)
    {
        // Lobby variant of the permission check, keyed by club number instead of gcKey.
        ClubPackets3.P_Club_Member_MenuPermission_Check_REQ request = new ClubPackets3.P_Club_Member_MenuPermission_Check_REQ();
        request.club_no = clubNo;
        request.menu_name = menuName;
        ls_send(request);
    }

    public void SaveProfileLabels(long gcKey, List<ClubPackets.P_Profile_Label> labels)
    {
        // gcKey is data in gc_key_relay; the label list is forwarded as given.
        ProfileMessages.P_Profile_Save_Labels_REQ request = new ProfileMessages.P_Profile_Save_Labels_REQ();
        request.gc_key_relay = gcKey;
        request.data_list = labels;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 가입 신청.
    /// </summary>
    public void JoinClubWithReferrer(int clubNo, string applyMemo, string referrerUserId)
    {
        // Same as JoinClub.
        ClubPackets3.P_Club_Join_REQ request = new ClubPackets3.P_Club_Join_REQ();
        request.club_no = clubNo;
        request.club_Apply_memo = applyMemo;
        request.referrer_user_id = referrerUserId;
        ls_send(request);
    }

    /// <summary>
    /// 위성 토너먼트 예정 리스트 종료
    /// </summary>
    public void EndSatelliteUpcomingList(int viewUid)
    {
        // End counterpart of StartSatelliteUpcomingList; the guard skips an unstarted view.
        if (viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_Satellite_Upcoming_List_End_REQ
        {
            view_uid = viewUid
        });
    }

    /// <summary>
    /// 프로필 조회 , 닉네임 , 핸드 히스토리 조회
    /// </summary>
    public void GetProfileSmartHudNicknameHst(long gcKey, long targetUserNo)
    {
        // Only the target user number is sent, to the table chosen by gcKey.
        ClubPackets2.P_Profile_SmartHud_Nickname_HST_REQ request = new ClubPackets2.P_Profile_SmartHud_Nickname_HST_REQ();
        request.target_user_no = targetUserNo;
        session_send(gcKey, request);
    }

    /// <summary> 클럽 협회 클럽 리스트 전체 보기 </summary>
    public void GetClubUnionClubListAll(int clubNo)
    {
        // No paging; compare GetClubUnionClubList.
        ClubPackets3.P_Club_Union_Club_List_All_REQ request = new ClubPackets3.P_Club_Union_Club_List_All_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary> 클럽 협회 참여중인 클럽 리스트(선택 박스 사용) </summary>
    public void GetClubUnionSelectBoxClub(int clubNo, bool includeMyClub)
    {
        // includeMyClub decides whether the caller's own club is in the list.
        ClubPackets3.P_Club_Union_Select_Box_Club_REQ request = new ClubPackets3.P_Club_Union_Select_Box_Club_REQ();
        request.club_no = clubNo;
        request.include_my_club = includeMyClub;
        ls_send(request);
    }

    /// <summary>
    /// MTT 토너먼트 생성 요청.
    /// </summary>
    public void CreateClubMttGame(ClubPackets._s_club_mtt_option data)
    {
        // Gate reads data.club_no, so data must not be null.
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(data.club_no))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(data.club_no);
        }
        else
        {
            ClubPackets3.P_Club_Mtt_Create_Game_REQ request = new ClubPackets3.P_Club_Mtt_Create_Game_REQ();
            request.data = data;
            ls_send(request);
        }
    }

    public void StartTimeBank(long gcKey)
    {
        // CMD packet with no fields; SelectTimeBank uses a REQ packet.
        PokerPackets3.P_Time_Bank_Start_CMD request = new PokerPackets3.P_Time_Bank_Start_CMD();
        session_send(gcKey, request);
    }

    /// <summary>
    /// [라이브 MTT] 클럽 바이인 승인/거절
    /// </summary>
    public void ApproveClubAuthoBuyin(int tourNo, int clubNo, int unionNo, long targetUserNo, bool isApprove)
    {
        // Decides one target user's buy-in for one tour; isApprove carries the decision.
        ClubPackets3.P_Club_Autho_Buyin_Approve_REQ request = new ClubPackets3.P_Club_Autho_Buyin_Approve_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.target_user_no = targetUserNo;
        request.is_approve = isApprove;
        ls_send(request);
    }

    public void EndClubGameList(int clubNo, int viewUid)
    {
        // Sends the club number along with viewUid, unlike the other End guards.
        if (viewUid == 0)
        {
            return;
        }

        ls_send(new ClubPackets3.P_Club_Game_List_End_REQ
        {
            club_no = clubNo,
            view_uid = viewUid
        });
    }

    public void EndClubMemberTrace()
    {
        // Empty end packet.
        ls_send(new ClubPackets3.P_Club_Member_Trace_End_REQ());
    }

    /// <summary>
    /// 링게임 테이블 정보 종료
    /// </summary>
    public void EndRingGameTableInfo()
    {
        // Empty end packet.
        RingGamePackets.P_RingGame_Table_Info_End_REQ request = new RingGamePackets.P_RingGame_Table_Info_End_REQ();
        ls_send(request);
    }

    public void EditClubMemberAliasNote(int clubNo, long memberUserNo, int memberClubNo, string alias, string note)
    {
        // memberClubNo is set last in the initializer but travels with the alias and note.
        ls_send(new ClubPackets3.P_Club_Member_Alias_Note_Edit_REQ
        {
            club_no = clubNo,
            member_user_no = memberUserNo,
            alias = alias,
            note = note,
            member_club_no = memberClubNo
        });
    }

    /// <summary>
    /// IOS 로열티 구독 결제 갱신
    /// </summary>
    public void RenewIosSubscription(ushort requestUid, string transactionId, string productId, string purchaseKey)
    {
        // No wait indicator here, unlike PurchaseIosSubscription. The region fields come from the
        // same three UserAccount getters.
        ls_send(new PurchasePackets.P_IOS_Subscription_Renew_REQ
        {
            request_uid = requestUid,
            transaction_id = transactionId,
            product_id = productId,
            country = Singleton2<UserAccount>.Instance.GetApiCountryCode(),
            subdivision = Singleton2<UserAccount>.Instance.GetCountrySubdivision(),
            city = Singleton2<UserAccount>.Instance.GetCountryStateCode(),
            sbsc_purchase_key = purchaseKey
        });
    }

    /// <summary>
    /// 클럽 리더보드 리스트 관리 상세보기
    /// </summary>
    public void GetClubTlbManageViewDetail(int viewUid, int clubNo, int leaderboardNo)
    {
        // Same viewUid pattern as the other leaderboard views.
        ClubPackets3.P_Club_TLB_Manage_View_Detail_Start_REQ request = new ClubPackets3.P_Club_TLB_Manage_View_Detail_Start_REQ();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        request.lb_no = leaderboardNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 협회 클럽 목록에서 클럽 제거하기
    /// </summary>
    public void RemoveClubFromUnion(int clubNo, int targetClubNo, string targetClubId)
    {
        // Sends both the target club number and its id.
        ClubPackets3.P_Club_Union_Remove_Club_REQ request = new ClubPackets3.P_Club_Union_Remove_Club_REQ();
        request.club_no = clubNo;
        request.target_club_no = targetClubNo;
        request.target_club_id = targetClubId;
        ls_send(request);
    }

    public void SendTimeout(long gcKey, TableState tableState)
    {
        ClubPackets2.P_Timeout_REQ request = new ClubPackets2.P_Timeout_REQ();
        // The enum is cast to uint, the same form SendSelect receives directly.
        request.tableState = (uint)tableState;
        session_send(gcKey, request);
    }

    /// <summary>
    /// MTT 템플릿 상세 보기
    /// </summary>
    public void GetClubMttTemplateDetail(int clubNo, int templateNo)
    {
        // MTT template detail; same shape as the ring and SNG detail calls.
        ClubPackets3.P_Club_Mtt_Templ_Detail_REQ request = new ClubPackets3.P_Club_Mtt_Templ_Detail_REQ();
        request.club_no = clubNo;
        request.template_no = templateNo;
        ls_send(request);
    }

    public void GetSetting()
    {
        // Empty settings request; ChangeSetting sends them back.
        ls_send(new ProfileMessages.P_Setting_Get_REQ());
    }

    public void GetInboxClubList(int clubNo, int startIndex, int pageSize)
    {
        // Paged inbox list for one club.
        ProfileMessages.P_Inbox_Club_List_REQ request = new ProfileMessages.P_Inbox_Club_List_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 위성 토너먼트 진출자 내역 조회
    /// </summary>
    public void GetClubSatelliteCandidateStart(int clubNo, int unionNo, int startIndex, int pageSize, int viewUid)
    {
        // No zero guard on viewUid.
        ClubPackets3.P_Club_Satellite_Candidate_Start_REQ request = new ClubPackets3.P_Club_Satellite_Candidate_Start_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.view_uid = viewUid;
        ls_send(request);
    }

    /// <summary> 클럽 SNG 자동 예약 생성 설정/취소 </summary>
    public void EditClubSngAutoCreate(int tourNo, int clubNo, bool isAutoCreate)
    {
        // isAutoCreate goes out as auto_create_yn.
        ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ request = new ClubPackets3.P_Club_Sng_Auto_Create_Edit_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        request.auto_create_yn = isAutoCreate;
        ls_send(request);
    }

    public void SetCasinoChipFree()
    {
        // Wait first, then an empty packet.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_shop_P_CasinoChip_Free_Set_REQ");
        PurchasePackets.P_CasinoChip_Free_Set_REQ request = new PurchasePackets.P_CasinoChip_Free_Set_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 내 정보 조회
    /// </summary>
    public void GetProfileSelf(long gcKey, TableTypeId tableType = TableTypeId.none, LevelStage satelliteStage = LevelStage.none)
    {
        ClubPackets2.P_Profile_Self_Get_REQ request = new ClubPackets2.P_Profile_Self_Get_REQ();
        // Same membership rule as GetPlayerProfile: any non-zero active membership sends true.
        request.is_user_membership = Singleton2<UserAccount>.Instance.GetActiveMembership() != 0;
        request.si_no = tableType;
        request.satellite_stage = satelliteStage;
        session_send(gcKey, request);
    }

    public void EditClubLogo(int clubNo, string image, string coverImage)
    {
        // The image and cover image strings are sent as given.
        ClubPackets3.P_Club_Logo_Edit_REQ request = new ClubPackets3.P_Club_Logo_Edit_REQ();
        request.club_no = clubNo;
        request.img = image;
        request.cover_img = coverImage;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 대리점 지정한 기간의 통계 요청 및 필터 된 기간의 통계 요청
    /// </summary>
    public void SendAgentStatisticsFilterByGame(int clubNo, long agentUserNo, int agentClubNo, GameCategory2 gameType, string clientLocalTime)
    {
        ClubPackets3.P_Club_Agent_Statistics_Filter_REQ request = new ClubPackets3.P_Club_Agent_Statistics_Filter_REQ();
        request.club_no = clubNo;
        request.agent_user_no = agentUserNo;
        // agentClubNo is sent unchanged here. For example, clubNo 12 with agentClubNo 12 sends 12,
        // whereas SendAgentStatisticsFilter sends 0.
        request.agent_club_no = agentClubNo;
        request.game_ty = gameType;
        request.client_local_time = clientLocalTime;
        ls_send(request);
    }

    /// <summary>
    /// 구매 사전 요청
    /// </summary>
    public void PurchaseBefore()
    {
        // Wait first, then an empty packet.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Purchase_Before_REQ");
        PurchasePackets.P_Purchase_Before_REQ request = new PurchasePackets.P_Purchase_Before_REQ();
        ls_send(request);
    }

    /// <summary>
    /// 클럽 협회 떠나기
    /// </summary>
    public void LeaveClubUnion(int clubNo, string unionId)
    {
        // Sends the club number with the union id string.
        ClubPackets3.P_Club_Union_Leave_Union_REQ request = new ClubPackets3.P_Club_Union_Leave_Union_REQ();
        request.club_no = clubNo;
        request.union_id = unionId;
        ls_send(request);
    }

    /// <summary>
    /// 프로파일 라벨 조회
    /// </summary>
    public void GetProfilePlayerLabel(long gcKey, List<long> userList)
    {
        // gcKey is data in gc_key; the user list is forwarded as given.
        ProfileMessages.P_Profile_Player_Label_REQ request = new ProfileMessages.P_Profile_Player_Label_REQ();
        request.gc_key = gcKey;
        request.user_list = userList;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 협회 거래 기록 요청
    /// </summary>
    public void GetClubUnionTradeRecord(int clubNo, long startTime, long endTime, TransferAction tradeType, byte order, int startIndex, int pageSize, int searchClubNo)
    {
        // Same shape as GetClubTradeRecord, but with a search club number instead of search text.
        ClubPackets3.P_Club_Union_Trade_Record_REQ request = new ClubPackets3.P_Club_Union_Trade_Record_REQ();
        request.club_no = clubNo;
        request.start_time = startTime;
        request.end_time = endTime;
        request.trade_ty = tradeType;
        request.order = order;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.search_club_no = searchClubNo;
        ls_send(request);
    }

    /// <summary>
    /// THRO : 로그인.
    /// GNET : 로그인
    /// </summary>
    public void LoginV2(LoginKind loginType, LoginProvider2 accountType, string loginId, string loginPassword, bool terminatePreviousConnection)
    {
        // Device, locale, clock, domain and region values are all read from global state at the
        // moment of the call.
        ProfileMessages.P_CONN_Login_V2_REQ request = new ProfileMessages.P_CONN_Login_V2_REQ();
        request.login_ty = loginType;
        request.login_acc_ty = accountType;
        // relogin_user_no carries the stored user number only for a relogin, and 0 otherwise.
        request.relogin_user_no = ((request.login_ty == LoginKind.relogin) ? Singleton2<UserAccount>.Instance.GetUserNo() : 0);
        request.login_id = loginId;
        request.login_pw = loginPassword;
        request.lang = Singleton2<LocalizationManager>.Instance.GetSelectedLanguage();
        request.device_id = AppEnvironment.DeviceCID;
        request.device_model = UnityEngine.SystemInfo.deviceModel;
        request.device_name = UnityEngine.SystemInfo.deviceName;
        request.device_type = AppEnvironment.ClientDeviceType;
        request.platform = AppEnvironment.Platform;
        request.client_os = AppEnvironment.OSType;
        request.client_os_version = AppEnvironment.OSVersion;
        // The certify level is fixed to nomal.
        request.c_level = ClientCertifyLevel.nomal;
        // A relogin always asks the server to terminate the previous connection, whatever the
        // caller passes.
        request.terminate_pre_connection = (request.login_ty != LoginKind.relogin) ? terminatePreviousConnection : true;
        request.client_version = UnityEngine.Application.version;
        // An empty string goes out when no OneSignal id has been stored.
        request.onesignal_playerId = StringPreference.GetString("OneSignalUserID", "");
        string referrerId = Singleton2<UserAccount>.Instance.ReferrerId;
        // A stored referrer id takes precedence over any deep link.
        if (!string.IsNullOrWhiteSpace(referrerId))
        {
            // When a referrer id exists, firebase_key is set to the literal "uid".
            request.firebase_key = "uid";
            // A hyphen is inserted at index 4, so "ABCD1234" becomes "ABCD-1234". The id must be
            // at least 4 characters, or Insert throws ArgumentOutOfRangeException.
            request.firebase_value = referrerId.Insert(4, "-");
        }
        else if (!Singleton2<UserAccount>.Instance.ReferrerReceived)
        {
            // The deep link parameter is used only while no referrer has been received yet.
            KeyValuePair<string, string> keyValuePair = Singleton2<OptionsManager>.Instance.DLink.GetLastDataPair();
            // If a referrer was received but no id is stored, neither branch runs and both
            // firebase fields keep the packet defaults.
            request.firebase_key = keyValuePair.Key;
            request.firebase_value = keyValuePair.Value;
        }

        // The UTC offset in minutes and local Unix seconds let the server place the client's
        // clock.
        request.time_zone_minute = TimeHelpers.GetUtcOffsetMinutes();
        request.client_time = TimeHelpers.ToUnixSeconds(DateTime.Now, false);
        // The API domain comes from ApiClient.Domains, and the lobby domain from the registry
        // given to the constructor.
        request.api_domain = ApiClient.Domains.CurrentType;
        request.ls_domain = _domains.CurrentType;
        // Read from AppEnvironment.ServerAddress.Value.
        request.client_ip = AppEnvironment.ServerAddress.Value;
        // The region uses the same getters as the subscription methods, plus the full country
        // name.
        request.client_region = new ClubPackets.P_Region
        {
            country_code = Singleton2<UserAccount>.Instance.GetApiCountryCode(),
            country_name = Singleton2<UserAccount>.Instance.GetCountryCodeFullName(),
            subdivision = Singleton2<UserAccount>.Instance.GetCountrySubdivision(),
            city = Singleton2<UserAccount>.Instance.GetCountryStateCode()
        };
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 종료 알림 닫기
    /// </summary>
    public void EndClubTlbNotifyClose(int clubNo, int leaderboardNo)
    {
        // Closes one leaderboard end notice by club and leaderboard number.
        ClubPackets3.P_Club_TLB_End_Notify_Close_REQ request = new ClubPackets3.P_Club_TLB_End_Notify_Close_REQ();
        request.club_no = clubNo;
        request.lb_no = leaderboardNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 티켓 이동 요청.
    /// </summary>
    public void MoveClubSendTicket(int clubNo, int unionNo, int tourNo, long totalBuyin)
    {
        // totalBuyin is sent next to the club, union and tour numbers.
        ClubPackets3.P_Club_Send_Ticket_Move_REQ request = new ClubPackets3.P_Club_Send_Ticket_Move_REQ();
        request.club_no = clubNo;
        request.tour_no = tourNo;
        request.union_no = unionNo;
        request.total_buyin = totalBuyin;
        ls_send(request);
    }

    /// <summary>
    /// GOOGLE PLAY 로얄티 카지노칩 구매 시작
    /// </summary>
    public void PurchaseAosCasinoChip(ushort requestUid, string transactionId, string productId, string purchaseToken)
    {
        // Same fields as PurchaseAos, but a casino-chip packet under its own wait key.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_shop_P_AOS_Purchase_CasinoChip_REQ");
        PurchasePackets.P_AOS_Purchase_CasinoChip_REQ request = new PurchasePackets.P_AOS_Purchase_CasinoChip_REQ();
        request.request_uid = requestUid;
        request.transaction_id = transactionId;
        request.product_id = productId;
        request.purchase_token = purchaseToken;
        ls_send(request);
    }

    public void GetHndHstDetail(long gcKey, LobbyTab2 viewType, TableTypeId tableType, int clubNo, int gameOptionNo, int handIndex, int startIndex, int pageSize)
    {
        ProfileMessages.P_Hnd_Hst_Detail_REQ request = new ProfileMessages.P_Hnd_Hst_Detail_REQ();
        request.view_type = viewType;
        request.SeatNumber = tableType;
        request.club_no = clubNo;
        // Stage 0 is sent because this paged variant does not target a specific stage.
        request.stage_no = 0L;
        request.game_option_no = gameOptionNo;
        request.hand_idx = handIndex;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        // gcKey is sent raw here, with no game-process substitution.
        request.relay_gc_key = gcKey;
        ls_send(request);
    }

    public void ProposeAii(long gcKey, byte potIndex, PurchaseState buyType, long premium = 0L, List<ushort> excludeCards = null)
    {
        // potIndex is a byte, and premium defaults to 0L.
        PokerPackets3.P_AII_Propose_REQ request = new PokerPackets3.P_AII_Propose_REQ();
        request.potIdx = potIndex;
        request.buy_ty = buyType;
        request.premium = premium;
        // A null card list is replaced with an empty list, so the packet never carries null.
        request.excludeCardValList = ((excludeCards == null) ? new List<ushort>() : excludeCards);
        session_send(gcKey, request);
    }

    /// <summary>
    /// 핸드 히스토리 상세 (테이블 지정)
    /// </summary>
    public void GetHndHstDetailWithTable(long gcKey, LobbyTab2 viewType, TableTypeId tableType, int clubNo, int gameOptionNo, long stageNo, int sessionKey, int gsNo, int tableNo, int handIndex)
    {
        ProfileMessages.P_Hnd_Hst_Detail_REQ request = new ProfileMessages.P_Hnd_Hst_Detail_REQ();
        request.view_type = viewType;
        request.SeatNumber = tableType;
        request.club_no = clubNo;
        request.stage_no = stageNo;
        request.game_option_no = gameOptionNo;
        request.hand_idx = handIndex;
        // This variant targets a single hand by stage, session and table, so paging is sent as
        // 0/0.
        request.s_idx = 0;
        request.page_size = 0;
        request.relay_gc_key = gcKey;
        // The session key, game server number and table number together pin down the single hand.
        request.session_key = sessionKey;
        request.GameServerNumber = gsNo;
        request.table_no = tableNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 회원 상세 보기
    /// </summary>
    public void GetClubMemberDetail(int clubNo, int memberClubNo, long memberUserNo)
    {
        // Detail of one member; memberClubNo identifies which club the member belongs to.
        ClubPackets3.P_Club_Member_Detail_REQ request = new ClubPackets3.P_Club_Member_Detail_REQ();
        request.club_no = clubNo;
        request.member_club_no = memberClubNo;
        request.member_user_no = memberUserNo;
        ls_send(request);
    }

    public void GetTourBlindsInfo(bool isClubGame, int tourNo, int gcKey)
    {
        // Relay key chosen by the same game-process rule as GetBlindsDetailInfo.
        ls_send(new LiveTourPackets.P_Tour_Blinds_Info_REQ
        {
            is_club_game = isClubGame,
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            tour_no = tourNo
        });
    }

    public void ApproveClubChipRequest(int clubNo, bool applyAll, int chipRequestIndex, ReviewDecision approveType)
    {
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(clubNo))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(clubNo);
        }
        else
        {
            // applyAll with chipRequestIndex lets one packet approve a single request or all of
            // them.
            ClubPackets3.P_Club_Chip_Request_Approve_REQ request = new ClubPackets3.P_Club_Chip_Request_Approve_REQ();
            request.club_no = clubNo;
            request.is_apply_all = applyAll;
            request.chip_request_idx = chipRequestIndex;
            request.approve_ty = approveType;
            ls_send(request);
        }
    }

    public void ClaimBackClubAgent(ClubPackets._s_club_agent_sendout_claimback_data data)
    {
        // Forwards the agent data struct with no expiry gate.
        ClubPackets3.P_Club_Agent_Claim_Back_REQ request = new ClubPackets3.P_Club_Agent_Claim_Back_REQ();
        request.data = data;
        ls_send(request);
    }

    /// <summary> 운영매니저 리스트 </summary>
    public void GetClubAdminMainMember(int clubNo)
    {
        // Admin member list for one club.
        ClubPackets3.P_Club_Admin_Main_Member_REQ request = new ClubPackets3.P_Club_Admin_Main_Member_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    public void GetInboxSystemList(LanguageCode language)
    {
        // System inbox list in the chosen language.
        ProfileMessages.P_Inbox_System_List_REQ request = new ProfileMessages.P_Inbox_System_List_REQ();
        request.lang = language;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 상세보기 조회 종료
    /// </summary>
    public void EndClubTlbViewRanking(int viewUid, int clubNo)
    {
        // Sends viewUid with the club number; no zero guard.
        ClubPackets3.P_Club_TLB_View_Ranking_End_INFO request = new ClubPackets3.P_Club_TLB_View_Ranking_End_INFO();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary> RIT 제안 신청. </summary>
    public void ProposeRit(long gcKey, BuyinMultiplier multiplier)
    {
        // The multiplier goes out as ritTy to the table chosen by gcKey.
        PokerPackets3.P_RIT_PROPOSE_REQ request = new PokerPackets3.P_RIT_PROPOSE_REQ();
        request.ritTy = multiplier;
        session_send(gcKey, request);
    }

    /// <summary>
    /// 게임 실제 시작
    /// </summary>
    public void StartClubGame(long gcKey)
    {
        // Empty packet for the table chosen by gcKey.
        ClubPackets2.P_Club_Game_Start_REQ request = new ClubPackets2.P_Club_Game_Start_REQ();
        session_send(gcKey, request);
    }

    /// <summary>
    /// 애드 온 상품 구매가능 체크.
    /// </summary>
    public void CheckTgmAddon(long gcKey, AddonType type)
    {
        // Checks the addon; SendTgmAddon sends the same type to buy it.
        TournamentPackets.P_TGM_AddonCheck_REQ request = new TournamentPackets.P_TGM_AddonCheck_REQ();
        request.type = type;
        session_send(gcKey, request);
    }

    public void CreateClub(string clubName, string clubImage)
    {
        // Uses the IapPurchase wait style with a format string, unlike CreateClubRequest, which
        // uses the plain style and a key.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.IapPurchase, "<color=#ED270C>{0}</color>");
        // Fills the same four fields as CreateClubRequest.
        ClubPackets3.P_Club_Create_REQ request = new ClubPackets3.P_Club_Create_REQ();
        request.club_name = clubName;
        request.club_img = clubImage;
        request.club_notice = string.Empty;
        request.club_cover_img = string.Empty;
        ls_send(request);
    }

    public void SetChipRequestAutoReject(int clubNo, bool isAutoReject)
    {
        // isAutoReject is sent for one club.
        ClubPackets3.P_Club_Chip_Request_Set_Auto_Reject_REQ request = new ClubPackets3.P_Club_Chip_Request_Set_Auto_Reject_REQ();
        request.club_no = clubNo;
        request.is_auto_reject = isAutoReject;
        ls_send(request);
    }

    public void SelectClubTlbTemplateClubs(int clubNo, int startIndex, int pageSize, string search)
    {
        // Paged, searched club list for template selection.
        ClubPackets3.P_Club_TLB_Template_Select_Clubs_REQ request = new ClubPackets3.P_Club_TLB_Template_Select_Clubs_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.search = search;
        ls_send(request);
    }

    /// <summary> 클럽 잭팟 충전 </summary>
    public void TopupClubJackpot(int clubNo, int unionNo, long topupChip)
    {
        // topupChip is sent next to the club and union numbers.
        ClubPackets3.P_Club_Jackpot_Topup_REQ request = new ClubPackets3.P_Club_Jackpot_Topup_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.topup_chip = topupChip;
        ls_send(request);
    }

    /// <summary>
    /// 리바이 요청.
    /// </summary>
    public void RebuyTgm(long gcKey, RebuyAction type)
    {
        // The rebuy type goes to the table chosen by gcKey.
        TournamentPackets.P_TGM_Rebuy_REQ request = new TournamentPackets.P_TGM_Rebuy_REQ();
        request.type = type;
        session_send(gcKey, request);
    }

    /// <summary>
    /// 커리어 메인 요청.
    /// </summary>
    public void GetCareerMain(int searchClubNo, GameCategory2 gameType)
    {
        // Search club and game type are copied unchanged.
        ProfileMessages.P_Career_Main_REQ request = new ProfileMessages.P_Career_Main_REQ();
        request.search_club_no = searchClubNo;
        request.game_ty = gameType;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 대리점 보유 크레딧 부여하기.
    /// </summary>
    public void GrantClubAgentCredit(int clubNo, long agentUserNo, int startIndex, int pageSize)
    {
        // Sends paging fields for one agent, with no amount.
        ClubPackets3.P_Club_Agent_Grant_Credit_REQ request = new ClubPackets3.P_Club_Agent_Grant_Credit_REQ();
        request.club_no = clubNo;
        request.agent_user_no = agentUserNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// 내 핸드 통계 조회 요청
    /// </summary>
    public void GetProfileSmartBoxSelfStats(long gcKey)
    {
        // Empty packet built inline for the table chosen by gcKey.
        session_send(gcKey, new ClubPackets2.P_Profile_SmartBox_Self_Stats_REQ());
    }

    public void PurchaseAosSubscription(ushort requestUid, string productId, string purchaseToken, string purchaseKey, MembershipChangeType buyType = MembershipChangeType.none)
    {
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_AOS_Purchase_Subscription_REQ");
        ls_send(new PurchasePackets.P_AOS_Purchase_Subscription_REQ
        {
            request_uid = requestUid,
            product_id = (string.IsNullOrEmpty(productId) ? "" : productId),
            purchase_token = (string.IsNullOrEmpty(purchaseToken) ? "" : purchaseToken),
            buy_ty = buyType,
            country = Singleton2<UserAccount>.Instance.GetApiCountryCode(),
            subdivision = Singleton2<UserAccount>.Instance.GetCountrySubdivision(),
            city = Singleton2<UserAccount>.Instance.GetCountryStateCode(),
            sbsc_purchase_key = purchaseKey
        });
    }

    /// <summary>
    /// 클럽 생성하기
    /// </summary>
    public void CreateClubRequest(string clubName, string clubImage)
    {
        // Plain wait style with a named key, then the same four fields as CreateClub.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Club_Create_REQ");
        ClubPackets3.P_Club_Create_REQ request = new ClubPackets3.P_Club_Create_REQ();
        request.club_name = clubName;
        request.club_img = clubImage;
        request.club_notice = string.Empty;
        request.club_cover_img = string.Empty;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 상금 풀 조회
    /// </summary>
    public void GetClubPrizePool(TableTypeId gameType, int startIndex, int pageSize)
    {
        // gameType is a TableTypeId here, written to game_type.
        ClubPackets3.P_Club_Prize_Pool_REQ request = new ClubPackets3.P_Club_Prize_Pool_REQ();
        request.game_type = gameType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    public void GetChatBefore(long gcKey)
    {
        // Empty packet for the table chosen by gcKey.
        ClubPackets2.P_Chat_Before_REQ request = new ClubPackets2.P_Chat_Before_REQ();
        session_send(gcKey, request);
    }

    /// <summary>
    /// 클럽 협회 초대 코드로 클럽 가입하기
    /// </summary>
    public void JoinClubUnion(int clubNo, int unionNo)
    {
        // unionNo is written to the field spelled uinon_no.
        ClubPackets3.P_Club_Union_Join_REQ request = new ClubPackets3.P_Club_Union_Join_REQ();
        request.club_no = clubNo;
        request.uinon_no = unionNo;
        ls_send(request);
    }

    /// <summary>
    /// 프로필 정보
    /// </summary>
    public void StartProfileChangeBefore()
    {
        // Identical to RequestProfileChangeBefore.
        ProfileMessages.P_Profile_Change_Before_REQ request = new ProfileMessages.P_Profile_Change_Before_REQ();
        ls_send(request);
    }

    /// <summary> 클럽 관리 타임존 설정 </summary>
    public void EditClubAdminTimeZone(int clubNo, short timeZoneMinute)
    {
        // The time zone is sent in minutes as a short.
        ClubPackets3.P_Club_Admin_Time_Zone_Edit_REQ request = new ClubPackets3.P_Club_Admin_Time_Zone_Edit_REQ();
        request.club_no = clubNo;
        request.time_zone_minute = timeZoneMinute;
        ls_send(request);
    }

    /// <summary>
    /// 친구 추천 추천인 보상 요청
    /// </summary>
    public void SendReferFriendReferrerReward(int friendCount, string email)
    {
        // Sends the friend count with the email, unlike the referee reward.
        ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_REQ request = new ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_REQ();
        request.friend_cnt = friendCount;
        request.email = email;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 멤버십 정보 요청.
    /// </summary>
    public void GetClubMembershipInfo(int clubNo)
    {
        // Membership information for one club.
        PurchasePackets.P_Club_Membership_Info_REQ request = new PurchasePackets.P_Club_Membership_Info_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 메인 로비 인게임 요청
    /// </summary>
    public void RequestClubMainLobbyInGame()
    {
        // Empty packet.
        ls_send(new ClubPackets3.P_Club_Main_Lobby_InGame_REQ());
    }

    /// <summary>
    /// 클럽 리더보드 리스트 관리 리스트 종료
    /// </summary>
    public void EndClubTlbManageList(int viewUid, int clubNo)
    {
        // Sends viewUid with the club number; no zero guard.
        ClubPackets3.P_Club_TLB_Manage_List_End_INFO request = new ClubPackets3.P_Club_TLB_Manage_List_End_INFO();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 대리점 member 하부 연결/해제
    /// </summary>
    public void LinkClubMemberAgentUpline(int clubNo, bool isLink, long memberUserNo, long agentUserNo)
    {
        // isLink decides whether the member is linked to or unlinked from the agent.
        ClubPackets3.P_Club_Member_Agent_Upline_Link_REQ request = new ClubPackets3.P_Club_Member_Agent_Upline_Link_REQ();
        request.club_no = clubNo;
        request.is_link = isLink;
        request.member_user_no = memberUserNo;
        request.agent_user_no = agentUserNo;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 리더보드 템플릿 목록
    /// </summary>
    public void GetClubTlbTemplateList(int clubNo, int startTemplateNo, int pageSize)
    {
        // startTemplateNo is a template number, not an index, and goes into start_tmp_no.
        ClubPackets3.P_Club_TLB_Template_List_REQ request = new ClubPackets3.P_Club_TLB_Template_List_REQ();
        request.club_no = clubNo;
        request.start_tmp_no = startTemplateNo;
        request.page_size = pageSize;
        ls_send(request);
    }

    public void GetTourAutoPayoutDetailStep2(int awardSetNo, ushort enrollStart)
    {
        // enrollStart is a ushort and is sent with the award set number.
        LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_REQ request = new LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_REQ();
        request.award_set_no = awardSetNo;
        request.enroll_start = enrollStart;
        ls_send(request);
    }

    public void GetClubAdminGameHistory(int clubNo, GameCategory2 gameType, int startIndex, int pageSize, int requestUid)
    {
        ClubPackets3.P_Club_Admin_Game_History_REQ request = new ClubPackets3.P_Club_Admin_Game_History_REQ();
        request.club_no = clubNo;
        request.game_ty = gameType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        // Narrowed to ushort the same way as GetCareerGameHistory.
        request.request_uid = (ushort)requestUid;
        ls_send(request);
    }

    /// <summary>
    /// 클럽 링게임 테이블 : 상세보기 -> 최초 요청
    /// </summary>
    public void StartClubRgDetail(int clubNo, int tableNo, out ushort requestUid)
    {
        // A key is always allocated and handed back through the out parameter, even when tableNo
        // is 0 and nothing is sent.
        requestUid = RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key_2();
        // Table 0 means no table. No wait indicator is shown and no request is sent.
        if (tableNo == 0)
        {
            return;
        }

        // Only reached when tableNo is non-zero, so the wait never appears for table 0.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Club_RG_Detail_Start_REQ");
        ClubPackets3.P_Club_RG_Detail_Start_REQ request = new ClubPackets3.P_Club_RG_Detail_Start_REQ();
        // The key allocated above travels in request_uid; EndClubRgDetail sends it back.
        request.request_uid = requestUid;
        request.club_no = clubNo;
        request.table_no = tableNo;
        ls_send(request);
    }

    /// <summary>
    /// 백그라운드 진입 알림
    /// </summary>
    public void SendAppBackground(long gcKey, bool isBackground)
    {
        // isBackground reports the app's state to the table chosen by gcKey.
        ClubPackets2.P_App_Background_INFO request = new ClubPackets2.P_App_Background_INFO();
        request.is_background = isBackground;
        session_send(gcKey, request);
    }

    /// <summary>
    /// Asks the table's game server for the table again (it answers with the table entry, marked as a
    /// refresh). The packet has no field for isReconnect: a rejoin after a lobby reconnect and a plain
    /// refresh send the same request.
    /// </summary>
    public void RequestTableInfo(long gcKey, bool isReconnect)
    {
        // A new empty packet is built per call.
        session_send(gcKey, new PacketTypes.P_App_Refresh_REQ());
    }

    /// <summary>
    /// 클럽 리더보드 리스트 관리 상세보기
    /// </summary>
    public void StartClubTlbManageView(int clubNo, int leaderboardNo)
    {
        // Same packet as GetClubTlbManageView.
        ClubPackets3.P_Club_TLB_Manage_View_REQ request = new ClubPackets3.P_Club_TLB_Manage_View_REQ();
        request.club_no = clubNo;
        request.lb_no = leaderboardNo;
        ls_send(request);
    }

    /// <summary>
    /// 티켓 이력 조회
    /// </summary>
    public void GetMeTicketHistoryPage(int viewUid, int ticketNo, ClaimFilter historyType, int startIndex, int pageSize, long dbStartIndex, bool requestTicketList)
    {
        // Identical to GetMeTicketHistory.
        ProfileMessages.P_ME_Ticket_History_REQ request = new ProfileMessages.P_ME_Ticket_History_REQ();
        request.view_uid = viewUid;
        request.ticket_no = ticketNo;
        request.ft_history_ty = historyType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.db_start_idx = dbStartIndex;
        request.is_request_ticket_list = requestTicketList;
        ls_send(request);
    }

    /// <summary>
    /// 클럽, 협회 코드 검색.
    /// </summary>
    public void JoinClubSearch(string clubNameOrId, string referrerUserId)
    {
        ClubPackets3.P_Club_Join_Search_REQ request = new ClubPackets3.P_Club_Join_Search_REQ();
        // The search id is cached before the packet is built, so the cache changes even if the
        // send fails.
        Singleton2<ClubLobbyManager>.Instance.RecentSearchId = clubNameOrId;
        // The referrer id is cached with its hyphens stripped, while the request carries it
        // unchanged. referrerUserId must not be null, because Replace is called on it.
        Singleton2<ClubLobbyManager>.Instance.RecentSearchReferrerId = referrerUserId.Replace("-", string.Empty);
        // Both strings are sent unchanged.
        request.club_name_or_id = clubNameOrId;
        request.referrer_user_id = referrerUserId;
        ls_send(request);
    }

    /// <summary>
    /// 친구 초대 이벤트 친구 정보 요청
    /// </summary>
    public void GetReferFriendEvent()
    {
        // Wait first, then an empty packet.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_P_Refer_Friend_Event_Get_REQ");
        ProtocolMessages.P_Refer_Friend_Event_Get_REQ request = new ProtocolMessages.P_Refer_Friend_Event_Get_REQ();
        ls_send(request);
    }

    /// <summary> 클럽 SENDOUT 지급하기 </summary>
    public void SendOutClub(ClubPackets._s_club_sendout_claimback_data data)
    {
        // Gate reads data.club_no, so data must not be null.
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(data.club_no))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(data.club_no);
        }
        else
        {
            ClubPackets3.P_Club_Send_Out_REQ request = new ClubPackets3.P_Club_Send_Out_REQ();
            request.data = data;
            ls_send(request);
        }
    }

    /// <summary> [라이브 MTT] 등록 </summary>
    public void RegisterLiveTour(int liveTourNo, bool useBuyinTicket = false)
    {
        // useBuyinTicket defaults to false.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_mtt_P_Live_Tour_Register_REQ");
        LiveTourPackets.P_Live_Tour_Register_REQ request = new LiveTourPackets.P_Live_Tour_Register_REQ();
        request.live_tour_no = liveTourNo;
        request.buyin_ticket = useBuyinTicket;
        ls_send(request);
    }

    /// <summary>
    /// 데이터 내보내기
    /// </summary>
    public void ExportClubData(int clubNo, string email, string fromDate, string toDate, short timeZoneMinute, bool selClubMemberBalance, bool selUnionData, bool selUnionMemberBalance, bool selTradeRecord, bool selDiamondStatement, bool selLeaderboardResult)
    {
        // The six selection flags are set in a different order than the parameters, which has no
        // effect on the packet.
        ClubPackets3.P_Club_Data_Export_REQ request = new ClubPackets3.P_Club_Data_Export_REQ();
        request.club_no = clubNo;
        request.email = email;
        request.from_date = fromDate;
        request.to_date = toDate;
        request.time_zone_minute = timeZoneMinute;
        request.sel_club_member_balance = selClubMemberBalance;
        request.sel_trade_record = selTradeRecord;
        request.sel_diamond_statement = selDiamondStatement;
        request.sel_union_data = selUnionData;
        request.sel_union_member_balance = selUnionMemberBalance;
        request.sel_leaderboard_result = selLeaderboardResult;
        ls_send(request);
    }

    /// <summary> 클럽 협회 크레딧 메인 조회 </summary>
    public void GetClubUnionCreditMain(int clubNo, byte order, int startIndex, int pageSize)
    {
        // The order byte and paging are copied unchanged.
        ClubPackets3.P_Club_Union_Credit_Main_REQ request = new ClubPackets3.P_Club_Union_Credit_Main_REQ();
        request.club_no = clubNo;
        request.order = order;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    /// <summary>
    /// MTT 상금 보기 시작
    /// </summary>
    public void StartMttPrize(int clubNo, int tourNo, int viewUid, int gcKey)
    {
        // Both a tour and a view id are required before anything is sent.
        if (tourNo == 0 || viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_MTT_Prize_Start_REQ
        {
            tour_no = tourNo,
            club_no = clubNo,
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            view_uid = viewUid
        });
    }

    /// <summary>
    /// 클럽 팝업 공지 조회.
    /// </summary>
    public void GetPopupNotice(int clubNo, long noticeTime)
    {
        // Only club_no reaches the packet.
        ClubPackets3.P_Club_Popup_Notice_Get_REQ request = new ClubPackets3.P_Club_Popup_Notice_Get_REQ();
        request.club_no = clubNo;
        // noticeTime is accepted but not sent.
        ls_send(request);
    }

    /// <summary>
    /// MTT 상금 보기 종료
    /// </summary>
    public void EndMttPrize(int viewUid, int gcKey)
    {
        // Only viewUid is checked.
        if (viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_MTT_Prize_End_REQ
        {
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            view_uid = viewUid
        });
    }

    public void SendAgentStatisticsFilter(int clubNo, GameCategory2 gameType, long agentUserNo, int agentClubNo, string clientLocalTime, string fromDate = "", string toDate = "")
    {
        ClubPackets3.P_Club_Agent_Statistics_Filter_REQ request = new ClubPackets3.P_Club_Agent_Statistics_Filter_REQ();
        request.club_no = clubNo;
        request.game_ty = gameType;
        request.agent_user_no = agentUserNo;
        // Same rule as GetClubAgentStatistics: when agentClubNo equals clubNo, 0 is sent.
        request.agent_club_no = ((clubNo == agentClubNo) ? 0 : agentClubNo);
        request.client_local_time = clientLocalTime;
        request.from_date = fromDate;
        request.to_date = toDate;
        ls_send(request);
    }

    public void ConfirmRit(long gcKey, bool isAccept)
    {
        // isAccept is sent to the table chosen by gcKey.
        PokerPackets3.P_RIT_CONFIRM_REQ request = new PokerPackets3.P_RIT_CONFIRM_REQ();
        request.isAccept = isAccept;
        session_send(gcKey, request);
    }

    /// <summary>
    /// SNG 템플릿으로 토너먼트 생성 요청.
    /// </summary>
    public void CreateSngTemplateGame(int clubNo, TableTypeId tableType, int templateNo, long startDate, long regStartDate = 0L)
    {
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(clubNo))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(clubNo);
        }
        else
        {
            // Same gate as CreateMttTemplateGame, then the table type, template and club are sent.
            ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ request = new ClubPackets3.P_Club_Sng_Templ_Create_Game_REQ();
            request.club_no = clubNo;
            // startDate and regStartDate are accepted but not sent, unlike CreateMttTemplateGame.
            request.si_no = tableType;
            request.template_no = templateNo;
            ls_send(request);
        }
    }

    public void SendTgmAddon(long gcKey, AddonType type)
    {
        // Buy counterpart of CheckTgmAddon, with the same type field.
        TournamentPackets.P_TGM_Addon_REQ request = new TournamentPackets.P_TGM_Addon_REQ();
        request.type = type;
        session_send(gcKey, request);
    }

    public void ResendDataExportHistory(int clubNo, int exportNo, string email)
    {
        // Names one export by exportNo and the email to resend it to.
        ClubPackets3.P_Club_Data_Export_History_Resend_REQ request = new ClubPackets3.P_Club_Data_Export_History_Resend_REQ();
        request.club_no = clubNo;
        request.export_no = exportNo;
        request.email = email;
        ls_send(request);
    }

    public void RedeemLuxonpay(long tdollarAmount)
    {
        // Wait first, then only the amount is sent.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_mtt_P_Live_Tour_Redeem_Luxon_REQ");
        LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_REQ request = new LiveTourPackets.P_Live_Tour_Redeem_Luxonpay_REQ();
        request.tdollar_amount = tdollarAmount;
        ls_send(request);
    }

    public void GetProfileKyc()
    {
        // Empty KYC request.
        ProfileMessages.P_Profile_KYC_Get_REQ request = new ProfileMessages.P_Profile_KYC_Get_REQ();
        ls_send(request);
    }

    public void EditPopupNotice(int clubNo, string title, string body, long startTime, long endTime)
    {
        // The title, body and time window are copied unchanged.
        ClubPackets3.P_Club_Popup_Notice_Edit_REQ request = new ClubPackets3.P_Club_Popup_Notice_Edit_REQ();
        request.club_no = clubNo;
        request.title = title;
        request.body = body;
        request.start_time = startTime;
        request.end_time = endTime;
        ls_send(request);
    }

    public void CancelUnionCreate(int clubNo)
    {
        // Cancels union creation for one club.
        ClubPackets3.P_Club_Union_Create_Cancel_REQ request = new ClubPackets3.P_Club_Union_Create_Cancel_REQ();
        request.club_no = clubNo;
        ls_send(request);
    }

    public void StartSatelliteUpcoming(int clubNo, int unionNo, int tourNo, int startIndex, int pageSize, int viewUid, long gcKey)
    {
        // No zero guard, unlike StartSatelliteUpcomingList, and gcKey is sent raw.
        ClubPackets3.P_Club_Satellite_Upcoming_Start_REQ request = new ClubPackets3.P_Club_Satellite_Upcoming_Start_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.tour_no = tourNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.view_uid = viewUid;
        request.relay_gc_key = gcKey;
        ls_send(request);
    }

    public void ClaimBackClub(ClubPackets._s_club_sendout_claimback_data data)
    {
        // Gate reads data.club_no, so data must not be null.
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(data.club_no))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(data.club_no);
        }
        else
        {
            ClubPackets3.P_Club_Claim_Back_REQ request = new ClubPackets3.P_Club_Claim_Back_REQ();
            request.data = data;
            ls_send(request);
        }
    }

    public void GetPubHndHstMain()
    {
        // Empty packet.
        ProfileMessages.P_Pub_Hnd_Hst_Main_REQ request = new ProfileMessages.P_Pub_Hnd_Hst_Main_REQ();
        ls_send(request);
    }

    public void SendTicketPretestMemberDetail(int clubNo, long targetUserNo, int targetClubNo, int tourNo)
    {
        // Pretest with the same targ_ fields as SendClubMemberDetailTicket, without the voucher
        // values.
        ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ request = new ClubPackets3.P_Club_Member_Detail_Send_Ticket_Pretest_REQ();
        request.club_no = clubNo;
        request.targ_user_no = targetUserNo;
        request.targ_club_no = targetClubNo;
        request.tour_no = tourNo;
        ls_send(request);
    }

    public void GetMyTicketList(int startIndex, int pageSize)
    {
        // Same as GetMyTicketListPage.
        LiveTourPackets.P_My_Ticket_List_REQ request = new LiveTourPackets.P_My_Ticket_List_REQ();
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    public void EndSatelliteCandidateInfo(int viewUid)
    {
        // No zero guard on viewUid.
        ClubPackets3.P_Club_Satellite_Candidate_End_INFO request = new ClubPackets3.P_Club_Satellite_Candidate_End_INFO();
        request.view_uid = viewUid;
        ls_send(request);
    }

    public void UseClubJackpot(int clubNo, int unionNo, bool useJackpot)
    {
        // useJackpot turns the jackpot on or off for the club and union.
        ClubPackets3.P_Club_Jackpot_Use_REQ request = new ClubPackets3.P_Club_Jackpot_Use_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.use_jackpot = useJackpot;
        ls_send(request);
    }

    public void GetClubDataList(int clubNo, int startIndex, int pageSize, string fromDate, string toDate)
    {
        // Paged data list with a date range sent as strings.
        ClubPackets3.P_Club_Data_List_REQ request = new ClubPackets3.P_Club_Data_List_REQ();
        request.club_no = clubNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.from_date = fromDate;
        request.to_date = toDate;
        ls_send(request);
    }

    public void ShowPCardOpen(long gcKey, CoButtonFlags buttonFlag, List<ushort> cards)
    {
        PokerPackets3.P_Show_PCard_Open_REQ request = new PokerPackets3.P_Show_PCard_Open_REQ();
        // The flag is cast to uint, and the nested rPCards must already exist on a fresh packet.
        request.btnFlag = (uint)buttonFlag;
        request.rPCards.cards = cards;
        session_send(gcKey, request);
    }

    public void KickOutProfile(long gcKey, long userNo, string menuName)
    {
        // Sends the user and menu name to the table chosen by gcKey.
        ClubPackets2.P_Profile_Kick_Out_REQ request = new ClubPackets2.P_Profile_Kick_Out_REQ();
        request.user_no = userNo;
        request.menu_name = menuName;
        session_send(gcKey, request);
    }

    public void EndMttPlayers(int gcKey, int viewUid)
    {
        // Only viewUid is checked.
        if (viewUid == 0)
        {
            return;
        }

        ls_send(new LiveTourPackets.P_MTT_Players_End_REQ
        {
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            view_uid = viewUid
        });
    }

    public void RegisterLiveTourRalverel(string nickname, long tdollarAmount)
    {
        // Uses the IapPurchase wait style with "label".
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.IapPurchase, "label");
        LiveTourPackets.P_Live_Tour_Register_RALVEREL_REQ request = new LiveTourPackets.P_Live_Tour_Register_RALVEREL_REQ();
        request.ralverel_nickname = nickname;
        request.tdollar_amount = tdollarAmount;
        ls_send(request);
    }

    public void GetClubGameResultDetailTg(long gcKey, int tourNo, int startIndex, int pageSize)
    {
        // gcKey is sent as data in gc_key.
        ClubPackets3.P_Club_Game_Result_Detail_TG_REQ request = new ClubPackets3.P_Club_Game_Result_Detail_TG_REQ();
        request.gc_key = gcKey;
        request.tour_no = tourNo;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    public void StartPurchaseSubscriptionBefore()
    {
        // Wait first, then an empty packet.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Purchase_Subscription_Before_REQ");
        ls_send(new PurchasePackets.P_Purchase_Subscription_Before_REQ());
    }

    public void GetMeTDollarHistory(int viewUid, PrizeState historyType, int startIndex, int pageSize, long dbStartIndex)
    {
        // Same paging fields as the ticket history, with no ticket number.
        ProfileMessages.P_ME_TDollar_History_REQ request = new ProfileMessages.P_ME_TDollar_History_REQ();
        request.view_uid = viewUid;
        request.ft_history_ty = historyType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.db_start_idx = dbStartIndex;
        ls_send(request);
    }

    public void EditClubName(int clubNo, string clubName, string clubImage)
    {
        // Wait first; the name and image are sent together.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Club_Name_Edit_REQ");
        ClubPackets3.P_Club_Name_Edit_REQ request = new ClubPackets3.P_Club_Name_Edit_REQ();
        request.club_no = clubNo;
        request.club_name = clubName;
        request.club_img = clubImage;
        ls_send(request);
    }

    public void CheckClubUnionCredit(int clubNo, List<int> clubList)
    {
        // Checks credit for a list of clubs in one packet.
        ClubPackets3.P_Club_Union_Credit_Check_REQ request = new ClubPackets3.P_Club_Union_Credit_Check_REQ();
        request.club_no = clubNo;
        request.club_list = clubList;
        ls_send(request);
    }

    public void GetClubUnionRestrictGame(int clubNo, int targetClubNo)
    {
        // Get counterpart of SetClubUnionRestrictGame.
        ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ request = new ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ();
        request.club_no = clubNo;
        request.target_club_no = targetClubNo;
        ls_send(request);
    }

    public void GetMeTicketHistory(int viewUid, int ticketNo, ClaimFilter historyType, int startIndex, int pageSize, long dbStartIndex, bool requestTicketList)
    {
        // Same as GetMeTicketHistoryPage.
        ProfileMessages.P_ME_Ticket_History_REQ request = new ProfileMessages.P_ME_Ticket_History_REQ();
        request.view_uid = viewUid;
        request.ticket_no = ticketNo;
        request.ft_history_ty = historyType;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.db_start_idx = dbStartIndex;
        request.is_request_ticket_list = requestTicketList;
        ls_send(request);
    }

    public void RegisterMttAuthoBuyin(int clubNo, int tourNo, int unionNo, int gcIndex = -1)
    {
        // gcIndex defaults to -1, the same no-table value RegisterMttBefore uses.
        LiveTourPackets.P_MTT_Autho_Buyin_Registration_REQ request = new LiveTourPackets.P_MTT_Autho_Buyin_Registration_REQ();
        request.club_no = clubNo;
        request.union_no = unionNo;
        request.tour_no = tourNo;
        request.relay_gc_index = gcIndex;
        ls_send(request);
    }

    public void CreateClubGameBefore(int clubNo, bool isUnion)
    {
        // Returns early on expiry, so the wait indicator is shown only when the request will be
        // sent.
        if (Singleton2<ClubLobbyManager>.Instance.IsClubMembershipExpired(clubNo))
        {
            Singleton2<PopupManager3>.Instance.ShowMembershipExpiration(clubNo);
            return;
        }

        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_Club_Create_Game_Before_REQ");
        ClubPackets3.P_Club_Create_Game_Before_REQ request = new ClubPackets3.P_Club_Create_Game_Before_REQ();
        request.club_no = clubNo;
        request.is_union = isUnion;
        ls_send(request);
    }

    public void EndClubTlbManageDetail(int viewUid, int clubNo)
    {
        // Sends viewUid with the club number; no zero guard.
        ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO request = new ClubPackets3.P_Club_TLB_Manage_View_Detail_End_INFO();
        request.view_uid = viewUid;
        request.club_no = clubNo;
        ls_send(request);
    }

    public void DeleteClubTemplate(int clubNo, TableTypeId tableType, int templateNo)
    {
        // Deletes one template, identified by table type and number.
        ClubPackets3.P_Club_Templ_Delete_REQ request = new ClubPackets3.P_Club_Templ_Delete_REQ();
        request.club_no = clubNo;
        request.si_no = tableType;
        request.template_no = templateNo;
        ls_send(request);
    }

    public void StartMttDetailInfo(long gcKey, int tourNo, byte entryNo, int clubNo, bool isManager, int viewUid)
    {
        // Both checks guard the send, in the order viewUid then tourNo.
        if (viewUid == 0 || tourNo == 0)
        {
            return;
        }

        // The relay key follows the game-process rule, and manager_yn carries isManager.
        ls_send(new LiveTourPackets.P_MTT_Detail_Info_Start_REQ
        {
            relay_gc_key = (AppEnvironment.IsGameProcess() ? AppEnvironment.GcKey : gcKey),
            tour_no = tourNo,
            entry_no = entryNo,
            club_no = clubNo,
            manager_yn = isManager,
            view_uid = viewUid
        });
    }

    public void ConnectTable(long gcKey, TableTypeId tableType, int tourNo, int tableNo, long userNo, int myClubNo, int gameOptionNo, LocationStatus locationStatus = LocationStatus.none, double latitude = 0.0, double longitude = 0.0, bool isTourRegistered = false)
    {
        // Built the same way as ConnectTableAlternate.
        PacketTypes.P_Connect_REQ request = new PacketTypes.P_Connect_REQ();
        request.si_no = tableType;
        request.tour_no = tourNo;
        request.tableNo = tableNo;
        request.my_club_no = myClubNo;
        request.userNo = userNo;
        request.device_id = AppEnvironment.DeviceCID;
        request.otp_login_session_key = Singleton2<UserAccount>.Instance.GetOtpLoginSessionKey();
        request.gameOptionNo = gameOptionNo;
        request.tour_reg_yn = isTourRegistered;
        session_send(gcKey, request);
    }

    public void GetClubUnionMemberListPage(int clubNo, string searchRole, string orderField, byte order, int startIndex, int pageSize, string search, int searchClubNo)
    {
        // Same as GetClubUnionMemberList.
        ClubPackets3.P_Club_Union_Member_List_REQ request = new ClubPackets3.P_Club_Union_Member_List_REQ();
        request.club_no = clubNo;
        request.search_role = searchRole;
        request.order_field = orderField;
        request.order = order;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        request.search = search;
        request.search_club_no = searchClubNo;
        ls_send(request);
    }

    public void EndSatelliteUpcomingInfo(int viewUid)
    {
        // No zero guard on viewUid.
        ClubPackets3.P_Club_Satellite_Upcoming_End_INFO request = new ClubPackets3.P_Club_Satellite_Upcoming_End_INFO();
        request.view_uid = viewUid;
        ls_send(request);
    }

    public void GetProfileSmartBoxSelfHud(long gcKey)
    {
        // Empty packet built inline.
        session_send(gcKey, new ClubPackets2.P_Profile_SmartBox_Self_Hud_REQ());
    }

    public void GetClubAdminGiftMembershipLog(int clubNo, string search, int startIndex, int pageSize)
    {
        // Paged, searched log of gifted memberships.
        ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ request = new ClubPackets3.P_Club_Admin_Gift_Membership_Log_REQ();
        request.club_no = clubNo;
        request.search = search;
        request.s_idx = startIndex;
        request.page_size = pageSize;
        ls_send(request);
    }

    public void StartMainLobby(int clubNo = 0, int unionNo = 0, bool requestClubList = true)
    {
        // Start from the caller's values. They change only in the fallback below.
        int centerClubNo = clubNo;
        int centerUnionNo = unionNo;
        // When no club is named and the user has clubs, the lobby centers on the club saved under
        // the Opt_Lobby_Club_No preference, if that club is still in the lobby list. Otherwise the
        // arguments are used as given.
        if (Singleton2<ClubLobbyManager>.Instance.GetClubLobbyDataCount() > 0 && clubNo == 0)
        {
            // Example: clubNo 0, a lobby with 3 clubs and 15 stored in the preference; if club 15
            // is found, its club and union numbers are sent.
            ClubPackets._s_club_lobby_data lobbyClub = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(PrefsStore.GetInt("Opt_Lobby_Club_No", 0));
            if (lobbyClub != null)
            {
                centerClubNo = lobbyClub.club_no;
                centerUnionNo = lobbyClub.union_no;
            }
        }

        // requestClubList defaults to true, so the club list is requested unless a caller turns it
        // off.
        ls_send(new ClubPackets3.P_Club_Main_Lobby_Start_REQ
        {
            center_club_no = centerClubNo,
            center_union_no = centerUnionNo,
            is_requset_club_list = requestClubList
        });
    }

    public void PurchaseIosSubscription(ushort requestUid, string transactionId, string productId, string purchaseKey, bool isLastReceipt, int sentTotalSize, string receiptData, MembershipChangeType buyType = MembershipChangeType.none)
    {
        // Wait first, then the receipt and region fields go out in one packet.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_club_P_IOS_Purchase_Subscription_REQ");
        ls_send(new PurchasePackets.P_IOS_Purchase_Subscription_REQ
        {
            request_uid = requestUid,
            transaction_id = transactionId,
            product_id = productId,
            buy_ty = buyType,
            receipt_is_last = isLastReceipt,
            receipt_sent_total_size = sentTotalSize,
            receipt_data = receiptData,
            country = Singleton2<UserAccount>.Instance.GetApiCountryCode(),
            subdivision = Singleton2<UserAccount>.Instance.GetCountrySubdivision(),
            city = Singleton2<UserAccount>.Instance.GetCountryStateCode(),
            sbsc_purchase_key = purchaseKey
        });
    }

    public void ApproveClubApplicantDirect(int clubNo, long targetUserNo, ReviewDecision approveType)
    {
        // Same as ApproveClubApplicant.
        ClubPackets3.P_Club_Applicants_Approve_REQ request = new ClubPackets3.P_Club_Applicants_Approve_REQ();
        request.club_no = clubNo;
        request.target_user_no = targetUserNo;
        request.approve_ty = approveType;
        ls_send(request);
    }

    public void GetClubMemberStatisticsRange(int clubNo, long memberUserNo, int memberClubNo, string fromDate, string toDate)
    {
        // Same packet type as GetClubMemberStatistics, used here with explicit dates.
        ClubPackets3.P_Club_Member_Detail_Statistics_REQ request = new ClubPackets3.P_Club_Member_Detail_Statistics_REQ();
        request.club_no = clubNo;
        request.member_user_no = memberUserNo;
        request.member_club_no = memberClubNo;
        // The period is sent as none because an explicit from/to date range is supplied instead.
        request.period = ExpiryPeriod.none;
        request.from_date = fromDate;
        request.to_date = toDate;
        ls_send(request);
    }

    public void EndMultidayDay1InfoRequest(int viewUid)
    {
        // Same as EndMultidayDay1Info.
        ClubPackets3.P_Club_Multiday_Day1_End_INFO request = new ClubPackets3.P_Club_Multiday_Day1_End_INFO();
        request.view_uid = viewUid;
        ls_send(request);
    }

    public void DisconnectProfileAvatarNft()
    {
        // The wait indicator below is shown only when the hand-off succeeds.
        ProfileMessages.P_Profile_Avatar_Nft_Disconnect_REQ request = new ProfileMessages.P_Profile_Avatar_Nft_Disconnect_REQ();
        if (ls_send(request))
        {
            Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_P_Profile_Avatar_Nft_Disconnect_REQ");
        }
    }

    public void UpdateClubAutoAuthoIcon(int tourNo, int clubNo)
    {
        // Tour and club numbers only.
        ClubPackets3.P_Club_Autho_List_Update_Icon_REQ request = new ClubPackets3.P_Club_Autho_List_Update_Icon_REQ();
        request.tour_no = tourNo;
        request.club_no = clubNo;
        ls_send(request);
    }

    public void GetLiveTourListDetail(int liveTourNo)
    {
        // Wait first, then the live tour number is sent.
        Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "lcs_mtt_P_Live_Tour_List_Detail_REQ");
        LiveTourPackets.P_Live_Tour_List_Detail_REQ request = new LiveTourPackets.P_Live_Tour_List_Detail_REQ();
        request.live_tour_no = liveTourNo;
        ls_send(request);
    }

    public void RequestProfileChangeBefore()
    {
        // Same as StartProfileChangeBefore.
        ProfileMessages.P_Profile_Change_Before_REQ request = new ProfileMessages.P_Profile_Change_Before_REQ();
        ls_send(request);
    }

    public void SendSeat(long gcKey, bool isAdd, sbyte seatIndex, uint seatState, ClubWaitKind seatCommand)
    {
        // seatIndex is a signed byte, and the seat command goes into the field spelled sead_cmd.
        ClubPackets2.P_Seat_REQ request = new ClubPackets2.P_Seat_REQ();
        request.isAdd = isAdd;
        request.seatIdx = seatIndex;
        request.actSeatState = seatState;
        // The seat request uses the GS variant of the last GPS info, with false, whereas lobby
        // requests use the LS variant.
        request.gps = RALVEREL.FSMonoSingleton<RALVEREL.GPSManager>.Instance.GetLastInfoGS(false);
        request.sead_cmd = seatCommand;
        session_send(gcKey, request);
    }
}
