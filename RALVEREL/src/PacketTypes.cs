/*
 * Defines message identifiers for a connect, login, close, refresh, ping and reconnect exchange,
 * plus one nested packet class per identifier that turns its public fields into bytes and back.
 * Each class derives from tortenia.pk_encoder and tags itself in its constructor with a category
 * value and its identifier. Each class overrides WriteContent, which appends its fields to an
 * ArrayList, and ReadContent, which pulls the same fields from a byte array while advancing a
 * shared index. Within every class both methods walk the fields in the same order with the same
 * widths, so changing one without the other breaks decoding. Each method stops and returns false
 * at the first helper call that reports failure.
 */
using System;
using System.Collections;

public class PacketTypes
{
	/// <summary>
	/// Every identifier combines the shared value 11 with a per-message number through
	/// BitConversionHelper.MAKE_WDORD, and each constructor below passes its own identifier to the
	/// base set. A duplicated number would give two classes the same tag. Requests and responses
	/// use adjacent numbers, for example 1103 and 1104.
	/// </summary>
	public static uint Connect_Version_REQ = BitConversionHelper.MAKE_WDORD(11, 1101);
	public static uint Connect_Version_RES = BitConversionHelper.MAKE_WDORD(11, 1102);
	public static uint Connect_REQ = BitConversionHelper.MAKE_WDORD(11, 1103);
	public static uint Connect_RES = BitConversionHelper.MAKE_WDORD(11, 1104);
	public static uint Login_INFO = BitConversionHelper.MAKE_WDORD(11, 1111);
	public static uint GCS_Error_INFO = BitConversionHelper.MAKE_WDORD(11, 1112);
	public static uint Close_REQ = BitConversionHelper.MAKE_WDORD(11, 1121);
	public static uint Close_RES = BitConversionHelper.MAKE_WDORD(11, 1122);
	public static uint App_Refresh_REQ = BitConversionHelper.MAKE_WDORD(11, 1131);
	public static uint App_Refresh_RES = BitConversionHelper.MAKE_WDORD(11, 1132);
	public static uint Turn_Ping_INFO = BitConversionHelper.MAKE_WDORD(11, 1141);
	public static uint Transfer_Reconnect_CMD = BitConversionHelper.MAKE_WDORD(11, 1201);

	/// <summary>
	/// Body of nine fields, encoded in declaration order with the boolean last.
	/// </summary>
	[Serializable]
	public class P_Connect_REQ : tortenia.pk_encoder
	{
	    /// <summary>
	    /// Written through an explicit ushort cast and read back with read_ushort, so only enum
	    /// values that fit in 16 bits survive the round trip.
	    /// </summary>
	    public TableTypeId si_no;
	    public int tour_no;
	    public int tableNo;     // table no
	    public long userNo;     // user key no
	    public int my_club_no;
	    public string device_id;
	    public string otp_login_session_key;
	    public int gameOptionNo;
		public bool tour_reg_yn;
		
