/*
 * Defines the wire layouts of several message types nested in ProfileMessages: setting change and
 * fetch replies, a setting fetch request, a login request and reply, and two system notices. Each
 * class derives from pk_encoder, and its constructor tags the packet kind and message id through
 * set. WriteContent appends fields to an ArrayList in a fixed order. ReadContent reads them back
 * from a byte array in that same order, advancing a shared ridx. Writer and reader must keep the
 * same field order and the same encode calls, since fields are read back by position.
 */
using System;
using System.Collections;
using tortenia;

#region packet recipe

public partial class ProfileMessages
{
	[Serializable]
	public class P_Setting_Change_RES : pk_encoder
	{
		//Required
		public ErrorCode2		err_cd;
		//Required
		public LanguageCode		new_lang;
		//Required
		public string		setting_json;
		//Required
		public long		relay_gc_key;
		
		public P_Setting_Change_RES ()
		{
			// ~REQ,RES 에서만 사용
			_pk_type		= _e_packet_type.Res;
			set (ProfileMessages.Setting_Change_RES);
			
			// Starting setting_json as an empty string means a reply built without assigning it
			// still has a string to write.
			setting_json		= "";
		}
		
		public override bool WriteContent (ArrayList buffer)
		{
			// err_cd is written through write_int and new_lang through write_byte, so LanguageCode
			// values must fit in a byte. The matching reads in ReadContent must use the same calls
			// in the same order.
			if (!pk_encoder.write_int (buffer, (int) err_cd))
				return false;
			if (!pk_encoder.write_byte (buffer, (byte) new_lang))
				return false;
			if (!pk_encoder.write_string (buffer, setting_json))
				return false;
			if (!pk_encoder.write_long (buffer, relay_gc_key))
				return false;
			
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int ridx)
		{
			if (!pk_encoder.read_int (ref err_cd, buffer, ref ridx))
				return false;
			if (!pk_encoder.read_byte (ref new_lang, buffer, ref ridx))
				return false;
			if (!pk_encoder.read_string (ref setting_json, buffer, ref ridx))
				return false;
			if (!pk_encoder.read_long (ref relay_gc_key, buffer, ref ridx))
				return false;
			
			// Success needs a non-empty buffer that is fully used. For a 30-byte buffer, ending at
			// ridx 30 returns true, while ending at 28 leaves trailing bytes and returns false. An
			// empty buffer always fails.
			if (0 < buffer.Length && buffer.Length <= ridx)
				return true;
			
			return false;
		}

	}

	[Serializable]
	public class P_Setting_Get_REQ : pk_encoder
	{

		/// <summary>
		/// This request has no fields, so nothing is appended.
		/// </summary>
		public override bool WriteContent (ArrayList buffer)
		{
			
			return true;
		}

		/// <summary>
		/// Unlike the other readers, this one accepts any buffer and leaves ridx unchanged, with no
		/// end-of-buffer check.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int ridx)
		{
			
			return true;
		}

		public P_Setting_Get_REQ ()
		{
			// ~REQ,RES 에서만 사용
			_pk_type		= _e_packet_type.Req;
			set (ProfileMessages.Setting_Get_REQ);
		}
	}

	[Serializable]
	public class P_Setting_Get_RES : pk_encoder
	{
		//Required
		public ErrorCode2		err_cd;
		//Required
		public string		setting_json;
		
		public P_Setting_Get_RES ()
		{
			// ~REQ,RES 에서만 사용
			_pk_type		= _e_packet_type.Res;
			set (ProfileMessages.Setting_Get_RES);
			
			// Defaults setting_json to an empty string for the same reason as in the change reply.
			setting_json		= "";
		}
		
		public override bool WriteContent (ArrayList buffer)
		{
			if (!pk_encoder.write_int (buffer, (int) err_cd))
				return false;
			if (!pk_encoder.write_string (buffer, setting_json))
				return false;
			
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int ridx)
		{
			if (!pk_encoder.read_int (ref err_cd, buffer, ref ridx))
				return false;
			if (!pk_encoder.read_string (ref setting_json, buffer, ref ridx))
				return false;
			
			if (0 < buffer.Length && buffer.Length <= ridx)
				return true;
			
			return false;
		}

	}

	[Serializable]
	public class P_PokerCraft_Login_REQ : pk_encoder
	{
		//Required
		public byte		nothing;

