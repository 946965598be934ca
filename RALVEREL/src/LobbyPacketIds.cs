/*
 * Declares the lobby packet ids and one pk_encoder class per message. Every id combines group 201
 * with a sub-id through MAKE_WDORD. Each constructor sets _pk_type to Req, Res, Info or Etc and
 * passes its id to set. ReadContent pulls fields with the base read_ helpers in a fixed order and
 * returns false at the first failed read; WriteContent emits the same fields in the same order.
 * The two methods of a class therefore have to change together, or sender and receiver disagree on
 * the layout. Messages without fields read and write nothing and always succeed.
 */
using tortenia;

public class LobbyPacketIds
{
    /// <summary>
    /// Sub-ids 1001 to 1009 cover settings, avatar, table, timer and jackpot messages; the relay
    /// messages use 1101 to 1106 and 1200 to 1203. Each constructor below passes one of these to
    /// set.
    /// </summary>
    public static uint Reload_GameSetting_Req = BitConversionHelper.MAKE_WDORD(201, 1001);
    public static uint Reload_GameSetting_Info = BitConversionHelper.MAKE_WDORD(201, 1002);
    public static uint Reload_Block_Avata = BitConversionHelper.MAKE_WDORD(201, 1003);
    public static uint Change_Table_No = BitConversionHelper.MAKE_WDORD(201, 1004);
    public static uint Set_Select_Time = BitConversionHelper.MAKE_WDORD(201, 1005);
    public static uint Show_Counter = BitConversionHelper.MAKE_WDORD(201, 1006);
    public static uint Jackpot_Info_REQ = BitConversionHelper.MAKE_WDORD(201, 1007);
    public static uint Jackpot_Info_RES = BitConversionHelper.MAKE_WDORD(201, 1008);
    public static uint Show_Popup_Jackpot_Information_INFO = BitConversionHelper.MAKE_WDORD(201, 1009);
    public static uint MGC_Relay_Connected = BitConversionHelper.MAKE_WDORD(201, 1101);
    public static uint MGC_Relay_ReConnect = BitConversionHelper.MAKE_WDORD(201, 1102);
    public static uint MGC_Relay_DisConnected = BitConversionHelper.MAKE_WDORD(201, 1103);
    public static uint MGC_Relay_Connect_Check_RES = BitConversionHelper.MAKE_WDORD(201, 1105);
    public static uint MGC_Reconnect = BitConversionHelper.MAKE_WDORD(201, 1106);
    public static uint GMC_Relay_Connect_Req = BitConversionHelper.MAKE_WDORD(201, 1200);
    public static uint GMC_Relay_DisConnect = BitConversionHelper.MAKE_WDORD(201, 1201);
    public static uint GMC_Relay_Connect_Check_REQ = BitConversionHelper.MAKE_WDORD(201, 1202);
    public static uint GMC_Show_Holdem_Lobby = BitConversionHelper.MAKE_WDORD(201, 1203);


	/// <summary>
	/// No body: ReadContent leaves index where it is and WriteContent adds nothing to q, so the
	/// message is only its id and Req type.
	/// </summary>
	public class ReloadGameSettingRequest : pk_encoder
	{
		public ReloadGameSettingRequest()
		{
			_pk_type = _e_packet_type.Req;
			this.set(LobbyPacketIds.Reload_GameSetting_Req);
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	
			return true;
		}
		
		public override bool WriteContent(System.Collections.ArrayList q)
		{	
			return true;
		}
	}

	/// <summary>
	/// Same empty body as the request, but typed Info and set with its own id.
	/// </summary>
	public class ReloadGameSettingInfo : pk_encoder
	{
		public ReloadGameSettingInfo()
		{
			_pk_type = _e_packet_type.Info;
			this.set(LobbyPacketIds.Reload_GameSetting_Info);
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	
			return true;
		}
		
		public override bool WriteContent(System.Collections.ArrayList q)
		{	
			return true;
		}
	}



