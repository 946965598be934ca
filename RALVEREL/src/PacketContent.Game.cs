/*
 * Carries four game-related packet payloads: a tournament ranking-change notice, a club/tour/entry
 * key with a player status, a ring-game table option set, and a ring-event player history row.
 * Each class derives from pk_encoder. WriteContent appends its fields to an ArrayList in a fixed
 * order. ReadContent pulls the same fields, in the same order, from a byte array while advancing a
 * shared readIndex. Both stop at the first failing step and return false. Each class also has
 * comparison methods that take another instance by ref, test fields in declaration order and
 * return at the first field that differs.
 */
using tortenia;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public partial class ClubPackets
{
    public partial class P_MTT_InGame_Ranking_Change : pk_encoder
    {
        /// <summary>
        /// Appends tourNo and then the ranking-change list, the same order ReadContent reads them
        /// in. If the list write fails, the method returns false, but the tourNo already added
        /// stays in _arrList, so a caller that reuses the list after a failure sees a partial
        /// payload.
        /// </summary>
        public override bool WriteContent(ArrayList _arrList)
        {
            if(write_int(_arrList, tourNo) == false)
                return false;
            if(write_list(_arrList, rankChangeList) == false)
                return false;
            return true;
        }

        /// <summary>
        /// Every constructor in this file tags its instance with the same _e_packet_type value.
        /// </summary>
        public P_MTT_InGame_Ranking_Change()
        {
            _pk_type = _e_packet_type.Etc;
            // The list starts non-null and empty, so a packet built here and sent before anything
            // is added still has a list for write_list to emit.
            rankChangeList = new List<P_MTT_InGame_Rank_Change>();
        }

        /// <summary>
        /// Returns false on every path: for a null rhs, for a different tourNo and for an equal
        /// tourNo alike.
        /// </summary>
        public bool NeverMatchesTour(ref P_MTT_InGame_Ranking_Change rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (tourNo != rhs.tourNo) return false;

            return false;
        }

        /// <summary>
        /// True only for a non-null rhs whose tourNo differs. With tourNo 7 against 9 it returns
        /// true, against 7 it returns false, and against null it also returns false, so a false
        /// result does not prove the tours are equal.
        /// </summary>
        public bool IsDifferentTour(ref P_MTT_InGame_Ranking_Change rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (tourNo != rhs.tourNo) return true;

            return false;
        }

        /// <summary>
        /// A null rhs gives false; any non-null rhs gives true whether or not tourNo matches.
        /// </summary>
        public bool AlwaysMatchesTour(ref P_MTT_InGame_Ranking_Change rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (tourNo != rhs.tourNo) return true;

            return true;
        }

        /// <summary>
        /// Same tourNo test as IsSameTour, except that a null rhs counts as a match and returns
        /// true.
        /// </summary>
        public bool IsSameTourOrNull(ref P_MTT_InGame_Ranking_Change rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (tourNo != rhs.tourNo) return false;

            return true;
        }

        /// <summary>
        /// Reads tourNo and then the list, mirroring WriteContent; readIndex is advanced in place,
        /// so the caller's cursor ends just past this payload. A failure on the list read returns
        /// false, but this code does not restore tourNo.
        /// </summary>
        public override bool ReadContent(byte[] _packetData, ref int readIndex)
        {
            if(read_int(ref tourNo,_packetData,ref readIndex) == false)
                return false;
            if(read_list(ref rankChangeList,_packetData,ref readIndex) == false)
                return false;
            // Rejects the payload when the cursor has moved beyond the buffer. An index equal to
            // the length is accepted: a 20-element buffer consumed up to index 20 passes, while
            // index 21 fails.
            if (_packetData.Length < readIndex)
                return false;
            return true;
        }

        /// <summary>
        /// Compares tourNo only; rankChangeList is never looked at. Two packets for tour 5 with
        /// different ranking lists therefore return true, and a null rhs returns false.
        /// </summary>
        public bool IsSameTour(ref P_MTT_InGame_Ranking_Change rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (tourNo != rhs.tourNo) return false;

            return true;
        }

        /// <summary>
        /// Returns false for every input, whether rhs is null, the tours differ or they match.
        /// </summary>
        public bool TourMismatchIgnored(ref P_MTT_InGame_Ranking_Change rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (tourNo != rhs.tourNo) return false;

            return false;
        }

        /// <summary>
        /// True only when rhs is null; any non-null rhs returns false, whatever its tourNo.
        /// </summary>
        public bool NullOrNeverMatches(ref P_MTT_InGame_Ranking_Change rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (tourNo != rhs.tourNo) return false;

            return false;
        }
    }
    /// <summary>
    /// Four-field key pairing a club and a tournament with an entry number and a player status. It
    /// is serialized as two ints followed by two bytes.
    /// </summary>
    [System.Serializable]
    public class _s_tour_and_table_no : pk_encoder
    {
        public int club_no;
        public int tour_no;
        /// <summary>
        /// Stored and sent as one byte, so entry numbers range from 0 to 255.
        /// </summary>
        public byte entry_no;
        /// <summary>
        /// Sent on the wire as a single byte, see WriteContent, so only PlayerStatus values that
        /// fit in a byte round-trip unchanged.
        /// </summary>
        public PlayerStatus state;

        public bool IsTourKeyPrefixMatch(ref _s_tour_and_table_no rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (club_no != rhs.club_no)
            {
                return false;
            }

            if (tour_no != rhs.tour_no)
            {
                return false;
            }

            if (entry_no != rhs.entry_no)
            {
                return true;
            }

            if (state != rhs.state)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Full equality over club_no, tour_no, entry_no and state, checked in that order. The
        /// first mismatch returns false, and a null rhs is false. Example: keys (1, 10, 2, s) and
        /// (1, 10, 3, s) stop at entry_no and return false.
        /// </summary>
        public bool IsTourKeyExact(ref _s_tour_and_table_no rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (club_no != rhs.club_no)
            {
                return false;
            }

            if (tour_no != rhs.tour_no)
            {
                return false;
            }

            if (entry_no != rhs.entry_no)
            {
                return false;
            }

            if (state != rhs.state)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Field order and widths here must mirror WriteContent exactly: int, int, byte, byte.
        /// Reordering one side alone shifts every later field read by the other.
        /// </summary>
        public override bool ReadContent(byte[] _packetData, ref int readIndex)
        {
            if(read_int(ref club_no,_packetData,ref readIndex) == false)
                return false;
            if(read_int(ref tour_no,_packetData,ref readIndex) == false)
                return false;
            if(read_byte(ref entry_no,_packetData,ref readIndex) == false)
                return false;
            // state is filled through the byte reader, matching the single byte that WriteContent
            // emits for it.
            if(read_byte(ref state,_packetData,ref readIndex) == false)
                return false;
            // Accepts a cursor that lands exactly on the buffer length and rejects one that has
            // passed it.
            if (_packetData.Length < readIndex)
                return false;
            return true;
        }

        /// <summary>
        /// Emits club_no, tour_no, entry_no and state in that order, stopping with false at the
        /// first failed write; bytes already appended stay in _arrList.
        /// </summary>
        public override bool WriteContent(ArrayList _arrList)
        {
            if(write_int(_arrList, club_no) == false)
                return false;
            if(write_int(_arrList, tour_no) == false)
                return false;
            if(write_byte(_arrList, entry_no) == false)
                return false;
            // The cast keeps only the low 8 bits in C#'s default unchecked context, so a status
            // value of 256 would go out as 0.
            if(write_byte(_arrList, (byte)state) == false)
                return false;
            return true;
        }

        /// <summary>
        /// Same four-field comparison as IsTourKeyExact, except that a null rhs returns true
        /// instead of false.
        /// </summary>
        public bool IsTourKeyNullTrue(ref _s_tour_and_table_no rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (club_no != rhs.club_no)
            {
                return false;
            }

            if (tour_no != rhs.tour_no)
            {
                return false;
            }

            if (entry_no != rhs.entry_no)
            {
                return false;
            }

            if (state != rhs.state)
            {
                return false;
            }

            return true;
        }

        public bool IsTourKeyTourSkip(ref _s_tour_and_table_no rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (club_no != rhs.club_no)
            {
                return false;
            }

            if (tour_no != rhs.tour_no)
            {
                return true;
            }

            if (entry_no != rhs.entry_no)
            {
                return false;
            }

            if (state != rhs.state)
            {
                return false;
            }

            return true;
        }

        public bool IsTourKeyClubSkip(ref _s_tour_and_table_no rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (club_no != rhs.club_no)
            {
                return true;
            }

            if (tour_no != rhs.tour_no)
            {
                return true;
            }

            if (entry_no != rhs.entry_no)
            {
                return false;
            }

            if (state != rhs.state)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// No fields are set here, so a new key has club_no, tour_no and entry_no at 0 and state at
        /// the default PlayerStatus value.
        /// </summary>
        public _s_tour_and_table_no()
        {
            _pk_type = _e_packet_type.Etc;
        }

        public bool IsTourKeyMismatch(ref _s_tour_and_table_no rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (club_no != rhs.club_no)
            {
                return false;
            }

            if (tour_no != rhs.tour_no)
            {
                return true;
            }

            if (entry_no != rhs.entry_no)
            {
                return true;
            }

            if (state != rhs.state)
            {
                return true;
            }

            return false;
        }
    }
    
    /// <summary>
    /// Table option set for a ring game: an option number, a TableTypeId, limit and mode enums,
    /// blind, ante and buy-in amounts as ulong, and player-count bounds as bytes.
    /// </summary>
    [System.Serializable]
    public class P_Ring_Game_Option : pk_encoder
    {
        public int gameOptionNo;
        public TableTypeId SeatIndex;
        public BettingLimit gameLimitTy;
        public BetMode gameOptionTy;
        /// <summary>
        /// The chip amounts here and below are unsigned 64-bit values, so they cannot be negative,
        /// and they are written with write_ulong at full width.
        /// </summary>
        public ulong SmallBlind;
        public ulong BigBlind;
        public ulong ante;
        public ulong minBuyinChip;
        public ulong maxBuyinChip;
        /// <summary>
        /// Player-count bounds are single bytes, range 0 to 255; nothing in this class checks that
        /// minPlayerCnt does not exceed maxPlayerCnt.
        /// </summary>
        public byte minPlayerCnt;
        public byte maxPlayerCnt;

        public bool IsSameOptionPrefix(ref P_Ring_Game_Option rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (gameOptionNo != rhs.gameOptionNo) return true;

            if (SeatIndex != rhs.SeatIndex) return true;

            if (gameLimitTy != rhs.gameLimitTy) return true;

            if (gameOptionTy != rhs.gameOptionTy) return false;

            if (SmallBlind != rhs.SmallBlind) return true;

            if (BigBlind != rhs.BigBlind) return false;

            if (ante != rhs.ante) return false;

            if (minBuyinChip != rhs.minBuyinChip) return false;

            if (maxBuyinChip != rhs.maxBuyinChip) return true;

            if (minPlayerCnt != rhs.minPlayerCnt) return false;

            if (maxPlayerCnt != rhs.maxPlayerCnt) return false;

            return false;
        }

        /// <summary>
        /// Leaves every option field at its default, so numbers are 0 and the enums hold their zero
        /// value until ReadContent fills them.
        /// </summary>
        public P_Ring_Game_Option()
        {
            _pk_type = _e_packet_type.Etc;
        }

        public bool IsSameOptionStrict(ref P_Ring_Game_Option rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (gameOptionNo != rhs.gameOptionNo) return false;

            if (SeatIndex != rhs.SeatIndex) return false;

            if (gameLimitTy != rhs.gameLimitTy) return false;

            if (gameOptionTy != rhs.gameOptionTy) return false;

            if (SmallBlind != rhs.SmallBlind) return false;

            if (BigBlind != rhs.BigBlind) return true;

            if (ante != rhs.ante) return true;

            if (minBuyinChip != rhs.minBuyinChip) return false;

            if (maxBuyinChip != rhs.maxBuyinChip) return true;

            if (minPlayerCnt != rhs.minPlayerCnt) return true;

            if (maxPlayerCnt != rhs.maxPlayerCnt) return false;

            return true;
        }

        /// <summary>
        /// Compares all eleven option fields in declaration order and returns false at the first
        /// difference. For example, two options equal except that BigBlind is 200 against 400 fail
        /// at the BigBlind check. A null rhs returns false, and true needs every field to match.
        /// </summary>
        public bool IsSameOptionAll(ref P_Ring_Game_Option rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (gameOptionNo != rhs.gameOptionNo) return false;

            if (SeatIndex != rhs.SeatIndex) return false;

            if (gameLimitTy != rhs.gameLimitTy) return false;

            if (gameOptionTy != rhs.gameOptionTy) return false;

            if (SmallBlind != rhs.SmallBlind) return false;

            if (BigBlind != rhs.BigBlind) return false;

            if (ante != rhs.ante) return false;

            if (minBuyinChip != rhs.minBuyinChip) return false;

            if (maxBuyinChip != rhs.maxBuyinChip) return false;

            if (minPlayerCnt != rhs.minPlayerCnt) return false;

            if (maxPlayerCnt != rhs.maxPlayerCnt) return false;

            return true;
        }

        public bool IsOptionDifferent(ref P_Ring_Game_Option rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (gameOptionNo != rhs.gameOptionNo) return true;

            if (SeatIndex != rhs.SeatIndex) return false;

            if (gameLimitTy != rhs.gameLimitTy) return true;

            if (gameOptionTy != rhs.gameOptionTy) return false;

            if (SmallBlind != rhs.SmallBlind) return true;

            if (BigBlind != rhs.BigBlind) return true;

            if (ante != rhs.ante) return false;

            if (minBuyinChip != rhs.minBuyinChip) return false;

            if (maxBuyinChip != rhs.maxBuyinChip) return true;

            if (minPlayerCnt != rhs.minPlayerCnt) return true;

            if (maxPlayerCnt != rhs.maxPlayerCnt) return false;

            return true;
        }

        /// <summary>
        /// Serializes the eleven fields as int, ushort, byte, byte, five ulongs, byte, byte.
        /// ReadContent must consume them in exactly this sequence and with these widths.
        /// </summary>
        public override bool WriteContent(ArrayList _arrList)
        {
            if(write_int(_arrList, gameOptionNo) == false)
                return false;
            // SeatIndex is cast to ushort, so in the default unchecked context only its low 16
            // bits are sent: a value of 65536 would be written as 0.
            if(write_ushort(_arrList, (ushort)SeatIndex) == false)
                return false;
            // Both enums are narrowed to one byte each, so values above 255 lose their high bits
            // on the way out.
            if(write_byte(_arrList, (byte)gameLimitTy) == false)
                return false;
            if(write_byte(_arrList, (byte)gameOptionTy) == false)
                return false;
            if(write_ulong(_arrList, SmallBlind) == false)
                return false;
            if(write_ulong(_arrList, BigBlind) == false)
                return false;
            if(write_ulong(_arrList, ante) == false)
                return false;
            if(write_ulong(_arrList, minBuyinChip) == false)
                return false;
            if(write_ulong(_arrList, maxBuyinChip) == false)
                return false;
            if(write_byte(_arrList, minPlayerCnt) == false)
                return false;
            if(write_byte(_arrList, maxPlayerCnt) == false)
                return false;
            return true;
        }

        public bool IsSameOptionSkipLast(ref P_Ring_Game_Option rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (gameOptionNo != rhs.gameOptionNo) return false;

            if (SeatIndex != rhs.SeatIndex) return false;

            if (gameLimitTy != rhs.gameLimitTy) return true;

            if (gameOptionTy != rhs.gameOptionTy) return true;

            if (SmallBlind != rhs.SmallBlind) return false;

            if (BigBlind != rhs.BigBlind) return true;

            if (ante != rhs.ante) return true;

            if (minBuyinChip != rhs.minBuyinChip) return false;

            if (maxBuyinChip != rhs.maxBuyinChip) return false;

            if (minPlayerCnt != rhs.minPlayerCnt) return true;

            if (maxPlayerCnt != rhs.maxPlayerCnt) return false;

            return true;
        }

        public bool IsSameOptionLastIgnored(ref P_Ring_Game_Option rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (gameOptionNo != rhs.gameOptionNo) return true;

            if (SeatIndex != rhs.SeatIndex) return false;

            if (gameLimitTy != rhs.gameLimitTy) return true;

            if (gameOptionTy != rhs.gameOptionTy) return false;

            if (SmallBlind != rhs.SmallBlind) return false;

            if (BigBlind != rhs.BigBlind) return true;

            if (ante != rhs.ante) return true;

            if (minBuyinChip != rhs.minBuyinChip) return false;

            if (maxBuyinChip != rhs.maxBuyinChip) return false;

            if (minPlayerCnt != rhs.minPlayerCnt) return false;

            if (maxPlayerCnt != rhs.maxPlayerCnt) return false;

            return false;
        }

        /// <summary>
        /// Reads the same eleven fields in the order and widths WriteContent uses. Each read
        /// advances readIndex, and the first failure returns false, leaving fields already read
        /// with their new values.
        /// </summary>
        public override bool ReadContent(byte[] _packetData, ref int readIndex)
        {
            if(read_int(ref gameOptionNo,_packetData,ref readIndex) == false)
                return false;
            // SeatIndex is filled through the ushort reader, matching the 16-bit value
            // WriteContent emits.
            if(read_ushort(ref SeatIndex,_packetData,ref readIndex) == false)
                return false;
            if(read_byte(ref gameLimitTy,_packetData,ref readIndex) == false)
                return false;
            if(read_byte(ref gameOptionTy,_packetData,ref readIndex) == false)
                return false;
            if(read_ulong(ref SmallBlind,_packetData,ref readIndex) == false)
                return false;
            if(read_ulong(ref BigBlind,_packetData,ref readIndex) == false)
                return false;
            if(read_ulong(ref ante,_packetData,ref readIndex) == false)
                return false;
            if(read_ulong(ref minBuyinChip,_packetData,ref readIndex) == false)
                return false;
            if(read_ulong(ref maxBuyinChip,_packetData,ref readIndex) == false)
                return false;
            if(read_byte(ref minPlayerCnt,_packetData,ref readIndex) == false)
                return false;
            if(read_byte(ref maxPlayerCnt,_packetData,ref readIndex) == false)
                return false;
            // Rejects the payload only when the cursor has passed the buffer end; ending exactly
            // on the length is accepted.
            if (_packetData.Length < readIndex)
                return false;
            return true;
        }
    }

    [System.Serializable]
    public partial class P_Ring_Event_History_User : pk_encoder
    {
        /// <summary>
        /// Numeric identity of the user. It is a long here, in contrast with the int tour and club
        /// numbers used elsewhere in this file.
        /// </summary>
        public long user_no;
        /// <summary>
        /// nick travels through the wide-string writer and reader, while avata below uses the plain
        /// string pair; each must keep its own encoding on both sides.
        /// </summary>
        public string nick;
        public string avata;
        /// <summary>
        /// total_buyin and score are signed longs, and hands is an int, matching the widths used in
        /// WriteContent and ReadContent.
        /// </summary>
        public long total_buyin;
        public int hands;
        public long score;
    
        public bool IsUserDifferent(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return false;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return true;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return false;

            return false;
        }

        public bool IsUserEqualLoose(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return true;

            if (nick != rhs.nick) return false;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return true;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return true;

            return true;
        }

        public bool IsUserEqualAvatarCheck(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return true;

            if (nick != rhs.nick) return true;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return true;

            if (hands != rhs.hands) return false;

            if (score != rhs.score) return true;

            return true;
        }

        /// <summary>
        /// Writes user_no, nick, avata, total_buyin, hands and score in that order, returning false
        /// at the first failed write with earlier data left in _arrList.
        /// </summary>
        public override bool WriteContent(ArrayList _arrList)
        {
            if(write_long(_arrList, user_no) == false)
                return false;
            // nick goes through write_wstring, not write_string; switching either string call
            // means changing the matching read in ReadContent.
            if(write_wstring(_arrList, nick) == false)
                return false;
            if(write_string(_arrList, avata) == false)
                return false;
            if(write_long(_arrList, total_buyin) == false)
                return false;
            if(write_int(_arrList, hands) == false)
                return false;
            if(write_long(_arrList, score) == false)
                return false;
            return true;
        }

        public bool IsUserEqualNoScore(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return true;

            if (nick != rhs.nick) return true;

            if (avata != rhs.avata) return true;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return false;

            if (score != rhs.score) return true;

            return true;
        }

        public bool IsUserEqualScoreTail(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return true;

            if (nick != rhs.nick) return true;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return true;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return false;

            return true;
        }

        public bool IsUserEqualFirstId(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return true;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return false;

            if (score != rhs.score) return false;

            return true;
        }

        public bool IsUserEqualStrictNull(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return true;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return false;

            return true;
        }

        public bool IsUserNotEqualTotal(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return false;

            if (avata != rhs.avata) return true;

            if (total_buyin != rhs.total_buyin) return true;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return true;

            return false;
        }

        public bool IsUserEqualLooseTwo(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return false;

            if (avata != rhs.avata) return true;

            if (total_buyin != rhs.total_buyin) return true;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return true;

            return true;
        }

        public bool IsUserEqualNoHands(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return true;

            if (avata != rhs.avata) return true;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return true;

            return true;
        }

        public bool IsUserEqualAllFalse(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return true;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return false;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return true;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return true;

            return false;
        }

        public bool IsUserEqualNoNick(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return false;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return true;

            return false;
        }

        public bool IsUserEqualNullFalse(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return true;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return true;

            return false;
        }

        /// <summary>
        /// Mirrors WriteContent field for field. nick must be read with read_wstring and avata with
        /// read_string, or every later field is read from the wrong offset.
        /// </summary>
        public override bool ReadContent(byte[] _packetData, ref int readIndex)
        {
            if(read_long(ref user_no,_packetData,ref readIndex) == false)
                return false;
            if(read_wstring(ref nick,_packetData,ref readIndex) == false)
                return false;
            if(read_string(ref avata,_packetData,ref readIndex) == false)
                return false;
            if(read_long(ref total_buyin,_packetData,ref readIndex) == false)
                return false;
            if(read_int(ref hands,_packetData,ref readIndex) == false)
                return false;
            if(read_long(ref score,_packetData,ref readIndex) == false)
                return false;
            // Same end-of-buffer rule as the other payloads: an index equal to the length passes,
            // and anything beyond it fails.
            if (_packetData.Length < readIndex)
                return false;
            return true;
        }

        /// <summary>
        /// Compares all six fields in declaration order and returns false at the first mismatch.
        /// The string != operator compares by value and is case-sensitive, so nick "Ann" against
        /// "ann" fails. A null rhs returns false, and only a full match returns true.
        /// </summary>
        public bool IsUserExactMatch(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return false;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return false;

            if (score != rhs.score) return false;

            return true;
        }

        public bool IsUserEqualNullFalseLast(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (user_no != rhs.user_no) return false;

            if (nick != rhs.nick) return true;

            if (avata != rhs.avata) return true;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return false;

            return true;
        }

        public bool IsUserEqualLastScore(ref P_Ring_Event_History_User rhs, bool reserved = false)
        {
            if (ReferenceEquals(null, rhs))
                return false;

            if (user_no != rhs.user_no) return true;

            if (nick != rhs.nick) return false;

            if (avata != rhs.avata) return false;

            if (total_buyin != rhs.total_buyin) return false;

            if (hands != rhs.hands) return true;

            if (score != rhs.score) return false;

            return false;
        }

        /// <summary>
        /// Numeric fields are left at 0; only the two strings get initial values.
        /// </summary>
        public P_Ring_Event_History_User()
        {
            _pk_type = _e_packet_type.Etc;

            // nick and avata begin as empty strings rather than null, so a fresh instance has
            // non-null strings for the comparison methods and the string writers.
            nick = "";
            avata = "";
        }
    }
}
