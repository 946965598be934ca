/*
 * Turns two tournament packets into bytes and back using the read and write helpers of pk_encoder,
 * one field at a time in a fixed order. P_MTT_Tour_Enter_CMD writes its eleven fields into an
 * ArrayList and reads the same fields back from a byte array in the same order and widths. Both
 * directions stop at the first helper that returns false. A field-by-field equality check compares
 * two enter commands. P_MTT_Prize_Start_REQ only reads five fields here.
 */
using tortenia;
using System;
using System.Collections;
using UnityEngine;
using _e_packet = tortenia._e_packet_type;

public partial class LiveTourPackets
{
    public partial class P_MTT_Tour_Enter_CMD : pk_encoder
    {
        /// <summary>
        /// The order of these writes must match ReadContent exactly, because a moved or added field
        /// shifts every later field for the receiver.
        /// </summary>
        public override bool WriteContent(ArrayList _stream)//SEND쪽
        {
            if (false == write_byte(_stream, (byte)tour_type))
                return false;

            if (false == write_int(_stream, tour_no))
                return false;

            if (false == write_int(_stream, table_no))
                return false;

            if (false == write_int(_stream, max_seat))
                return false;

            // Seat goes out as an unsigned 16-bit value, so only 0 to 65535 can be sent as
            // written.
            if (false == write_ushort(_stream, (ushort)Seat))
                return false;

            if (false == write_int(_stream, GroupNo))
                return false;

            if (false == write_bool(_stream, is_club))
                return false;

            if (false == write_bool(_stream, is_baro_enter))
                return false;

            if (false == write_bool(_stream, is_register_in_playing))
                return false;

            // tour_name is the only variable-length field, and it comes just before bounty_ty.
            if (false == write_wstring(_stream, tour_name))
                return false;

            if (false == write_byte(_stream, (byte)bounty_ty))
                return false;

            return true;
        }

        /// <summary>
        /// Returns false when other is null or at the first field that differs, and true only when
        /// all eleven fields match.
        /// </summary>
        public bool AllFieldsEqualTourEnter(ref LiveTourPackets.P_MTT_Tour_Enter_CMD other, bool flag = false)
        {
            if (other == null) return false;

            if (this.tour_type != other.tour_type)
                return false;
            if (this.tour_no != other.tour_no)
                return false;
            if (this.table_no != other.table_no)
                return false;
            if (this.max_seat != other.max_seat)
                return false;
            if (this.Seat != other.Seat)
                return false;
            if (this.GroupNo != other.GroupNo)
                return false;
            if (this.is_club != other.is_club)
                return false;
            if (this.is_baro_enter != other.is_baro_enter)
                return false;
            if (this.is_register_in_playing != other.is_register_in_playing)
                return false;
            // For strings, != compares the characters, not the references.
            if (this.tour_name != other.tour_name)
                return false;
            if (this.bounty_ty != other.bounty_ty)
                return false;

            return true;
        }

        /// <summary>
        /// Each read advances _pos past the bytes it used, so a caller can read the next packet
        /// from the returned position.
        /// </summary>
        public override bool ReadContent(byte[] _stream, ref int _pos)//RECV쪽
        {
            if (false == read_byte(ref tour_type, _stream, ref _pos))
                return false;

            if (false == read_int(ref tour_no, _stream, ref _pos))
                return false;

            if (false == read_int(ref table_no, _stream, ref _pos))
                return false;

            if (false == read_int(ref max_seat, _stream, ref _pos))
                return false;

            if (false == read_ushort(ref Seat, _stream, ref _pos))
                return false;

            if (false == read_int(ref GroupNo, _stream, ref _pos))
                return false;

            if (false == read_bool(ref is_club, _stream, ref _pos))
                return false;

            if (false == read_bool(ref is_baro_enter, _stream, ref _pos))
                return false;

            if (false == read_bool(ref is_register_in_playing, _stream, ref _pos))
                return false;

            if (false == read_wstring(ref tour_name, _stream, ref _pos))
                return false;

            if (false == read_byte(ref bounty_ty, _stream, ref _pos))
                return false;

            // Rejects the packet if _pos has gone past the end of the buffer, for example _pos 12
            // in a 10-byte array.
            if (_stream.Length < _pos)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Marks the packet type as Etc and sets the command id. tour_name starts as an empty
        /// string, so a packet written before it is assigned still has a string to send.
        /// </summary>
        public P_MTT_Tour_Enter_CMD()
        {
            _pk_type = _e_packet.Etc;
            set(LiveTourPackets.MTT_Tour_Enter_CMD);
            tour_name = "";
        }
    }

    [Serializable]
    public partial class P_MTT_Prize_Start_REQ : pk_encoder
    {
        /// <summary>
        /// These five fields are read in the order they are declared.
        /// </summary>
        public int tour_no;
        public int club_no;
        public long relay_gc_key;
        public bool ended_tour_view;
        public int view_uid;

        public override bool ReadContent(byte[] _stream, ref int _pos)//RECV쪽
        {
            if (false == read_int(ref tour_no, _stream, ref _pos))
                return false;

            if (false == read_int(ref club_no, _stream, ref _pos))
                return false;

            // relay_gc_key is read as a 64-bit long.
            if (false == read_long(ref relay_gc_key, _stream, ref _pos))
                return false;

            if (false == read_bool(ref ended_tour_view, _stream, ref _pos))
                return false;

            if (false == read_int(ref view_uid, _stream, ref _pos))
                return false;

            // This is the same past-the-end check as in the enter command.
            if (_stream.Length < _pos)
            {
                return false;
            }

            return true;
        }
    }
}
