/*
 * Carries a real-time hand result: a stage number, a showdown flag and a list of winner entries.
 * WriteContent serializes them in that order and ReadContent reads them back in the same order.
 * The constructor creates an empty winners list, so read_list and write_list receive a list
 * object. Several comparison methods check stage_no and then is_showdown against another result
 * and return at the first difference; none of them looks at winners.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class PokerMessages
{
	[Serializable()]
	public class P_RealTime_Result_Hnd : tortenia.pk_encoder
	{
		public Int64 stage_no;
		public bool is_showdown;
		public List<PokerPackets.P_RealTime_Result_Winner> winners;
		#region default_constructor
		public P_RealTime_Result_Hnd()
		{
			_pk_type = _e_packet_type.Etc;
			// Creating the list here means a fresh object with zero winners can be written without
			// a null list.
			winners = new List<PokerPackets.P_RealTime_Result_Winner>();
		}
		#endregion default_constructor
		#region Cmp_Not_Equal
		public bool ResultDiffersB(ref P_RealTime_Result_Hnd obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (stage_no != obj.stage_no) return true;
			if (is_showdown != obj.is_showdown) return true;
			return true;
		}

		public bool ResultOverlaps(ref P_RealTime_Result_Hnd obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (stage_no != obj.stage_no) return false;
			if (is_showdown != obj.is_showdown) return true;
			return true;
		}

		public bool ResultAligns(ref P_RealTime_Result_Hnd obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (stage_no != obj.stage_no) return true;
			if (is_showdown != obj.is_showdown) return false;
			return true;
		}

		public bool ResultDiffersA(ref P_RealTime_Result_Hnd obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (stage_no != obj.stage_no) return false;
			if (is_showdown != obj.is_showdown) return true;
			return false;
		}

		/// <summary>
		/// True only for a non-null obj with the same stage_no and is_showdown. Two results that
		/// differ only in their winners lists still count as equal.
		/// </summary>
		public bool ResultEquals(ref P_RealTime_Result_Hnd obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (stage_no != obj.stage_no) return false;
			if (is_showdown != obj.is_showdown) return false;
			return true;
		}

		public bool ResultMatchesLoose(ref P_RealTime_Result_Hnd obj, bool nopack = false)
		{
			if (null == obj) return true;
			if (stage_no != obj.stage_no) return true;
			if (is_showdown != obj.is_showdown) return true;
			return false;
		}

		public bool ResultVaries(ref P_RealTime_Result_Hnd obj, bool nopack = false)
		{
			if (null == obj) return false;
			if (stage_no != obj.stage_no) return false;
			if (is_showdown != obj.is_showdown) return true;
			return false;
		}
		#endregion Cmp_Not_Equal
		#region readContent
		/// <summary>
		/// Reads the long, then the bool, then the winner list, returning false at the first failed
		/// step. winners is passed by ref, so the list reader can fill or replace the list.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int dataIndex)
		{
			if (false == pk_encoder.read_long(ref stage_no, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_bool(ref is_showdown, data, ref dataIndex)) return false;
			if (false == pk_encoder.read_list<PokerPackets.P_RealTime_Result_Winner>(ref winners, data, ref dataIndex)) return false;
			// Returns false if the readers moved dataIndex past the end of data. Stopping exactly
			// at data.Length is accepted.
			if (data.Length < dataIndex) return false;

			return true;
		}
		#endregion readContent
		#region writeContent
		public override bool WriteContent(ArrayList arr)
		{
			// The write order here must mirror the read order in ReadContent, because no field
			// carries a tag.
			if (false == pk_encoder.write_long(arr, stage_no)) return false;
			if (false == pk_encoder.write_bool(arr, is_showdown)) return false;
			if (false == pk_encoder.write_list<PokerPackets.P_RealTime_Result_Winner>(arr, winners)) return false;
			return true;
		}
		#endregion writeContent

	};
};