		public override bool WriteContent (ArrayList buffer)
		{
			
			// The one-byte nothing field gives this request a body, so ReadContent reads one byte
			// and then applies the usual end-of-buffer check.
			if (!pk_encoder.write_byte (buffer, nothing))
				return false;
			
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int ridx)
		{
			
			if (!pk_encoder.read_byte (ref nothing, buffer, ref ridx))
				return false;
			
			if (0 < buffer.Length && buffer.Length <= ridx)
				return true;
			
			return false;
		}

		public P_PokerCraft_Login_REQ ()
		{
			// ~REQ,RES 에서만 사용
			_pk_type		= _e_packet_type.Req;
			set (ProfileMessages.PokerCraft_Login_REQ);
		}
	}

	[Serializable]
	public class P_PokerCraft_Login_RES : pk_encoder
	{
		//Required
		public ErrorCode2		err_cd;
		//Required
		public string		pokercraft_session_key;

		/// <summary>
		/// Reads err_cd and then pokercraft_session_key, in the same order WriteContent writes
		/// them.
		/// </summary>
		public override bool ReadContent (byte[] buffer, ref int ridx)
		{
			if (!pk_encoder.read_int (ref err_cd, buffer, ref ridx))
				return false;
			if (!pk_encoder.read_string (ref pokercraft_session_key, buffer, ref ridx))
				return false;
			
			if (0 < buffer.Length && buffer.Length <= ridx)
				return true;
			
			return false;
		}

		public override bool WriteContent (ArrayList buffer)
		{
			if (!pk_encoder.write_int (buffer, (int) err_cd))
				return false;
			if (!pk_encoder.write_string (buffer, pokercraft_session_key))
				return false;
			
			return true;
		}

		public P_PokerCraft_Login_RES ()
		{
			// ~REQ,RES 에서만 사용
			_pk_type		= _e_packet_type.Res;
			set (ProfileMessages.PokerCraft_Login_RES);
			
			// Defaults the session key to an empty string, so a reply built without it still
			// writes a string.
			pokercraft_session_key		= "";
		}
	}

	[Serializable]
	public class P_SYS_Release_Lock_INFO : pk_encoder
	{
		//Required
		public long		user_no;
		//Required
		public int		tour_no;
		//Required
		public int		table_no;
		//Required
		public ItemKind		currency;

		public override bool WriteContent (ArrayList buffer)
		{
			
			// Writes user_no as a long, tour_no and table_no as ints, and currency cast to a byte.
			// ItemKind values above 255 would not survive the round trip.
			if (!pk_encoder.write_long (buffer, user_no))
				return false;
			if (!pk_encoder.write_int (buffer, tour_no))
				return false;
			if (!pk_encoder.write_int (buffer, table_no))
				return false;
			if (!pk_encoder.write_byte (buffer, (byte) currency))
				return false;
			
			return true;
		}

		public override bool ReadContent (byte[] buffer, ref int ridx)
		{
			
			if (!pk_encoder.read_long (ref user_no, buffer, ref ridx))
				return false;
			if (!pk_encoder.read_int (ref tour_no, buffer, ref ridx))
				return false;
			if (!pk_encoder.read_int (ref table_no, buffer, ref ridx))
				return false;
			if (!pk_encoder.read_byte (ref currency, buffer, ref ridx))
				return false;
			
			// As in the other readers, any bytes left after currency make the read fail.
			if (0 < buffer.Length && buffer.Length <= ridx)
				return true;
			
			return false;
		}

		public P_SYS_Release_Lock_INFO ()
		{
			// ~SYS 에서만 사용
			_pk_type		= _e_packet_type.Info;
			// This notice is tagged Info rather than Req or Res, and it uses the release-lock
			// message id.
			set (ProfileMessages.SYS_Release_Lock_INFO);
		}
	}

	[Serializable]
	public partial class P_SYS_Block_INFO : pk_encoder
	{
		//Required
		public bool		nothing;

		/// <summary>
		/// Like the release-lock notice, this constructor tags the packet as Info, here with the
		/// block message id.
		/// </summary>
		public P_SYS_Block_INFO ()
		{
			// ~SYS 에서만 사용
			_pk_type		= _e_packet_type.Info;
			set (ProfileMessages.SYS_Block_INFO);
		}
	}

}

#endregion
