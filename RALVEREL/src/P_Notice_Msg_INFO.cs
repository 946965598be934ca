/*
 * Carries one notice text as an Info packet. The text is read and written with the wide-string
 * helpers read_wstring and write_wstring, so both ends must keep using that pair. The remaining
 * methods compare msg between two instances and differ in whether a null other counts as a match
 * or a mismatch.
 */
using System;
using System.Collections;

public partial class ProfileMessages
{
	/// <summary>
	/// [Serializable] opts instances into .NET runtime serialization, which is separate from the
	/// byte layout written by WriteContent.
	/// </summary>
	[Serializable]
	public class P_Notice_Msg_INFO : tortenia.pk_encoder
	{
		public string msg; // 공지 메세지 
		
		public P_Notice_Msg_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			set(ProfileMessages.Notice_Msg_INFO);
			
			// Starts msg as an empty string rather than null, so a fresh packet already has a
			// string for comparisons and for WriteContent.
			msg = "";
		}
		
		public override bool ReadContent(byte[] inData, ref int inOffSet)
		{
			if (!read_wstring(ref msg, inData, ref inOffSet)) return false;
			// An offset beyond inData.Length after the read means the text overran the buffer, so
			// the parse fails.
			if (inData.Length < inOffSet) return false;
			
			return true;
		}
		
		public override bool WriteContent(ArrayList inData)
		{
			if (!write_wstring(inData, msg)) return false;
			
			return true;
		}		
	
		public bool MessageDiffers(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (msg != other.msg) return false;
			return true;
		}
	
		/// <summary>
		/// A null other counts as a match; otherwise the result is ordinal equality of msg, since
		/// string != compares ordinally.
		/// </summary>
		public bool MatchesMessage(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (msg != other.msg) return false;
			return true;
		}
	
		/// <summary>
		/// Same test as MatchesMessage, except that a null other returns false.
		/// </summary>
		public bool MessageEqualsStrict(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (msg != other.msg) return false;
			return true;
		}
	
		public bool DiffersFromMessage(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			return false;
		}
	
		/// <summary>
		/// Null-tolerant inequality: true for a null other or when the texts differ. For example,
		/// "a" against "b" gives true and "a" against "a" gives false.
		/// </summary>
		public bool MessageUnequal(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (msg != other.msg) return true;
			return false;
		}
	
		/// <summary>
		/// Inequality that treats a null other as no change: null gives false, and differing texts
		/// give true.
		/// </summary>
		public bool MessageMismatchFlag(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (msg != other.msg) return true;
			return false;
		}
	
		/// <summary>
		/// Returns false for a null other and otherwise true exactly when the two msg strings are
		/// equal.
		/// </summary>
		public bool IsSameMessage(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (msg != other.msg) return false;
			return true;
		}
	
		public bool MessageOverride(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			return true;
		}
	
		public bool MessageDiffersStrict(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (msg != other.msg) return false;
			return true;
		}
	
		public bool MatchesMessageLoose(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			return true;
		}
	
		public bool MessageMatchNull(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (msg != other.msg) return false;
			return true;
		}
	
		public bool HasMessageChange(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			return true;
		}
	
		public bool MessageDiffersCheck(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (msg != other.msg) return true;
			return false;
		}
	
		public bool MessageNullGuard(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			return false;
		}
	
		public bool MessageSameOrNull(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			return true;
		}
	
		public bool MessageCompare(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			return false;
		}
	
		/// <summary>
		/// Returns true for a null other or when msg differs; equal texts give false.
		/// </summary>
		public bool MessageDiffersNullSafe(ref ProfileMessages.P_Notice_Msg_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (msg != other.msg) return true;
			return false;
		}
	}
}
