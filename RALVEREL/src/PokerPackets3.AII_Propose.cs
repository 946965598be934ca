/*
 * Packet classes for a propose exchange, each a pk_encoder that sets its packet kind and id in the
 * constructor and moves its fields through pk_encoder's static helpers in a fixed order.
 * WriteContent appends fields to an ArrayList. ReadContent takes fields from a byte array,
 * advancing a shared index that is passed by ref. Both stop at the first helper that returns
 * false. A class's ReadContent and WriteContent must keep the same field order for the receiving
 * side to decode it.
 */
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class PokerPackets3 
{
public partial class P_AII_Propose_CMD_INFO : pk_encoder
{

public override bool WriteContent(ArrayList msg) {
// The seat list goes first, then the nested timer appends its own fields to the same msg list; a
// failure in either makes the whole write return false.
if(!pk_encoder.write_sbytes(msg, this.selectingSeatList)) return false;
if(!this.timer.WriteContent(msg)) return false;
     return true;
}




/// <summary>
/// Besides setting the Info kind and id, this creates an empty seat list and a timer, so both
/// fields exist before WriteContent uses them.
/// </summary>
public P_AII_Propose_CMD_INFO () {
         this._pk_type = _e_packet_type.Info;
         base.set(AII_Propose_CMD_INFO);
this.selectingSeatList = new List<sbyte>();
this.timer = new PokerPackets._s_timer();
     }

}
/* AII_Propose_CMD_INFO */

   [System.Serializable]
public class P_AII_Propose_REQ : pk_encoder
{

  public   byte potIdx;
public         PurchaseState buy_ty;
public   long premium;
public   List<ushort> excludeCardValList;

public override bool WriteContent(ArrayList msg) {
if(!pk_encoder.write_byte(msg, this.potIdx)) return false;
// The PurchaseState is cast to a single byte, and ReadContent reads it back with read_byte, so its
// values must fit in one byte.
if(!pk_encoder.write_byte(msg, (byte)this.buy_ty)) return false;
if(!pk_encoder.write_long(msg, this.premium)) return false;
if(!pk_encoder.write_ushorts(msg, this.excludeCardValList)) return false;
     return true;
}



public P_AII_Propose_REQ () {
         this._pk_type = _e_packet_type.Req;
         base.set(AII_Propose_REQ);
// The constructor starts with an empty exclusion list, so a request with no excluded cards still
// has a list to write.
this.excludeCardValList = new List<ushort>();
     }

public override bool ReadContent(byte[] msg, ref int index) {
if(!pk_encoder.read_byte(ref this.potIdx, msg, ref index)) return false;
if(!pk_encoder.read_byte(ref this.buy_ty, msg, ref index)) return false;
if(!pk_encoder.read_long(ref this.premium, msg, ref index)) return false;
if(!pk_encoder.read_ushorts(ref this.excludeCardValList, msg, ref index)) return false;
     // This is a final bounds check after all reads. For example, with a 10-byte msg and index
     // ending at 11, the read is rejected even though each helper returned true.
     if( msg.Length < index) return false;
     return true;
}

}
/* AII_Propose_REQ */

   [System.Serializable]
public class P_AII_Propose_RES : pk_encoder
{

  public        ErrorCode err_cd;
public   byte potIdx;
public         PurchaseState buy_ty;
public   bool is_mandatory;

public override bool WriteContent(ArrayList msg) {
// The error code is widened to int on the wire, followed by potIdx, buy_ty and is_mandatory.
// ReadContent below reads them in the same order.
if(!pk_encoder.write_int(msg, (int)this.err_cd)) return false;
if(!pk_encoder.write_byte(msg, this.potIdx)) return false;
if(!pk_encoder.write_byte(msg, (byte)this.buy_ty)) return false;
if(!pk_encoder.write_bool(msg, this.is_mandatory)) return false;
     return true;
}



public P_AII_Propose_RES () {
         this._pk_type = _e_packet_type.Res;
         base.set(AII_Propose_RES);
     }

public override bool ReadContent(byte[] msg, ref int index) {
if(!pk_encoder.read_int(ref this.err_cd, msg, ref index)) return false;
if(!pk_encoder.read_byte(ref this.potIdx, msg, ref index)) return false;
if(!pk_encoder.read_byte(ref this.buy_ty, msg, ref index)) return false;
if(!pk_encoder.read_bool(ref this.is_mandatory, msg, ref index)) return false;
     if( msg.Length < index) return false;
     return true;
}

}
/* AII_Propose_RES */

   [System.Serializable]
public class P_AII_Propose_INFO : pk_encoder
{

  public        sbyte seatIdx;
public   byte potIdx;
public   bool isBuy;
public   bool is_mandatory;
public   long premium;
public   bool isCompletionSelect;

/// <summary>
/// The seat index is signed, read with read_sbyte, while potIdx stays unsigned.
/// </summary>
public override bool ReadContent(byte[] msg, ref int index) {
if(!pk_encoder.read_sbyte(ref this.seatIdx, msg, ref index)) return false;
if(!pk_encoder.read_byte(ref this.potIdx, msg, ref index)) return false;
if(!pk_encoder.read_bool(ref this.isBuy, msg, ref index)) return false;
if(!pk_encoder.read_bool(ref this.is_mandatory, msg, ref index)) return false;
if(!pk_encoder.read_long(ref this.premium, msg, ref index)) return false;
if(!pk_encoder.read_bool(ref this.isCompletionSelect, msg, ref index)) return false;
     if( msg.Length < index) return false;
     return true;
}



public P_AII_Propose_INFO () {
         this._pk_type = _e_packet_type.Info;
         base.set(AII_Propose_INFO);
     }

/// <summary>
/// This mirrors ReadContent field for field; adding or moving a field means changing both methods.
/// </summary>
public override bool WriteContent(ArrayList msg) {
if(!pk_encoder.write_sbyte(msg, this.seatIdx)) return false;
if(!pk_encoder.write_byte(msg, this.potIdx)) return false;
if(!pk_encoder.write_bool(msg, this.isBuy)) return false;
if(!pk_encoder.write_bool(msg, this.is_mandatory)) return false;
if(!pk_encoder.write_long(msg, this.premium)) return false;
if(!pk_encoder.write_bool(msg, this.isCompletionSelect)) return false;
     return true;
}

}
/* AII_Propose_INFO */

   [System.Serializable]
public partial class P_AII_Propose_Mandatory_INFO : pk_encoder
{

  public   byte potIdx;
public   long flop_debt;
public   List<ushort> outs_lose_cards;
public   List<ushort> outs_chop_cards;



/// <summary>
/// Both outs lists start empty so that WriteContent and ReadContent always work on existing lists.
/// </summary>
public P_AII_Propose_Mandatory_INFO () {
         this._pk_type = _e_packet_type.Info;
         base.set(AII_Propose_Mandatory_INFO);
this.outs_lose_cards = new List<ushort>();
this.outs_chop_cards = new List<ushort>();
     }

/// <summary>
/// The two ushort lists are read back to back. The second starts wherever read_ushorts left the
/// index after the first, so their order matches WriteContent.
/// </summary>
public override bool ReadContent(byte[] msg, ref int index) {
if(!pk_encoder.read_byte(ref this.potIdx, msg, ref index)) return false;
if(!pk_encoder.read_long(ref this.flop_debt, msg, ref index)) return false;
if(!pk_encoder.read_ushorts(ref this.outs_lose_cards, msg, ref index)) return false;
if(!pk_encoder.read_ushorts(ref this.outs_chop_cards, msg, ref index)) return false;
     if( msg.Length < index) return false;
     return true;
}

public override bool WriteContent(ArrayList msg) {
if(!pk_encoder.write_byte(msg, this.potIdx)) return false;
if(!pk_encoder.write_long(msg, this.flop_debt)) return false;
if(!pk_encoder.write_ushorts(msg, this.outs_lose_cards)) return false;
if(!pk_encoder.write_ushorts(msg, this.outs_chop_cards)) return false;
     return true;
}

}
/* AII_Propose_Mandatory_INFO */
}