		/// <summary>
		/// Reads fields in exactly the order WriteContent writes them. Each helper advances index,
		/// so on success index points just past tour_reg_yn. Fields read before a failing helper
		/// keep their new values, since nothing is rolled back.
		/// </summary>
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_ushort<TableTypeId>(ref this.si_no, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_int<int>(ref this.tour_no, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_int<int>(ref this.tableNo, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_long(ref this.userNo, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_int<int>(ref this.my_club_no, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_string(ref this.device_id, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_string(ref this.otp_login_session_key, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_int<int>(ref this.gameOptionNo, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_bool(ref this.tour_reg_yn, req, ref index)) { 
				return false; 
			} 
			 
			// Succeeds only if index did not move past the end of req. A body with extra trailing
			// bytes still passes, because only an overrun is rejected.
			return req.Length >= index; 
		} 
		
		public P_Connect_REQ()
		{
			// Category 1 is shared by every request class here. Responses use 2, INFO classes use
			// 3 and the reconnect command uses 5.
			this._pk_type = ((tortenia._e_packet_type)1);
			base.@set(PacketTypes.Connect_REQ);
			// Both strings start empty rather than null, so a freshly built packet has a value to
			// write even if the caller never sets them.
			this.device_id = "";
			this.otp_login_session_key = "";
		}
		
		/// <summary>
		/// Appends in the same order ReadContent expects and returns true only after all nine
		/// writes succeed. On a failed write it returns false at once, and anything already added
		/// to buffer stays there.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_ushort(buffer, (ushort)(this.si_no))) { 
				return false; 
			} 
			if (!tortenia.pk_encoder.write_int(buffer, this.tour_no)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_int(buffer, this.tableNo)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_long(buffer, this.userNo)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_int(buffer, this.my_club_no)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_string(buffer, this.device_id)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_string(buffer, this.otp_login_session_key)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_int(buffer, this.gameOptionNo)) { 
				return false; 
			} 
			 
			 
			if (!tortenia.pk_encoder.write_bool(buffer, this.tour_reg_yn)) { 
				return false; 
			} 
			 
			return true; 
		} 
	}

	/// <summary>
	/// Carries only an ErrorCode, stored on the wire as an int.
	/// </summary>
	[Serializable]
	public class P_Connect_RES : tortenia.pk_encoder
	{
	    public ErrorCode err_cd;
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			// The generic read yields the enum directly, matching the (int) cast in WriteContent.
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
		
		public P_Connect_RES()
		{
			this._pk_type = ((tortenia._e_packet_type)2);
			base.@set(PacketTypes.Connect_RES);
		}
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_int(buffer, (int)(this.err_cd))) { 
				return false; 
			} 
			 
			return true; 
		} 
	}

	/// <summary>
	/// Body is a single string. The constructor seeds clientVer with an empty string, so writing
	/// works before the caller assigns a version.
	/// </summary>
	[Serializable]
	public class P_Connect_Version_REQ : tortenia.pk_encoder
	{
	    public string clientVer;

		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_string(buffer, this.clientVer)) { 
				return false; 
			} 
			 
			return true; 
		} 
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_string(ref this.clientVer, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
		
		public P_Connect_Version_REQ()
		{
			this._pk_type = ((tortenia._e_packet_type)1);
			base.@set(PacketTypes.Connect_Version_REQ);
			this.clientVer = "";
		}
	}

	/// <summary>
	/// Same wire layout as P_Connect_RES. It differs only in the identifier passed to set.
	/// </summary>
	[Serializable]
	public class P_Connect_Version_RES : tortenia.pk_encoder
	{
	    public ErrorCode err_cd;
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
		
		public P_Connect_Version_RES()
		{
			this._pk_type = ((tortenia._e_packet_type)2);
			base.@set(PacketTypes.Connect_Version_RES);
		}
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_int(buffer, (int)(this.err_cd))) { 
				return false; 
			} 
			 
