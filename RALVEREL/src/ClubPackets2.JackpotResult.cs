/*
 * Defines reply and info packets for club menu permission, jackpot results and the app background
 * flag, each derived from tortenia.pk_encoder. Each constructor sets the packet kind in _pk_type
 * and then calls set() with the packet's id, and the jackpot packets also start with empty lists.
 * WriteContent appends the fields to an ArrayList in a fixed order, and ReadContent reads the same
 * fields from a byte array in that order, moving a position cursor by ref and ending with a check
 * that the cursor has not passed the end. The comparison methods take a target by ref, test scalar
 * fields one at a time in declaration order and return on the first unequal field, so which field
 * differs first decides the result; no list field takes part in any comparison.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ClubPackets2
{
    public partial class P_Club_MenuPermission_Check_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Only err_cd and menu_name are compared; the optional flag is never read.
        /// </summary>
        public bool IsEquivalentTo(ref P_Club_MenuPermission_Check_RES target_value, bool check_diff_with_all_value=false)
        {
            // A null target returns false before any field is touched, so passing null does not
            // throw here.
            if(null == target_value){ return false;}
            if(!(err_cd==target_value.err_cd)) { return false; }
            // C# string == compares text, so two names received in separate packets match when
            // their characters match, and the constructor's empty default equals another default.
            if(!(menu_name==target_value.menu_name)) { return false; }
            return true;
        }


        /// <summary>
        /// Returns true as soon as err_cd or menu_name differs and false when both match. A null
        /// target also gives false, so for null this method and IsEquivalentTo both return false.
        /// </summary>
        public bool IsNotEquivalentTo(ref P_Club_MenuPermission_Check_RES target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(err_cd==target_value.err_cd)) { return true; }
            if(!(menu_name==target_value.menu_name)) { return true; }
            return false;
        }

        /// <summary>
        /// A fresh reply starts with an empty menu name instead of null, so the comparisons never
        /// see a null name from a default instance.
        /// </summary>
        public P_Club_MenuPermission_Check_RES() 
        {
            // Marks this packet as a reply type before set() binds its packet id.
            _pk_type = tortenia._e_packet_type.Res;
            set(Club_MenuPermission_Check_RES);
            menu_name="";
        }

    };

    /// <summary>
    /// Jackpot result pushed as an info packet: four prize amounts followed by card combinations
    /// and player lists.
    /// </summary>
    [System.Serializable]
    public class P_Club_Jackpot_Result_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Total pool as a 64-bit value; written and read as a long, so it keeps its full range on
        /// the wire.
        /// </summary>
        public long         jackpot_pool;

        /// <summary>
        /// Second long on the wire, read and written right after jackpot_pool.
        /// </summary>
        public long         winners_prize;

        /// <summary>
        /// Third long on the wire; with the other three amounts it is the only data the comparison
        /// methods of this class look at.
        /// </summary>
        public long         opponents_prize;

        /// <summary>
        /// Amount paid to each remaining player, not the total for that group.
        /// </summary>
        public long         rest_of_players_prize_per_player;

        /// <summary>
        /// Written with write_ushorts just before the winners list, so a reader gets this
        /// combination before that list.
        /// </summary>
        public List<ushort>     winner_card_combi;
        public List<PokerMessages.P_Club_Jackpot_Winner>    winners;
        public List<ushort>     opponent_card_combi;
        public List<PokerMessages.P_Club_Jackpot_User>    opponents;
        /// <summary>
        /// Shares its element type with opponents and is encoded by the same generic write_list and
        /// read_list calls, last in the wire order.
        /// </summary>
        public List<PokerMessages.P_Club_Jackpot_User>    rest_of_players;

        /// <summary>
        /// Writes the fields in a fixed order: four longs, then the winner combination, winners,
        /// the opponent combination, opponents and the rest of the players. ReadContent consumes
        /// exactly this order, so any reorder or insertion must be made on both sides and on the
        /// peer.
        /// </summary>
        override public bool WriteContent(ArrayList _writeList) { 
            // The first failed write stops serialization, and the caller gets false with a partly
            // filled list.
            if (!tortenia.pk_encoder.write_long(_writeList, jackpot_pool)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_long(_writeList, winners_prize)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_long(_writeList, opponents_prize)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_long(_writeList, rest_of_players_prize_per_player)) {				
                return false;
            }
            // Card combinations are written as ushort lists, separate from the player lists they
            // describe.
            if (!tortenia.pk_encoder.write_ushorts<ushort>(_writeList, winner_card_combi)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerMessages.P_Club_Jackpot_Winner>(_writeList, winners)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_ushorts<ushort>(_writeList, opponent_card_combi)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerMessages.P_Club_Jackpot_User>(_writeList, opponents)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerMessages.P_Club_Jackpot_User>(_writeList, rest_of_players)) {				
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads in the same order WriteContent writes. A failure partway leaves the earlier fields
        /// updated and the later ones as they were.
        /// </summary>
        override public bool ReadContent(byte[] _readData, ref int position) { 
            // position starts at whatever offset the caller passes and each reader moves it
            // forward past what it consumed, so the body may begin partway into _readData.
            if (!tortenia.pk_encoder.read_long(ref jackpot_pool, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref winners_prize, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref opponents_prize, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref rest_of_players_prize_per_player, _readData, ref position)) {
                return false;
            }
            // The combination and list readers receive the fields by ref, so they can replace the
            // lists created in the constructor.
            if (!tortenia.pk_encoder.read_ushorts<ushort>(ref winner_card_combi, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerMessages.P_Club_Jackpot_Winner>(ref winners, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushorts<ushort>(ref opponent_card_combi, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerMessages.P_Club_Jackpot_User>(ref opponents, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerMessages.P_Club_Jackpot_User>(ref rest_of_players, _readData, ref position)) {
                return false;
            }
            // Succeeds when the cursor has not passed the end of the buffer. Trailing bytes after
            // the last list are allowed and left unread.
            if (_readData.Length >= position) {
                return true;
            }
            // Reached when the readers left position beyond the array; for a 40-byte array a final
            // position of 44 gives false, while 40 or 36 gives true.
            return false;  
        }

        /// <summary>
        /// Outcome by first unequal field: jackpot_pool gives true, winners_prize true,
        /// opponents_prize false, rest_of_players_prize_per_player true; all four equal gives false
        /// and a null target false. Packets differing in both jackpot_pool and opponents_prize give
        /// true, because jackpot_pool is checked first.
        /// </summary>
        public bool IsPartialMatch(ref P_Club_Jackpot_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(jackpot_pool==target_value.jackpot_pool)) { return true; }
            if(!(winners_prize==target_value.winners_prize)) { return true; }
            if(!(opponents_prize==target_value.opponents_prize)) { return false; }
            if(!(rest_of_players_prize_per_player==target_value.rest_of_players_prize_per_player)) { return true; }
            return false;
        }


        /// <summary>
        /// Outcome by first unequal field: jackpot_pool false, winners_prize true, opponents_prize
        /// false, the per-player amount false; all four equal gives true and a null target false.
        /// So two packets differing only in winners_prize also return true.
        /// </summary>
        public bool IsExactMatch(ref P_Club_Jackpot_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(jackpot_pool==target_value.jackpot_pool)) { return false; }
            if(!(winners_prize==target_value.winners_prize)) { return true; }
            if(!(opponents_prize==target_value.opponents_prize)) { return false; }
            if(!(rest_of_players_prize_per_player==target_value.rest_of_players_prize_per_player)) { return false; }
            return true;
        }


        /// <summary>
        /// Outcome by first unequal field: jackpot_pool true, winners_prize false, opponents_prize
        /// true, the per-player amount true; all four equal gives false, and a null target gives
        /// false.
        /// </summary>
        public bool IsEquivalentTo(ref P_Club_Jackpot_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(jackpot_pool==target_value.jackpot_pool)) { return true; }
            if(!(winners_prize==target_value.winners_prize)) { return false; }
            if(!(opponents_prize==target_value.opponents_prize)) { return true; }
            if(!(rest_of_players_prize_per_player==target_value.rest_of_players_prize_per_player)) { return true; }
            return false;
        }


        /// <summary>
        /// Compares only the four prize amounts; the card combinations and player lists are not
        /// part of the match.
        /// </summary>
        public bool IsStrictMatch(ref P_Club_Jackpot_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            // A null target gives false; packets with the same four amounts but different winners
            // or card combinations give true.
            if(null == target_value){ return false;}
            if(!(jackpot_pool==target_value.jackpot_pool)) { return false; }
            if(!(winners_prize==target_value.winners_prize)) { return false; }
            if(!(opponents_prize==target_value.opponents_prize)) { return false; }
            if(!(rest_of_players_prize_per_player==target_value.rest_of_players_prize_per_player)) { return false; }
            return true;
        }

        /// <summary>
        /// The lists are created empty so that a packet built locally can be written without null
        /// lists.
        /// </summary>
        public P_Club_Jackpot_Result_INFO() 
        {
            // Info type is set before set() binds the packet id, as in the other packets in this
            // file.
            _pk_type = tortenia._e_packet_type.Info;
            set(Club_Jackpot_Result_INFO);
            winner_card_combi = new List<ushort>();
            winners = new List<PokerMessages.P_Club_Jackpot_Winner>();
            opponent_card_combi = new List<ushort>();
            opponents = new List<PokerMessages.P_Club_Jackpot_User>();
            rest_of_players = new List<PokerMessages.P_Club_Jackpot_User>();
        }

    };

    /// <summary>
    /// Jackpot result for another table: blind levels, ante, total prize and the winners there.
    /// </summary>
    [System.Serializable]
    public class P_Club_Jackpot_Other_Result_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Sent as a ushort, so the TableTypeId values must fit in 0..65535.
        /// </summary>
        public TableTypeId              SessionIndex;

        public int         SmallBlind;

        public int         BigBlind;

        public int         ante;

        /// <summary>
        /// The only 64-bit field of this packet; the blinds and ante travel as ints and the session
        /// index as a ushort.
        /// </summary>
        public long         total_jackpot_prize;

        /// <summary>
        /// No comparison method below looks at this list, so two packets with different winners can
        /// still compare as equal.
        /// </summary>
        public List<PokerMessages.P_Club_Jackpot_Other_Winner>    winners;

        /// <summary>
        /// Wire order: session index as ushort, small blind, big blind and ante as ints, the total
        /// prize as a long, then the winners list. ReadContent must match this order.
        /// </summary>
        override public bool WriteContent(ArrayList _writeList) { 
            // The cast narrows the enum to 16 bits for the wire.
            if (!tortenia.pk_encoder.write_ushort(_writeList, (ushort)SessionIndex)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_writeList, SmallBlind)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_writeList, BigBlind)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_writeList, ante)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_long(_writeList, total_jackpot_prize)) {				
                return false;
            }
            if (!tortenia.pk_encoder.write_list<PokerMessages.P_Club_Jackpot_Other_Winner>(_writeList, winners)) {				
                return false;
            }
            return true;
        }

        /// <summary>
        /// Mirrors WriteContent field for field; the session index is read back through the generic
        /// ushort reader into TableTypeId.
        /// </summary>
        override public bool ReadContent(byte[] _readData, ref int position) { 
            if (!tortenia.pk_encoder.read_ushort<TableTypeId>(ref SessionIndex, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref SmallBlind, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref BigBlind, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref ante, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref total_jackpot_prize, _readData, ref position)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_list<PokerMessages.P_Club_Jackpot_Other_Winner>(ref winners, _readData, ref position)) {
                return false;
            }
            // Same end check as the other packets: success only if the cursor stayed within the
            // buffer, and extra trailing bytes are tolerated.
            if (_readData.Length >= position) {
                return true;
            }
            return false;  
        }

        /// <summary>
        /// Returns true for a null target, for identical scalars, and when the first unequal field
        /// is SessionIndex, SmallBlind, ante or total_jackpot_prize; it returns false only when
        /// BigBlind is the first field that differs.
        /// </summary>
        public bool IsNullOrDifferent(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return true; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return true;
        }


        /// <summary>
        /// False for a null target or when SmallBlind is the first unequal field; true when the
        /// first difference is SessionIndex, BigBlind, ante or total_jackpot_prize, and true when
        /// all five match.
        /// </summary>
        public bool HasBlindDifference(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return true; }
            if(!(ante==target_value.ante)) { return true; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return true;
        }


        /// <summary>
        /// True when all five scalars match and also when SessionIndex differs, since that check
        /// returns true first; a difference first found in SmallBlind, BigBlind, ante or the total,
        /// or a null target, gives false.
        /// </summary>
        public bool IsExactMatch(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return false; }
            return true;
        }


        /// <summary>
        /// True for a null target or when the first unequal field is SessionIndex or SmallBlind;
        /// false when it is BigBlind, ante or the total, and false when everything matches.
        /// </summary>
        public bool IsPartialMatch(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return false; }
            return false;
        }


        /// <summary>
        /// Every field check returns false and so does the all-equal path, so the only input that
        /// yields true is a null target.
        /// </summary>
        public bool IsBlindMatch(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return false; }
            return false;
        }


        /// <summary>
        /// True for null, for all fields equal, and when the first difference is SessionIndex,
        /// BigBlind or total_jackpot_prize; false when it is SmallBlind or ante. Example: same
        /// session, blinds and total but ante 10 versus 20 gives false.
        /// </summary>
        public bool HasAnteChange(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return true; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return true;
        }


        /// <summary>
        /// False for null, for all equal, and when the first difference is SessionIndex or
        /// BigBlind; true when it is SmallBlind, ante or total_jackpot_prize. Example: everything
        /// equal except a total of 5000 versus 6000 gives true.
        /// </summary>
        public bool HasJackpotTotalChange(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return true; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return false;
        }


        /// <summary>
        /// True for null, for all equal, and when the first difference is SmallBlind or
        /// total_jackpot_prize; false when it is SessionIndex, BigBlind or ante.
        /// </summary>
        public bool IsCompatibleState(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return true;
        }


        /// <summary>
        /// Returns true exactly when SessionIndex and SmallBlind both match, whatever the other
        /// three fields hold; a null target or a difference in either of those two gives false.
        /// </summary>
        public bool IsLooseMatch(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return true; }
            if(!(ante==target_value.ante)) { return true; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return true;
        }


        /// <summary>
        /// True for null and when the first difference is SessionIndex, SmallBlind, BigBlind or the
        /// total; false when it is ante and false when all five match.
        /// </summary>
        public bool HasTotalOrAnteChange(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return true; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return false;
        }


        /// <summary>
        /// False for null and when the first difference is SessionIndex or total_jackpot_prize;
        /// true when it is SmallBlind, BigBlind or ante, and true when all five match.
        /// </summary>
        public bool IsEquivalentTo(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return true; }
            if(!(ante==target_value.ante)) { return true; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return false; }
            return true;
        }


        /// <summary>
        /// True when all five match or when the first difference is SessionIndex or SmallBlind;
        /// false for null and when it is BigBlind, ante or the total.
        /// </summary>
        public bool IsBlindEquivalent(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return false; }
            return true;
        }


        /// <summary>
        /// True for null, for all equal, and when the first difference is SmallBlind or
        /// total_jackpot_prize; false when it is SessionIndex, BigBlind or ante. Example: blinds
        /// 50/100 against 25/100 with everything else equal gives true.
        /// </summary>
        public bool IsSmallBlindChangeOnly(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return true;
        }


        /// <summary>
        /// True exactly when SessionIndex, SmallBlind and BigBlind match and ante differs;
        /// total_jackpot_prize is not reached in that case, so it may differ too. Every other
        /// input, including null and all equal, gives false.
        /// </summary>
        public bool IsAnteOnlyChange(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return true; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return false; }
            return false;
        }


        /// <summary>
        /// True for all equal and when the first difference is SessionIndex, BigBlind or the total;
        /// false for null and when it is SmallBlind or ante.
        /// </summary>
        public bool IsBigBlindChangeOnly(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return true; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return true;
        }


        /// <summary>
        /// True only when the first four fields match and total_jackpot_prize differs; a null
        /// target, all fields equal, or any earlier difference gives false.
        /// </summary>
        public bool IsTotalOnlyChange(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return false;
        }


        /// <summary>
        /// True for null, for all equal, and for every first difference except ante, which gives
        /// false. Example: same session and blinds with ante 10 versus 20 gives false.
        /// </summary>
        public bool IsNotEquivalentTo(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return true; }
            if(!(BigBlind==target_value.BigBlind)) { return true; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return true; }
            return true;
        }


        /// <summary>
        /// True for null, for all equal, and when SessionIndex differs; false when the first
        /// difference is SmallBlind, BigBlind, ante or the total.
        /// </summary>
        public bool IsFullMatch(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(SessionIndex==target_value.SessionIndex)) { return true; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return false; }
            return true;
        }


        /// <summary>
        /// Compares every scalar field; the winners list is not compared.
        /// </summary>
        public bool IsStrictMatch(ref P_Club_Jackpot_Other_Result_INFO target_value, bool check_diff_with_all_value=false)
        {
            // A null target gives false rather than throwing, and the first unequal scalar returns
            // false at once.
            if(null == target_value){ return false;}
            if(!(SessionIndex==target_value.SessionIndex)) { return false; }
            if(!(SmallBlind==target_value.SmallBlind)) { return false; }
            if(!(BigBlind==target_value.BigBlind)) { return false; }
            if(!(ante==target_value.ante)) { return false; }
            if(!(total_jackpot_prize==target_value.total_jackpot_prize)) { return false; }
            return true;
        }

        /// <summary>
        /// An empty winners list allows a local instance to be serialized at once.
        /// </summary>
        public P_Club_Jackpot_Other_Result_INFO() 
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(Club_Jackpot_Other_Result_INFO);
            winners = new List<PokerMessages.P_Club_Jackpot_Other_Winner>();
        }

    };

    /// <summary>
    /// Tells the server whether the app moved to or from the background, as a single bool.
    /// </summary>
    [System.Serializable]
    public class P_App_Background_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Starts false by C# default until the caller or ReadContent sets it.
        /// </summary>
        public bool         is_background;

        /// <summary>
        /// The body is this one bool, which the single read_bool in ReadContent consumes.
        /// </summary>
        override public bool WriteContent(ArrayList _writeList) { 
            if (!tortenia.pk_encoder.write_bool(_writeList, is_background)) {				
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one bool; as elsewhere, trailing bytes do not cause failure.
        /// </summary>
        override public bool ReadContent(byte[] _readData, ref int position) { 
            if (!tortenia.pk_encoder.read_bool(ref is_background, _readData, ref position)) {
                return false;
            }
            if (_readData.Length >= position) {
                return true;
            }
            return false;  
        }

        /// <summary>
        /// True for a null target or equal flags, false when the flags differ.
        /// </summary>
        public bool IsPartialMatch(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(is_background==target_value.is_background)) { return false; }
            return true;
        }


        /// <summary>
        /// True only when the flags differ; equal flags and a null target give false.
        /// </summary>
        public bool IsEquivalentTo(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(is_background==target_value.is_background)) { return true; }
            return false;
        }


        /// <summary>
        /// True when the flags differ, false when they match or the target is null; IsEquivalentTo
        /// and IsExactMatch give the same outcomes here.
        /// </summary>
        public bool IsBackgroundChanged(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(is_background==target_value.is_background)) { return true; }
            return false;
        }


        /// <summary>
        /// Same outcomes as IsPartialMatch: true for null or equal flags, false when they differ.
        /// </summary>
        public bool IsBlindMatch(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(is_background==target_value.is_background)) { return false; }
            return true;
        }


        /// <summary>
        /// The unequal path, the equal path and a null target all return true, so every call yields
        /// true.
        /// </summary>
        public bool IsNotEquivalentTo(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return true;}
            if(!(is_background==target_value.is_background)) { return true; }
            return true;
        }


        /// <summary>
        /// False only for a null target; any non-null target gives true whether or not the flags
        /// match.
        /// </summary>
        public bool IsLooseMatch(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(is_background==target_value.is_background)) { return true; }
            return true;
        }


        /// <summary>
        /// True only when the flags differ; a null target or equal flags give false.
        /// </summary>
        public bool IsExactMatch(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(is_background==target_value.is_background)) { return true; }
            return false;
        }


        /// <summary>
        /// True only when the target is non-null and the flags match; IsFullMatch and IsStrictMatch
        /// give the same results.
        /// </summary>
        public bool IsCompatibleState(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(is_background==target_value.is_background)) { return false; }
            return true;
        }


        /// <summary>
        /// Same result as IsCompatibleState: true only for a non-null target with an equal flag.
        /// </summary>
        public bool IsFullMatch(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(is_background==target_value.is_background)) { return false; }
            return true;
        }


        /// <summary>
        /// A null target counts as no match; otherwise the result is the flag equality.
        /// </summary>
        public bool IsStrictMatch(ref P_App_Background_INFO target_value, bool check_diff_with_all_value=false)
        {
            if(null == target_value){ return false;}
            if(!(is_background==target_value.is_background)) { return false; }
            return true;
        }

        /// <summary>
        /// This packet has no list or string field, so nothing is initialized beyond the packet
        /// kind and id.
        /// </summary>
        public P_App_Background_INFO() 
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(App_Background_INFO);
        }

    };

}
