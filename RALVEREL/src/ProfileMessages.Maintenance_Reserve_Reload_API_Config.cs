/*
 * Declares three info packets nested in ProfileMessages, each deriving from pk_encoder. Each
 * constructor marks the packet as an Info type and passes its message id to set. Each class
 * serializes its fields in a fixed order through the base read and write helpers, returning false
 * at the first step that fails. ReadContent must consume fields in exactly the order WriteContent
 * writes them.
 */
using System;
using System.Collections;

using tortenia;

public partial class ProfileMessages
{
	[Serializable] 
	public class P_Maintenance_Reserve_INFO : pk_encoder
	{
		public ClubPackets.P_Maintenance_Data maintenance_data;		
		public bool create_game_fail;		
		public bool mtt_register_fail;

		public P_Maintenance_Reserve_INFO() : base() 
		{
			_pk_type = _e_packet_type.Info; 	
			set(Maintenance_Reserve_INFO); 

			// Created up front so ReadContent can fill the nested data straight away.
			this.maintenance_data = new ClubPackets.P_Maintenance_Data();

		} 

		public override bool ReadContent(byte[] recv_buffer, ref int r_offet)
		{
			// The nested maintenance data comes first, then the two flags, mirroring WriteContent.
			if(maintenance_data.ReadContent(recv_buffer, ref r_offet) == false) return false; 
			if(read_bool(ref create_game_fail, recv_buffer, ref r_offet) == false) return false; 
			if(read_bool(ref mtt_register_fail, recv_buffer, ref r_offet) == false) return false;

			// Fails if the reads have moved the offset past the end of the buffer.
			if(recv_buffer.Length < r_offet) return false; 

			return true; 
		}

		public override bool WriteContent(ArrayList arrSend)
		{
			if(maintenance_data.WriteContent(arrSend) == false) return false; 
			if(write_bool(arrSend, create_game_fail) == false) return false; 
			if(write_bool(arrSend, mtt_register_fail) == false) return false;

			return true; 
		}
	}

	[Serializable] 
	public class P_Reload_API_Config_INFO : pk_encoder
	{
		public bool is_only_ls_info;

		public P_Reload_API_Config_INFO() : base() 
		{
			_pk_type = _e_packet_type.Info; 	
			set(Reload_API_Config_INFO); 
		} 

		public override bool WriteContent(ArrayList arrSend)
		{
			if(write_bool(arrSend, is_only_ls_info) == false) return false;

			return true; 
		}

		public override bool ReadContent(byte[] recv_buffer, ref int r_offet)
		{
			// The single flag is the whole payload, so one read followed by the bounds check
			// completes the packet.
			if(read_bool(ref is_only_ls_info, recv_buffer, ref r_offet) == false) return false;

			if(recv_buffer.Length < r_offet) return false; 

			return true; 
		}
	}

	[Serializable] 
	public partial class P_Change_LS_INFO : pk_encoder
	{
		public bool apply_immediately;		
		public bool is_dns;		
		public string server;		
		public string server_2nd;		
		public int port;

		public P_Change_LS_INFO() : base() 
		{
			_pk_type = _e_packet_type.Info; 	
			set(Change_LS_INFO); 

			this.server = "";
			this.server_2nd = "";

		} 

		/// <summary>
		/// Wire order is two flags, the primary and secondary server strings, then the port.
		/// </summary>
		public override bool WriteContent(ArrayList arrSend)
		{
			if(write_bool(arrSend, apply_immediately) == false) return false; 
			if(write_bool(arrSend, is_dns) == false) return false; 
			if(write_string(arrSend, server) == false) return false; 
			if(write_string(arrSend, server_2nd) == false) return false; 
			if(write_int(arrSend, port) == false) return false;

			return true; 
		}
	}
}
