/*
 * Defines request and response packets that serialize fields to an ArrayList buffer and read them
 * back from a byte array at a moving offset. Each class marks itself as Req or Res and passes its
 * packet id to base.set in its constructor. Main REQ has no payload, Main RES carries an error
 * code with counters and ushort values, and List REQ and List RES carry paging parameters, with
 * List RES adding a total count and a list of game entries. WriteContent and ReadContent use the
 * same field order, which is the wire layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using tortenia;

public partial class ProfileMessages
{
  [Serializable]
  public class P_Pub_Hnd_Hst_Main_REQ : pk_encoder
  {

    public P_Pub_Hnd_Hst_Main_REQ()
    {
      // The packet type is set before base.set registers the id, so both are fixed once
      // construction finishes.
      this._pk_type = _e_packet_type.Req;
      base.set(Pub_Hnd_Hst_Main_REQ);
    }

    /// <summary>
    /// With no fields, nothing is added to the buffer and encoding always succeeds.
    /// </summary>
    public override bool WriteContent(ArrayList buffer)
    {
      return true;
    }

    /// <summary>
    /// Leaves offset untouched, so any bytes after an empty body are left for the caller.
    /// </summary>
    public override bool ReadContent(byte[] data, ref int offset)
    {
      return true;
    }
  }

  [Serializable]
  public class P_Pub_Hnd_Hst_Main_RES : pk_encoder
  {

    public P_Pub_Hnd_Hst_Main_RES()
    {
      this._pk_type = _e_packet_type.Res;
      base.set(Pub_Hnd_Hst_Main_RES);
    }

    /// <summary>
    /// Written as an int and read back through read_int&lt;ErrorCode2&gt;, so enum values must fit
    /// in an int.
    /// </summary>
    public ErrorCode2 err_cd;
    public int played_cnt;
    public int win_cnt;
    public int itm_cnt;
    public ushort VpipPercent;
    public ushort PfrPercent;
    public ushort cbet_per;
    public ushort ThreeBetPercent;
    public ushort WentToShowdownPercent;
    public ushort WonAtShowdownPercent;

    public override bool WriteContent(ArrayList buffer)
    {
      // Each write stops at the first failure and returns false. Reordering these lines changes
      // the layout that ReadContent expects.
      if (false == write_int(buffer, (int)err_cd)) return false;
      if (false == write_int(buffer, played_cnt)) return false;
      if (false == write_int(buffer, win_cnt)) return false;
      if (false == write_int(buffer, itm_cnt)) return false;
      if (false == write_ushort(buffer, VpipPercent)) return false;
      if (false == write_ushort(buffer, PfrPercent)) return false;
      if (false == write_ushort(buffer, cbet_per)) return false;
      if (false == write_ushort(buffer, ThreeBetPercent)) return false;
      if (false == write_ushort(buffer, WentToShowdownPercent)) return false;
      if (false == write_ushort(buffer, WonAtShowdownPercent)) return false;

      return true;
    }

    public override bool ReadContent(byte[] data, ref int offset)
    {
      // Fields are read in the same order that WriteContent writes them. Each read advances offset
      // by ref.
      if (false == read_int<ErrorCode2>(ref err_cd, data, ref offset)) return false;
      if (false == read_int<int>(ref played_cnt, data, ref offset)) return false;
      if (false == read_int<int>(ref win_cnt, data, ref offset)) return false;
      if (false == read_int<int>(ref itm_cnt, data, ref offset)) return false;
      if (false == read_ushort<ushort>(ref VpipPercent, data, ref offset)) return false;
      if (false == read_ushort<ushort>(ref PfrPercent, data, ref offset)) return false;
      if (false == read_ushort<ushort>(ref cbet_per, data, ref offset)) return false;
      if (false == read_ushort<ushort>(ref ThreeBetPercent, data, ref offset)) return false;
      if (false == read_ushort<ushort>(ref WentToShowdownPercent, data, ref offset)) return false;
      if (false == read_ushort<ushort>(ref WonAtShowdownPercent, data, ref offset)) return false;

      // Rejects a body whose reads moved offset past the end of the data. For example, if data has
      // 20 bytes and offset ends at 22, this returns false.
      if (data.Length < offset) return false;

      return true;
    }
  }

  [Serializable]
  public class P_Pub_Hnd_Hst_List_REQ : pk_encoder
  {

    public P_Pub_Hnd_Hst_List_REQ()
    {
      this._pk_type = _e_packet_type.Req;
      base.set(Pub_Hnd_Hst_List_REQ);
    }

    public bool itm_only;
    public int s_idx;
    public int page_size;

    public override bool WriteContent(ArrayList buffer)
    {
      // s_idx and page_size go out after the flag, and ReadContent reads them in that same order.
      if (false == write_bool(buffer, itm_only)) return false;
      if (false == write_int(buffer, s_idx)) return false;
      if (false == write_int(buffer, page_size)) return false;

      return true;
    }

    public override bool ReadContent(byte[] data, ref int offset)
    {
      if (false == read_bool(ref itm_only, data, ref offset)) return false;
      if (false == read_int<int>(ref s_idx, data, ref offset)) return false;
      if (false == read_int<int>(ref page_size, data, ref offset)) return false;

      if (data.Length < offset) return false;

      return true;
    }
  }

  [Serializable]
  public partial class P_Pub_Hnd_Hst_List_RES : pk_encoder
  {
    public ErrorCode2 err_cd;
    public bool itm_only;
    public int s_idx;
    public int page_size;
    public int total_cnt;
    public List<ClubPackets.P_Pub_Hnd_Hst_Game> datas;

    public override bool WriteContent(ArrayList buffer)
    {
      // The request's itm_only, s_idx and page_size are written back after the error code,
      // followed by total_cnt and the list.
      if (false == write_int(buffer, (int)err_cd)) return false;
      if (false == write_bool(buffer, itm_only)) return false;
      if (false == write_int(buffer, s_idx)) return false;
      if (false == write_int(buffer, page_size)) return false;
      if (false == write_int(buffer, total_cnt)) return false;
      if (false == write_list<ClubPackets.P_Pub_Hnd_Hst_Game>(buffer, datas)) return false;

      return true;
    }
  }
}
