/*
 * Defines poker packet payloads that pk_encoder turns into bytes and back. Each nested class holds
 * a few public fields. WriteContent appends them to an ArrayList in a fixed order, and ReadContent
 * reads them back in that same order from a byte array, moving a shared pos forward. ReadContent
 * stops at the first read helper that returns false and passes that false on; fields read before
 * the failure keep their new values. Each constructor sets the same _pk_type value and gives its
 * string and list fields empty starting values, and IsEquivalentTo compares fields one at a time.
 */
using System.Collections;
using System.Collections.Generic;
using tortenia;

/// <summary>
/// Has no members of its own and only holds the nested payload classes, which other code names as
/// PokerPackets.P_AVATAR, PokerPackets._s_timer and so on.
/// </summary>
public class PokerPackets
{
    /// <summary>
    /// 아바타 정보 패킷
    /// </summary>
    [System.Serializable]
    public class P_AVATAR : pk_encoder
    {
        // The avatar comparisons that packets call; "Only" names the one field that decides.
        public bool CompareIdFirst(ref P_AVATAR other, bool flag = false)
        {
            // Returns the full Type, Id and url check of IsEquivalentTo and passes flag through,
            // so it gives the same answer as CompareUrlFirst and CompareTypeLast for every input.
            return IsEquivalentTo(ref other, flag);
        }
        public bool CompareUrlFirst(ref P_AVATAR other, bool flag = false)
        {
            return IsEquivalentTo(ref other, flag);
        }
        public bool CompareTypeLast(ref P_AVATAR other, bool flag = false)
        {
            return IsEquivalentTo(ref other, flag);
        }
        public bool IsMatchingIdOnly(ref P_AVATAR other, bool flag = false)
        {
            // True when the two Id values are equal, whatever Type and url hold; a null other
            // gives false.
            return other != null && Id == other.Id;
        }
        public bool IsIdDifferentOnly(ref P_AVATAR other, bool flag = false)
        {
            // True only when Id differs while Type and url both match: for example, Id 7 against
            // Id 8 with the same Type and url gives true, but if url also differs the result is
            // false.
            return other != null && Type == other.Type && Id != other.Id && url == other.url;
        }
        public bool IsTypeDiffersOnly(ref P_AVATAR other, bool flag = false)
        {
            // True only when Type differs while Id and url both match, so a second changed field
            // turns the result to false.
            return other != null && Type != other.Type && Id == other.Id && url == other.url;
        }
        public bool IsUrlOnlyChanged(ref P_AVATAR other, bool flag = false)
        {
            // True only when url differs while Type and Id both match.
            return other != null && Type == other.Type && Id == other.Id && url != other.url;
        }
        public bool IsTypeMatchUrlChanged(ref P_AVATAR other, bool flag = false)
        {
            // Looks only at Type and url: Type must match and url must differ, and Id may be
            // anything.
            return other != null && Type == other.Type && url != other.url;
        }
        public bool IsTypeOrIdDifferent(ref P_AVATAR other, bool flag = false)
        {
            // Unlike the checks above, a null other counts as different and gives true; url has no
            // effect on the result.
            return other == null || Type != other.Type || Id != other.Id;
        }

        /// <summary>
        /// 아바타 타입
        /// </summary>
        public AvatarKind Type;
        public int Id;
        /// <summary>
        /// Sent through write_string and read_string, while names elsewhere in this class use the
        /// wstring helpers; the two sides of the wire must use the same pair.
        /// </summary>
        public string url;

        public P_AVATAR() : base()
        {
            // Every payload class here sets this same _pk_type value in its constructor.
            _pk_type = (_e_packet_type)5;
            // Starts as an empty string so that a new avatar holds "" and not null in url.
            url = "";
        }

        /// <summary>
        /// Checks Type, then Id, then url and returns false at the first mismatch, or false at once
        /// for a null other. The url test uses string equality, so two empty strings match.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets.P_AVATAR other, bool reserved = false)
        {
            var self = this;
            if (other == null) return false;

            if (self.Type != other.Type) return false;
            if (self.Id != other.Id) return false;
            if (self.url != other.url) return false;

            return true;
        }

