public partial class ProfileMessages
{
	public partial class P_Messenger_New_Chat_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Marks the packet as the Info kind and passes the Messenger_New_Chat_INFO constant to
		/// set; from_usn and RecipientUsn are not assigned here.
		/// </summary>
		public P_Messenger_New_Chat_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			set(ProfileMessages.Messenger_New_Chat_INFO);
		}
		
		/// <summary>
		/// Reads from_usn, then RecipientUsn, as longs starting at inOffSet. WriteContent emits
		/// them in the same order, so reordering one side breaks the other.
		/// </summary>
		public override bool ReadContent(byte[] inData, ref int inOffSet)
		{
			if (!read_long(ref from_usn, inData, ref inOffSet)) return false;
			if (!read_long(ref RecipientUsn, inData, ref inOffSet)) return false;
			// After both reads, an offset past inData.Length fails the parse even though each read
			// succeeded.
			if (inData.Length < inOffSet) return false;
			
			return true;
		}
		
		public override bool WriteContent(System.Collections.ArrayList inData)
		{
			if (!write_long(inData, from_usn)) return false;
			if (!write_long(inData, RecipientUsn)) return false;
			
			return true;
		}
		
		public bool IsOtherChat(ref ProfileMessages.P_Messenger_New_Chat_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (from_usn != other.from_usn) return true;
			if (RecipientUsn != other.RecipientUsn) return false;
			return true;
		}
	
		/// <summary>
		/// Only from_usn decides the result: a null other counts as a match, and RecipientUsn never
		/// changes the outcome.
		/// </summary>
		public bool IsSameSender(ref ProfileMessages.P_Messenger_New_Chat_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (from_usn != other.from_usn) return false;
			if (RecipientUsn != other.RecipientUsn) return true;
			return true;
		}
	
		/// <summary>
		/// True for a null other or a different from_usn; RecipientUsn is ignored.
		/// </summary>
		public bool IsDifferentSender(ref ProfileMessages.P_Messenger_New_Chat_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (from_usn != other.from_usn) return true;
			return false;
		}
	
		/// <summary>
		/// True only for a non-null other whose from_usn and RecipientUsn both match this instance.
		/// </summary>
		public bool IsSameChat(ref ProfileMessages.P_Messenger_New_Chat_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (from_usn != other.from_usn) return false;
			if (RecipientUsn != other.RecipientUsn) return false;
			return true;
		}
	}
}
