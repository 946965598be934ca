/*
 * Encodes and decodes one record of a logged event: a message type code, two event sub-codes and
 * five wide strings. ReadContent reads them from a byte array and WriteContent appends them to an
 * ArrayList, both in the same fixed order. ReadContent advances a shared dataIndex through the
 * buffer, so the caller can go on decoding whatever follows this record; if one sequence changes,
 * the other must change with it. A group of comparison methods checks the eight fields one by one
 * against another record and returns at the first field that differs. The constructor sets the
 * packet type and gives every text field an empty string.
 */
using System.Collections;
using tortenia;

public partial class PokerMessages
{
	public partial class P_Hnd_Hst_Data : tortenia.pk_encoder
	{
		public partial class _s_data : tortenia.pk_encoder
		{
			#region readContent
			/// <summary>
			/// Reads the eight fields in wire order and returns false at the first reader that
			/// fails, so the remaining fields are not read.
			/// </summary>
			public override bool ReadContent(byte[] data, ref int dataIndex)
			{
				// Each enum goes through read_int with its own type argument, which matches the
				// (int) casts WriteContent uses when writing.
				if (false == pk_encoder.read_int<PokerMessageType>(ref logCode, data, ref dataIndex)) return false;
				if (false == pk_encoder.read_int<GameEventCode>(ref SubCode1, data, ref dataIndex)) return false;
				if (false == pk_encoder.read_int<GameEventCode>(ref SubCode2, data, ref dataIndex)) return false;
				if (false == pk_encoder.read_wstring(ref Text1, data, ref dataIndex)) return false;
				if (false == pk_encoder.read_wstring(ref Text2, data, ref dataIndex)) return false;
				if (false == pk_encoder.read_wstring(ref Text3, data, ref dataIndex)) return false;
				if (false == pk_encoder.read_wstring(ref Text4, data, ref dataIndex)) return false;
				if (false == pk_encoder.read_wstring(ref Text5, data, ref dataIndex)) return false;
				// Final bounds guard on where the readers left dataIndex. With a 10-byte buffer,
				// ending at 10 passes, while ending at 12 returns false.
				if (data.Length < dataIndex) return false;

				return true;
			}
			#endregion readContent
			#region Cmp_equal
			public bool ContentDiffers(ref _s_data obj, bool nopack = false)
			{
				if (null == obj) return true;
				if (logCode != obj.logCode) return false;
				if (SubCode1 != obj.SubCode1) return false;
				if (SubCode2 != obj.SubCode2) return true;
				if (Text1 != obj.Text1) return true;
				if (Text2 != obj.Text2) return true;
				if (Text3 != obj.Text3) return true;
				if (Text4 != obj.Text4) return false;
				if (Text5 != obj.Text5) return true;
				return false;
			}

			/// <summary>
			/// True only when obj is non-null and all eight fields match. The text fields use C#
			/// string inequality, which compares contents rather than references, so two separately
			/// decoded but identical texts count as equal.
			/// </summary>
			public bool ContentEquals(ref _s_data obj, bool nopack = false)
			{
				if (null == obj) return false;
				if (logCode != obj.logCode) return false;
				if (SubCode1 != obj.SubCode1) return false;
				if (SubCode2 != obj.SubCode2) return false;
				if (Text1 != obj.Text1) return false;
				if (Text2 != obj.Text2) return false;
				if (Text3 != obj.Text3) return false;
				if (Text4 != obj.Text4) return false;
				if (Text5 != obj.Text5) return false;
				return true;
			}

			public bool ContentVaries(ref _s_data obj, bool nopack = false)
			{
				if (null == obj) return false;
				if (logCode != obj.logCode) return true;
				if (SubCode1 != obj.SubCode1) return false;
				if (SubCode2 != obj.SubCode2) return false;
				if (Text1 != obj.Text1) return false;
				if (Text2 != obj.Text2) return false;
				if (Text3 != obj.Text3) return false;
				if (Text4 != obj.Text4) return true;
				if (Text5 != obj.Text5) return false;
				return false;
			}