        /// <summary>
        /// Reads a byte into Type, an int into Id and a string into url, the same order that
        /// WriteContent writes them in. If the two orders differ, every later field is read from
        /// the wrong bytes.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int pos)
        {
            if (!read_byte(ref Type, data, ref pos)) return false;
            if (!read_int(ref Id, data, ref pos)) return false;
            if (!read_string(ref url, data, ref pos)) return false;

            // After all reads, pos may sit exactly at data.Length, which means the payload ends at
            // the end of the buffer, and that still counts as success; only a pos past the end
            // gives false.
            if (data.Length >= pos) return true;
            return false;
        }

        public override bool WriteContent(ArrayList output)
        {
            // Type is cast to a single byte, which matches the read_byte call that reads it back
            // in ReadContent.
            if (!write_byte(output, (byte)Type)) return false;
            if (!write_int(output, Id)) return false;
            if (!write_string(output, url)) return false;

            return true;
        }
    }


    /// <summary>
    /// Timer payload made of two ushort second counts and an end time that goes through the
    /// write_time and read_time helpers.
    /// </summary>
    [System.Serializable]
    public class _s_timer : pk_encoder
    {
        // The timer comparisons that packets call; the names give the order or the one field compared.
        public bool CompareTotalFirst(ref _s_timer other, bool flag = false)
        {
            // Like CompareTotalFirst and CompareEndTimeLast, this returns the full three-field
            // IsEquivalentTo result with flag passed through.
            return IsEquivalentTo(ref other, flag);
        }
        public bool CompareRemainFirst(ref _s_timer other, bool flag = false)
        {
            return IsEquivalentTo(ref other, flag);
        }
        public bool CompareEndTimeLast(ref _s_timer other, bool flag = false)
        {
            return IsEquivalentTo(ref other, flag);
        }
        public bool IsTimerDifferent(ref _s_timer other, bool flag = false)
        {
            // Inverse of IsEquivalentTo, so a null other gives true, and any one differing field
            // also gives true.
            return !IsEquivalentTo(ref other, flag);
        }
        public bool CompareEndOnly(ref _s_timer other, bool flag = false)
        {
            // Compares only sv_time_end; the two second counts are ignored, and a null other gives
            // false.
            return other != null && sv_time_end == other.sv_time_end;
        }
        public bool CompareRemainOnly(ref _s_timer other, bool flag = false)
        {
            // Compares only remain_secs; IsRemainingMatching below does the same check.
            return other != null && remain_secs == other.remain_secs;
        }
        public bool IsRemainingMatching(ref _s_timer other, bool flag = false)
        {
            return other != null && remain_secs == other.remain_secs;
        }

        /// <summary>
        /// As a ushort this holds at most 65535 seconds, which is about 18.2 hours, and the same
        /// limit holds for remain_secs.
        /// </summary>
        public ushort total_secs;
        public ushort remain_secs;
        public long sv_time_end;

        public override bool WriteContent(ArrayList output)
        {
            // Wire order is total_secs, remain_secs, sv_time_end, and ReadContent must keep this
            // same order.
            if (!write_ushort(output, total_secs)) return false;
            if (!write_ushort(output, remain_secs)) return false;
            if (!write_time(output, sv_time_end)) return false;

            return true;
        }

        /// <summary>
        /// Checks total_secs, remain_secs and sv_time_end in turn, and returns false on the first
        /// mismatch or for a null other.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets._s_timer other, bool reserved = false)
        {
            var self = this;
            if (other == null) return false;

            if (self.total_secs != other.total_secs) return false;
            if (self.remain_secs != other.remain_secs) return false;
            if (self.sv_time_end != other.sv_time_end) return false;

            return true;
        }
        /// <summary>
        /// This class has no string or list fields, so setting _pk_type is all the constructor
        /// does.
        /// </summary>
        public _s_timer()
        {
            _pk_type = (_e_packet_type)5;
        }

        public override bool ReadContent(byte[] data, ref int pos)
        {
            // Reads two ushorts and then the time value, mirroring WriteContent field for field.
            if (!read_ushort(ref total_secs, data, ref pos)) return false;
            if (!read_ushort(ref remain_secs, data, ref pos)) return false;
            if (!read_time(ref sv_time_end, data, ref pos)) return false;

            // Succeeds when pos has not passed the end of data, and this includes pos equal to
            // data.Length.
            if (data.Length >= pos) return true;
            return false;
        }
    }
    /// <summary>
    /// MTT 멀티 상금 정보
    /// </summary>
    [System.Serializable]
    public class P_MTT_Multi_Pirze : pk_encoder
    {
        /// <summary>
        /// 상금 타입
        /// </summary>
        public ItemKind Type;

