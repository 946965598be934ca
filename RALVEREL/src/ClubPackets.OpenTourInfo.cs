/*
 * Encodes and decodes club tournament and table packets on top of pk_encoder helpers. Writing
 * appends fields to an ArrayList, and reading takes fields from a byte array at an offset that
 * moves forward. _s_prize_info writes one prize row. _s_open_tour_info writes, reads and compares
 * a tournament summary. _s_club_game_data reads and compares a table snapshot. Every WriteContent
 * and ReadContent goes through its fields in one fixed order and stops at the first helper that
 * returns false, so the writing and reading sides of a packet must list the same fields, in the
 * same order, with matching helper types.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ClubPackets
{
    public partial class _s_prize_info : pk_encoder
    {
        /// <summary>
        /// Appends the prize row as int, int, byte, long, wide string, byte, long, in that order.
        /// Returns false as soon as a write helper fails, without writing any later field, and
        /// returns true only after all seven writes succeed. The reader on the other end must take
        /// the fields in this same sequence and with the same widths.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, ranking)) return false;
            if (!write_int(buffer, ranking_end)) return false;
            // The (byte) cast keeps only the low 8 bits of the enum value, so an underlying value
            // of 257 would be sent as 1. The same applies to prize_curr_symbol below.
            if (!write_byte(buffer, (byte)prize_ty)) return false;
            if (!write_long(buffer, prize_amount)) return false;
            if (!write_wstring(buffer, prize_name)) return false;
            if (!write_byte(buffer, (byte)prize_curr_symbol)) return false;
            if (!write_long(buffer, added_amount)) return false;

            return true;
        }
    }

    /// <summary>
    /// Tournament summary packet. The constructor marks it as an Info packet and gives its strings
    /// and prize list empty values. WriteContent and ReadContent share one field order, and
    /// IsSameAs compares two instances field by field.
    /// </summary>
    [System.Serializable]
    public class _s_open_tour_info : pk_encoder
    {
        /// <summary>
        /// Goes on the wire as a 16-bit ushort, so only the low 16 bits of the TableTypeId value
        /// survive the cast in WriteContent.
        /// </summary>
        public TableTypeId SiteNo;                //Site 번호
        public int GameServerNo;                       //Game Server 번호
        public int tour_no;                     //토너먼트 번호
        public string name;                     //토너먼트 이름
        public string name_color;               //토너먼트 이름 색상
        public int reg_players;                 //등록한 선수수
        public int remain_players;              //생존해있는 선수수
        public long time_start;                 //개시시간
        public long time_start_reg; //등록 시작 시간
        public long time_end;       //종료 시간
        public TableSessionEvent state;                //상태
        public int lr_minute;                             //경품 진행간격
        public TimerState lr_state;                          //경품 진행상태
        public long lr_end_time;              //다음 경품 진행 대기시간 종료시간
        public long standby_end_time;           //경품 대기시간 종료 시간 lr_state == RETRIEVE_STANDBY면 발표대기시간
        public int max_players;     //최대 선수수
        public TournamentFeature2 award_ty;             //토너먼트 상금유형
        public long total_prize_amount;         //고정상금총합
        public long total_bounty_amount;        //바운티 상금총합
        public string total_prize_name;         //고정상품명
        public CurrencyCode total_prize_curr_symbol; //고정상금 기호
        public bool total_prize_is_same_all;   //모든 선수들에대한 전체상금 및 상품이 동일한가?

        /// <summary>
        /// Serialized with write_list and read_list between total_prize_is_same_all and
        /// first_prize_ty. The constructor creates it empty, so a default instance has a list to
        /// send.
        /// </summary>
        public List< PokerPackets2.P_MTT_Multi_Pirze > multi_prize_list; //각 등위에 대한 상금 유형과 량

        public ItemKind first_prize_ty; //고정상금일때 1등상금이 self인지 pk-manager인지를 알기 위해서 사용

        public string brand;                     //브랜드 명
        public string buyin_txt;                 //Buy-in 비용 문자열
        public int satellite_no;        //Satellite 토너먼트 번호
        public TableGroup satellite_group; //위성 토너먼트 반인지...
        public LevelStage satellite_stage; //현재 위성경기의 단게(JUST, NEXT, STANDBY1...)
        public bool venue_event_yn;             //Venue event yn
        public bool is_pin_top;                 //TOP에 고정
        public bool invitation_yn;              //초청상금 유무
        public CountryGroup bounty_ty;            //바운티유형

        /// <summary>
        /// Writes 33 fields in declaration order. ReadContent below must consume them in exactly
        /// this order with the same helper for each, because inserting, removing or reordering one
        /// line here without the same change there shifts every later field and corrupts the
        /// decode. Returns false at the first helper that fails.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            // The ushort cast must stay paired with read_ushort in ReadContent so both sides agree
            // on a 2-byte field.
            if (!write_ushort(buffer, (ushort)SiteNo)) return false;
            if (!write_int(buffer, GameServerNo)) return false;
            if (!write_int(buffer, tour_no)) return false;
            // name is written with write_wstring while name_color uses write_string, and
            // ReadContent uses the matching variant for each. Changing the helper on one side only
            // would misread the stream.
            if (!write_wstring(buffer, name)) return false;
            if (!write_string(buffer, name_color)) return false;
            if (!write_int(buffer, reg_players)) return false;
            if (!write_int(buffer, remain_players)) return false;
            // The three timestamps, and lr_end_time and standby_end_time further down, go through
            // write_time rather than write_long. read_time mirrors this on the reading side, so
            // these fields must keep the time helpers on both sides.
            if (!write_time(buffer, time_start)) return false;
            if (!write_time(buffer, time_start_reg)) return false;
            if (!write_time(buffer, time_end)) return false;
            // Enum fields are narrowed to one byte. An underlying value above 255 would lose its
            // high bits, for example 300 would be sent as 44.
            if (!write_byte(buffer, (byte)state)) return false;
            if (!write_int(buffer, lr_minute)) return false;
            if (!write_byte(buffer, (byte)lr_state)) return false;
            if (!write_time(buffer, lr_end_time)) return false;
            if (!write_time(buffer, standby_end_time)) return false;
            if (!write_int(buffer, max_players)) return false;
            if (!write_byte(buffer, (byte)award_ty)) return false;
            if (!write_long(buffer, total_prize_amount)) return false;
            if (!write_long(buffer, total_bounty_amount)) return false;
            if (!write_wstring(buffer, total_prize_name)) return false;
            if (!write_byte(buffer, (byte)total_prize_curr_symbol)) return false;
            // Bools are written with their own helper. read_bool must read each one back at the
            // same position.
            if (!write_bool(buffer, total_prize_is_same_all)) return false;
            if (!write_list(buffer, multi_prize_list)) return false;
            if (!write_byte(buffer, (byte)first_prize_ty)) return false;
            if (!write_wstring(buffer, brand)) return false;
            // buyin_txt uses the plain string helper, like name_color, while brand and
            // total_prize_name use the wide one.
            if (!write_string(buffer, buyin_txt)) return false;
            if (!write_int(buffer, satellite_no)) return false;
            if (!write_byte(buffer, (byte)satellite_group)) return false;
            if (!write_byte(buffer, (byte)satellite_stage)) return false;
            if (!write_bool(buffer, venue_event_yn)) return false;
            if (!write_bool(buffer, is_pin_top)) return false;
            if (!write_bool(buffer, invitation_yn)) return false;
            if (!write_byte(buffer, (byte)bounty_ty)) return false;

            return true;
        }

        /// <summary>
        /// Sets the packet type to Info and gives every string field and the prize list an empty
        /// value. Numeric, bool and enum fields keep their defaults of zero or false until they are
        /// assigned or read.
        /// </summary>
        public _s_open_tour_info()
        {
            _pk_type = _e_packet_type.Info;
            name = "";
            name_color = "";
            total_prize_name = "";
            multi_prize_list = new List<PokerPackets2.P_MTT_Multi_Pirze>();
            brand = "";
            buyin_txt = "";
        }
        
        /// <summary>
        /// Returns false when other is null or at the first field that differs, and true when every
        /// compared field matches. Strings are compared with the C# != operator, which checks their
        /// content, so two distinct string objects holding the same text count as equal, but an
        /// empty string and null do not. other is passed by ref, so the caller must supply an
        /// assignable variable, although the method only reads from it.
        /// </summary>
        public bool IsSameAs(ref ClubPackets._s_open_tour_info other, bool strict = false)
        {
            if (other == null)
                return false;

            if (SiteNo != other.SiteNo)
                return false;
            if (GameServerNo != other.GameServerNo)
                return false;
            if (tour_no != other.tour_no)
                return false;
            if (name != other.name)
                return false;
            if (name_color != other.name_color)
                return false;
            if (reg_players != other.reg_players)
                return false;
            if (remain_players != other.remain_players)
                return false;
            if (time_start != other.time_start)
                return false;
            if (time_start_reg != other.time_start_reg)
                return false;
            if (time_end != other.time_end)
                return false;
            if (state != other.state)
                return false;
            if (lr_minute != other.lr_minute)
                return false;
            if (lr_state != other.lr_state)
                return false;
            if (lr_end_time != other.lr_end_time)
                return false;
            if (standby_end_time != other.standby_end_time)
                return false;
            if (max_players != other.max_players)
                return false;
            if (award_ty != other.award_ty)
                return false;
            if (total_prize_amount != other.total_prize_amount)
                return false;
            if (total_bounty_amount != other.total_bounty_amount)
                return false;
            if (total_prize_name != other.total_prize_name)
                return false;
            if (total_prize_curr_symbol != other.total_prize_curr_symbol)
                return false;
            if (total_prize_is_same_all != other.total_prize_is_same_all)
                return false;
            if (first_prize_ty != other.first_prize_ty)
                return false;
            if (brand != other.brand)
                return false;
            if (buyin_txt != other.buyin_txt)
                return false;
            if (satellite_no != other.satellite_no)
                return false;
            if (satellite_group != other.satellite_group)
                return false;
            if (satellite_stage != other.satellite_stage)
                return false;
            if (venue_event_yn != other.venue_event_yn)
                return false;
            if (is_pin_top != other.is_pin_top)
                return false;
            if (invitation_yn != other.invitation_yn)
                return false;
            if (bounty_ty != other.bounty_ty)
                return false;

            return true;
        }

        /// <summary>
        /// Reads each field from data starting at offset, in the same order and with the same
        /// helper types as WriteContent, and moves offset past each value it consumes. Returns
        /// false at the first read that fails and skips the remaining fields.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            // SiteNo is read as a 2-byte ushort to match write_ushort, and it is stored straight
            // into the TableTypeId field.
            if (!read_ushort(ref SiteNo, data, ref offset))
                return false;
            if (!read_int(ref GameServerNo, data, ref offset))
                return false;
            if (!read_int(ref tour_no, data, ref offset))
                return false;
            if (!read_wstring(ref name, data, ref offset))
                return false;
            if (!read_string(ref name_color, data, ref offset))
                return false;
            if (!read_int(ref reg_players, data, ref offset))
                return false;
            if (!read_int(ref remain_players, data, ref offset))
                return false;
            if (!read_time(ref time_start, data, ref offset))
                return false;
            if (!read_time(ref time_start_reg, data, ref offset))
                return false;
            if (!read_time(ref time_end, data, ref offset))
                return false;
            // Enum fields come back from a single byte, mirroring the (byte) casts in
            // WriteContent.
            if (!read_byte(ref state, data, ref offset))
                return false;
            if (!read_int(ref lr_minute, data, ref offset))
                return false;
            if (!read_byte(ref lr_state, data, ref offset))
                return false;
            if (!read_time(ref lr_end_time, data, ref offset))
                return false;
            if (!read_time(ref standby_end_time, data, ref offset))
                return false;
            if (!read_int(ref max_players, data, ref offset))
                return false;
            if (!read_byte(ref award_ty, data, ref offset))
                return false;
            if (!read_long(ref total_prize_amount, data, ref offset))
                return false;
            if (!read_long(ref total_bounty_amount, data, ref offset))
                return false;
            if (!read_wstring(ref total_prize_name, data, ref offset))
                return false;
            if (!read_byte(ref total_prize_curr_symbol, data, ref offset))
                return false;
            if (!read_bool(ref total_prize_is_same_all, data, ref offset))
                return false;
            // multi_prize_list is passed by ref, so read_list may replace the list instance
            // created by the constructor.
            if (!read_list(ref multi_prize_list, data, ref offset))
                return false;
            if (!read_byte(ref first_prize_ty, data, ref offset))
                return false;
            if (!read_wstring(ref brand, data, ref offset))
                return false;
            if (!read_string(ref buyin_txt, data, ref offset))
                return false;
            if (!read_int(ref satellite_no, data, ref offset))
                return false;
            if (!read_byte(ref satellite_group, data, ref offset))
                return false;
            if (!read_byte(ref satellite_stage, data, ref offset))
                return false;
            if (!read_bool(ref venue_event_yn, data, ref offset))
                return false;
            if (!read_bool(ref is_pin_top, data, ref offset))
                return false;
            if (!read_bool(ref invitation_yn, data, ref offset))
                return false;
            if (!read_byte(ref bounty_ty, data, ref offset))
                return false;

            // The final bound check fails only when offset has moved past the end of data. With a
            // 100-byte array, an offset of 100 passes and an offset of 101 fails. Bytes left
            // unread after offset are not treated as an error.
            if (data.Length < offset)
                return false;

            return true;
        }
    }

    [System.Serializable]
    public partial class _s_club_game_data : pk_encoder
    {
        /// <summary>
        /// The first field on the wire for this packet. ReadContent reads union_no before SiteNo,
        /// so the sender must put it first.
        /// </summary>
        public int union_no;        //조인한 클럽번호
        public TableTypeId SiteNo;           //Site 번호
        public int GameServerNo;           //Game Server 번호
        public int tour_no;                     //tournament 번호
        public int table_no;        //테이블 번호

        public string name;         //테이블 이름

        public int SmallBlind;              //스몰블라인드 값
        public int BigBlind;              //빅블라인드 값
        public int ante;                        //안티
        public long buyin;          //바이인 값, cash마다 값이 달라짐
        public bool is_start;                   //게임을 시작했나?
        public int VpipThreshold;                        //floating 비율
        public long start_time;                 //개시시간
        public long start_reg_time; //등록 시작 시간
        public long expire_time;    //종료 시간
        public int time_length;                 //수행 시간 (분단위)
        public int min;             //플레이중인 최소 플레이어 수
        public int max;             //플레이중인 최대 플레이어 수
        /// <summary>
        /// Read with read_byte, so its value lies in the range 0..255.
        /// </summary>
        public byte max_seat;       //set 최대 자리수
        public TableSessionEvent state;               //게임 상태
        public bool rat_holing;                 //랫 홀링 (Real-time stat으로 인해, desktop에서 rat-holing)

        public bool authorized;     //인증 여부
        public bool restrict_ip;    //IP 제한 여부
        public bool restrict_gps;   //GPS 제한 여부

        public BetMode game_option;                   //게임 옵션(hand for hand등...)

        public TimerState lr_state;                         //경품 진행 상태
        public int lr_minute;                 //다음 경품 시간은 lr_minute후에 진행
        public long lr_end_time;     //경품 결과 발표 대기 시간 종료 시간
        public long standby_end_time;     //스텐바이 종료 시간

        public long prize_pool;   //상금
        public bool is_final_table;             //최종테이블 유무

        public bool private_yn;       //프라이빗
        public bool straddle_yn;                        //스트래들 On/Off(true : on)
        public CountryGroup bounty_ty;

        public bool double_board_yn;                        //더블보드 On/Off(true : on)
        public BoardType bomb_pot_ty;                           //밤팟 종류 None, Normal

        public int multiday_no;       //멀티데이 번호
        public DayStage multiday_step;         //멀티데이 단계

        public int satellite_next_tour_no; //다음 단계의 토너먼트 번호
        public LevelStage satellite_stage;     //현재 위성경기의 단게(JUST, NEXT, STANDBY1...)

        public bool pin_of_top;                          //TOP에 고정 여부
        public bool jackpot_yn;     //jackpot
        public bool call_time_yn;               //call time 사용 여부

        /// <summary>
        /// Returns false for a null other or at the first mismatch among the class's 43 fields, and
        /// returns true when all of them match. Strings use content comparison through !=, and
        /// other is passed by ref only so that it can be read.
        /// </summary>
        public bool IsSameAs(ref _s_club_game_data other, bool strict = false)
        {
            if (other == null)
                return false;

            if (union_no != other.union_no)
                return false;
            if (SiteNo != other.SiteNo)
                return false;
            if (GameServerNo != other.GameServerNo)
                return false;
            if (tour_no != other.tour_no)
                return false;
            if (table_no != other.table_no)
                return false;
            if (name != other.name)
                return false;
            if (SmallBlind != other.SmallBlind)
                return false;
            if (BigBlind != other.BigBlind)
                return false;
            if (ante != other.ante)
                return false;
            if (buyin != other.buyin)
                return false;
            if (is_start != other.is_start)
                return false;
            if (VpipThreshold != other.VpipThreshold)
                return false;
            if (start_time != other.start_time)
                return false;
            if (start_reg_time != other.start_reg_time)
                return false;
            if (expire_time != other.expire_time)
                return false;
            if (time_length != other.time_length)
                return false;
            if (min != other.min)
                return false;
            if (max != other.max)
                return false;
            if (max_seat != other.max_seat)
                return false;
            if (state != other.state)
                return false;
            if (rat_holing != other.rat_holing)
                return false;
            if (authorized != other.authorized)
                return false;
            if (restrict_ip != other.restrict_ip)
                return false;
            if (restrict_gps != other.restrict_gps)
                return false;
            if (game_option != other.game_option)
                return false;
            if (lr_state != other.lr_state)
                return false;
            if (lr_minute != other.lr_minute)
                return false;
            if (lr_end_time != other.lr_end_time)
                return false;
            if (standby_end_time != other.standby_end_time)
                return false;
            if (prize_pool != other.prize_pool)
                return false;
            if (is_final_table != other.is_final_table)
                return false;
            if (private_yn != other.private_yn)
                return false;
            if (straddle_yn != other.straddle_yn)
                return false;
            if (bounty_ty != other.bounty_ty)
                return false;
            if (double_board_yn != other.double_board_yn)
                return false;
            if (bomb_pot_ty != other.bomb_pot_ty)
                return false;
            if (multiday_no != other.multiday_no)
                return false;
            if (multiday_step != other.multiday_step)
                return false;
            if (satellite_next_tour_no != other.satellite_next_tour_no)
                return false;
            if (satellite_stage != other.satellite_stage)
                return false;
            if (pin_of_top != other.pin_of_top)
                return false;
            if (jackpot_yn != other.jackpot_yn)
                return false;
            if (call_time_yn != other.call_time_yn)
                return false;

            return true;
        }

        /// <summary>
        /// Decodes 43 fields in declaration order from data at offset and moves offset forward as
        /// it goes. The sender must emit them in this order, with the same widths and string
        /// variants. Returns false at the first read that fails.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int(ref union_no, data, ref offset))
                return false;
            // SiteNo is 2 bytes here as well, read after the 4-byte union_no.
            if (!read_ushort(ref SiteNo, data, ref offset))
                return false;
            if (!read_int(ref GameServerNo, data, ref offset))
                return false;
            if (!read_int(ref tour_no, data, ref offset))
                return false;
            if (!read_int(ref table_no, data, ref offset))
                return false;
            // The table name is read as a wide string.
            if (!read_wstring(ref name, data, ref offset))
                return false;
            if (!read_int(ref SmallBlind, data, ref offset))
                return false;
            if (!read_int(ref BigBlind, data, ref offset))
                return false;
            if (!read_int(ref ante, data, ref offset))
                return false;
            // buyin and prize_pool are 64-bit longs, while SmallBlind, BigBlind and ante are
            // 32-bit ints, so their positions in the stream depend on these widths.
            if (!read_long(ref buyin, data, ref offset))
                return false;
            if (!read_bool(ref is_start, data, ref offset))
                return false;
            if (!read_int(ref VpipThreshold, data, ref offset))
                return false;
            // The three schedule timestamps, and lr_end_time and standby_end_time below, use
            // read_time rather than read_long.
            if (!read_time(ref start_time, data, ref offset))
                return false;
            if (!read_time(ref start_reg_time, data, ref offset))
                return false;
            if (!read_time(ref expire_time, data, ref offset))
                return false;
            if (!read_int(ref time_length, data, ref offset))
                return false;
            if (!read_int(ref min, data, ref offset))
                return false;
            if (!read_int(ref max, data, ref offset))
                return false;
            if (!read_byte(ref max_seat, data, ref offset))
                return false;
            // state, game_option, lr_state, bounty_ty, bomb_pot_ty, multiday_step and
            // satellite_stage each take one byte.
            if (!read_byte(ref state, data, ref offset))
                return false;
            if (!read_bool(ref rat_holing, data, ref offset))
                return false;
            if (!read_bool(ref authorized, data, ref offset))
                return false;
            if (!read_bool(ref restrict_ip, data, ref offset))
                return false;
            if (!read_bool(ref restrict_gps, data, ref offset))
                return false;
            if (!read_byte(ref game_option, data, ref offset))
                return false;
            if (!read_byte(ref lr_state, data, ref offset))
                return false;
            if (!read_int(ref lr_minute, data, ref offset))
                return false;
            if (!read_time(ref lr_end_time, data, ref offset))
                return false;
            if (!read_time(ref standby_end_time, data, ref offset))
                return false;
            if (!read_long(ref prize_pool, data, ref offset))
                return false;
            if (!read_bool(ref is_final_table, data, ref offset))
                return false;
            if (!read_bool(ref private_yn, data, ref offset))
                return false;
            if (!read_bool(ref straddle_yn, data, ref offset))
                return false;
            if (!read_byte(ref bounty_ty, data, ref offset))
                return false;
            if (!read_bool(ref double_board_yn, data, ref offset))
                return false;
            if (!read_byte(ref bomb_pot_ty, data, ref offset))
                return false;
            if (!read_int(ref multiday_no, data, ref offset))
                return false;
            if (!read_byte(ref multiday_step, data, ref offset))
                return false;
            if (!read_int(ref satellite_next_tour_no, data, ref offset))
                return false;
            if (!read_byte(ref satellite_stage, data, ref offset))
                return false;
            if (!read_bool(ref pin_of_top, data, ref offset))
                return false;
            if (!read_bool(ref jackpot_yn, data, ref offset))
                return false;
            if (!read_bool(ref call_time_yn, data, ref offset))
                return false;

            // 끝까지 다 읽었으면 성공이다.
            if (data.Length < offset)
                return false;

            // Reached only when offset ended at or before the end of data, so unconsumed trailing
            // bytes still count as success.
            return true;
        }

        /// <summary>
        /// Marks the packet as Etc and sets only name to an empty string. Every other field keeps
        /// its default zero, false or zero-valued enum until ReadContent fills it.
        /// </summary>
        public _s_club_game_data()
        {
            _pk_type = _e_packet_type.Etc;
            name = "";
        }
    }
}
