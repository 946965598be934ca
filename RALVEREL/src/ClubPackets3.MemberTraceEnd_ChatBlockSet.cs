/*
 * Encodes and decodes club packets for chat blocks, member trace results and agent statistics.
 * Each constructor marks the packet as a request or response and registers its id through set.
 * ReadContent reads fields in a fixed order and advances one shared offset, and WriteContent
 * appends the same fields in the same order to an ArrayList. Every chain joins its calls with &&,
 * so the first failed read or write stops the chain and returns false.
 */
using tortenia;
using System;
using System.Collections;

public partial class ClubPackets3
{
  public partial class P_Club_Member_Trace_End_RES : pk_encoder
  {
    public override bool ReadContent(byte[] buffer, ref int offset)
    {
      // The trace-end response carries only an error code. The final check confirms the offset has
      // not passed the end of the buffer.
      return pk_encoder.read_int<ErrorCode2>(ref this.err_cd, buffer, ref offset) && buffer.Length >= offset;
    }
  }

  [Serializable]
  public class P_Club_Member_Detail_ChatBlock_Set_REQ : pk_encoder
  {
    public int club_no;
    public int member_club_no;
    public long member_user_no;
    /// <summary>
    /// Goes on the wire as a single byte through a cast, so only the low byte of the enum's value
    /// is carried.
    /// </summary>
    public BlockDuration period;

    public override bool WriteContent(ArrayList list)
    {
      // The field order here (int, int, long, byte) must match ReadContent exactly, or the
      // receiver will misread every later field.
      return pk_encoder.write_int(list, this.club_no) && pk_encoder.write_int(list, this.member_club_no) && (pk_encoder.write_long(list, this.member_user_no) && pk_encoder.write_byte(list, (byte) this.period));
    }

    public override bool ReadContent(byte[] buffer, ref int offset)
    {
      return pk_encoder.read_int<int>(ref this.club_no, buffer, ref offset) && pk_encoder.read_int<int>(ref this.member_club_no, buffer, ref offset) && (pk_encoder.read_long(ref this.member_user_no, buffer, ref offset) && pk_encoder.read_byte<BlockDuration>(ref this.period, buffer, ref offset)) && buffer.Length >= offset;
    }

    public P_Club_Member_Detail_ChatBlock_Set_REQ()
    {
      this._pk_type = _e_packet_type.Req;
      this.set(ClubPackets3.Club_Member_Detail_ChatBlock_Set_REQ);
    }
  }

  [Serializable]
  public class P_Club_Member_Detail_ChatBlock_Set_RES : pk_encoder
  {
    public ErrorCode2 err_cd;
    public int club_no;
    public int member_club_no;
    public long member_user_no;
    public BlockDuration period;
    public bool is_chat_block;
    /// <summary>
    /// Filled by read_time and sent by write_time as the last field of the response.
    /// </summary>
    public long chat_block_expire_dt;

    public override bool ReadContent(byte[] buffer, ref int offset)
    {
      return pk_encoder.read_int<ErrorCode2>(ref this.err_cd, buffer, ref offset) && pk_encoder.read_int<int>(ref this.club_no, buffer, ref offset) && (pk_encoder.read_int<int>(ref this.member_club_no, buffer, ref offset) && pk_encoder.read_long(ref this.member_user_no, buffer, ref offset) && (pk_encoder.read_byte<BlockDuration>(ref this.period, buffer, ref offset) && pk_encoder.read_bool(ref this.is_chat_block, buffer, ref offset) && pk_encoder.read_time(ref this.chat_block_expire_dt, buffer, ref offset))) && buffer.Length >= offset;
    }

    public override bool WriteContent(ArrayList list)
    {
      // This mirrors the read order at ReadContent, ending with the block expiry time.
      return pk_encoder.write_int(list, (int) this.err_cd) && pk_encoder.write_int(list, this.club_no) && (pk_encoder.write_int(list, this.member_club_no) && pk_encoder.write_long(list, this.member_user_no) && (pk_encoder.write_byte(list, (byte) this.period) && pk_encoder.write_bool(list, this.is_chat_block))) && pk_encoder.write_time(list, this.chat_block_expire_dt);
    }

    public P_Club_Member_Detail_ChatBlock_Set_RES()
    {
      this._pk_type = _e_packet_type.Res;
      this.set(ClubPackets3.Club_Member_Detail_ChatBlock_Set_RES);
    }
  }

  [Serializable]
  public partial class P_Club_Agent_Statistics_REQ : pk_encoder
  {
    public int club_no;
    public long agent_user_no;
    public int agent_club_no;
    public string client_local_time;

    public P_Club_Agent_Statistics_REQ()
    {
      this._pk_type = _e_packet_type.Req;
      this.set(ClubPackets3.Club_Agent_Statistics_REQ);
      // Starts as an empty string rather than null before any ReadContent.
      this.client_local_time = "";
    }

    public override bool ReadContent(byte[] buffer, ref int offset)
    {
      // The string is read last because it comes after the fixed-width fields.
      return pk_encoder.read_int<int>(ref this.club_no, buffer, ref offset) && pk_encoder.read_long(ref this.agent_user_no, buffer, ref offset) && (pk_encoder.read_int<int>(ref this.agent_club_no, buffer, ref offset) && pk_encoder.read_string(ref this.client_local_time, buffer, ref offset)) && buffer.Length >= offset;
    }
  }
}
