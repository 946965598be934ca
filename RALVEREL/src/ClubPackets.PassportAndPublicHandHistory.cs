/*
 * Nested inside the partial class ClubPackets, three packet types derive from tortenia.pk_encoder,
 * and each turns its public fields into bytes and back. WriteContent appends the fields to an
 * ArrayList in a fixed order, and ReadContent pulls them from a byte array at a ref offset in that
 * same order, so both methods must keep matching field lists. Each step stops at the first helper
 * that returns false and hands false to the caller. The two history packets also offer IsSameAs,
 * which compares every serialized field in turn.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
    /// <summary>
    /// Holds one history entry and is tagged with the Etc packet type; its ten fields form the
    /// whole payload, in the order tour_no, name, date, passport_value, hands, rank, venue,
    /// buyin_passport, curr_symbol, log_ty.
    /// </summary>
    [System.Serializable]
    public class P_Passport_History : tortenia.pk_encoder
    {
        public int tour_no;
        public string name;
        /// <summary>
        /// Filled through read_time and written through write_time rather than the long helpers, so
        /// it must stay paired with those two calls.
        /// </summary>
        public long date;
        public long passport_value;
        public int hands;
        public int rank;
        public string venue;
        public int buyin_passport;
        /// <summary>
        /// Both enum fields go out through write_byte after a cast to byte, so only enum values
        /// that fit in one byte survive a round trip.
        /// </summary>
        public CurrencyCode curr_symbol;
        public ChipChangeReason log_ty;

        /// <summary>
        /// The constructor starts both strings as empty, so a new packet that is written before any
        /// read does not carry null strings.
        /// </summary>
        public P_Passport_History()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
            name = "";
            venue = "";
        }

        /// <summary>
        /// Moves offset forward field by field, and each helper writes into the matching field
        /// through ref. On failure, fields read before the failing one keep their new values, so a
        /// caller should not reuse a packet after a false return.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (tortenia.pk_encoder.read_int(ref this.tour_no, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_wstring(ref this.name, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_time(ref this.date, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_long(ref this.passport_value, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_int(ref this.hands, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_int(ref this.rank, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_wstring(ref this.venue, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_int(ref this.buyin_passport, buffer, ref offset) == false)
            {
                return false;
            }
            // read_byte is given the enum field by ref here, which mirrors the byte cast in
            // WriteContent.
            if (tortenia.pk_encoder.read_byte(ref this.curr_symbol, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_byte(ref this.log_ty, buffer, ref offset) == false)
            {
                return false;
            }

            // After all the reads, success still depends on the offset not having run past the end
            // of the buffer. With a buffer of 40 bytes, an offset of 40 passes and an offset of 41
            // fails. Any bytes left after the last field are not checked.
            if (buffer.Length >= offset)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Appends the same ten fields in the same order that ReadContent reads them. Any field
        /// added, dropped or reordered here must change there too, or the reader will misread every
        /// later field.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (tortenia.pk_encoder.write_int(output, this.tour_no) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_wstring(output, this.name) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_time(output, this.date) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_long(output, this.passport_value) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_int(output, this.hands) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_int(output, this.rank) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_wstring(output, this.venue) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_int(output, this.buyin_passport) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_byte(output, (byte)this.curr_symbol) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_byte(output, (byte)this.log_ty) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gives true only when other is not null and all ten serialized fields are equal. It stops
        /// at the first field that differs, and the outcome does not depend on the strict argument.
        /// </summary>
        public bool IsSameAs(ref ClubPackets.P_Passport_History other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            // For strings, C# != compares values ordinally, so two separate instances with the
            // same text count as equal.
            if (this.name != other.name)
            {
                return false;
            }
            if (this.date != other.date)
            {
                return false;
            }
            if (this.passport_value != other.passport_value)
            {
                return false;
            }
            if (this.hands != other.hands)
            {
                return false;
            }
            if (this.rank != other.rank)
            {
                return false;
            }
            if (this.venue != other.venue)
            {
                return false;
            }
            if (this.buyin_passport != other.buyin_passport)
            {
                return false;
            }
            if (this.curr_symbol != other.curr_symbol)
            {
                return false;
            }
            if (this.log_ty != other.log_ty)
            {
                return false;
            }

            return true;
        }
    }; //Class


    /// <summary>
    /// Holds one game entry of the hand-history list and is tagged with the Etc packet type. Its
    /// eleven fields start with si_no and end with bounty_ty, and its constructor comes after the
    /// two encoding methods.
    /// </summary>
    [System.Serializable]
    public class P_Pub_Hnd_Hst_Game : tortenia.pk_encoder
    {
        /// <summary>
        /// An enum that goes over the wire through the ushort helpers and is cast to ushort when
        /// written.
        /// </summary>
        public TableTypeId si_no;
        public int tour_no;
        public string name;
        public long end_time;
        public int hand_cnt;
        public int rank;
        public string my_prize;
        public bool is_final_satellite_stage;
        public string brand;
        public byte max_seat;
        public CountryGroup bounty_ty;

        /// <summary>
        /// Reads the eleven fields in declaration order: si_no, tour_no, name, end_time, hand_cnt,
        /// rank, my_prize, is_final_satellite_stage, brand, max_seat, bounty_ty. As in the class
        /// above, a failed read leaves the fields read before it already changed.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (tortenia.pk_encoder.read_ushort(ref this.si_no, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_int(ref this.tour_no, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_wstring(ref this.name, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_time(ref this.end_time, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_int(ref this.hand_cnt, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_int(ref this.rank, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_wstring(ref this.my_prize, buffer, ref offset) == false)
            {
                return false;
            }
            // The one bool in this payload, read with read_bool and written with write_bool,
            // between my_prize and brand.
            if (tortenia.pk_encoder.read_bool(ref this.is_final_satellite_stage, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_wstring(ref this.brand, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_byte(ref this.max_seat, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_byte(ref this.bounty_ty, buffer, ref offset) == false)
            {
                return false;
            }

            // Uses the same end check as the history entry: true only when offset is still within
            // buffer.Length.
            if (buffer.Length >= offset)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The write order must stay the same as in ReadContent. For example, moving brand before
        /// is_final_satellite_stage would make the reader put brand's bytes into the bool.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            // The first field written, so it also decides where every later field starts.
            if (tortenia.pk_encoder.write_ushort(output, (ushort)this.si_no) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_int(output, this.tour_no) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_wstring(output, this.name) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_time(output, this.end_time) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_int(output, this.hand_cnt) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_int(output, this.rank) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_wstring(output, this.my_prize) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_bool(output, this.is_final_satellite_stage) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_wstring(output, this.brand) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_byte(output, this.max_seat) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_byte(output, (byte)this.bounty_ty) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the Etc type and starts all three strings as empty. The non-string fields keep
        /// their C# defaults, for example zero for max_seat.
        /// </summary>
        public P_Pub_Hnd_Hst_Game()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
            this.name = "";
            this.my_prize = "";
            this.brand = "";
        }

        /// <summary>
        /// Compares other field by field in the same order as the wire layout and returns false at
        /// the first difference or when other is null. The strict argument does not change the
        /// result.
        /// </summary>
        public bool IsSameAs(ref ClubPackets.P_Pub_Hnd_Hst_Game other, bool strict = false)
        {
            if (other == null)
            {
                return false;
            }
            // Enum fields compare by their underlying value.
            if (this.si_no != other.si_no)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.name != other.name)
            {
                return false;
            }
            if (this.end_time != other.end_time)
            {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt)
            {
                return false;
            }
            if (this.rank != other.rank)
            {
                return false;
            }
            if (this.my_prize != other.my_prize)
            {
                return false;
            }
            if (this.is_final_satellite_stage != other.is_final_satellite_stage)
            {
                return false;
            }
            if (this.brand != other.brand)
            {
                return false;
            }
            if (this.max_seat != other.max_seat)
            {
                return false;
            }
            if (this.bounty_ty != other.bounty_ty)
            {
                return false;
            }

            return true;
        }

    }; //Class

    [System.Serializable]
    public partial class P_LS_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// This packet is tagged with the Info type rather than Etc, and its payload is a bool, two
        /// strings and an int.
        /// </summary>
        public bool is_dns;
        public string server;
        public string server_2nd;

        public int port;

        /// <summary>
        /// Writes is_dns, server, server_2nd and then port. Unlike the history packets, its strings
        /// use write_string rather than write_wstring.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (tortenia.pk_encoder.write_bool(output, this.is_dns) == false)
            {
                return false;
            }
            // The string helper here must stay the non-w variant, because ReadContent reads with
            // read_string.
            if (tortenia.pk_encoder.write_string(output, this.server) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_string(output, this.server_2nd) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.write_int(output, this.port) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirrors WriteContent field by field and stops at the first helper that returns false.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (tortenia.pk_encoder.read_bool(ref this.is_dns, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_string(ref this.server, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_string(ref this.server_2nd, buffer, ref offset) == false)
            {
                return false;
            }
            if (tortenia.pk_encoder.read_int(ref this.port, buffer, ref offset) == false)
            {
                return false;
            }

            // The same end-of-buffer check as the other packets: trailing bytes are allowed, but
            // an offset past buffer.Length is not.
            if (buffer.Length >= offset)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tags the packet with the Info type and starts both server strings as empty. is_dns and
        /// port stay false and zero until a read fills them.
        /// </summary>
        public P_LS_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            this.server = "";
            this.server_2nd = "";
        }
    }; //Class
}