    /// <summary>
    /// Body is club_no then union_no, one int each, in that order for both reading and writing.
    /// </summary>
    public class ShowCounterPacket : pk_encoder
	{
        public int club_no;
        public int union_no;
		public ShowCounterPacket()
		{
			_pk_type = _e_packet_type.Etc;
			this.set(LobbyPacketIds.Show_Counter);
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	if(read_int(ref club_no, _data, ref index) == false) return false;
if(read_int(ref union_no, _data, ref index) == false) return false;
			// Passes when index, as left by the reads, is at or before the buffer length, so
			// trailing bytes after the last field are not rejected.
			if (_data.Length >= index) return true;
			return false;
		}
		
		/// <summary>
		/// A false from either write helper stops here and returns false, so union_no is not
		/// written if club_no fails.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList q)
		{	if(write_int(q, club_no) == false) return false;
			if(write_int(q, union_no) == false) return false;

			return true;
		}
	}

    /// <summary>
    /// Same two-int layout as ShowCounterPacket, but typed Req and set with the jackpot request id;
    /// the response below carries club_no and union_no again.
    /// </summary>
    public class JackpotInfoRequest : pk_encoder
	{
        public int club_no;
        public int union_no;
		public JackpotInfoRequest()
		{
			_pk_type = _e_packet_type.Req;
			this.set(LobbyPacketIds.Jackpot_Info_REQ);
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	if(read_int(ref club_no, _data, ref index) == false) return false;
if(read_int(ref union_no, _data, ref index) == false) return false;
			if (_data.Length >= index) return true;
			return false;
		}
		
		public override bool WriteContent(System.Collections.ArrayList q)
		{	if(write_int(q, club_no) == false) return false;
			if(write_int(q, union_no) == false) return false;
			return true;
		}
	}

	/// <summary>
	/// Wire order is error_code, club_no, union_no (ints), use_jackpot (bool), then jackpot_pool
	/// (long). A failed read stops parsing and leaves the later fields at their previous values.
	/// </summary>
	public class JackpotInfoResponse : pk_encoder
	{
        public int error_code;
        public int club_no;
        public int union_no;
        public bool use_jackpot;
        public long jackpot_pool;
		public JackpotInfoResponse()
		{
			_pk_type = _e_packet_type.Res;
			this.set(LobbyPacketIds.Jackpot_Info_RES);
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	if(read_int(ref error_code, _data, ref index) == false) return false;
if(read_int(ref club_no, _data, ref index) == false) return false;
if(read_int(ref union_no, _data, ref index) == false) return false;
            if (read_bool(ref use_jackpot, _data, ref index) == false) return false;
            if (read_long(ref jackpot_pool, _data, ref index) == false) return false;
			if (_data.Length >= index) return true;
			return false;
		}
		
		public override bool WriteContent(System.Collections.ArrayList q)
		{	if(write_int(q, error_code) == false) return false;
			if(write_int(q, club_no) == false) return false;
			if(write_int(q, union_no) == false) return false;
            if (write_bool(q, use_jackpot) == false) return false;
            if (write_long(q, jackpot_pool) == false) return false;
			return true;
		}
	}

    /// <summary>
    /// Order here is union_no before club_no, the reverse of ShowCounterPacket and
    /// JackpotInfoRequest; swapping these lines would exchange the two values on the wire.
    /// </summary>
    public class ShowPopupJackpotInformation : pk_encoder
	{
        public int union_no;
        public int club_no;
		public ShowPopupJackpotInformation()
		{
			_pk_type = _e_packet_type.Etc;
			this.set(LobbyPacketIds.Show_Popup_Jackpot_Information_INFO);
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	if(read_int(ref union_no, _data, ref index) == false) return false;
if(read_int(ref club_no, _data, ref index) == false) return false;
			if (_data.Length >= index) return true;
			return false;
		}
		
		public override bool WriteContent(System.Collections.ArrayList q)
		{	if(write_int(q, union_no) == false) return false;
			if(write_int(q, club_no) == false) return false;
			return true;
		}
	}

