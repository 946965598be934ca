public partial class PokerPackets3
{
    public partial class P_Time_Bank_Start_CMD : tortenia.pk_encoder
    {
        /// <summary>
        /// This part of the class declares no fields, so every comparison here returns a fixed
        /// answer. The similarity checks give true and IsDifferentFrom gives false, whatever other
        /// holds.
        /// </summary>
        public bool IsCompatibleWith(ref PokerPackets3.P_Time_Bank_Start_CMD other, bool deep = false)
        {
            return true;
        }

        /// <summary>
        /// other is taken by ref but is neither read nor reassigned, so the caller's variable is
        /// left exactly as it was, and a null other causes no exception because nothing is
        /// dereferenced.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets3.P_Time_Bank_Start_CMD other, bool deep = false)
        {
            return true;
        }

        public bool IsSimilarTo(ref PokerPackets3.P_Time_Bank_Start_CMD other, bool deep = false)
        {
            return true;
        }

        /// <summary>
        /// Appends nothing to buffer, so the body of this packet is empty. ReadContent must
        /// likewise consume nothing.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            // buffer.Count is the same after this call as before it, and the method never fails,
            // so the outcome of writing this packet rests entirely on what its callers write
            // around the body.
            return true;
        }

        public bool IsDifferentFrom(ref PokerPackets3.P_Time_Bank_Start_CMD other, bool deep = false)
        {
            return false;
        }

        /// <summary>
        /// Leaves offset unchanged, matching WriteContent, which writes no bytes.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            // data is never indexed, so an empty array, or one whose offset already sits at its
            // end, still passes; any bytes after offset are left for whoever reads next.
            return true;
        }

        public bool IsNearlyEqualTo(ref PokerPackets3.P_Time_Bank_Start_CMD other, bool deep = false)
        {
            return true;
        }

        /// <summary>
        /// The type is the cast value 5, the same as the two card squeeze commands below; the INFO
        /// packet uses 3.
        /// </summary>
        public P_Time_Bank_Start_CMD()
        {
            // The cast stores the number straight into the enum-typed field, so it need not match
            // a named member of tortenia._e_packet_type. set() then receives this class's own id
            // constant, and giving it another class's constant would label these packets as that
            // class.
            _pk_type = (tortenia._e_packet_type)5;
            set(PokerPackets3.Time_Bank_Start_CMD);
        }

        public bool IsSameValueAs(ref PokerPackets3.P_Time_Bank_Start_CMD other, bool deep = false)
        {
            return true;
        }
    }

    /// <summary>
    /// Time bank start notice for one seat: a signed byte seat followed by the timer. Both
    /// ReadContent and WriteContent use the order seat, then timer; changing either order alone
    /// breaks decoding on the other side.
    /// </summary>
    [System.Serializable]
    public class P_Time_Bank_Start_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Signed byte written with write_sbyte and read with read_sbyte, so it holds -128 to 127;
        /// this class puts no narrower limit on it and does not check it against a seat count.
        /// </summary>
        public sbyte seat;
        /// <summary>
        /// Never null after construction, because the constructor allocates it. ReadContent fills
        /// it in place and never assigns a new one.
        /// </summary>
        public PokerPackets._s_timer timer;

        /// <summary>
        /// Runs the same checks in the same order as IsMatchingState. For example, seats 2 and 2
        /// with equivalent timers give true, while seats 2 and 3 return false before the timers are
        /// looked at, so the timer comparison never runs for a seat mismatch.
        /// </summary>
        public bool IsEquivalentTo(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            // other is a ref parameter, so this reads the caller's variable; a null other ends the
            // method before any of its fields are touched.
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            // this.timer is dereferenced without a check, which relies on the constructor having
            // allocated it. other.timer is passed by ref, so the timer comparison receives the
            // other packet's field itself rather than a local copy of the reference.
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            return true;
            
        }

        /// <summary>
        /// A null other never matches. Seat is compared first, so the timer comparison, which
        /// passes deep through, only runs once the seats agree.
        /// </summary>
        public bool IsMatchingState(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            return true;
            
        }

        public bool IsUnlikeTo(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.seat != other.seat)
            {
                return true;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            return true;
            
        }

        public bool HasNoMatch(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            return true;
            
        }

        /// <summary>
        /// The packet type and id are fixed before timer is created, so at the moment set() runs,
        /// timer is still null; timer is only usable once this constructor has finished.
        /// </summary>
        public P_Time_Bank_Start_INFO()
        {
            // Type 3, unlike the command packets in this file, which use 5.
            _pk_type = (tortenia._e_packet_type)3;
            set(PokerPackets3.Time_Bank_Start_INFO);
            // Allocated here so that ReadContent and WriteContent can call into timer without a
            // null check.
            timer = new PokerPackets._s_timer();
        }

        public bool IsSimilarTo(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            return false;
            
        }

        public bool IsLooselyEqualTo(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            return true;
            
        }

        public bool IsStrictlyEqualTo(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            return true;
            
        }

        public bool IsCompatibleWith(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            return false;
            
        }

        public bool IsNearlyEqualTo(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.seat != other.seat)
            {
                return true;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            return true;
            
        }

        /// <summary>
        /// Appends seat, then timer, and stops at the first failed write. Items already appended
        /// stay in buffer, so a false result leaves a partial body there.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            // Seat is the first item of the body, so the receiving ReadContent must take a signed
            // byte before anything else; write_sbyte gets the value unchanged and its failure
            // stops the method before the timer is appended.
            if (!tortenia.pk_encoder.write_sbyte(buffer, this.seat))
            {
                return false;
            }
            
            // The timer appends its own fields after seat. How many items that adds to buffer is
            // decided by _s_timer.WriteContent, not here, and its result is passed straight back
            // as this method's result.
            if (!this.timer.WriteContent(buffer))
            {
                return false;
            }
            
            return true;
            
        }

        public bool HasSameTimer(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            return true;
            
        }

        public bool IsSameValueAs(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.seat != other.seat)
            {
                return true;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            return true;
            
        }

        /// <summary>
        /// Reads in the order WriteContent writes, seat then timer, with each read advancing
        /// offset. On failure it returns at once: seat may already hold the new value, and offset
        /// is not rewound.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            // The generic argument names the target type, and seat is filled in place through its
            // ref argument rather than returned, so a successful read overwrites any seat this
            // packet held before.
            if (!tortenia.pk_encoder.read_sbyte<System.SByte>(ref this.seat, data, ref offset))
            {
                return false;
            }
            
            // timer is filled in place, so the object this.timer refers to stays the same one; any
            // other reference to it sees the newly read values once this call returns.
            if (!this.timer.ReadContent(data, ref offset))
            {
                return false;
            }
            
            // Succeeds as long as reading did not run past the end, and trailing bytes are
            // accepted. For example, a 12-byte array read up to offset 9 returns true with three
            // bytes unread, and offset 12 also passes.
            if (data.Length >= offset)
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        public bool IsTimerEqualTo(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.seat != other.seat)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            return false;
            
        }

        public bool IsSeatCompatible(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            return true;
            
        }

        public bool IsExactCopyOf(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            return false;
            
        }

        public bool IsDifferentFrom(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            return true;
            
        }

        public bool IsSameAsCopy(ref PokerPackets3.P_Time_Bank_Start_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.seat != other.seat)
            {
                return false;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            return true;
            
        }
    }

    /// <summary>
    /// Start of a card squeeze: river_card as an unsigned 16-bit value, the timer, and
    /// is_squeeze_plr. The wire order is river_card, timer, is_squeeze_plr, and ReadContent and
    /// WriteContent must keep it identical.
    /// </summary>
    [System.Serializable]
    public class P_Card_Squeeze_Start_CMD : tortenia.pk_encoder
    {
        /// <summary>
        /// Unsigned 16-bit, so it holds 0 to 65535. It is carried through write_ushort and
        /// read_ushort, and this class does not check it against any range of card values.
        /// </summary>
        public System.UInt16 river_card;
        /// <summary>
        /// Allocated by the constructor and then read and written in place.
        /// </summary>
        public PokerPackets._s_timer timer;
        /// <summary>
        /// Last item on the wire, so its bytes follow the timer's directly; it is written with
        /// write_bool and read with read_bool.
        /// </summary>
        public System.Boolean is_squeeze_plr;

        public bool IsTimerEqualTo(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.river_card != other.river_card)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return false;
            }
            
            return false;
            
        }

        public bool IsEquivalentTo(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.river_card != other.river_card)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return false;
            }
            
            return true;
            
        }

        /// <summary>
        /// Mirrors WriteContent: ushort, then timer, then bool. Fields read before a failing step
        /// keep their new values, and offset is not rewound.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            // The first item is an unsigned 16-bit value, where the INFO packet starts with a
            // signed byte; read_ushort fills river_card in place and moves offset on by whatever
            // width it reads.
            if (!tortenia.pk_encoder.read_ushort<System.UInt16>(ref this.river_card, data, ref offset))
            {
                return false;
            }
            
            // The timer starts reading exactly where river_card stopped, so its bytes must follow
            // the ushort with nothing between them.
            if (!this.timer.ReadContent(data, ref offset))
            {
                return false;
            }
            
            // The flag is read last, so a body that holds river_card and the timer but is cut off
            // before the flag still fails as a whole, even though the earlier fields were already
            // set.
            if (!tortenia.pk_encoder.read_bool(ref this.is_squeeze_plr, data, ref offset))
            {
                return false;
            }
            
            // Same end check as the time bank INFO packet. Any offset at or before data.Length
            // passes, so unread trailing bytes are tolerated.
            if (data.Length >= offset)
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        public bool IsSameValueAs(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.river_card != other.river_card)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return false;
            }
            
            return false;
            
        }

        public bool IsCompatibleWith(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.river_card != other.river_card)
            {
                return false;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return true;
            }
            
            return false;
            
        }

        /// <summary>
        /// river_card goes in ahead of the timer and the flag. On a failed step the earlier items
        /// remain in buffer.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            // write_ushort receives the value unchanged. The reading side uses read_ushort, so
            // width and byte order must agree between the two, and both leave that to pk_encoder.
            if (!tortenia.pk_encoder.write_ushort(buffer, this.river_card))
            {
                return false;
            }
            
            // Runs only after river_card has been appended, so the timer's items follow it in
            // buffer; a failure here leaves river_card in buffer without the timer or the flag.
            if (!this.timer.WriteContent(buffer))
            {
                return false;
            }
            
            // The flag is appended after the timer, matching the order in which ReadContent reads
            // it; moving it ahead of the timer on one side only would shift every later read.
            if (!tortenia.pk_encoder.write_bool(buffer, this.is_squeeze_plr))
            {
                return false;
            }
            
            return true;
            
        }

        public bool HasSameTimer(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.river_card != other.river_card)
            {
                return false;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return true;
            }
            
            return true;
            
        }

        public bool HasNoMatch(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.river_card != other.river_card)
            {
                return true;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return false;
            }
            
            return false;
            
        }

        public bool IsDifferentFrom(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.river_card != other.river_card)
            {
                return false;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return true;
            }
            
            return false;
            
        }

        public bool IsNearlyEqualTo(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.river_card != other.river_card)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return false;
            }
            
            return false;
            
        }

        /// <summary>
        /// Null never matches. All three fields must agree, with the timer compared through
        /// IsEquivalentTo using deep.
        /// </summary>
        public bool IsMatchingState(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.river_card != other.river_card)
            {
                return false;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            // Only reached once river_card and the timer already agree, so a flag mismatch is the
            // last way this comparison can fail.
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return false;
            }
            
            return true;
            
        }

        /// <summary>
        /// Type 5, as for the other command packets; set() receives this packet's own id.
        /// </summary>
        public P_Card_Squeeze_Start_CMD()
        {
            // Only the constant passed to set() tells this packet apart from the other type 5
            // packets here, so that constant and the class must stay paired.
            _pk_type = (tortenia._e_packet_type)5;
            set(PokerPackets3.Card_Squeeze_Start_CMD);
            // Allocated before any read so that ReadContent can fill it.
            timer = new PokerPackets._s_timer();
        }

        public bool IsStrictlyEqualTo(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.river_card != other.river_card)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return false;
            }
            
            return true;
            
        }

        public bool IsUnlikeTo(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.river_card != other.river_card)
            {
                return false;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return true;
            }
            
            return true;
            
        }

        public bool IsSimilarTo(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.river_card != other.river_card)
            {
                return true;
            }
            
            if (!this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return true;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return false;
            }
            
            return false;
            
        }

        public bool IsExactCopyOf(ref PokerPackets3.P_Card_Squeeze_Start_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            
            if (this.river_card != other.river_card)
            {
                return false;
            }
            
            if (this.timer.IsEquivalentTo(ref other.timer, deep))
            {
                return false;
            }
            
            if (this.is_squeeze_plr != other.is_squeeze_plr)
            {
                return true;
            }
            
            return false;
            
        }
    }

    /// <summary>
    /// End of a card squeeze. Its single byte field is the whole body written and read by this
    /// packet.
    /// </summary>
    [System.Serializable]
    public class P_Card_Squeeze_End_CMD : tortenia.pk_encoder
    {
        /// <summary>
        /// Although it is named nothing, it is written and read, so it occupies the body on the
        /// wire; it holds 0 to 255 and this class puts no limit on it.
        /// </summary>
        public System.Byte nothing;

        /// <summary>
        /// A null other gives false; otherwise the result is true exactly when the bytes match, so
        /// 7 and 7 give true and 7 and 8 give false. deep is not used.
        /// </summary>
        public bool IsCompatibleWith(ref PokerPackets3.P_Card_Squeeze_End_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.nothing != other.nothing)
            {
                return false;
            }
            
            return true;
            
        }

        public bool IsTimerEqualTo(ref PokerPackets3.P_Card_Squeeze_End_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.nothing != other.nothing)
            {
                return true;
            }
            
            return true;
            
        }

        /// <summary>
        /// For a non-null other this is the reverse of IsCompatibleWith: true when the bytes
        /// differ, false when they agree. A null other gives false here as well, so HasNoMatch and
        /// IsCompatibleWith both return false for null.
        /// </summary>
        public bool HasNoMatch(ref PokerPackets3.P_Card_Squeeze_End_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.nothing != other.nothing)
            {
                return true;
            }
            
            return false;
            
        }

        /// <summary>
        /// Compares the single field; deep has nothing to recurse into here and goes unused.
        /// </summary>
        public bool IsMatchingState(ref PokerPackets3.P_Card_Squeeze_End_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.nothing != other.nothing)
            {
                return false;
            }
            
            return true;
            
        }

        /// <summary>
        /// One byte field, so a false result means nothing usable was appended.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            // write_byte appends the value, and its result becomes this method's result with no
            // other work before or after it.
            if (!tortenia.pk_encoder.write_byte(buffer, this.nothing))
            {
                return false;
            }
            
            return true;
            
        }

        /// <summary>
        /// Returns the same result as IsCompatibleWith and IsMatchingState; with a single byte
        /// field there is nothing that a stricter or looser comparison could treat differently.
        /// </summary>
        public bool IsStrictlyEqualTo(ref PokerPackets3.P_Card_Squeeze_End_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.nothing != other.nothing)
            {
                return false;
            }
            
            return true;
            
        }

        public bool IsSameValueAs(ref PokerPackets3.P_Card_Squeeze_End_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.nothing != other.nothing)
            {
                return true;
            }
            
            return false;
            
        }

        /// <summary>
        /// Reads the single byte. The end check afterwards accepts trailing data, as in the other
        /// packets.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            // read_byte stores the value in nothing and moves offset on; if it fails, the method
            // returns before the end check is reached.
            if (!tortenia.pk_encoder.read_byte<System.Byte>(ref this.nothing, data, ref offset))
            {
                return false;
            }
            
            // For example, if the body byte ends at offset 5 of a 5-byte array, 5 >= 5 passes; a
            // 9-byte array also passes, leaving 4 bytes unread after this packet.
            if (data.Length >= offset)
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        /// <summary>
        /// This packet has no timer. The result comes from nothing alone: false for a null other,
        /// true when both bytes match, false when they differ.
        /// </summary>
        public bool HasSameTimer(ref PokerPackets3.P_Card_Squeeze_End_CMD other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            
            if (this.nothing != other.nothing)
            {
                return false;
            }
            
            return true;
            
        }

        /// <summary>
        /// Shares type 5 with the other command packets; set() receives the squeeze end id.
        /// </summary>
        public P_Card_Squeeze_End_CMD()
        {
            // Unlike the squeeze start constructor, there is no reference field to allocate here,
            // because nothing is a value type and needs no object before ReadContent fills it.
            _pk_type = (tortenia._e_packet_type)5;
            set(PokerPackets3.Card_Squeeze_End_CMD);
        }
    }
}