			return true; 
		} 
	}

	/// <summary>
	/// Uses the INFO category 3 with a single ErrorCode. The methods appear in a different order
	/// here, which has no effect on encoding.
	/// </summary>
	[Serializable]
	public class P_Login_INFO : tortenia.pk_encoder
	{
	    public ErrorCode err_cd;
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_int(buffer, (int)(this.err_cd))) { 
				return false; 
			} 
			 
			return true; 
		} 
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
		
		public P_Login_INFO()
		{
			this._pk_type = ((tortenia._e_packet_type)3);
			base.@set(PacketTypes.Login_INFO);
		}
	}

	/// <summary>
	/// Layout is int, ushort, ushort, long, long. For example, err_cd, segment 3, offset 7, param1
	/// and param2 are written and read back in exactly that sequence, and a short buffer fails at
	/// whichever field runs out.
	/// </summary>
	[Serializable]
	public class P_GCS_Error_INFO : tortenia.pk_encoder
	{
	    public ErrorCode err_cd;
	    public ushort segment;
	    public ushort offset;
	    public long param1;
	    public long param2;
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, req, ref index)) { 
				return false; 
			} 
			 
			// Both ushort fields go through the generic reader with ushort as the type argument,
			// matching the two write_ushort calls.
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.segment, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.offset, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_long(ref this.param1, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_long(ref this.param2, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
		
		public P_GCS_Error_INFO()
		{
			this._pk_type = ((tortenia._e_packet_type)3);
			base.@set(PacketTypes.GCS_Error_INFO);
		}
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_int(buffer, (int)(this.err_cd))) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_ushort(buffer, this.segment)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_ushort(buffer, this.offset)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_long(buffer, this.param1)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_long(buffer, this.param2)) { 
				return false; 
			} 
			 
			return true; 
		} 
	}

	/// <summary>
	/// Body is one placeholder byte, zero unless a caller changes it.
	/// </summary>
	[Serializable]
	public class P_Close_REQ : tortenia.pk_encoder
	{
	    /// <summary>
	    /// The width matters: the reader consumes exactly one byte here, while P_App_Refresh_REQ
	    /// uses an int placeholder.
	    /// </summary>
	    public byte nothing = 0;
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_byte<byte>(ref this.nothing, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_byte(buffer, this.nothing)) { 
				return false; 
			} 
			 
			return true; 
		} 
		
		public P_Close_REQ()
		{
			this._pk_type = ((tortenia._e_packet_type)1);
			base.@set(PacketTypes.Close_REQ);
		}
	}

	[Serializable]
	public class P_Close_RES : tortenia.pk_encoder
	{
	    public ErrorCode err_cd;
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_int(buffer, (int)(this.err_cd))) { 
				return false; 
			} 
			 
			return true; 
		} 
		
		public P_Close_RES()
		{
			this._pk_type = ((tortenia._e_packet_type)2);
			base.@set(PacketTypes.Close_RES);
		}
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
	}

	/// <summary>
	/// Placeholder-only request like P_Close_REQ, but its placeholder is an int.
	/// </summary>
	[Serializable]
	public class P_App_Refresh_REQ : tortenia.pk_encoder
	{
	    /// <summary>
	    /// Written with write_int and read with read_int, so both sides must agree on the int
	    /// width, not a byte.
	    /// </summary>
	    public int nothing = 0;
		
		public P_App_Refresh_REQ()
		{
			this._pk_type = ((tortenia._e_packet_type)1);
			base.@set(PacketTypes.App_Refresh_REQ);
		}
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_int(buffer, this.nothing)) { 
				return false; 
			} 
			 
			return true; 
		} 
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_int<int>(ref this.nothing, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
	}

	[Serializable]
	public class P_App_Refresh_RES : tortenia.pk_encoder
	{
	    public ErrorCode err_cd;
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_int(buffer, (int)(this.err_cd))) { 
				return false; 
			} 
			 
			return true; 
		} 
		
		public P_App_Refresh_RES()
		{
			this._pk_type = ((tortenia._e_packet_type)2);
			base.@set(PacketTypes.App_Refresh_RES);
		}
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_int<ErrorCode>(ref this.err_cd, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
	}

	/// <summary>
	/// Same one-byte placeholder body as P_Close_REQ, but tagged with the INFO category 3.
	/// </summary>
	[Serializable]
	public class P_Turn_Ping_INFO : tortenia.pk_encoder
	{
	    public byte nothing = 0;
		
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_byte(buffer, this.nothing)) { 
				return false; 
			} 
			 
			return true; 
		} 
		
		public P_Turn_Ping_INFO()
		{
			this._pk_type = ((tortenia._e_packet_type)3);
			base.@set(PacketTypes.Turn_Ping_INFO);
		}
		
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_byte<byte>(ref this.nothing, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
	}

	
	/// <summary>
	/// Carries a server number, a host string, a port and a table number. It is the only class here
	/// that sets category 5.
	/// </summary>
	[Serializable]
	public class P_Transfer_Reconnect_CMD : tortenia.pk_encoder
	{
	    public int targ_gs_no;
	    /// <summary>
	    /// Starts as an empty string in the constructor, so an unset host still encodes.
	    /// </summary>
	    public string targ_gs_ip;
	    public int targ_gs_port;
	    public int targ_table_no;

		public P_Transfer_Reconnect_CMD()
		{
			this._pk_type = ((tortenia._e_packet_type)5);
			base.@set(PacketTypes.Transfer_Reconnect_CMD);
			this.targ_gs_ip = "";
		}
		
		/// <summary>
		/// Order is int, string, int, int. The string sits second, so a malformed string stops
		/// decoding before the port and table number are read.
		/// </summary>
		public override bool ReadContent(byte[] req, ref int index) 
		{ 
			if (!tortenia.pk_encoder.read_int<int>(ref this.targ_gs_no, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_string(ref this.targ_gs_ip, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_int<int>(ref this.targ_gs_port, req, ref index)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.read_int<int>(ref this.targ_table_no, req, ref index)) { 
				return false; 
			} 
			 
			return req.Length >= index; 
		} 
		
		/// <summary>
		/// Writes in the same int, string, int, int order that ReadContent consumes, returning
		/// false at the first failed write.
		/// </summary>
		public override bool WriteContent(ArrayList buffer)
		{ 
			if (!tortenia.pk_encoder.write_int(buffer, this.targ_gs_no)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_string(buffer, this.targ_gs_ip)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_int(buffer, this.targ_gs_port)) { 
				return false; 
			} 
			 
			if (!tortenia.pk_encoder.write_int(buffer, this.targ_table_no)) { 
				return false; 
			} 
			 
			return true; 
		} 
	}
}