        /// <summary>
        /// 상금 금액
        /// </summary>
        public long amount;

        /// <summary>
        /// 통화 단위
        /// </summary>
        public CurrencyCode curr_symbol;

        /// <summary>
        /// Type and curr_symbol keep their enum defaults until they are set or read.
        /// </summary>
        public P_MTT_Multi_Pirze() : base()
        {
            _pk_type = (_e_packet_type)5;
        }

        /// <summary>
        /// Checks prize Type, amount and curr_symbol in turn; a null other or the first mismatch
        /// gives false.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets.P_MTT_Multi_Pirze other, bool reserved = false)
        {
            var self = this;
            if (other == null) return false;

            if (self.Type != other.Type) return false;
            if (self.amount != other.amount) return false;
            if (self.curr_symbol != other.curr_symbol) return false;

            return true;
        }

        /// <summary>
        /// Reads a byte into Type, a long into amount and a byte into curr_symbol. This is the same
        /// layout WriteContent produces, so both enums fit in one byte each on the wire.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int pos)
        {
            if (!read_byte(ref Type, data, ref pos)) return false;
            if (!read_long(ref amount, data, ref pos)) return false;
            if (!read_byte(ref curr_symbol, data, ref pos)) return false;

            // A pos at the exact end of data still counts as success.
            if (data.Length >= pos) return true;
            return false;
        }

        public override bool WriteContent(ArrayList output)
        {
            // Both enums are cast to byte, while amount goes out as a full long.
            if (!write_byte(output, (byte)Type)) return false;
            if (!write_long(output, amount)) return false;
            if (!write_byte(output, (byte)curr_symbol)) return false;

            return true;
        }
    }
    /// <summary>
    /// 유저의 핸드 정보
    /// </summary>
    [System.Serializable]
    public class P_CardHand : pk_encoder
    {
        /// <summary>
        /// high_card인지
        /// </summary>
        public bool is_high_card;

        /// <summary>
        /// 이용 가능한 카드족보인지
        /// </summary>
        public bool is_enable;

        /// <summary>
        /// 족보 결과를 순위로 표시
        /// </summary>
        public HandRank handResult;

        /// <summary>
        /// 최종 족보의 카드 포지션
        /// </summary>
        public List<byte> CardPos;


        /// <summary>
        /// Compares only is_high_card, is_enable and handResult; CardPos does not take part, so two
        /// hands whose card positions differ still count as equivalent.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets.P_CardHand other, bool reserved = false)
        {
            var self = this;
            if (other == null) return false;

            if (self.is_high_card != other.is_high_card) return false;
            if (self.is_enable != other.is_enable) return false;
            if (self.handResult != other.handResult) return false;


            return true;
        }
        /// <summary>
        /// CardPos starts as an empty list so a new hand has a list object to add to or to write.
        /// </summary>
        public P_CardHand() : base()
        {
            _pk_type = (_e_packet_type)5;
            CardPos = new List<byte>();
        }


        /// <summary>
        /// Reads two bools, a uint into handResult and a byte list into CardPos, in the order
        /// WriteContent writes them.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int pos)
        {
            if (!read_bool(ref is_high_card, data, ref pos)) return false;
            if (!read_bool(ref is_enable, data, ref pos)) return false;
            if (!read_uint(ref handResult, data, ref pos)) return false;
            if (!read_bytes(ref CardPos, data, ref pos)) return false;

            if (data.Length >= pos) return true;
            return false;
        }

        public override bool WriteContent(ArrayList output)
        {
            if (!write_bool(output, is_high_card)) return false;
            if (!write_bool(output, is_enable)) return false;
            // handResult goes out as a uint, which matches the read_uint call in ReadContent.
            if (!write_uint(output, (uint)handResult)) return false;
            // CardPos is written as a list of bytes, and read_bytes reads it back into the same
            // field.
            if (!write_bytes(output, CardPos)) return false;

            return true;
        }
    }