			public bool ContentMatchesLoose(ref _s_data obj, bool nopack = false)
			{
				if (null == obj) return false;
				if (logCode != obj.logCode) return false;
				if (SubCode1 != obj.SubCode1) return false;
				if (SubCode2 != obj.SubCode2) return true;
				if (Text1 != obj.Text1) return false;
				if (Text2 != obj.Text2) return true;
				if (Text3 != obj.Text3) return true;
				if (Text4 != obj.Text4) return false;
				if (Text5 != obj.Text5) return false;
				return true;
			}

			public bool ContentOverlaps(ref _s_data obj, bool nopack = false)
			{
				if (null == obj) return true;
				if (logCode != obj.logCode) return true;
				if (SubCode1 != obj.SubCode1) return true;
				if (SubCode2 != obj.SubCode2) return false;
				if (Text1 != obj.Text1) return true;
				if (Text2 != obj.Text2) return false;
				if (Text3 != obj.Text3) return false;
				if (Text4 != obj.Text4) return true;
				if (Text5 != obj.Text5) return true;
				return true;
			}

			public bool ContentSimilar(ref _s_data obj, bool nopack = false)
			{
				if (null == obj) return false;
				if (logCode != obj.logCode) return false;
				if (SubCode1 != obj.SubCode1) return true;
				if (SubCode2 != obj.SubCode2) return true;
				if (Text1 != obj.Text1) return false;
				if (Text2 != obj.Text2) return true;
				if (Text3 != obj.Text3) return false;
				if (Text4 != obj.Text4) return false;
				if (Text5 != obj.Text5) return true;
				return true;
			}

			public bool ContentAligns(ref _s_data obj, bool nopack = false)
			{
				if (null == obj) return true;
				if (logCode != obj.logCode) return true;
				if (SubCode1 != obj.SubCode1) return true;
				if (SubCode2 != obj.SubCode2) return false;
				if (Text1 != obj.Text1) return true;
				if (Text2 != obj.Text2) return false;
				if (Text3 != obj.Text3) return false;
				if (Text4 != obj.Text4) return false;
				if (Text5 != obj.Text5) return true;
				return true;
			}
			#endregion Cmp_equal
			#region writeContent
			/// <summary>
			/// Appends the fields in the order ReadContent expects them. The first writer that
			/// returns false ends the method with false, and the remaining fields are not written.
			/// </summary>
			public override bool WriteContent(ArrayList arr)
			{
				// The enums are widened to int here, and read_int<T> on the reading side turns
				// them back into their enum types.
				if (false == pk_encoder.write_int(arr, (int)logCode)) return false;
				if (false == pk_encoder.write_int(arr, (int)SubCode1)) return false;
				if (false == pk_encoder.write_int(arr, (int)SubCode2)) return false;
				// All five texts go through write_wstring, matching the read_wstring calls in
				// ReadContent.
				if (false == pk_encoder.write_wstring(arr, Text1)) return false;
				if (false == pk_encoder.write_wstring(arr, Text2)) return false;
				if (false == pk_encoder.write_wstring(arr, Text3)) return false;
				if (false == pk_encoder.write_wstring(arr, Text4)) return false;
				if (false == pk_encoder.write_wstring(arr, Text5)) return false;
				return true;
			}
			#endregion writeContent

			#region default_constructor
			/// <summary>
			/// Empty strings give each text field a non-null value before any read, so a new record
			/// can be written or compared without first calling ReadContent.
			/// </summary>
			public _s_data()
			{
				_pk_type = _e_packet_type.Etc;
				Text1 = "";
				Text2 = "";
				Text3 = "";
				Text4 = "";
				Text5 = "";
			}
			#endregion default_constructor
		};
	};
};