    /// <summary>
    /// Largest body in this set: a key, tournament numbers, three strings, a start time, a two-byte
    /// table type and three one-byte enum values, read and written field for field in matching
    /// order.
    /// </summary>
    public class GmcShowHoldemLobby : pk_encoder
	{
        public long gc_key;
        public int union_no;
        public int club_no;
        public int tour_no;
        public string name;
        public long start_time;
        public TableTypeId si_no;
        public string name_color;
        public string buyin_txt;
        public TableGroup satellite_group;
        public LevelStage satellite_stage;
        public DayStage multiday_step;

		public GmcShowHoldemLobby()
		{
			_pk_type = _e_packet_type.Etc;
			this.set(LobbyPacketIds.GMC_Show_Holdem_Lobby);
            // The strings start empty rather than null, so a packet written without setting them
            // sends empty strings.
            name = string.Empty;
            name_color = string.Empty;
            buyin_txt = string.Empty;
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	
            // Every message here that has a gc_key field reads and writes it first.
            if(read_long(ref gc_key, _data, ref index) == false) return false;
            if(read_int(ref union_no, _data, ref index) == false) return false;
            if(read_int(ref club_no, _data, ref index) == false) return false;
            if(read_int(ref tour_no, _data, ref index) == false) return false;
            if(read_string(ref name, _data, ref index) == false) return false;
            if(read_long(ref start_time, _data, ref index) == false) return false;
            // si_no travels as two bytes: it is read with read_ushort and written through a ushort
            // cast.
            if(read_ushort(ref si_no, _data, ref index) == false) return false;
            if(read_string(ref name_color, _data, ref index) == false) return false;
            if(read_string(ref buyin_txt, _data, ref index) == false) return false;
            // Each of the three enum fields takes one byte; the byte casts in WriteContent keep
            // only the low 8 bits of any value above 255.
            if(read_byte(ref satellite_group, _data, ref index) == false) return false;
            if(read_byte(ref satellite_stage, _data, ref index) == false) return false;
            if(read_byte(ref multiday_step, _data, ref index) == false) return false;
			if (_data.Length >= index) return true;
			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList q)
		{
            if (write_long(q, gc_key) == false) return false;
            if (write_int(q, union_no) == false) return false;
            if (write_int(q, club_no) == false) return false;
            if (write_int(q, tour_no) == false) return false;
            if (write_string(q, name) == false) return false;
            if (write_long(q, start_time) == false) return false;
            if (write_ushort(q, (ushort)si_no) == false) return false;
            if (write_string(q, name_color) == false) return false;
            if (write_string(q, buyin_txt) == false) return false;
            if (write_byte(q, (byte)satellite_group) == false) return false;
            if (write_byte(q, (byte)satellite_stage) == false) return false;
            if (write_byte(q, (byte)multiday_step) == false) return false;
			return true;
		}
	}

	/// <summary>
	/// Body is a single long, user_no.
	/// </summary>
	public class ReloadBlockAvatar : pk_encoder
	{
        public long user_no;
		public ReloadBlockAvatar()
		{
			_pk_type = _e_packet_type.Etc;
			this.set(LobbyPacketIds.Reload_Block_Avata);
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	if(read_long(ref user_no, _data, ref index) == false) return false;
			if (_data.Length >= index) return true;
			return false;
		}
		
		public override bool WriteContent(System.Collections.ArrayList q)
		{	if(write_long(q, user_no) == false) return false;
			return true;
		}
	}

	/// <summary>
	/// Body is gc_key (long) then table_no (int).
	/// </summary>
	public class ChangeTableNo : pk_encoder
	{
        public long gc_key;
        public int table_no;
		public ChangeTableNo()
		{
			_pk_type = _e_packet_type.Etc;
			this.set(LobbyPacketIds.Change_Table_No);
		}

