/*
 * Defines the numeric ids of three server messages and a packet class for each, built on
 * pk_encoder. Each constructor marks the packet as the Etc type and registers the matching id with
 * set, so a packet class and its static id field stay paired. Only MaintenanceInfoPacket carries a
 * payload, a single string; the other two are empty signals whose read and write always succeed
 * without touching the buffer or the offset.
 */
using System.Collections;
using tortenia;
using UnityEngine;

public class MessageIds
{
    /// <summary>
    /// Each id is packed by BitConversionHelper.MAKE_WDORD from two numbers; all three share the
    /// first number and differ only in the second.
    /// </summary>
    public static uint MGC_Maintenance_INFO = BitConversionHelper.MAKE_WDORD(202, 2001);
    public static uint MGC_Maintenance_Start_INFO = BitConversionHelper.MAKE_WDORD(202, 2002);
    public static uint GMC_Show_SlotCasino_Lobby = BitConversionHelper.MAKE_WDORD(202, 2203);

    /**
     * 현재 유지보수 모드인지 판단하는 패킷.
     */
    public class MaintenanceInfoPacket : pk_encoder
    {
        public string message;
        
        public MaintenanceInfoPacket()
        {
            _pk_type = _e_packet_type.Etc;
            set(MGC_Maintenance_INFO);
            
            message = "";
        }

        /// <summary>
        /// Fails if the string cannot be read; otherwise succeeds only while offset has not moved
        /// past the end of recv_data.
        /// </summary>
        public override bool ReadContent(byte[] recv_data, ref int offset)
        {
            if (!read_string(ref message, recv_data, ref offset))
            {
                return false;
            }

            if (recv_data.Length >= offset)
            {
                return true;
            }

            return false;
        }

        public override bool WriteContent(ArrayList send_buffer)
        {
            if (!write_string(send_buffer, message))
            {
                return false;
            }

            return true;
        }
    }
    
    /**
     * 현재 유지보수 모드인지 판단하는 패킷.
     */
    public class MaintenanceStartPacket : pk_encoder
    {
        public MaintenanceStartPacket()
        {
            _pk_type = _e_packet_type.Etc;
            set(MGC_Maintenance_Start_INFO);
        }
        
        public override bool ReadContent(byte[] recv_data, ref int offset)
        {
            return true;
        }

        public override bool WriteContent(ArrayList send_buffer)
        {
            return true;
        }
    }
    
    public class ShowSlotCasinoLobbyPacket : pk_encoder
    {
        public ShowSlotCasinoLobbyPacket()
        {
            _pk_type = _e_packet_type.Etc;
            set(GMC_Show_SlotCasino_Lobby);
        }
        
        public override bool ReadContent(byte[] recv_data, ref int offset)
        {
            return true;
        }

        public override bool WriteContent(ArrayList send_buffer)
        {
            return true;
        }        
    }
}