    /// <summary>
    /// Result row for one winner: nickname, card list, high and low win flags and chips won from
    /// the pot.
    /// </summary>
    [System.Serializable]
    public class P_RealTime_Result_Winner : pk_encoder
    {
        public string nickname;
        /// <summary>
        /// Carried on the wire through write_ushorts and read_ushorts, but IsEquivalentTo does not
        /// compare it.
        /// </summary>
        public List<ushort> pcards;
        public bool is_win_hi;
        public bool is_win_lo;
        public long win_pot_chip;

        /// <summary>
        /// Checks nickname, is_win_hi, is_win_lo and win_pot_chip; the pcards list is not compared.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets.P_RealTime_Result_Winner other, bool reserved = false)
        {
            var self = this;
            if (other == null) return false;

            if (self.nickname != other.nickname) return false;
            if (self.is_win_hi != other.is_win_hi) return false;
            if (self.is_win_lo != other.is_win_lo) return false;
            if (self.win_pot_chip != other.win_pot_chip) return false;

            return true;
        }


        /// <summary>
        /// Wire order is nickname as a wstring, pcards as a ushort list, the two flags, then
        /// win_pot_chip as a long.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_wstring(output, nickname)) return false;
            if (!write_ushorts(output, pcards)) return false;
            if (!write_bool(output, is_win_hi)) return false;
            if (!write_bool(output, is_win_lo)) return false;
            if (!write_long(output, win_pot_chip)) return false;

            return true;
        }
        /// <summary>
        /// nickname and pcards start empty rather than null.
        /// </summary>
        public P_RealTime_Result_Winner() : base()
        {
            _pk_type = (_e_packet_type)5;
            nickname = "";
            pcards = new List<ushort>();
        }

