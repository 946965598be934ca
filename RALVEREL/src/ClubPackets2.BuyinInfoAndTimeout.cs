/*
 * Defines the wire packets for buy-in results and for turn-timer and timeout messages, each
 * derived from pk_encoder. Each constructor tags the packet as a request, response or info message
 * and calls set with its identifier. ReadContent pulls fields from a byte array at a shared,
 * advancing offset, and WriteContent appends the same fields to an ArrayList in the same order.
 * The two methods of a class must stay in step, or every later field is misread. Any failed read
 * or write stops at once and returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets2
{
public partial class P_Buyin_RES : pk_encoder
{
	public P_Buyin_RES()
	{
		_pk_type = _e_packet_type.Res;
		set(Buyin_RES);
	}
	
	/// <summary>
	/// Reads four fields in order: err_cd as an int, buyinTy as a byte, then usedCurrency and
	/// userChip as longs.
	/// </summary>
	public override bool ReadContent(byte[] data, ref int offset)
	{
		if(!read_int<ErrorCode>(ref err_cd, data, ref offset))
		{
			return false;
		}
		
		if(!read_byte<ChipTransactionKind>(ref buyinTy, data, ref offset))
		{
			return false;
		}
		
		if(!read_long(ref usedCurrency, data, ref offset))
		{
			return false;
		}
		
		if(!read_long(ref userChip, data, ref offset))
		{
			return false;
		}
		
		// This fails only when offset has moved past the array's length; an offset equal to
		// data.Length passes. For example, a 20-byte array with offset ending at 21 returns false.
		if(data.Length < offset)
		{
			return false;
		}
		
		return true;
	}
	
	public override bool WriteContent(ArrayList buffer)
	{
		// Enums are cast to int and byte here so that each written width matches the read_int and
		// read_byte calls in ReadContent.
		if(!write_int(buffer, (int)err_cd))
		{
			return false;
		}
		
		if(!write_byte(buffer, (byte)buyinTy))
		{
			return false;
		}
		
		if(!write_long(buffer, usedCurrency))
		{
			return false;
		}
		
		if(!write_long(buffer, userChip))
		{
			return false;
		}
		
		return true;
	}
}

[Serializable]
public class P_Buyin_INFO : pk_encoder
{
	public ErrorCode err_cd;
	public ChipTransactionKind buyinTy;
	public System.SByte seatIdx;
	public long userChip;
	public long changeChip;
	
	public P_Buyin_INFO()
	{
		_pk_type = _e_packet_type.Info;
		set(Buyin_INFO);
	}
	
	public override bool ReadContent(byte[] data, ref int offset)
	{
		if(!read_int<ErrorCode>(ref err_cd, data, ref offset))
		{
			return false;
		}
		
		if(!read_byte<ChipTransactionKind>(ref buyinTy, data, ref offset))
		{
			return false;
		}
		
		// seatIdx is a signed byte, so it can carry values from -128 to 127.
		if(!read_sbyte<System.SByte>(ref seatIdx, data, ref offset))
		{
			return false;
		}
		
		if(!read_long(ref userChip, data, ref offset))
		{
			return false;
		}
		
		if(!read_long(ref changeChip, data, ref offset))
		{
			return false;
		}
		
		if(data.Length < offset)
		{
			return false;
		}
		
		return true;
	}
	
	public override bool WriteContent(ArrayList buffer)
	{
		if(!write_int(buffer, (int)err_cd))
		{
			return false;
		}
		
		if(!write_byte(buffer, (byte)buyinTy))
		{
			return false;
		}
		
		if(!write_sbyte(buffer, seatIdx))
		{
			return false;
		}
		
		if(!write_long(buffer, userChip))
		{
			return false;
		}
		
		if(!write_long(buffer, changeChip))
		{
			return false;
		}
		
		return true;
	}
}

[Serializable]
public class P_Time_INFO : pk_encoder
{
	public PokerMessages.P_Turn_Time_Data TurnTimeData;
	
	public P_Time_INFO()
	{
		_pk_type = _e_packet_type.Info;
		set(Time_INFO);
		// Creating TurnTimeData here means ReadContent can fill it in place without a null check.
		TurnTimeData = new PokerMessages.P_Turn_Time_Data();
	}
	
	public override bool ReadContent(byte[] data, ref int offset)
	{
		// The nested object advances the same offset, so any fields added after it would start
		// where it stops.
		if(!TurnTimeData.ReadContent(data, ref offset))
		{
			return false;
		}
		
		if(data.Length < offset)
		{
			return false;
		}
		
		return true;
	}
	
	public override bool WriteContent(ArrayList buffer)
	{
		if(!TurnTimeData.WriteContent(buffer))
		{
			return false;
		}
		
		return true;
	}
}

[Serializable]
public class P_Time_List_INFO : pk_encoder
{
	public ActionTimerType timeTy;
	public List<PokerMessages.P_Turn_Time_Data2> datas;
	
	public P_Time_List_INFO()
	{
		_pk_type = _e_packet_type.Info;
		set(Time_List_INFO);
		// The list is created up front and passed by ref to read_list, which fills it or may
		// replace it.
		datas = new List<PokerMessages.P_Turn_Time_Data2>();
	}
	
	public override bool ReadContent(byte[] data, ref int offset)
	{
		if(!read_byte<ActionTimerType>(ref timeTy, data, ref offset))
		{
			return false;
		}
		
		// The timer type byte must come before the list, matching the order in WriteContent.
		if(!read_list<PokerMessages.P_Turn_Time_Data2>(ref datas, data, ref offset))
		{
			return false;
		}
		
		if(data.Length < offset)
		{
			return false;
		}
		
		return true;
	}
	
	public override bool WriteContent(ArrayList buffer)
	{
		if(!write_byte(buffer, (byte)timeTy))
		{
			return false;
		}
		
		if(!write_list<PokerMessages.P_Turn_Time_Data2>(buffer, datas))
		{
			return false;
		}
		
		return true;
	}
}

[Serializable]
public class P_Timeout_REQ : pk_encoder
{
	/// <summary>
	/// tableState is read and written as an unsigned 32-bit value.
	/// </summary>
	public UInt32 tableState;
	
	public P_Timeout_REQ()
	{
		_pk_type = _e_packet_type.Req;
		set(Timeout_REQ);
	}
	
	public override bool ReadContent(byte[] data, ref int offset)
	{
		if(!read_uint<UInt32>(ref tableState, data, ref offset))
		{
			return false;
		}
		
		if(data.Length < offset)
		{
			return false;
		}
		
		return true;
	}
	
	public override bool WriteContent(ArrayList buffer)
	{
		if(!write_uint(buffer, tableState))
		{
			return false;
		}
		
		return true;
	}
}

[Serializable]
public partial class P_Timeout_RES : pk_encoder
{
	public ErrorCode err_cd;
	public System.SByte seatIdx;
	
	public P_Timeout_RES()
	{
		_pk_type = _e_packet_type.Res;
		set(Timeout_RES);
	}
	
	/// <summary>
	/// Reads err_cd as an int and then seatIdx as a signed byte, using the same end-of-data check
	/// as the other packets.
	/// </summary>
	public override bool ReadContent(byte[] data, ref int offset)
	{
		if(!read_int<ErrorCode>(ref err_cd, data, ref offset))
		{
			return false;
		}
		
		if(!read_sbyte<System.SByte>(ref seatIdx, data, ref offset))
		{
			return false;
		}
		
		if(data.Length < offset)
		{
			return false;
		}
		
		return true;
	}
}
}
