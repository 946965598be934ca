/*
 * Defines three packets built on the tortenia pk_encoder base: a hand-history list response, a
 * hand-history detail request, and the detail response. Each constructor marks the packet as a
 * request or a response, registers its message id through set, and allocates any nested list or
 * split object. ReadContent and WriteContent walk the fields in one fixed order and stop at the
 * first failing primitive. Reads advance a shared read position and writes append to a shared
 * buffer. Each type also has field-by-field comparison methods: fields are checked in declaration
 * order, and the first differing field decides the boolean result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;


public partial class ProfileMessages {
/*********************************************
 * Name : Hnd_Hst_Main_RES
 * Desc : 핸드 히스토리 목록 응답 (@ -> #)
 ********************************************* */
 
    public partial class P_Hnd_Hst_Main_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Marks the packet as a response with the list-response message id. datas starts as an
        /// empty list, so read_list is handed a non-null target.
        /// </summary>
        public P_Hnd_Hst_Main_RES() { _pk_type = _e_packet_type.Res; set(ProfileMessages.Hnd_Hst_Main_RES); datas = new List<ClubPackets.P_Hnd_Hst_Game>(); }
        /// <summary>
        /// Reads six ints, then a short holding the time-zone offset in minutes, then the game
        /// list, all from the same advancing read_pos. The first field that cannot be read returns
        /// false and the rest are skipped.
        /// </summary>
        public override bool ReadContent(byte[] buff, ref int read_pos)
        {
            if (!read_int(ref err_cd, buff, ref read_pos)) return false;
            if (!read_int(ref club_no, buff, ref read_pos)) return false;
            if (!read_int(ref game_ty, buff, ref read_pos)) return false;
            if (!read_int(ref s_idx, buff, ref read_pos)) return false;
            if (!read_int(ref page_size, buff, ref read_pos)) return false;
            if (!read_int(ref total_cnt, buff, ref read_pos)) return false;
            if (!read_short(ref time_zone_minute, buff, ref read_pos)) return false;
            if (!read_list(ref datas, buff, ref read_pos)) return false;
            // Succeeds only if the read position has not run past the end of the buffer. Bytes
            // left after read_pos do not cause a failure.
            return buff.Length >= read_pos;
        } // ReadContent
        /// <summary>
        /// A null other or a differing err_cd returns true. A later difference in club_no through
        /// time_zone_minute returns false, and equality of all seven fields returns true. For
        /// example, equal err_cd with club_no 3 versus 4 gives false. The datas list is never
        /// consulted.
        /// </summary>
        public bool DiffersFromMain(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (game_ty != other.game_ty) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (time_zone_minute != other.time_zone_minute) return false;
            return true;
        }
        /// <summary>
        /// A null other or a differing err_cd gives false. With err_cd equal, the first difference
        /// among club_no, game_ty, s_idx, page_size and total_cnt gives true, and a full match
        /// gives false. time_zone_minute is never compared, so packets differing only in time zone
        /// give false.
        /// </summary>
        public bool MatchesMainPrimary(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (game_ty != other.game_ty) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (total_cnt != other.total_cnt) return true;
            return false;
        }
        /// <summary>
        /// A null other gives false and a differing err_cd gives true. A difference in club_no,
        /// game_ty or s_idx then returns false before the last three fields are looked at. Only
        /// page_size, total_cnt or time_zone_minute differences return true. Example: everything
        /// equal except page_size 20 versus 50 yields true, and all seven equal yields false.
        /// </summary>
        public bool CheckMainHeader(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (game_ty != other.game_ty) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (total_cnt != other.total_cnt) return true;
            if (time_zone_minute != other.time_zone_minute) return true;
            return false;
        }
        /// <summary>
        /// A null other yields true. Differences in err_cd, club_no, game_ty, page_size or
        /// total_cnt return false, differences in s_idx or time_zone_minute return true, and full
        /// equality returns false. Because total_cnt is tested before time_zone_minute, a packet
        /// differing in both returns false.
        /// </summary>
        public bool CompareMainTail(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (game_ty != other.game_ty) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (time_zone_minute != other.time_zone_minute) return true;
            return false;
        }
        /// <summary>
        /// A null other yields true. Differences in err_cd, game_ty, page_size, total_cnt or
        /// time_zone_minute return true, while club_no or s_idx differences return false. In mixed
        /// cases the order decides: club_no differing together with page_size gives false, because
        /// club_no is tested first. Identical fields give false.
        /// </summary>
        public bool ValidateMainPage(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (game_ty != other.game_ty) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (total_cnt != other.total_cnt) return true;
            if (time_zone_minute != other.time_zone_minute) return true;
            return false;
        }
        /// <summary>
        /// A null other yields false. Differing err_cd, game_ty, s_idx, total_cnt or
        /// time_zone_minute return true, while differing club_no or page_size return false.
        /// Example: err_cd, club_no and game_ty equal with s_idx 0 versus 20 gives true whatever
        /// page_size holds.
        /// </summary>
        public bool EvaluateMainGame(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (game_ty != other.game_ty) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return true;
            if (time_zone_minute != other.time_zone_minute) return true;
            return false;
        }
        /// <summary>
        /// A null other yields false. Differences in err_cd, s_idx or total_cnt give true, and
        /// differences in club_no, game_ty or page_size give false. time_zone_minute is not
        /// compared, and a match on all six compared fields returns true.
        /// </summary>
        public bool TestMainStage(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return true;
            if (club_no != other.club_no) return false;
            if (game_ty != other.game_ty) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return true;
            return true;
        }
        /// <summary>
        /// A null other yields false, as does any difference in err_cd, club_no, game_ty, page_size
        /// or total_cnt. True comes only from a differing s_idx or time_zone_minute once the
        /// earlier fields match. Packets differing only in s_idx, say 0 versus 20, give true, and
        /// fully equal packets give false.
        /// </summary>
        public bool VerifyMainIndex(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return false;
            if (game_ty != other.game_ty) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            if (time_zone_minute != other.time_zone_minute) return true;
            return false;
        }
        /// <summary>
        /// A null other yields true and a differing err_cd returns false. Next, a differing club_no
        /// or game_ty gives true, and a differing s_idx, page_size or total_cnt gives false. A
        /// match on these six fields gives true. time_zone_minute is not compared.
        /// </summary>
        public bool CheckMainTotals(ref P_Hnd_Hst_Main_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return false;
            if (club_no != other.club_no) return true;
            if (game_ty != other.game_ty) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (total_cnt != other.total_cnt) return false;
            return true;
        }
    } // P_Hnd_Hst_Main_RES