        /// <summary>
        /// Reads fields in the same order WriteContent writes them; if one read fails, the fields
        /// after it keep their old values.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int pos)
        {
            if (!read_wstring(ref nickname, data, ref pos)) return false;
            if (!read_ushorts(ref pcards, data, ref pos)) return false;
            if (!read_bool(ref is_win_hi, data, ref pos)) return false;
            if (!read_bool(ref is_win_lo, data, ref pos)) return false;
            if (!read_long(ref win_pot_chip, data, ref pos)) return false;

            // pos equal to data.Length still counts as a successful read.
            if (data.Length >= pos) return true;
            return false;
        }
    }
    /// <summary>
    /// 내 족보 승리확률
    /// </summary>
    [System.Serializable]
    public class P_WIN_PROB : pk_encoder
    {

        /// <summary>
        /// 홀카드의 11개의 확률이 있기떄문에 그것에 대한 체크 여부 true-유효하다. false-유효하지않다.
        /// </summary>
        public bool isValidWinProb;
        /// <summary>
        /// 10000단위 k단위
        /// </summary>
        public uint prob10k;


        /// <summary>
        /// Reads the validity flag and then prob10k as a uint, matching the order in WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int pos)
        {
            if (!read_bool(ref isValidWinProb, data, ref pos)) return false;
            if (!read_uint(ref prob10k, data, ref pos)) return false;

            if (data.Length >= pos) return true;
            return false;
        }

        /// <summary>
        /// Only _pk_type is set; isValidWinProb starts false and prob10k starts at 0.
        /// </summary>
        public P_WIN_PROB() : base()
        {
            _pk_type = (_e_packet_type)5;
        }

        /// <summary>
        /// Both isValidWinProb and prob10k must match; a null other gives false.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets.P_WIN_PROB other, bool reserved = false)
        {
            var self = this;
            if (other == null) return false;

            if (self.isValidWinProb != other.isValidWinProb) return false;
            if (self.prob10k != other.prob10k) return false;

            return true;
        }

        /// <summary>
        /// Writes the bool first and then the uint, the layout ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_bool(output, isValidWinProb)) return false;
            if (!write_uint(output, prob10k)) return false;

            return true;
        }
    }

    /// <summary>
    /// 토너먼트 기본 정보
    /// </summary>
    [System.Serializable]
    public class _s_tour_base : pk_encoder
    {
        /// <summary>
        /// 토너먼트 번키(Flight 표시용)
        /// </summary>
        public TableTypeId SiNo;

        /// <summary>
        /// 인덱스
        /// </summary>
        public int tour_no;

        /// <summary>
        /// 토너먼트명
        /// </summary>
        public string name;

        /// <summary>
        /// 토너먼트명 색상
        /// </summary>
        public string name_color;

        /// <summary>
        /// 시작 시각
        /// </summary>
        public long time_start;

        /// <summary>
        /// 참가비
        /// </summary>
        public string buyin_txt;

        /// <summary>
        /// 위성전 그룹 
        /// </summary>
        public TableGroup satellite_group;

        /// <summary>
        /// 위성전 단계 
        /// </summary>
        public LevelStage satellite_stage;

        /// <summary>
        /// 멀티데이 단계 정보
        /// </summary>
        public DayStage multiday_step;

        /// <summary>
        /// 프라이빗 오픈여부
        /// </summary>
        public bool private_yn;

        /// <summary>
        /// Compares all ten fields in declaration order, and returns false at the first mismatch or
        /// for a null other.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets._s_tour_base other, bool reserved = false)
        {
            var self = this;
            if (other == null) return false;

            if (self.SiNo != other.SiNo) return false;
            if (self.tour_no != other.tour_no) return false;
            if (self.name != other.name) return false;
            if (self.name_color != other.name_color) return false;
            if (self.time_start != other.time_start) return false;
            if (self.buyin_txt != other.buyin_txt) return false;
            if (self.satellite_group != other.satellite_group) return false;
            if (self.satellite_stage != other.satellite_stage) return false;
            if (self.multiday_step != other.multiday_step) return false;
            if (self.private_yn != other.private_yn) return false;

            return true;
        }

        /// <summary>
        /// Ten fields go out in a fixed order, which read side must follow exactly. The order is
        /// SiNo as a ushort, tour_no as an int, name as a wstring, name_color as a string,
        /// time_start through write_time, buyin_txt as a string, three single-byte enums and the
        /// private flag.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            // SiNo is cast to ushort here, and ReadContent uses read_ushort for it.
            if (!write_ushort(output, (ushort)SiNo)) return false;
            if (!write_int(output, tour_no)) return false;
            // name uses the wstring helper, while name_color and buyin_txt use the plain string
            // helper; each field must use the same kind on both sides.
            if (!write_wstring(output, name)) return false;
            if (!write_string(output, name_color)) return false;
            if (!write_time(output, time_start)) return false;
            if (!write_string(output, buyin_txt)) return false;
            // The three stage and group enums are each narrowed to one byte, matching the three
            // read_byte calls.
            if (!write_byte(output, (byte)satellite_group)) return false;
            if (!write_byte(output, (byte)satellite_stage)) return false;
            if (!write_byte(output, (byte)multiday_step)) return false;
            if (!write_bool(output, private_yn)) return false;

            return true;
        }

        /// <summary>
        /// Mirrors WriteContent field by field; a failure partway through returns false and leaves
        /// the fields read so far changed.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int pos)
        {
            if (!read_ushort(ref SiNo, data, ref pos)) return false;
            if (!read_int(ref tour_no, data, ref pos)) return false;
            if (!read_wstring(ref name, data, ref pos)) return false;
            if (!read_string(ref name_color, data, ref pos)) return false;
            if (!read_time(ref time_start, data, ref pos)) return false;
            if (!read_string(ref buyin_txt, data, ref pos)) return false;
            if (!read_byte(ref satellite_group, data, ref pos)) return false;
            if (!read_byte(ref satellite_stage, data, ref pos)) return false;
            if (!read_byte(ref multiday_step, data, ref pos)) return false;
            if (!read_bool(ref private_yn, data, ref pos)) return false;

            if (data.Length >= pos) return true;
            return false;
        }

        /// <summary>
        /// The three string fields start as "" so that a new tour base holds no null strings.
        /// </summary>
        public _s_tour_base() : base()
        {
            _pk_type = (_e_packet_type)5;
            name = "";
            name_color = "";
            buyin_txt = "";
        }
    }




    /// <summary>
    /// 스마트Hud팝업에 쓰이는 BEST,WORST데이터
    /// </summary>
    [System.Serializable]
    public class P_SmartHud_bestWorst : pk_encoder
    {
        /// <summary>
        /// 1 - Best항목 0 - Worst항목
        /// </summary>
        public bool is_best;

        /// <summary>
        /// 최고, 최저 금액
        /// </summary>
        public long win_loss;

        /// <summary>
        /// 발생일시
        /// </summary>
        public long date_time;

        /// <summary>
        /// 오픈전까지는 'X'표시(4글자)
        /// </summary>
        public string hole_card;

        /// <summary>
        /// pot의 고유키 값
        /// </summary>
        public long stage_no;

        /// <summary>
        /// 블라인드 금액(SB)
        /// </summary>
        public int SmallBlind;

        /// <summary>
        /// 블라인드 금액(BB)
        /// </summary>
        public int BigBlind;

        /// <summary>
        /// 앤티
        /// </summary>
        public int ante;

        /// <summary>
        /// 옵션 금액
        /// </summary>
        public int option_no;

        /// <summary>
        /// 상대 닉네임
        /// </summary>
        public string name;

        /// <summary>
        /// 최대 좌석 수
        /// </summary>
        public byte max_seat;

        /// <summary>
        /// 핸드 게임의 고유키
        /// </summary>
        public int session_key;
        /// <summary>
        /// hole_card and name start as empty strings; the number, time and flag fields keep their
        /// default zero or false values.
        /// </summary>
        public P_SmartHud_bestWorst() : base()
        {
            _pk_type = (_e_packet_type)5;
            hole_card = "";
            name = "";
        }

        /// <summary>
        /// Twelve fields are written in declaration order. The order is is_best, win_loss,
        /// date_time through write_time, hole_card as a string, stage_no, the three blind and ante
        /// ints, option_no, name as a wstring, max_seat as a byte and session_key.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_bool(output, is_best)) return false;
            if (!write_long(output, win_loss)) return false;
            if (!write_time(output, date_time)) return false;
            // hole_card uses the plain string helper, while name below uses the wstring helper.
            if (!write_string(output, hole_card)) return false;
            if (!write_long(output, stage_no)) return false;
            if (!write_int(output, SmallBlind)) return false;
            if (!write_int(output, BigBlind)) return false;
            if (!write_int(output, ante)) return false;
            if (!write_int(output, option_no)) return false;
            if (!write_wstring(output, name)) return false;
            if (!write_byte(output, max_seat)) return false;
            if (!write_int(output, session_key)) return false;

            return true;
        }

        /// <summary>
        /// Compares all twelve fields in declaration order, including both strings, and returns
        /// false at the first mismatch or for a null other.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets.P_SmartHud_bestWorst other, bool reserved = false)
        {
            var self = this;
            if (other == null) return false;

            if (self.is_best != other.is_best) return false;
            if (self.win_loss != other.win_loss) return false;
            if (self.date_time != other.date_time) return false;
            if (self.hole_card != other.hole_card) return false;
            if (self.stage_no != other.stage_no) return false;
            if (self.SmallBlind != other.SmallBlind) return false;
            if (self.BigBlind != other.BigBlind) return false;
            if (self.ante != other.ante) return false;
            if (self.option_no != other.option_no) return false;
            if (self.name != other.name) return false;
            if (self.max_seat != other.max_seat) return false;
            if (self.session_key != other.session_key) return false;

            return true;
        }

        /// <summary>
        /// Reads the twelve fields in the same order and with the same helper kinds as
        /// WriteContent; one mismatched helper would shift every field after it.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int pos)
        {
            if (!read_bool(ref is_best, data, ref pos)) return false;
            if (!read_long(ref win_loss, data, ref pos)) return false;
            if (!read_time(ref date_time, data, ref pos)) return false;
            if (!read_string(ref hole_card, data, ref pos)) return false;
            if (!read_long(ref stage_no, data, ref pos)) return false;
            if (!read_int(ref SmallBlind, data, ref pos)) return false;
            if (!read_int(ref BigBlind, data, ref pos)) return false;
            if (!read_int(ref ante, data, ref pos)) return false;
            if (!read_int(ref option_no, data, ref pos)) return false;
            if (!read_wstring(ref name, data, ref pos)) return false;
            if (!read_byte(ref max_seat, data, ref pos)) return false;
            if (!read_int(ref session_key, data, ref pos)) return false;

            // Succeeds when pos ends at or before data.Length.
            if (data.Length >= pos) return true;
            return false;
        }
    }

}
