/*
 * Defines wire packets for buying a club membership and for asking about free casino chips, each
 * nested in PurchasePackets and derived from pk_encoder. Each constructor marks the packet as a
 * request or a response and calls set with its packet id. WriteContent appends fields to an
 * ArrayList send buffer, and ReadContent reads them from a byte array through a shared offset.
 * Both use the same fixed field order and return false at the first failed step.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using Loxodon.Framework.Observables;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Commands;
using Loxodon.Framework.ViewModels;
using DG.Tweening;
using MPUIKIT;
using UnityEngine.EventSystems;

using tortenia;

public partial class PurchasePackets {
	[System.Serializable]
	public class P_Club_Membership_Purchase_REQ : pk_encoder {
	    /// <summary>
	    /// Fields go on the wire in declaration order (club_no, membership_level, days,
	    /// relay_new_member_limit), and WriteContent and ReadContent must keep that same order.
	    /// </summary>
	    public int	club_no;
	    public byte	membership_level;
	    public int	days;					//	구매일수 
	    public int	relay_new_member_limit;		//  신규 멤버수 제한
	    /// <summary>
	    /// Each read advances offset past its field. The final check passes only if offset has not
	    /// gone beyond the buffer length, so a buffer that is used up exactly still succeeds.
	    /// </summary>
	    public override bool ReadContent (byte[] _buf, ref int offset){if (!read_int(ref club_no, _buf, ref offset)) { return false; }if (!read_byte(ref membership_level, _buf, ref offset)) { return false; }if (!read_int(ref days, _buf, ref offset)) { return false; }if (!read_int(ref relay_new_member_limit, _buf, ref offset)) { return false; }if (_buf.Length >= offset) {return true;}return false;}
        public override bool WriteContent (ArrayList sendBuffer){if (!write_int(sendBuffer, this.club_no)) {return false;}if (!write_byte(sendBuffer, this.membership_level)) {return false;}if (!write_int(sendBuffer, this.days)) {return false;}if (!write_int(sendBuffer, this.relay_new_member_limit)) { return false; }return true;}
	    public P_Club_Membership_Purchase_REQ () {
	        // Because the type and id are set in the constructor, a new instance is ready to
	        // encode without further setup.
	        _pk_type = _e_packet_type.Req;
	        this.set(Club_Membership_Purchase_REQ);
	    }
	} /// P_Club_Membership_Purchase_REQ

	[System.Serializable]
	public class P_Club_Membership_Purchase_RES : pk_encoder {
	    /// <summary>
	    /// The error code travels as an int: WriteContent casts it, and ReadContent reads it with
	    /// the int reader.
	    /// </summary>
	    public ErrorCode2 err_cd;		//  에러코드 
	    public int	club_no;
	    public byte	membership_level;
	    public int	days;				//	구매일수 
	    public int	relay_new_member_limit;	//  신규 멤버수 제한
	    /// <summary>
	    /// This is the only field here that goes through write_time and read_time, and it is the
	    /// last field on the wire.
	    /// </summary>
	    public long	membership_expire_time;	// 새로운 만료기간 
        public override bool WriteContent (ArrayList sendBuffer){if (!write_int(sendBuffer, (int )this.err_cd)) {return false;}if (!write_int(sendBuffer, this.club_no)) {return false;}if (!write_byte(sendBuffer, this.membership_level)) {return false;}if (!write_int(sendBuffer, this.days)) {return false;}if (!write_int(sendBuffer, this.relay_new_member_limit)) {return false;}if (!write_time(sendBuffer, this.membership_expire_time)) { return false; }return true;}
        public override bool ReadContent (byte[] _buf, ref int offset){if (!read_int(ref err_cd, _buf, ref offset)) { return false; }if (!read_int(ref club_no, _buf, ref offset)) { return false; }if (!read_byte(ref membership_level, _buf, ref offset)) { return false; }if (!read_int(ref days, _buf, ref offset)) { return false; }if (!read_int(ref relay_new_member_limit, _buf, ref offset)) { return false; }if (!read_time(ref membership_expire_time, _buf, ref offset)) { return false; }if (_buf.Length >= offset) {return true;}return false;}
	    public P_Club_Membership_Purchase_RES () {
	        _pk_type = _e_packet_type.Res;
	        this.set(Club_Membership_Purchase_RES);
	    }
	} /// P_Club_Membership_Purchase_RES

	[System.Serializable]
	public class P_CasinoChip_Free_Info_REQ : pk_encoder {
	    /// <summary>
	    /// The request has no real data but still sends this one byte as its content.
	    /// </summary>
	    public byte	nothing;
	    public P_CasinoChip_Free_Info_REQ () {
	        _pk_type = _e_packet_type.Req;
	        this.set(CasinoChip_Free_Info_REQ);
	    }
        public override bool WriteContent (ArrayList sendBuffer){if (!write_byte(sendBuffer, this.nothing)) { return false; }return true;}
        public override bool ReadContent (byte[] _buf, ref int offset){if (!read_byte(ref nothing, _buf, ref offset)) { return false; }if (_buf.Length >= offset) {return true;}return false;}
	} /// P_CasinoChip_Free_Info_REQ

	[System.Serializable]
	public partial class P_CasinoChip_Free_Info_RES : pk_encoder {
	    public ErrorCode2 err_cd;
	    public byte membership_level;		// 레벨 
	    public byte	free_cnt_remain;			// 남은 방문 횟수 
	    public int	free_charge_remain_time;	// 리필 남은시간 
	    public int	free_charge_chip;			// 리필 충전 칩
	    public int	ldollar_trans_rate;
	    public P_CasinoChip_Free_Info_RES () {
	        _pk_type = _e_packet_type.Res;
	        this.set(CasinoChip_Free_Info_RES);
	    }
	} /// P_CasinoChip_Free_Info_RES
} /// PurchasePackets
