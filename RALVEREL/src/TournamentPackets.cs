/*
 * Defines two response packet types on tortenia.pk_encoder. EmptyPacket has no payload, so reading
 * and writing succeed without touching any bytes. TournamentStatePacket reads and writes six
 * fields in one fixed order: club_no, tour_no, state, my_rank, entry_no, enter_yn. Both directions
 * must keep that order to match the byte layout.
 */
using System.Collections;
using RALVEREL;

public partial class TournamentPackets
{
    public class EmptyPacket : tortenia.pk_encoder
    {
        public EmptyPacket()
        {
            this._pk_type = tortenia._e_packet_type.Res;
        }

        public override bool ReadContent(byte[] recvByte, ref int packet_idx)
        {
            return true;
        }

        public override bool WriteContent(System.Collections.ArrayList list_bytes)
        {
            return true;
        }
    }

    public class TournamentStatePacket : tortenia.pk_encoder
    {
        public TournamentStatePacket()
        {
            this._pk_type = tortenia._e_packet_type.Res;
        }

        public int                 club_no;
        public int                 tour_no;
        public PlayerStatus        state;
        public int                 my_rank;
        public byte                entry_no;
        public bool                enter_yn;

        /// <summary>
        /// Each read advances packet_idx, and the first failed read returns false, leaving the
        /// earlier fields filled.
        /// </summary>
        public override bool ReadContent(byte[] recvByte, ref int packet_idx)
        {
            bool rt = true;
            if(false == read_int(ref club_no, recvByte, ref packet_idx)) return false;
            if(false == read_int(ref tour_no, recvByte, ref packet_idx)) return false;
            // state travels as a single byte read into PlayerStatus and is written back with a
            // byte cast, so its values must fit 0-255.
            if(false == read_byte(ref state, recvByte, ref packet_idx)) return false;
            if(false == read_int(ref my_rank, recvByte, ref packet_idx)) return false;
            if(false == read_byte(ref entry_no, recvByte, ref packet_idx)) return false;
            if(false == read_bool(ref enter_yn, recvByte, ref packet_idx)) return false;
            // Also rejects the packet when the index has passed the end of the buffer.
            if(packet_idx > recvByte.Length ) return false; 
            return rt;
        }

        public override bool WriteContent(System.Collections.ArrayList list_bytes)
        {
            if(false == write_int(list_bytes, club_no)) return false;
            if(false == write_int(list_bytes, tour_no)) return false;
            // The byte cast here matches the single-byte read of state.
            if(false == write_byte(list_bytes, (byte)state)) return false;
            if(false == write_int(list_bytes, my_rank)) return false;
            if(false == write_byte(list_bytes, entry_no)) return false;
            if(false == write_bool(list_bytes, enter_yn)) return false;
            return true;
        }
    }

}