/*********************************************
 * Name : Hnd_Hst_Detail_REQ
 * Desc : 핸드 히스토리 상세 요청 (@ -> #)
 ********************************************* */
 
    [Serializable] public class P_Hnd_Hst_Detail_REQ : tortenia.pk_encoder 
    {
        /// <summary>
        /// Written through a ushort cast, so only values 0 to 65535 cross the wire unchanged.
        /// </summary>
        public TableTypeId SeatNumber; // 인덱스
        public int club_no;            // 클럽번호
        public long stage_no;          // 스테이지 번호
        public int game_option_no;     // 게임 옵션 번호
        public int hand_idx;           // 핸드 인덱스
        public int s_idx;              // 목록 시작 index
        public int page_size;          // 페이지당 개수
        public long relay_gc_key;      // 중계 대상 key
        /// <summary>
        /// Written as a single byte via cast, so only values 0 to 255 survive the round trip.
        /// </summary>
        public LobbyTab2 view_type;    // 조회 타입
        public int session_key;        // 세션 키
        public int GameServerNumber;   // 게임 서버 번호
        public int table_no;           // 테이블 번호
        /// <summary>
        /// Marks the packet as a request with the detail-request message id. Every field keeps its
        /// default until the caller sets it.
        /// </summary>
        public P_Hnd_Hst_Detail_REQ() { _pk_type = _e_packet_type.Req; set(ProfileMessages.Hnd_Hst_Detail_REQ); }
        /// <summary>
        /// Appends the twelve fields in declaration order. ReadContent must consume them in the
        /// same order and widths, so adding or moving a field means changing both methods together.
        /// A failed write returns false, and this method does not remove what earlier writes
        /// appended.
        /// </summary>
        public override bool WriteContent(ArrayList __buff)
        {
            if (!write_ushort(__buff, (ushort)SeatNumber)) return false;
            if (!write_int(__buff, club_no)) return false;
            if (!write_long(__buff, stage_no)) return false;
            if (!write_int(__buff, game_option_no)) return false;
            if (!write_int(__buff, hand_idx)) return false;
            if (!write_int(__buff, s_idx)) return false;
            if (!write_int(__buff, page_size)) return false;
            if (!write_long(__buff, relay_gc_key)) return false;
            if (!write_byte(__buff, (byte)view_type)) return false;
            if (!write_int(__buff, session_key)) return false;
            if (!write_int(__buff, GameServerNumber)) return false;
            if (!write_int(__buff, table_no)) return false;
            return true;
        } // WriteContent
        /// <summary>
        /// Mirrors WriteContent field for field, reading SeatNumber as a ushort and view_type as a
        /// byte. It returns false at the first field that cannot be read.
        /// </summary>
        public override bool ReadContent(byte[] buff, ref int read_pos)
        {
            if (!read_ushort(ref SeatNumber, buff, ref read_pos)) return false;
            if (!read_int(ref club_no, buff, ref read_pos)) return false;
            if (!read_long(ref stage_no, buff, ref read_pos)) return false;
            if (!read_int(ref game_option_no, buff, ref read_pos)) return false;
            if (!read_int(ref hand_idx, buff, ref read_pos)) return false;
            if (!read_int(ref s_idx, buff, ref read_pos)) return false;
            if (!read_int(ref page_size, buff, ref read_pos)) return false;
            if (!read_long(ref relay_gc_key, buff, ref read_pos)) return false;
            if (!read_byte(ref view_type, buff, ref read_pos)) return false;
            if (!read_int(ref session_key, buff, ref read_pos)) return false;
            if (!read_int(ref GameServerNumber, buff, ref read_pos)) return false;
            if (!read_int(ref table_no, buff, ref read_pos)) return false;
            return buff.Length >= read_pos;
        } // ReadContent
        /// <summary>
        /// Equality over all twelve fields, where a null other counts as unequal. The first
        /// mismatch returns false, so requests identical except hand_idx 5 versus 6 are reported as
        /// different.
        /// </summary>
        public bool IsSameDetailRequest(ref P_Hnd_Hst_Detail_REQ other, bool option = false) {
            if (other is null) return false;
            if (SeatNumber != other.SeatNumber) return false;
            if (club_no != other.club_no) return false;
            if (stage_no != other.stage_no) return false;
            if (game_option_no != other.game_option_no) return false;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (view_type != other.view_type) return false;
            if (session_key != other.session_key) return false;
            if (GameServerNumber != other.GameServerNumber) return false;
            if (table_no != other.table_no) return false;
            return true;
        }
    } // P_Hnd_Hst_Detail_REQ