		public override bool ReadContent(byte[] _data, ref int index)
		{	if(read_long(ref gc_key, _data, ref index) == false) return false;
            if(read_int(ref table_no, _data, ref index) == false) return false;
			if (_data.Length >= index) return true;
			return false;
		}
		
		public override bool WriteContent(System.Collections.ArrayList q)
		{	if(write_long(q, gc_key) == false) return false;
            if(write_int(q, table_no) == false) return false;
			return true;
		}
	}

    /// <summary>
    /// Body is gc_key (long), type (int), then total_secs and remain_secs as ushorts (0 to 65535
    /// seconds each). sv_time_end follows through read_time and write_time rather than the long
    /// helpers, so those helpers define its encoding.
    /// </summary>
    public class SetSelectTime : pk_encoder
    {
        public long gc_key;
        public int type;
        public ushort total_secs;
        public ushort remain_secs;
        public long sv_time_end;

        public SetSelectTime()
        {
            _pk_type = _e_packet_type.Etc;
            this.set(LobbyPacketIds.Set_Select_Time);
        }

        public override bool ReadContent(byte[] _data, ref int index)
        {
            if(read_long(ref gc_key, _data, ref index) == false) return false;
            // type is not range-checked here; any int read is accepted.
            if(read_int(ref type, _data, ref index) == false) return false;
            if(read_ushort(ref total_secs, _data, ref index) == false) return false;
            if(read_ushort(ref remain_secs, _data, ref index) == false) return false;
            if(read_time(ref sv_time_end, _data, ref index) == false) return false;
            if (_data.Length >= index) return true;
            return false;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            if(write_long(q, gc_key) == false) return false;
            if(write_int(q, type) == false) return false;
            if(write_ushort(q, total_secs) == false) return false;
            if(write_ushort(q, remain_secs) == false) return false;
            if(write_time(q, sv_time_end) == false) return false;
            return true;
        }
    }

    /// <summary>
    /// Carries only gc_key and is typed Req; the relay check request below has the same layout
    /// under another id.
    /// </summary>
    public class GmcRelayConnectRequest : pk_encoder
    {
        public long gc_key;

        public GmcRelayConnectRequest()
        {
            _pk_type = _e_packet_type.Req;
            this.set(LobbyPacketIds.GMC_Relay_Connect_Req);
        }

        public override bool ReadContent(byte[] _data, ref int index)
        {
            if (read_long(ref gc_key, _data, ref index) == false) return false;
            if (_data.Length >= index) return true;
            return false;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            if (write_long(q, gc_key) == false) return false;
            return true;
        }
    }

    /// <summary>
    /// Empty body like the reload-settings pair; only its id and Etc type carry meaning.
    /// </summary>
    public class MgcRelayConnected : pk_encoder
    {
        public MgcRelayConnected()
        {
            _pk_type = _e_packet_type.Etc;
            this.set(LobbyPacketIds.MGC_Relay_Connected);
        }

        public override bool ReadContent(byte[] _data, ref int index)
        {
            return true;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            return true;
        }
    }

    /// <summary>
    /// Just gc_key, the same one-long body as GmcRelayConnectRequest.
    /// </summary>
    public class MgcRelayReConnect : pk_encoder
    {
        public long gc_key;
        public MgcRelayReConnect()
        {
            _pk_type = _e_packet_type.Etc;
            this.set(LobbyPacketIds.MGC_Relay_ReConnect);
        }

        public override bool ReadContent(byte[] _data, ref int index)
        {
            if (read_long(ref gc_key, _data, ref index) == false) return false;
            if (_data.Length >= index) return true;
            return false;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            if (write_long(q, gc_key) == false) return false;
            return true;
        }
    }

    /// <summary>
    /// Body is gc_key, then ip as a string, then port as an int; where port begins depends on how
    /// many bytes read_string consumes.
    /// </summary>
    public class GmcRelayDisConnect : pk_encoder
    {
        public long gc_key;
        public string ip;
        public int port;

