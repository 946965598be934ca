/*
 * Defines binary read/write and field-by-field comparison for four pk_encoder packets: stack
 * statistics (P_TGM_Stack_INFO) and the rebuy command, request and response. ReadContent and
 * WriteContent step through the fields in one fixed order with the base read_/write_ helpers, and
 * stop with false at the first helper that fails. A packet written by one side can only be parsed
 * by the other if both methods keep the same field order and widths. Each comparison method first
 * handles a null other, then compares fields in declaration order and returns a fixed result at
 * the first field that differs. Its answer therefore depends only on which field differs first,
 * not on how many differ.
 */
using System;
using System.Collections;
using tortenia;

public partial class TournamentPackets
{
	public partial class P_TGM_Stack_INFO : pk_encoder
	{
		/// <summary>
		/// Returns true as soon as any of average, min, max or total_stack differs, false when all
		/// four match, and false for a null other.
		/// </summary>
		public bool IsStatsChanged(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return true;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return true;
			}
			if (total_stack != other.total_stack)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true when min is the first differing field or when all four fields are equal,
		/// and false otherwise. Example: averages 100 and 100 with mins 5 and 7 give true, while
		/// averages 100 and 90 give false before min is checked.
		/// </summary>
		public bool IsAverageMismatch(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return false;
			}
			if (total_stack != other.total_stack)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes average, min, max, total_stack in that order, the same order ReadContent consumes
		/// them, and returns false at the first write_long that fails.
		/// </summary>
		public override bool WriteContent(ArrayList out_packet)
		{
			if (!write_long(out_packet, average))
			{
				return false;
			}
			if (!write_long(out_packet, min))
			{
				return false;
			}
			if (!write_long(out_packet, max))
			{
				return false;
			}
			if (!write_long(out_packet, total_stack))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Full equality: true only when other is non-null and all four stack fields match.
		/// </summary>
		public bool IsExactMatch(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return false;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return false;
			}
			if (total_stack != other.total_stack)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when average and min match and max or total_stack is the first field
		/// that differs. Null, an earlier difference, or full equality give false.
		/// </summary>
		public bool IsMaxOrTotalMismatch(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return false;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (total_stack != other.total_stack)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Has the same outcomes as IsMaxOrTotalMismatch: true only when max or total_stack is the
		/// first difference.
		/// </summary>
		public bool IsStatsMismatchAtMax(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return false;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return true;
			}
			if (total_stack != other.total_stack)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the four longs in write order, advancing offset through each read_long call.
		/// </summary>
		public override bool ReadContent(byte[] in_buf, ref int offset)
		{
			if (!read_long(ref average, in_buf, ref offset))
			{
				return false;
			}
			if (!read_long(ref min, in_buf, ref offset))
			{
				return false;
			}
			if (!read_long(ref max, in_buf, ref offset))
			{
				return false;
			}
			if (!read_long(ref total_stack, in_buf, ref offset))
			{
				return false;
			}
			// After the last field, fails the parse if offset has moved past the end of in_buf.
			// For example, with a 30-element buffer and offset ending at 32, it returns false even
			// though every read reported success.
			if (in_buf.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false only when average is the first differing field. A null other, a later
		/// difference or full equality all give true.
		/// </summary>
		public bool IsMinDiffers(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (average != other.average)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return true;
			}
			if (total_stack != other.total_stack)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true for a differing average, a total_stack-only difference, or full equality.
		/// Returns false for null or when min or max is the first difference.
		/// </summary>
		public bool IsAverageDiffers(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return true;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return false;
			}
			if (total_stack != other.total_stack)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns false for null or when total_stack is the only differing field. Any earlier
		/// difference or full equality gives true.
		/// </summary>
		public bool IsTotalDiffers(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return true;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return true;
			}
			if (total_stack != other.total_stack)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same logic as IsExactMatch: true only for a non-null other with all four fields equal.
		/// </summary>
		public bool IsAllEqualStrict(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return false;
			}
			if (min != other.min)
			{
				return false;
			}
			if (max != other.max)
			{
				return false;
			}
			if (total_stack != other.total_stack)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when average matches and min or max is the first difference. A
		/// total_stack-only difference gives false, as does full equality.
		/// </summary>
		public bool IsMinOrMaxDiffers(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return true;
			}
			if (total_stack != other.total_stack)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true when average or min is the first difference, or when all fields are equal.
		/// Returns false for null or when max or total_stack is the first difference.
		/// </summary>
		public bool IsMaxDiffers(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (average != other.average)
			{
				return true;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return false;
			}
			if (total_stack != other.total_stack)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for a null other or when min is the first difference. Every other case
		/// gives false, including full equality.
		/// </summary>
		public bool IsAverageOrMaxDiffers(ref P_TGM_Stack_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (average != other.average)
			{
				return false;
			}
			if (min != other.min)
			{
				return true;
			}
			if (max != other.max)
			{
				return false;
			}
			if (total_stack != other.total_stack)
			{
				return false;
			}
			return false;
		}
	}

	[Serializable]
	public class P_TGM_Rebuy_CMD : pk_encoder
	{
		/// <summary>
		/// Wire order is use, type, require_gold, add_chips, buyins, late_regs, avg_stacks,
		/// sv_end_times. Reordering these in ReadContent or WriteContent changes the packet layout.
		/// </summary>
		public bool use;

		/// <summary>
		/// Carried on the wire as a single byte via read_byte and a (byte) cast in WriteContent.
		/// </summary>
		public RebuyAction type;

		public long require_gold;

		public long add_chips;

		public int buyins;

		public int late_regs;

		public long avg_stacks;

		public long sv_end_times;

		/// <summary>
		/// Outcome by first differing field: use, type or avg_stacks give true; require_gold,
		/// add_chips, buyins, late_regs or sv_end_times give false. Full equality gives true and
		/// null gives false.
		/// </summary>
		public bool IsRequireGoldMismatch(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (use != other.use)
			{
				return true;
			}
			if (type != other.type)
			{
				return true;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return false;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return true;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet as the Etc category and passes the TGM_Rebuy_CMD identifier to set, so
		/// every new instance is tagged before use.
		/// </summary>
		public P_TGM_Rebuy_CMD()
		{
			_pk_type = _e_packet_type.Etc;
			set(TGM_Rebuy_CMD);
		}

		/// <summary>
		/// Returns true for null or when use, type or add_chips is the first difference. Every
		/// later difference, and full equality, gives false.
		/// </summary>
		public bool IsChipsOrBuyinsDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return true;
			}
			if (type != other.type)
			{
				return true;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return true;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return false;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true only for a null other or when require_gold is the first differing field.
		/// Example: equal use and type with require_gold 500 versus 600 gives true.
		/// </summary>
		public bool IsUseTypeMismatch(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return true;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return false;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true when use, late_regs or sv_end_times is the first difference, or when all
		/// fields are equal. Returns false for null and the other fields.
		/// </summary>
		public bool IsTypeOrLateRegsDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (use != other.use)
			{
				return true;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return true;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns false when use, type, require_gold or avg_stacks is the first difference.
		/// Returns true for null, add_chips, buyins, late_regs, sv_end_times, or full equality.
		/// </summary>
		public bool IsBuyinsLateRegsDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return true;
			}
			if (buyins != other.buyins)
			{
				return true;
			}
			if (late_regs != other.late_regs)
			{
				return true;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Full equality across all eight fields, with false for null.
		/// </summary>
		public bool IsExactMatch(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return false;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true when type, add_chips, buyins, late_regs or sv_end_times is the first
		/// difference, or on full equality. Returns false for null, use, require_gold or
		/// avg_stacks.
		/// </summary>
		public bool IsTypeAndChipsDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return true;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return true;
			}
			if (buyins != other.buyins)
			{
				return true;
			}
			if (late_regs != other.late_regs)
			{
				return true;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true when use, require_gold, buyins, late_regs or avg_stacks is the first
		/// difference. Returns false for null, type, add_chips, sv_end_times or full equality.
		/// </summary>
		public bool IsTypeOrGoldDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (use != other.use)
			{
				return true;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return true;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return true;
			}
			if (late_regs != other.late_regs)
			{
				return true;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return true;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Reads the fields with widths matching WriteContent: bool, byte, two longs, two ints, two
		/// longs.
		/// </summary>
		public override bool ReadContent(byte[] in_buf, ref int offset)
		{
			if (!read_bool(ref use, in_buf, ref offset))
			{
				return false;
			}
			if (!read_byte(ref type, in_buf, ref offset))
			{
				return false;
			}
			if (!read_long(ref require_gold, in_buf, ref offset))
			{
				return false;
			}
			if (!read_long(ref add_chips, in_buf, ref offset))
			{
				return false;
			}
			if (!read_int(ref buyins, in_buf, ref offset))
			{
				return false;
			}
			if (!read_int(ref late_regs, in_buf, ref offset))
			{
				return false;
			}
			if (!read_long(ref avg_stacks, in_buf, ref offset))
			{
				return false;
			}
			if (!read_long(ref sv_end_times, in_buf, ref offset))
			{
				return false;
			}
			if (in_buf.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false for null or when use, type, require_gold or buyins is the first
		/// difference. add_chips, late_regs, avg_stacks, sv_end_times or full equality give true.
		/// </summary>
		public bool IsChipsOrLateRegsDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return true;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return true;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return true;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Emits the eight fields in the order ReadContent expects. It returns false at the first
		/// failed write, leaving the later fields unwritten.
		/// </summary>
		public override bool WriteContent(ArrayList out_packet)
		{
			if (!write_bool(out_packet, use))
			{
				return false;
			}
			if (!write_byte(out_packet, (byte)type))
			{
				return false;
			}
			if (!write_long(out_packet, require_gold))
			{
				return false;
			}
			if (!write_long(out_packet, add_chips))
			{
				return false;
			}
			if (!write_int(out_packet, buyins))
			{
				return false;
			}
			if (!write_int(out_packet, late_regs))
			{
				return false;
			}
			if (!write_long(out_packet, avg_stacks))
			{
				return false;
			}
			if (!write_long(out_packet, sv_end_times))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for null or when use, require_gold, buyins, late_regs or avg_stacks is the
		/// first difference. type, add_chips, sv_end_times or full equality give false.
		/// </summary>
		public bool IsServerEndDiffers(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return true;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return true;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return true;
			}
			if (late_regs != other.late_regs)
			{
				return true;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return true;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true for null, type, add_chips, late_regs, avg_stacks or full equality. Returns
		/// false when use, require_gold, buyins or sv_end_times differs first.
		/// </summary>
		public bool IsTypeDiffers(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return true;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return true;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return true;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return true;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for null, for full equality, or when sv_end_times is the only differing
		/// field. A difference in any earlier field, buyins included, gives false.
		/// </summary>
		public bool IsBuyinsDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return false;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when type, buyins or avg_stacks is the first differing field. Every
		/// other case gives false, including null and full equality.
		/// </summary>
		public bool IsAvgStacksDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return true;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return true;
			}
			if (late_regs != other.late_regs)
			{
				return false;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return true;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true for null or when type or buyins is the first difference. A late_regs
		/// difference gives false, as does full equality.
		/// </summary>
		public bool IsLateRegsDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return false;
			}
			if (type != other.type)
			{
				return true;
			}
			if (require_gold != other.require_gold)
			{
				return false;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return true;
			}
			if (late_regs != other.late_regs)
			{
				return false;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns true for null, use, require_gold, late_regs, sv_end_times or full equality.
		/// Returns false when type, add_chips, buyins or avg_stacks differs first.
		/// </summary>
		public bool IsGoldDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return true;
			}
			if (type != other.type)
			{
				return false;
			}
			if (require_gold != other.require_gold)
			{
				return true;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return false;
			}
			if (late_regs != other.late_regs)
			{
				return true;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns false only when add_chips, late_regs, avg_stacks or sv_end_times is the first
		/// difference. Null, use, type, require_gold, buyins or full equality give true.
		/// </summary>
		public bool IsUseAndTypeDiffer(ref P_TGM_Rebuy_CMD other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (use != other.use)
			{
				return true;
			}
			if (type != other.type)
			{
				return true;
			}
			if (require_gold != other.require_gold)
			{
				return true;
			}
			if (add_chips != other.add_chips)
			{
				return false;
			}
			if (buyins != other.buyins)
			{
				return true;
			}
			if (late_regs != other.late_regs)
			{
				return false;
			}
			if (avg_stacks != other.avg_stacks)
			{
				return false;
			}
			if (sv_end_times != other.sv_end_times)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public class P_TGM_Rebuy_REQ : pk_encoder
	{
		public RebuyAction type;

		public int my_club_no;

		/// <summary>
		/// True only for a non-null other whose type and my_club_no both match.
		/// </summary>
		public bool IsExactMatch(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (my_club_no != other.my_club_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads type as one byte, then my_club_no as an int, mirroring WriteContent.
		/// </summary>
		public override bool ReadContent(byte[] in_buf, ref int offset)
		{
			if (!read_byte(ref type, in_buf, ref offset))
			{
				return false;
			}
			if (!read_int(ref my_club_no, in_buf, ref offset))
			{
				return false;
			}
			if (in_buf.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when type matches and my_club_no differs.
		/// </summary>
		public bool IsClubNoDiffers(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (my_club_no != other.my_club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Like IsClubNoDiffers, but a null other also gives true.
		/// </summary>
		public bool IsNullOrClubNoDiffers(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (type != other.type)
			{
				return false;
			}
			if (my_club_no != other.my_club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true exactly when other is non-null and type matches, whatever my_club_no holds.
		/// </summary>
		public bool IsTypeSameAnyClub(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (my_club_no != other.my_club_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same outcomes as IsClubNoDiffers: true only for a matching type with a different
		/// my_club_no.
		/// </summary>
		public bool IsTypeAndClubDiffer(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (my_club_no != other.my_club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true for any non-null other, and false only for null.
		/// </summary>
		public bool IsTypeDiffers(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (type != other.type)
			{
				return true;
			}
			if (my_club_no != other.my_club_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns false on every path.
		/// </summary>
		public bool IsClubNoStrictMismatch(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (type != other.type)
			{
				return false;
			}
			if (my_club_no != other.my_club_no)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Same outcomes as IsNullOrClubNoDiffers: true for null, or for an equal type with a
		/// different my_club_no.
		/// </summary>
		public bool IsNullOrTypeDiffers(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (type != other.type)
			{
				return false;
			}
			if (my_club_no != other.my_club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tags the instance as a Req-category packet and passes the TGM_Rebuy_REQ identifier to
		/// set.
		/// </summary>
		public P_TGM_Rebuy_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(TGM_Rebuy_REQ);
		}

		/// <summary>
		/// Returns true only for a null other or a differing type. A my_club_no-only difference, or
		/// full equality, gives false.
		/// </summary>
		public bool IsNullOrTypeChanged(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (type != other.type)
			{
				return true;
			}
			if (my_club_no != other.my_club_no)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Writes type through a byte cast, then my_club_no, matching ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList out_packet)
		{
			if (!write_byte(out_packet, (byte)type))
			{
				return false;
			}
			if (!write_int(out_packet, my_club_no))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true on every path.
		/// </summary>
		public bool IsNullOrTypeSame(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (type != other.type)
			{
				return true;
			}
			if (my_club_no != other.my_club_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// The negation of IsExactMatch: false only for a non-null other with both fields equal.
		/// </summary>
		public bool IsNullOrClubNoMismatch(ref P_TGM_Rebuy_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (type != other.type)
			{
				return true;
			}
			if (my_club_no != other.my_club_no)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public partial class P_TGM_Rebuy_RES : pk_encoder
	{
		/// <summary>
		/// Read from the wire with read_int, so its first field is int-width.
		/// </summary>
		public ErrorCode err_cd;

		/// <summary>
		/// Read with read_byte, one byte on the wire.
		/// </summary>
		public ItemKind currency;

		public long used_currency;

		public int club_no;

		/// <summary>
		/// Reads err_cd, currency, used_currency, club_no in that order, then rejects the parse if
		/// offset ended beyond in_buf.
		/// </summary>
		public override bool ReadContent(byte[] in_buf, ref int offset)
		{
			if (!read_int(ref err_cd, in_buf, ref offset))
			{
				return false;
			}
			if (!read_byte(ref currency, in_buf, ref offset))
			{
				return false;
			}
			if (!read_long(ref used_currency, in_buf, ref offset))
			{
				return false;
			}
			if (!read_int(ref club_no, in_buf, ref offset))
			{
				return false;
			}
			if (in_buf.Length < offset)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true when err_cd or used_currency is the first difference, or on full equality.
		/// Returns false for null, currency or club_no.
		/// </summary>
		public bool IsErrorOrCurrencyDiffers(ref P_TGM_Rebuy_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (currency != other.currency)
			{
				return false;
			}
			if (used_currency != other.used_currency)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same outcomes as IsErrorOrCurrencyDiffers, field for field.
		/// </summary>
		public bool IsErrorOrUsedDiffers(ref P_TGM_Rebuy_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (currency != other.currency)
			{
				return false;
			}
			if (used_currency != other.used_currency)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false only when err_cd differs. A null other, any later difference, or full
		/// equality gives true.
		/// </summary>
		public bool IsCurrencyOrUsedDiffers(ref P_TGM_Rebuy_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (currency != other.currency)
			{
				return true;
			}
			if (used_currency != other.used_currency)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when err_cd matches and currency is the first differing field.
		/// Example: equal err_cd with differing currency gives true, but equal err_cd and currency
		/// with differing used_currency gives false.
		/// </summary>
		public bool IsErrorCodeDiffers(ref P_TGM_Rebuy_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (currency != other.currency)
			{
				return true;
			}
			if (used_currency != other.used_currency)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True only for a non-null other with err_cd, currency, used_currency and club_no all
		/// equal.
		/// </summary>
		public bool IsExactMatch(ref P_TGM_Rebuy_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (currency != other.currency)
			{
				return false;
			}
			if (used_currency != other.used_currency)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return true;
		}
	}
}
