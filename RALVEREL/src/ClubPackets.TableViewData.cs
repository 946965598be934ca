/*
 * Defines three club packet bodies that serialize themselves field by field through the pk_encoder
 * write and read helpers. Each body stops at the first helper that returns false and passes that
 * false back to its caller. Each ReadContent decodes in exactly the order WriteContent encodes,
 * advancing a shared offset by ref. Two of the types also offer a field-by-field equality check.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class ClubPackets
{
    /// <summary>
    /// Describes one table in a club view. ReadContent and WriteContent must keep this exact field
    /// order (int, int, byte, ushort, string, byte, byte, long, int, int, int) or every later field
    /// decodes from the wrong offset.
    /// </summary>
    [Serializable]
    public class _s_table_view_data : tortenia.pk_encoder
    {
        /// <summary>
        /// Tags the body as an Etc packet and starts table_name non-null.
        /// </summary>
        public _s_table_view_data()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
            this.table_name = "";
        }

        public int table_no;

        public int GameServerNo;

        public BetMode game_option;

        /// <summary>
        /// Despite the name, it holds a TableTypeId and goes on the wire as two bytes.
        /// </summary>
        public TableTypeId SeatIndex;

        public string table_name;

        /// <summary>
        /// A byte, so counts range 0 to 255.
        /// </summary>
        public byte cur_user_cnt;

        public byte max_user_cnt;

        /// <summary>
        /// Signed 64-bit here, while the group view data carries min_buyin and the blinds as
        /// unsigned 64-bit.
        /// </summary>
        public long min_buyin;

        public int SmallBlind;

        public int BigBlind;

        public int ante;

        /// <summary>
        /// Appends each field to the stream in order. If a helper fails, the fields already
        /// appended stay in the stream.
        /// </summary>
        public override bool WriteContent(ArrayList _wContentStream)
        {
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.table_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.GameServerNo))
            {
                return false;
            }
            // The enum goes on the wire as a single byte, so BetMode values above 255 would
            // be truncated.
            if (!tortenia.pk_encoder.write_byte(_wContentStream, (byte)this.game_option))
            {
                return false;
            }
            // The cast to ushort keeps only the low 16 bits of the TableTypeId value.
            if (!tortenia.pk_encoder.write_ushort(_wContentStream, (ushort)this.SeatIndex))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_string(_wContentStream, this.table_name))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_byte(_wContentStream, this.cur_user_cnt))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_byte(_wContentStream, this.max_user_cnt))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(_wContentStream, this.min_buyin))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.SmallBlind))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.BigBlind))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.ante))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Compares the twelve fields one by one and returns false at the first difference or if
        /// other is null. Strings compare by value with !=, so two different string objects with
        /// equal text match.
        /// </summary>
        public bool MatchesAllFields(ref ClubPackets._s_table_view_data other, bool deepCompare = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.table_no != other.table_no)
            {
                return false;
            }
            if (this.GameServerNo != other.GameServerNo)
            {
                return false;
            }
            if (this.game_option != other.game_option)
            {
                return false;
            }
            if (this.SeatIndex != other.SeatIndex)
            {
                return false;
            }
            // For strings, != compares by value, and two null names count as equal.
            if (this.table_name != other.table_name)
            {
                return false;
            }
            if (this.cur_user_cnt != other.cur_user_cnt)
            {
                return false;
            }
            if (this.max_user_cnt != other.max_user_cnt)
            {
                return false;
            }
            if (this.min_buyin != other.min_buyin)
            {
                return false;
            }
            if (this.SmallBlind != other.SmallBlind)
            {
                return false;
            }
            if (this.BigBlind != other.BigBlind)
            {
                return false;
            }
            if (this.ante != other.ante)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Decodes into this instance's own fields through ref, advancing _rOffset past each value.
        /// A failure partway leaves the fields decoded so far already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] _rRaw, ref int _rOffset)
        {
            if (!tortenia.pk_encoder.read_int<int>(ref this.table_no, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.GameServerNo, _rRaw, ref _rOffset))
            {
                return false;
            }
            // The byte is converted straight into BetMode without checking that it is a defined
            // member.
            if (!tortenia.pk_encoder.read_byte<BetMode>(ref this.game_option, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<TableTypeId>(ref this.SeatIndex, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_string(ref this.table_name, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_byte<byte>(ref this.cur_user_cnt, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_byte<byte>(ref this.max_user_cnt, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref this.min_buyin, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.SmallBlind, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.BigBlind, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.ante, _rRaw, ref _rOffset))
            {
                return false;
            }
            // A last check after all reads: if the offset has run past the buffer, the packet is
            // rejected and logged. For example, a 40-byte buffer that leaves _rOffset at 42 fails
            // here, while one ending at exactly 40 passes.
            if (_rRaw.Length < _rOffset)
            {
                Debug.LogError("_s_table_view_data.Decode() packet size error!!!. _rRaw.Length : " + _rRaw.Length + ", rOffset : " + _rOffset);
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Pairs a table number with a network endpoint. The wire order is table_no (int), IpAddress
    /// (string), port (int).
    /// </summary>
    [Serializable]
    public class _s_group_view_table_ip_port : tortenia.pk_encoder
    {
        /// <summary>
        /// Tags the body as an Etc packet and starts IpAddress non-null.
        /// </summary>
        public _s_group_view_table_ip_port()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
            this.IpAddress = "";
        }

        public int table_no;

        public string IpAddress;

        /// <summary>
        /// Held as a full int, so the type itself does not limit it to the 0 to 65535 TCP/UDP port
        /// range.
        /// </summary>
        public int port;

        /// <summary>
        /// Matches only when all three fields are equal. A null other returns false rather than
        /// throwing.
        /// </summary>
        public bool MatchesAllEndpoint(ref ClubPackets._s_group_view_table_ip_port other, bool deepCompare = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.table_no != other.table_no)
            {
                return false;
            }
            if (this.IpAddress != other.IpAddress)
            {
                return false;
            }
            if (this.port != other.port)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the three fields in the order ReadContent expects them.
        /// </summary>
        public override bool WriteContent(ArrayList _wContentStream)
        {
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.table_no))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_string(_wContentStream, this.IpAddress))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.port))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads back the three fields written by WriteContent, then applies the same overrun check
        /// as the table view data.
        /// </summary>
        public override bool ReadContent(byte[] _rRaw, ref int _rOffset)
        {
            if (!tortenia.pk_encoder.read_int<int>(ref this.table_no, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_string(ref this.IpAddress, _rRaw, ref _rOffset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.port, _rRaw, ref _rOffset))
            {
                return false;
            }
            // Rejects and logs the packet if the reads left _rOffset beyond the end of the buffer.
            if (_rRaw.Length < _rOffset)
            {
                Debug.LogError("_s_group_view_table_ip_port.Decode() packet size error!!!. _rRaw.Length : " + _rRaw.Length + ", rOffset : " + _rOffset);
                return false;
            }
            return true;
        }
    }

    [Serializable]
    public partial class _s_p_group_view_data : tortenia.pk_encoder
    {
        /// <summary>
        /// Tags the body as an Etc packet. No string fields need initializing.
        /// </summary>
        public _s_p_group_view_data()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
        }

        public int game_option_No;

        /// <summary>
        /// Written before game_option here, which reverses the byte/ushort order used by the table
        /// view data.
        /// </summary>
        public TableTypeId SeatIndex;

        public BetMode game_option;

        /// <summary>
        /// Unsigned, so a negative long min_buyin from a table view would not carry over without a
        /// conversion.
        /// </summary>
        public ulong min_buyin;

        public ulong SmallBlind;

        public ulong BigBlind;

        public int icon;

        public int group_user_cnt;

        public int group_table_cnt;

        public int max_seat;

        /// <summary>
        /// Writes a ushort, then a byte, then three ulongs and four ints. Any matching reader must
        /// use this exact order and these widths.
        /// </summary>
        public override bool WriteContent(ArrayList _wContentStream)
        {
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.game_option_No))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(_wContentStream, (ushort)this.SeatIndex))
            {
                return false;
            }
            // The BetMode value is cut to one byte, the same as in the table view data.
            if (!tortenia.pk_encoder.write_byte(_wContentStream, (byte)this.game_option))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_ulong(_wContentStream, this.min_buyin))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_ulong(_wContentStream, this.SmallBlind))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_ulong(_wContentStream, this.BigBlind))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.icon))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.group_user_cnt))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.group_table_cnt))
            {
                return false;
            }
            // max_seat is an int here, while the table view data sends seat capacity as a single
            // byte.
            if (!tortenia.pk_encoder.write_int(_wContentStream, this.max_seat))
            {
                return false;
            }
            return true;
        }
    }
}