        public GmcRelayDisConnect()
        {
            _pk_type = _e_packet_type.Etc;
            this.set(LobbyPacketIds.GMC_Relay_DisConnect);
            // ip starts as an empty string, so writing before assignment emits an empty string.
            ip = "";
        }

        public override bool ReadContent(byte[] _data, ref int index)
        {
            if (read_long(ref gc_key, _data, ref index) == false) return false;
            if (read_string(ref ip, _data, ref index) == false) return false;
            if (read_int(ref port, _data, ref index) == false) return false;
            if (_data.Length >= index) return true;
            return false;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            if (write_long(q, gc_key) == false) return false;
            if (write_string(q, ip) == false) return false;
            if (write_int(q, port) == false) return false;
            return true;
        }
    }

    /// <summary>
    /// Same layout as MgcRelayConnectCheckResponse (gc_key long, is_close_socket bool); only the id
    /// and the Etc versus Res type tell them apart.
    /// </summary>
    public class MgcRelayDisConnected : pk_encoder
    {
        public long gc_key;
        public bool is_close_socket;

        public MgcRelayDisConnected()
        {
            _pk_type = _e_packet_type.Etc;
            this.set(LobbyPacketIds.MGC_Relay_DisConnected);
        }

        public override bool ReadContent(byte[] _data, ref int index)
        {
            if (read_long(ref gc_key, _data, ref index) == false) return false;
            if (read_bool(ref is_close_socket, _data, ref index) == false) return false;
            if (_data.Length >= index) return true;
            return false;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            if (write_long(q, gc_key) == false) return false;
            if (write_bool(q, is_close_socket) == false) return false;
            return true;
        }
    }

    /// <summary>
    /// Layout matches GmcRelayConnectRequest; the id selects the check variant, and both are typed
    /// Req.
    /// </summary>
    public class GmcRelayConnectCheckRequest : pk_encoder
    {
        public long gc_key;

        public GmcRelayConnectCheckRequest()
        {
            _pk_type = _e_packet_type.Req;
            this.set(LobbyPacketIds.GMC_Relay_Connect_Check_REQ);
        }
        public override bool ReadContent(byte[] _data, ref int index)
        {
            if (read_long(ref gc_key, _data, ref index) == false) return false;
            if (_data.Length >= index) return true;
            return false;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            if (write_long(q, gc_key) == false) return false;
            return true;
        }
    }

    /// <summary>
    /// Res counterpart of the check request, adding is_close_socket after gc_key.
    /// </summary>
    public class MgcRelayConnectCheckResponse : pk_encoder
    {
        public long gc_key;
        public bool is_close_socket;

        public MgcRelayConnectCheckResponse()
        {
            _pk_type = _e_packet_type.Res;
            this.set(LobbyPacketIds.MGC_Relay_Connect_Check_RES);
        }
        public override bool ReadContent(byte[] _data, ref int index)
        {
            if (read_long(ref gc_key, _data, ref index) == false) return false;
            if (read_bool(ref is_close_socket, _data, ref index) == false) return false;
            if (_data.Length >= index) return true;
            return false;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            if (write_long(q, gc_key) == false) return false;
            if (write_bool(q, is_close_socket) == false) return false;
            return true;
        }
    }
	
	 /// <summary>
	 /// Single string body, otp_session_key, set to empty in the constructor so writing an unset
	 /// packet emits an empty string.
	 /// </summary>
	 public class MgcReconnect : pk_encoder
    {
        public string otp_session_key;
        public MgcReconnect()
        {
            _pk_type = _e_packet_type.Etc;
            this.set(LobbyPacketIds.MGC_Reconnect);
            otp_session_key = "";
        }

        public override bool ReadContent(byte[] _data, ref int index)
        {
            if (read_string(ref otp_session_key, _data, ref index) == false) return false;
            if (_data.Length >= index) return true;
            return false;
        }

        public override bool WriteContent(System.Collections.ArrayList q)
        {
            if (write_string(q, otp_session_key) == false) return false;
            return true;
        }
    }
}
