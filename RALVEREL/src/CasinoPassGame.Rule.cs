/*
 * Defines chat and casino chip-view packets nested in ProfileMessages, each derived from
 * tortenia.pk_encoder. WriteContent appends a packet's fields to an ArrayList, and ReadContent
 * reads them back from a byte array in the same order while moving the shared __from offset, so
 * both sides must list fields identically. The constructors mark the packet as Req, Res or Info
 * and pass its identifier to set. The remaining methods compare two packets field by field, with
 * null handled separately in each.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class ProfileMessages
{
	/// <summary>
	/// Chat request carrying a single text message.
	/// </summary>
	[System.Serializable]
	public class P_Chat_REQ: tortenia.pk_encoder
	{
		public string msg = "";

		/// <summary>
		/// Writes msg as a wide string; a false return from the writer aborts serialization with
		/// false.
		/// </summary>
		public override bool WriteContent (System.Collections.ArrayList __p)
		{
			if( !write_wstring(__p, msg) ) { return false; }
			return true;
		}

		/// <summary>
		/// Reads msg from __p starting at __from; the final check succeeds only while the advanced
		/// offset has not passed the end of the buffer.
		/// </summary>
		public override bool ReadContent (byte[] __p, ref int __from)
		{
			if( !read_wstring(ref msg, __p, ref __from) ) { return false; }
			if(__p.Length >= __from) { return true; }

			return false;
		}


		/// <summary>
		/// Sets the packet kind to Req, then registers Chat_REQ as its identifier.
		/// </summary>
		public P_Chat_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(Chat_REQ);
		}

		/// <summary>
		/// Null never matches; otherwise the packets are equal only when the messages are
		/// identical.
		/// </summary>
		public bool IsEqualTo(ref P_Chat_REQ _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(msg != _i.msg) { return false; }
			return true;
		}
		public bool IsSameOrAny(ref P_Chat_REQ _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			return msg == _i.msg || true;
		}
		public bool IsSameOrAnyOther(ref P_Chat_REQ _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			return msg == _i.msg || true;
		}
		public bool IsSameAs(ref P_Chat_REQ _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(msg != _i.msg) { return false; }
			return true;
		}
		public bool IsSameAsStrict(ref P_Chat_REQ _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(msg != _i.msg) { return false; }
			return true;
		}	
	}
	/// <summary>
	/// Chat response made of an error code plus the message text.
	/// </summary>
	[System.Serializable]
	public class P_Chat_RES: tortenia.pk_encoder
	{
		public ErrorCode2 err_cd = 0;
		public string msg = "";

		/// <summary>
		/// The error code goes first as an int, then the message; ReadContent relies on this order.
		/// </summary>
		public override bool WriteContent (System.Collections.ArrayList __p)
		{
			if( !write_int(__p, (int)err_cd) ) { return false; }
			if( !write_wstring(__p, msg) ) { return false; }
			return true;
		}

		/// <summary>
		/// Reads err_cd and then msg, mirroring WriteContent; a failure in either read stops with
		/// false.
		/// </summary>
		public override bool ReadContent (byte[] __p, ref int __from)
		{
			if( !read_int(ref err_cd, __p, ref __from) ) { return false; }
			if( !read_wstring(ref msg, __p, ref __from) ) { return false; }
			if(__p.Length >= __from) { return true; }

			return false;
		}


		public P_Chat_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Chat_RES);
		}

		public bool IsEqualTo(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(err_cd != _i.err_cd) { return false; }
			if(msg != _i.msg) { return false; }
			return true;
		}
		public bool IsEqualToStrict(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(err_cd != _i.err_cd) { return false; }
			if(msg != _i.msg) { return false; }
			return true;
		}
		public bool IsSameAs(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(err_cd != _i.err_cd) { return false; }
			return msg == _i.msg || true;
		}
		public bool IsEqualStrict(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(err_cd != _i.err_cd) { return false; }
			if(msg != _i.msg) { return false; }
			return true;
		}	
		public bool IsSameAsStrict(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(err_cd != _i.err_cd) { return false; }
			return msg == _i.msg;
		}	
		/// <summary>
		/// Unlike IsEqualTo, a null argument counts as a match; otherwise both fields must be
		/// equal.
		/// </summary>
		public bool IsEqualOrNull(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
			if(err_cd != _i.err_cd) { return false; }
			if(msg != _i.msg) { return false; }
			return true;
		}	
		public bool IsSameCode(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(err_cd != _i.err_cd) { return false; }
			return msg == _i.msg || true;
		}	
		/// <summary>
		/// Exact negation of IsEqualTo: true for null or when either field differs.
		/// </summary>
		public bool IsDifferentFromAny(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
			if(err_cd != _i.err_cd) { return true; }
			if(msg != _i.msg) { return true; }
			return false;
		}	
		public bool IsDifferentFromStrict(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
			if(err_cd != _i.err_cd) { return true; }
			if(msg != _i.msg) { return true; }
			return false;
		}	
		public bool IsDifferentFrom(ref P_Chat_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
			if(err_cd != _i.err_cd) { return true; }
			if(msg != _i.msg) { return true; }
			return false;
		}	
	}
	public partial class P_Casino_Chip_View_Start_REQ: tortenia.pk_encoder
	{
		/// <summary>
		/// Single placeholder byte, the only field these comparisons look at.
		/// </summary>
		public byte nothing = 0;

		public bool IsEqualTo(ref P_Casino_Chip_View_Start_REQ _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(nothing != _i.nothing) { return false; }
			return true;
		}
		public bool IsSameAs(ref P_Casino_Chip_View_Start_REQ _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
 			if(nothing != _i.nothing) { return false; }
 			return true;
		}
	}
	/// <summary>
	/// Response to the chip-view start request, holding only an error code sent as an int.
	/// </summary>
	[System.Serializable]
	public class P_Casino_Chip_View_Start_RES: tortenia.pk_encoder
	{
		public ErrorCode2 err_cd = 0;

		public override bool WriteContent (System.Collections.ArrayList __p)
		{
			if( !write_int(__p, (int)err_cd) ) { return false; }
			return true;
		}

		/// <summary>
		/// Decodes err_cd through read_int and applies the same end-of-buffer check as the chat
		/// packets.
		/// </summary>
		public override bool ReadContent (byte[] __p, ref int __from)
		{
			if( !read_int(ref err_cd, __p, ref __from) ) { return false; }
			if(__p.Length >= __from) { return true; }

			return false;
		}


		public P_Casino_Chip_View_Start_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Casino_Chip_View_Start_RES);
		}

		public bool IsEqualTo(ref P_Casino_Chip_View_Start_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(err_cd != _i.err_cd) { return false; }
			return true;
		}
		public bool IsDifferentFrom(ref P_Casino_Chip_View_Start_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
			if(err_cd != _i.err_cd) { return true; }
			return false;
		}
		public bool IsSameAs(ref P_Casino_Chip_View_Start_RES _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
			return err_cd == _i.err_cd || true;
		}
	}
	/// <summary>
	/// Info packet whose body is one placeholder byte.
	/// </summary>
	[System.Serializable]
	public class P_Casino_Chip_View_End_INFO: tortenia.pk_encoder
	{
		public byte nothing = 0;

		/// <summary>
		/// Writes the placeholder byte so the body always holds the one field ReadContent consumes.
		/// </summary>
		public override bool WriteContent (System.Collections.ArrayList __p)
		{
			if( !write_byte(__p, nothing) ) { return false; }
			return true;
		}

		public override bool ReadContent (byte[] __p, ref int __from)
		{
			if( !read_byte(ref nothing, __p, ref __from) ) { return false; }
			if(__p.Length >= __from) { return true; }

			return false;
		}


		public P_Casino_Chip_View_End_INFO()
		{
			// Sets the kind to Info, then registers Casino_Chip_View_End_INFO as its identifier.
			_pk_type = tortenia._e_packet_type.Info;
			set(Casino_Chip_View_End_INFO);
		}

		/// <summary>
		/// Null never matches; otherwise the two placeholder bytes must be equal.
		/// </summary>
		public bool IsEqualTo(ref P_Casino_Chip_View_End_INFO _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			if(nothing != _i.nothing) { return false; }
			return true;
		}
		/// <summary>
		/// Returns true when the bytes differ and false when they match.
		/// </summary>
		public bool IsDifferentFrom(ref P_Casino_Chip_View_End_INFO _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
			if(nothing != _i.nothing) { return true; }
			return false;
		}
		public bool IsSameAs(ref P_Casino_Chip_View_End_INFO _i, bool debug_fp = false)
		{
			if(_i == null) { return true; }
			return nothing == _i.nothing || true;
		}
		public bool IsSameAs2(ref P_Casino_Chip_View_End_INFO _i, bool debug_fp = false)
		{
			if(_i == null) { return false; }
			return nothing == _i.nothing || true;
		}
	}
}
