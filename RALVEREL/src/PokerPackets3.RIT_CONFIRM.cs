public partial class PokerPackets3 {
	public partial class P_RIT_CONFIRM_CMD : tortenia.pk_encoder {
		/// <summary>
		/// Reads the fields in a fixed wire order: proposing seat, its probability, confirming
		/// seat, its probability, the nested timer, then the run type. Each read advances the
		/// shared offset, so the sender must use the same order. The method returns false at the
		/// first read that fails, and any fields read before that keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset) {
			if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref proposeSeatIdx, buffer, ref offset)) {
				return false;
			}

			if (!tortenia.pk_encoder.read_ushort<ushort>(ref proposeProb10k, buffer, ref offset)) {
				return false;
			}

			if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref confirmSeatIdx, buffer, ref offset)) {
				return false;
			}

			if (!tortenia.pk_encoder.read_ushort<ushort>(ref confirmProb10k, buffer, ref offset)) {
				return false;
			}

			// The timer decodes itself from the same buffer and offset, so whatever it consumes
			// moves the start of the run-type byte.
			if (!timer.ReadContent(buffer, ref offset)) {
				return false;
			}

			// The run type arrives as a single byte and is stored as the BuyinMultiplier enum.
			if (!tortenia.pk_encoder.read_byte<BuyinMultiplier>(ref ritTy, buffer, ref offset)) {
				return false;
			}

			// This passes whenever the offset has not run past the end of the buffer. For example,
			// a 10-byte buffer whose reads end at offset 10 gives 10 >= 10, which is true.
			// Trailing bytes after the last field are not rejected.
			if (buffer.Length >= offset) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Compares every decoded field in the same order that ReadContent reads them and returns
		/// false at the first difference or on a null argument. The strict flag matters only for
		/// the timer comparison.
		/// </summary>
		public bool IsExactMatch(ref PokerPackets3.P_RIT_CONFIRM_CMD other, bool strict = false) {
			if (other == null) {
				return false;
			}

			if (proposeSeatIdx != other.proposeSeatIdx) {
				return false;
			}

			if (proposeProb10k != other.proposeProb10k) {
				return false;
			}

			if (confirmSeatIdx != other.confirmSeatIdx) {
				return false;
			}

			if (confirmProb10k != other.confirmProb10k) {
				return false;
			}

			if (!timer.IsEquivalentTo(ref other.timer, strict)) {
				return false;
			}

			if (ritTy != other.ritTy) {
				return false;
			}

			return true;
		}
	}

	[System.Serializable]
	public class P_RIT_CONFIRM_REQ : tortenia.pk_encoder {
		public bool isAccept;

		/// <summary>
		/// The payload is a single bool, the same value that WriteContent emits.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset) {
			if (!tortenia.pk_encoder.read_bool(ref isAccept, buffer, ref offset)) {
				return false;
			}

			if (buffer.Length >= offset) {
				return true;
			}

			return false;
		}

		/// <summary>
		/// Marks the packet as a request and binds it to the RIT_CONFIRM_REQ packet id.
		/// </summary>
		public P_RIT_CONFIRM_REQ() {
			this._pk_type = tortenia._e_packet_type.Req;
			this.set(PokerPackets3.RIT_CONFIRM_REQ);
		}

		/// <summary>
		/// Only isAccept takes part in the comparison, and a null argument gives false.
		/// </summary>
		public bool AcceptFlagExact(ref PokerPackets3.P_RIT_CONFIRM_REQ other, bool strict = false) {
			if (other == null) {
				return false;
			}

			if (isAccept != other.isAccept) {
				return false;
			}

			return true;
		}
		public override bool WriteContent(System.Collections.ArrayList output) {
			if (!tortenia.pk_encoder.write_bool(output, isAccept)) {
				return false;
			}

			return true;
		}
	}

	[System.Serializable]
	public class P_RIT_CONFIRM_RES : tortenia.pk_encoder {
		/// <summary>
		/// Travels on the wire as an int, and both read and write convert between that int and the
		/// enum.
		/// </summary>
		public ErrorCode err_cd;

		/// <summary>
		/// Marks the packet as a response and binds it to the RIT_CONFIRM_RES packet id.
		/// </summary>
		public P_RIT_CONFIRM_RES() {
			this._pk_type = tortenia._e_packet_type.Res;
			this.set(PokerPackets3.RIT_CONFIRM_RES);
		}

		public bool ErrorCodeExact(ref PokerPackets3.P_RIT_CONFIRM_RES other, bool strict = false) {
			if (other == null) {
				return false;
			}

			if (err_cd != other.err_cd) {
				return false;
			}

			return true;
		}

		public override bool ReadContent(byte[] buffer, ref int offset) {
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref err_cd, buffer, ref offset)) {
				return false;
			}

			if (buffer.Length >= offset) {
				return true;
			}

			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList output) {
			if (!tortenia.pk_encoder.write_int(output, (int)err_cd)) {
				return false;
			}

			return true;
		}
	}

	[System.Serializable]
	public class P_RIT_CONFIRM_INFO : tortenia.pk_encoder {
		public bool is_approve;
		public sbyte proposeSeatIdx;
		public sbyte confirmSeatIdx;
		public BuyinMultiplier ritTy;

		/// <summary>
		/// Reads approval, proposing seat, confirming seat and run type in exactly the order
		/// WriteContent emits them, so a change to one method needs the matching change in the
		/// other.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset) {
			if (!tortenia.pk_encoder.read_bool(ref is_approve, buffer, ref offset)) {
				return false;
			}

			if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref proposeSeatIdx, buffer, ref offset)) {
				return false;
			}

			if (!tortenia.pk_encoder.read_sbyte<sbyte>(ref confirmSeatIdx, buffer, ref offset)) {
				return false;
			}

			if (!tortenia.pk_encoder.read_byte<BuyinMultiplier>(ref ritTy, buffer, ref offset)) {
				return false;
			}

			if (buffer.Length >= offset) {
				return true;
			}

			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList output) {
			if (!tortenia.pk_encoder.write_bool(output, is_approve)) {
				return false;
			}

			if (!tortenia.pk_encoder.write_sbyte(output, proposeSeatIdx)) {
				return false;
			}

			if (!tortenia.pk_encoder.write_sbyte(output, confirmSeatIdx)) {
				return false;
			}

			// Narrows the enum to one byte to match read_byte on the decoding side. An enum value
			// above the byte range would not survive this cast.
			if (!tortenia.pk_encoder.write_byte(output, (byte)ritTy)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Marks the packet as an info message and binds it to the RIT_CONFIRM_INFO packet id.
		/// </summary>
		public P_RIT_CONFIRM_INFO() {
			this._pk_type = tortenia._e_packet_type.Info;
			this.set(PokerPackets3.RIT_CONFIRM_INFO);
		}

		public bool InfoFullyEqual(ref PokerPackets3.P_RIT_CONFIRM_INFO other, bool strict = false) {
			if (other == null) {
				return false;
			}

			if (is_approve != other.is_approve) {
				return false;
			}

			if (proposeSeatIdx != other.proposeSeatIdx) {
				return false;
			}

			if (confirmSeatIdx != other.confirmSeatIdx) {
				return false;
			}

			if (ritTy != other.ritTy) {
				return false;
			}

			return true;
		}
	}

	[System.Serializable]
	public partial class P_RIT_Buy_Add_Time_REQ : tortenia.pk_encoder {
		/// <summary>
		/// The only field of this request, and it is written as a long.
		/// </summary>
		public long curJewel;

		public override bool WriteContent(System.Collections.ArrayList output) {
			if (!tortenia.pk_encoder.write_long(output, curJewel)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Marks the packet as a request and binds it to the RIT_Buy_Add_Time_REQ packet id.
		/// </summary>
		public P_RIT_Buy_Add_Time_REQ() {
			this._pk_type = tortenia._e_packet_type.Req;
			this.set(PokerPackets3.RIT_Buy_Add_Time_REQ);
		}

		/// <summary>
		/// The result depends only on curJewel, and a null argument gives false.
		/// </summary>
		public bool JewelExact(ref PokerPackets3.P_RIT_Buy_Add_Time_REQ other, bool strict = false) {
			if (other == null) {
				return false;
			}

			if (curJewel != other.curJewel) {
				return false;
			}

			return true;
		}
	}
}