/*********************************************
 * Name : Hnd_Hst_Detail_RES
 * Desc : 핸드 히스토리 상세 응답 (@ -> #)
 ********************************************* */
 
    [Serializable] public class P_Hnd_Hst_Detail_RES : tortenia.pk_encoder 
    {
        /// <summary>
        /// Read through read_int and written with an int cast, so it takes the same width as the
        /// other int fields.
        /// </summary>
        public ErrorCode2 err_cd;                                   // 결과 코드
        public TableTypeId SeatNumber;                              // 인덱스
        public int game_option_no;                                  // 게임 옵션 번호
        public int hand_idx;                                        // 핸드 인덱스
        public int s_idx;                                           // 목록 시작 index
        public int page_size;                                       // 페이지당 개수
        public long relay_gc_key;                                   // 중계 대상 key
        public long stage_no;                                       // 스테이지 번호
        /// <summary>
        /// Serializes itself between stage_no and the two lists. The comparison methods delegate to
        /// its own checks and pass option through.
        /// </summary>
        public ClubPackets.P_Split split_data;                       // 스플릿 데이터
        public List<ClubPackets.P_Hnd_Hst_Game_Data> datas;         // 핸드 히스토리 상세 데이터
        public List<ClubPackets.P_Hnd_Hst_Stage_Info> stage_info_list;  // 스테이지 정보 리스트
        public int session_key;                                     // 세션 키
        /// <summary>
        /// Allocates split_data and both lists up front. ReadContent and WriteContent call methods
        /// on split_data directly, so a null split_data would throw NullReferenceException.
        /// </summary>
        public P_Hnd_Hst_Detail_RES() { _pk_type = _e_packet_type.Res; set(ProfileMessages.Hnd_Hst_Detail_RES); split_data = new ClubPackets.P_Split(); datas = new List<ClubPackets.P_Hnd_Hst_Game_Data>(); stage_info_list = new List<ClubPackets.P_Hnd_Hst_Stage_Info>(); }
        /// <summary>
        /// Reads eight scalar fields, then the split object, the game-data list, the stage-info
        /// list and finally session_key. This is the same sequence WriteContent produces.
        /// </summary>
        public override bool ReadContent(byte[] buff, ref int read_pos)
        {
            if (!read_int(ref err_cd, buff, ref read_pos)) return false;
            if (!read_ushort(ref SeatNumber, buff, ref read_pos)) return false;
            if (!read_int(ref game_option_no, buff, ref read_pos)) return false;
            if (!read_int(ref hand_idx, buff, ref read_pos)) return false;
            if (!read_int(ref s_idx, buff, ref read_pos)) return false;
            if (!read_int(ref page_size, buff, ref read_pos)) return false;
            if (!read_long(ref relay_gc_key, buff, ref read_pos)) return false;
            if (!read_long(ref stage_no, buff, ref read_pos)) return false;
            // split_data advances the same read_pos, so the list reads that follow start right
            // after its bytes.
            if (!split_data.ReadContent(buff, ref read_pos)) return false;
            if (!read_list(ref datas, buff, ref read_pos)) return false;
            if (!read_list(ref stage_info_list, buff, ref read_pos)) return false;
            if (!read_int(ref session_key, buff, ref read_pos)) return false;
            return buff.Length >= read_pos;
        } // ReadContent
        /// <summary>
        /// Writes the sequence ReadContent reads, casting err_cd to int and SeatNumber to ushort.
        /// split_data appends to the same __buff, keeping its bytes between stage_no and the lists.
        /// </summary>
        public override bool WriteContent(ArrayList __buff)
        {
            if (!write_int(__buff, (int)err_cd)) return false;
            if (!write_ushort(__buff, (ushort)SeatNumber)) return false;
            if (!write_int(__buff, game_option_no)) return false;
            if (!write_int(__buff, hand_idx)) return false;
            if (!write_int(__buff, s_idx)) return false;
            if (!write_int(__buff, page_size)) return false;
            if (!write_long(__buff, relay_gc_key)) return false;
            if (!write_long(__buff, stage_no)) return false;
            if (!split_data.WriteContent(__buff)) return false;
            if (!write_list(__buff, datas)) return false;
            if (!write_list(__buff, stage_info_list)) return false;
            if (!write_int(__buff, session_key)) return false;
            return true;
        } // WriteContent
        /// <summary>
        /// A null other yields false and a differing err_cd yields true. Any other scalar
        /// difference through stage_no gives false. After that, a false from
        /// split_data.CountDiffersOrEndTrue gives false, and otherwise the result is true.
        /// session_key and both lists are not compared.
        /// </summary>
        public bool VerifyDetailHeader(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return true;
            if (SeatNumber != other.SeatNumber) return false;
            if (game_option_no != other.game_option_no) return false;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (stage_no != other.stage_no) return false;
            if (!split_data.CountDiffersOrEndTrue(ref other.split_data, option)) return false;
            return true;
        }
        /// <summary>
        /// A null other yields true. Differences in hand_idx, s_idx or stage_no return true, while
        /// differences in err_cd, SeatNumber, game_option_no, page_size or relay_gc_key return
        /// false. When all scalars match the result is false whatever split_data.StrictlyMatches
        /// returns, since both paths after it return false.
        /// </summary>
        public bool CompareDetailSeat(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return false;
            if (SeatNumber != other.SeatNumber) return false;
            if (game_option_no != other.game_option_no) return false;
            if (hand_idx != other.hand_idx) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (stage_no != other.stage_no) return true;
            if (!split_data.StrictlyMatches(ref other.split_data, option)) return false;
            return false;
        }
        /// <summary>
        /// A null other yields false. Differing game_option_no or page_size gives true, and any
        /// other scalar difference gives false. With scalars equal, a false from
        /// split_data.DiffersFromChunk ends with false. Otherwise a differing session_key, such as
        /// 7 versus 8, gives true and equality gives false.
        /// </summary>
        public bool TestDetailStage(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return false;
            if (SeatNumber != other.SeatNumber) return false;
            if (game_option_no != other.game_option_no) return true;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (stage_no != other.stage_no) return false;
            if (!split_data.DiffersFromChunk(ref other.split_data, option)) return false;
            if (session_key != other.session_key) return true;
            return false;
        }
        /// <summary>
        /// A null other yields true. Differing err_cd, SeatNumber, game_option_no or page_size give
        /// true, while differing hand_idx, s_idx, relay_gc_key or stage_no give false. If
        /// split_data.CountDiffersOrEnd returns false the result is true. Otherwise a session_key
        /// mismatch gives false and a match gives true.
        /// </summary>
        public bool CompareDetailTail(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return true;
            if (SeatNumber != other.SeatNumber) return true;
            if (game_option_no != other.game_option_no) return true;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (stage_no != other.stage_no) return false;
            if (!split_data.CountDiffersOrEnd(ref other.split_data, option)) return true;
            if (session_key != other.session_key) return false;
            return true;
        }
        /// <summary>
        /// A null other yields true. SeatNumber, game_option_no or page_size differences give true,
        /// and the other scalar differences give false. Then a false from
        /// split_data.NullOrEndDiffers gives true. Past that point only a differing session_key
        /// gives true.
        /// </summary>
        public bool ValidateDetailSplit(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return false;
            if (SeatNumber != other.SeatNumber) return true;
            if (game_option_no != other.game_option_no) return true;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (stage_no != other.stage_no) return false;
            if (!split_data.NullOrEndDiffers(ref other.split_data, option)) return true;
            if (session_key != other.session_key) return true;
            return false;
        }
        /// <summary>
        /// A null other yields true, as does a first difference in SeatNumber, s_idx, relay_gc_key
        /// or stage_no. A first difference in err_cd, game_option_no, hand_idx or page_size gives
        /// false. With scalars equal, a false from split_data.CountDiffersOrEndTrue gives false,
        /// and otherwise a differing session_key gives true.
        /// </summary>
        public bool MatchesDetailPrimary(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return false;
            if (SeatNumber != other.SeatNumber) return true;
            if (game_option_no != other.game_option_no) return false;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (stage_no != other.stage_no) return true;
            if (!split_data.CountDiffersOrEndTrue(ref other.split_data, option)) return false;
            if (session_key != other.session_key) return true;
            return false;
        }
        /// <summary>
        /// A null other yields false. Only a first difference in err_cd, s_idx or relay_gc_key
        /// gives true. Every other path gives false, including a fully equal packet, because both
        /// outcomes of split_data.NullOrEndDiffers return false.
        /// </summary>
        public bool EvaluateDetailSplit(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return true;
            if (SeatNumber != other.SeatNumber) return false;
            if (game_option_no != other.game_option_no) return false;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (stage_no != other.stage_no) return false;
            if (!split_data.NullOrEndDiffers(ref other.split_data, option)) return false;
            return false;
        }
        /// <summary>
        /// A null other yields true. Differences in err_cd, hand_idx, page_size, relay_gc_key and
        /// stage_no give true, while differences in SeatNumber, game_option_no and s_idx give
        /// false. With scalars equal, the result is false only when split_data.StrictlyMatches
        /// passes and session_key matches.
        /// </summary>
        public bool EvaluateDetailGame(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return true;
            if (SeatNumber != other.SeatNumber) return false;
            if (game_option_no != other.game_option_no) return false;
            if (hand_idx != other.hand_idx) return true;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (stage_no != other.stage_no) return true;
            if (!split_data.StrictlyMatches(ref other.split_data, option)) return true;
            if (session_key != other.session_key) return true;
            return false;
        }
        /// <summary>
        /// A null other yields true. Differing game_option_no or relay_gc_key gives true, and any
        /// other scalar difference gives false. Then a false from split_data.NullOrCountDiffers
        /// gives true. Otherwise a session_key mismatch returns false and a match returns true.
        /// </summary>
        public bool CheckDetailSplitState(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return false;
            if (SeatNumber != other.SeatNumber) return false;
            if (game_option_no != other.game_option_no) return true;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (stage_no != other.stage_no) return false;
            if (!split_data.NullOrCountDiffers(ref other.split_data, option)) return true;
            if (session_key != other.session_key) return false;
            return true;
        }
        /// <summary>
        /// A null other yields true, as does a differing err_cd, game_option_no, hand_idx, s_idx or
        /// page_size. SeatNumber, relay_gc_key or stage_no differences give false. After that, the
        /// split_data.CountDiffersOrEndTrue result is returned unchanged, and session_key is not
        /// compared.
        /// </summary>
        public bool CheckDetailHeader(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return true;
            if (SeatNumber != other.SeatNumber) return false;
            if (game_option_no != other.game_option_no) return true;
            if (hand_idx != other.hand_idx) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (stage_no != other.stage_no) return false;
            if (!split_data.CountDiffersOrEndTrue(ref other.split_data, option)) return false;
            return true;
        }
        /// <summary>
        /// Returns true only for a full match. A null other or any differing scalar gives false,
        /// split_data must pass StrictlyMatches, and session_key must match. The datas and
        /// stage_info_list contents are not compared, so responses with different hand data but
        /// identical headers count as the same.
        /// </summary>
        public bool IsSameDetailResponse(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return false;
            if (err_cd != other.err_cd) return false;
            if (SeatNumber != other.SeatNumber) return false;
            if (game_option_no != other.game_option_no) return false;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (relay_gc_key != other.relay_gc_key) return false;
            if (stage_no != other.stage_no) return false;
            if (!split_data.StrictlyMatches(ref other.split_data, option)) return false;
            if (session_key != other.session_key) return false;
            return true;
        }
        /// <summary>
        /// A null other yields true. Differences in err_cd, SeatNumber, page_size or relay_gc_key
        /// give true, while differences in game_option_no, hand_idx, s_idx or stage_no give false.
        /// Then a false from split_data.CompareCountAndEnd returns false. Otherwise a differing
        /// session_key returns true and a match returns false.
        /// </summary>
        public bool DiffersFromDetail(ref P_Hnd_Hst_Detail_RES other, bool option = false) {
            if (other is null) return true;
            if (err_cd != other.err_cd) return true;
            if (SeatNumber != other.SeatNumber) return true;
            if (game_option_no != other.game_option_no) return false;
            if (hand_idx != other.hand_idx) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return true;
            if (relay_gc_key != other.relay_gc_key) return true;
            if (stage_no != other.stage_no) return false;
            if (!split_data.CompareCountAndEnd(ref other.split_data, option)) return false;
            if (session_key != other.session_key) return true;
            return false;
        }
    } // P_Hnd_Hst_Detail_RES
} // ProfileMessages
