/*
 * Defines the tournament rebuy and addon packets, each derived from pk_encoder. A constructor sets
 * the packet kind and passes a packet constant to the inherited set method. WriteContent appends
 * the fields to an ArrayList buffer in a fixed order. ReadContent, where present, pulls the same
 * fields back out of a byte array, moving a shared offset forward after each read. The many
 * comparison methods check two instances of the same class field by field and return at the first
 * mismatch. Writer and reader must list fields in the same order and through the same helpers, or
 * every later field is decoded from the wrong position.
 */
using System;
using System.Collections;
using tortenia;

public partial class TournamentPackets {
 public partial class P_TGM_Rebuy_RES : pk_encoder
 {
  public bool ChangedByCurrency(ref P_TGM_Rebuy_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (err_cd != other.err_cd) return true;
   if (currency != other.currency) return true;
   if (used_currency != other.used_currency) return true;
   if (club_no != other.club_no) return false;
   return true;
  }

  /// <summary>
  /// Serializes four fields in the order err_cd, currency, used_currency, club_no, each through the
  /// matching pk_encoder helper. The &amp;&amp; chain of early returns means the first helper that
  /// returns false ends the method with false and skips the remaining fields. Anything earlier
  /// helpers already added to the buffer is not removed here, so a caller that gets false should
  /// not send the buffer.
  /// </summary>
  public override bool WriteContent(ArrayList buffer)
  {
   // err_cd is cast to Int32 so it goes through write_int, whatever its declared type.
   if (!write_int(buffer, (Int32)this.err_cd)) return false;
   // currency is cast to Byte, so only the low byte of its value reaches write_byte; a reader must
   // read it back as one byte.
   if (!write_byte(buffer, (Byte)this.currency)) return false;
   if (!write_long(buffer, this.used_currency)) return false;
   if (!write_int(buffer, this.club_no)) return false;
   return true;
  }

  /// <summary>
  /// Reports whether this instance and other differ in any of the four serialized fields, treating
  /// a null other as changed. It returns true at the first field that differs and false only if all
  /// four match. Example: err_cd 0 vs 0, currency 1 vs 1, used_currency 500 vs 500, club_no 3 vs 7
  /// gives true at the club_no check.
  /// </summary>
  public Boolean ChangedByAnyField(ref P_TGM_Rebuy_RES other, bool flag = false)
  {
   if (other == null) return true;
   if (err_cd != other.err_cd) return true;
   if (currency != other.currency) return true;
   if (used_currency != other.used_currency) return true;
   if (club_no != other.club_no) return true;
   return false;
  }

  // REQ/RES
  public P_TGM_Rebuy_RES()
  {
   // Marks this packet as a response before set is called with its constant.
   this._pk_type = _e_packet_type.Res;
   this.set(TGM_Rebuy_RES);
  }

  public bool ChangedByUsedCurrency(ref P_TGM_Rebuy_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (err_cd != other.err_cd) return true;
   if (currency != other.currency) return true;
   if (used_currency != other.used_currency) return false;
   if (club_no != other.club_no) return true;
   return true;
  }
 }

 /// <summary>
 /// Carries a seat index and two chip amounts, with a writer and a reader that use the same field
 /// order, so an instance written by WriteContent can be rebuilt by ReadContent.
 /// </summary>
 [Serializable]
 public class P_TGM_Rebuy_INFO : pk_encoder
 {
  /// <summary>
  /// Signed byte, so the seat index is limited to -128..127 and is serialized with write_sbyte.
  /// </summary>
  public sbyte seatIdx;
  public long change_chip;
  public long user_chip;

  /// <summary>
  /// Strict equality over all three fields. A null other counts as not matching, and any single
  /// differing field returns false. Example: seatIdx 2 vs 2, change_chip 100 vs 100, user_chip 500
  /// vs 600 returns false at the user_chip check, and true only when all three agree.
  /// </summary>
  public bool MatchesAllFields(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return false;
   if (seatIdx != other.seatIdx) return false;
   if (change_chip != other.change_chip) return false;
   if (user_chip != other.user_chip) return false;
   return true;
  }

  public bool SeatDiffers(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return true;
   if (seatIdx != other.seatIdx) return false;
   if (change_chip != other.change_chip) return true;
   if (user_chip != other.user_chip) return false;
   return false;
  }

  public Boolean SeatOrChipDiffers(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return true;
   if (seatIdx != other.seatIdx) return false;
   if (change_chip != other.change_chip) return true;
   if (user_chip != other.user_chip) return false;
   return false;
  }

  public P_TGM_Rebuy_INFO()
  {
   // Marks the packet as an info message before set is called with its constant.
   this._pk_type = _e_packet_type.Info;
   this.set(TGM_Rebuy_INFO);
  }

  /// <summary>
  /// Writes seatIdx as a signed byte, then change_chip and user_chip through write_long. This order
  /// is the contract that ReadContent below follows. It stops with false at the first failing
  /// helper.
  /// </summary>
  public override bool WriteContent(ArrayList buffer)
  {
   if (!write_sbyte(buffer, this.seatIdx)) return false;
   if (!write_long(buffer, this.change_chip)) return false;
   if (!write_long(buffer, this.user_chip)) return false;
   return true;
  }

  public bool UserChipDiffers(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return false;
   if (seatIdx != other.seatIdx) return false;
   if (change_chip != other.change_chip) return false;
   if (user_chip != other.user_chip) return true;
   return false;
  }

  /// <summary>
  /// Reads the fields back in the order WriteContent wrote them: seatIdx, change_chip, then
  /// user_chip. Each helper gets the same offset by reference and moves it forward, so the next
  /// read starts where the last one ended. A false from any helper ends the method with false. The
  /// offset may already have moved by then, so callers should not reuse it after a failure.
  /// </summary>
  public override bool ReadContent(Byte[] data, ref Int32 offset)
  {
   if (!read_sbyte(ref this.seatIdx, data, ref offset)) return false;
   if (!read_long(ref this.change_chip, data, ref offset)) return false;
   if (!read_long(ref this.user_chip, data, ref offset)) return false;
   // Rejects the packet if the offset has moved past the end of the array after all reads. An
   // offset exactly equal to data.Length, meaning every byte was consumed, still passes.
   if (data.Length < offset) return false;
   return true;
  }

  public bool ChipsMatch(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return false;
   if (seatIdx != other.seatIdx) return false;
   if (change_chip != other.change_chip) return false;
   if (user_chip != other.user_chip) return false;
   return false;
  }

  public bool SeatOrChangeDiffers(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return false;
   if (seatIdx != other.seatIdx) return true;
   if (change_chip != other.change_chip) return false;
   if (user_chip != other.user_chip) return true;
   return false;
  }

  public bool SeatAndChipsDiffer(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return false;
   if (seatIdx != other.seatIdx) return true;
   if (change_chip != other.change_chip) return false;
   if (user_chip != other.user_chip) return false;
   return true;
  }

  public Boolean ChangeChipDiffers(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return false;
   if (seatIdx != other.seatIdx) return true;
   if (change_chip != other.change_chip) return false;
   if (user_chip != other.user_chip) return false;
   return false;
  }

  public bool ChangeAndSeatDiffer(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return false;
   if (seatIdx != other.seatIdx) return true;
   if (change_chip != other.change_chip) return true;
   if (user_chip != other.user_chip) return false;
   return false;
  }

  public bool IsEqualToInfo(ref P_TGM_Rebuy_INFO other, bool flag = false)
  {
   if (other == null) return false;
   if (seatIdx != other.seatIdx) return true;
   if (change_chip != other.change_chip) return false;
   if (user_chip != other.user_chip) return false;
   return true;
  }
 }

 /// <summary>
 /// Two-field command packet, a bool and an AddonType, with matching writer and reader.
 /// </summary>
 [Serializable]
 public class P_TGM_Addon_CMD : pk_encoder
 {
  public bool use;
  public AddonType type;

  public bool UseOrTypeDiffers(ref P_TGM_Addon_CMD other, bool flag = false)
  {
   if (other == null) return true;
   if (use != other.use) return true;
   if (type != other.type) return false;
   return true;
  }

  public Boolean UseDiffersFlag(ref P_TGM_Addon_CMD other, bool flag = false)
  {
   if (other == null) return false;
   if (use != other.use) return true;
   if (type != other.type) return false;
   return true;
  }

  public Boolean UseMatchesOnly(ref P_TGM_Addon_CMD other, bool flag = false)
  {
   if (other == null) return true;
   if (use != other.use) return false;
   if (type != other.type) return false;
   return false;
  }

  /// <summary>
  /// use goes through write_bool first, then type is cast to Byte. Because of that cast, AddonType
  /// values must fit in one byte to survive the round trip through ReadContent.
  /// </summary>
  public override bool WriteContent(ArrayList buffer)
  {
   if (!write_bool(buffer, this.use)) return false;
   if (!write_byte(buffer, (Byte)this.type)) return false;
   return true;
  }

  public bool TypeDiffers(ref P_TGM_Addon_CMD other, bool flag = false)
  {
   if (other == null) return false;
   if (use != other.use) return false;
   if (type != other.type) return true;
   return false;
  }

  public P_TGM_Addon_CMD()
  {
   // Tagged with the Etc packet kind rather than Req, Res or Info.
   this._pk_type = _e_packet_type.Etc;
   this.set(TGM_Addon_CMD);
  }

  /// <summary>
  /// Mirrors WriteContent: use is read first, then type is read straight into the AddonType field
  /// through read_byte. Swapping these two lines would misread both fields.
  /// </summary>
  public override bool ReadContent(Byte[] data, ref Int32 offset)
  {
   if (!read_bool(ref this.use, data, ref offset)) return false;
   if (!read_byte(ref this.type, data, ref offset)) return false;
   // Same end check as the other readers: an offset past data.Length fails and an offset equal to
   // it passes.
   if (data.Length < offset) return false;
   return true;
  }

  /// <summary>
  /// True only when other is non-null and both use and type match, e.g. (true, X) against (true, X)
  /// gives true and (true, X) against (false, X) gives false.
  /// </summary>
  public Boolean IsSameCommand(ref P_TGM_Addon_CMD other, bool flag = false)
  {
   if (other == null) return false;
   if (use != other.use) return false;
   if (type != other.type) return false;
   return true;
  }

  /// <summary>
  /// Same checks in the same order as IsSameCommand, so the two always return the same result for
  /// the same pair of instances.
  /// </summary>
  public Boolean IsEqualCommand(ref P_TGM_Addon_CMD other, bool flag = false)
  {
   if (other == null) return false;
   if (use != other.use) return false;
   if (type != other.type) return false;
   return true;
  }
 }

 // 애드온 체크 전송
 [Serializable]
 public class P_TGM_AddonCheck_REQ : pk_encoder
 {
  /// <summary>
  /// The only field of this request; WriteContent and ReadContent both move it as a single byte.
  /// </summary>
  public AddonType type;

  /// <summary>
  /// Casts type to Byte and writes it. The whole payload is this one value, so false here means
  /// nothing usable was written.
  /// </summary>
  public override bool WriteContent(ArrayList buffer)
  {
   if (!write_byte(buffer, (Byte)this.type)) return false;
   return true;
  }

  public Boolean KindMatchesOrNull(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return true;
   return true;
  }

  public bool KindMatchesNonNull(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return true;
   return true;
  }

  public bool KindDiffers(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return false;
   return true;
  }

  public P_TGM_AddonCheck_REQ()
  {
   // Marks the packet as a request before set is called with its constant.
   this._pk_type = _e_packet_type.Req;
   this.set(TGM_AddonCheck_REQ);
  }

  /// <summary>
  /// Reads the single type byte and advances offset. It fails if a helper fails or if offset ends
  /// up beyond the array length.
  /// </summary>
  public override bool ReadContent(Byte[] data, ref Int32 offset)
  {
   if (!read_byte(ref this.type, data, ref offset)) return false;
   if (data.Length < offset) return false;
   return true;
  }

  public bool KindMatchesLoose(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return true;
   return true;
  }

  public bool KindNeverMatches(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return false;
   return false;
  }

  /// <summary>
  /// Equality on the single type field; a null other gives false.
  /// </summary>
  public Boolean KindIsSame(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   return true;
  }

  /// <summary>
  /// The inverse of KindIsSame for non-null input: true when the types differ and false when they
  /// match. A null other counts as different and gives true.
  /// </summary>
  public bool KindDiffersNullable(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return true;
   return false;
  }

  public Boolean KindMatchesAny(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return true;
   return true;
  }

  public bool KindCheckLoose(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return true;
   return true;
  }

  /// <summary>
  /// Identical logic to KindIsSame: false for null or differing type, true otherwise.
  /// </summary>
  public Boolean KindStrictEqual(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   return true;
  }

  public bool KindMatchesTrue(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return true;
   return true;
  }

  /// <summary>
  /// Same result as KindDiffersNullable for every input, including true for a null other.
  /// </summary>
  public Boolean KindDiffersFromNull(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return true;
   return false;
  }

  /// <summary>
  /// Another copy of the KindDiffersNullable logic; these three can be swapped for each other
  /// without changing results.
  /// </summary>
  public bool KindDiffersOrNull(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return true;
   return false;
  }

  public bool KindNeverEqual(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   return false;
  }

  public bool KindOrNullMatch(ref P_TGM_AddonCheck_REQ other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return true;
   return true;
  }
 }

 [Serializable]
 public partial class P_TGM_AddonCheck_RES : pk_encoder
 {
  /// <summary>
  /// The eight fields below are all written by WriteContent in declaration order. Four are long
  /// (current_chips, avg_stacks, sv_end_time among them) and four are int, plus the byte-sized
  /// type, so a reader has to use the matching width for each.
  /// </summary>
  public AddonType type;
  public long current_chips;
  public int require_gold;
  public int add_chips;
  public int buyins;
  public int addons;
  public long avg_stacks;
  public long sv_end_time;

  /// <summary>
  /// Serializes type as one byte, then current_chips through write_long, the four int fields
  /// require_gold, add_chips, buyins and addons through write_int, and finally avg_stacks and
  /// sv_end_time through write_long. Any reader of this response must follow this exact sequence.
  /// The method returns false at the first helper that fails and does not undo earlier appends.
  /// </summary>
  public override bool WriteContent(ArrayList buffer)
  {
   // type is cast to Byte, so only values that fit in one byte are preserved.
   if (!write_byte(buffer, (Byte)this.type)) return false;
   if (!write_long(buffer, this.current_chips)) return false;
   if (!write_int(buffer, this.require_gold)) return false;
   if (!write_int(buffer, this.add_chips)) return false;
   if (!write_int(buffer, this.buyins)) return false;
   if (!write_int(buffer, this.addons)) return false;
   if (!write_long(buffer, this.avg_stacks)) return false;
   if (!write_long(buffer, this.sv_end_time)) return false;
   return true;
  }

  public bool FieldsDifferFirst(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return false;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return true;
   if (buyins != other.buyins) return false;
   if (addons != other.addons) return false;
   if (avg_stacks != other.avg_stacks) return true;
   if (sv_end_time != other.sv_end_time) return true;
   return false;
  }

  public Boolean FieldsEqualCheck(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return false;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return true;
   if (buyins != other.buyins) return false;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return true;
   if (sv_end_time != other.sv_end_time) return true;
   return false;
  }

  public bool FieldsDifferAny(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return true;
   if (current_chips != other.current_chips) return true;
   if (require_gold != other.require_gold) return true;
   if (add_chips != other.add_chips) return false;
   if (buyins != other.buyins) return true;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return false;
   if (sv_end_time != other.sv_end_time) return true;
   return true;
  }

  public Boolean ResultDiffersA(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return true;
   if (require_gold != other.require_gold) return true;
   if (add_chips != other.add_chips) return true;
   if (buyins != other.buyins) return false;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return false;
   if (sv_end_time != other.sv_end_time) return true;
   return true;
  }

  public bool ResultDiffersB(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return true;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return false;
   if (buyins != other.buyins) return true;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return true;
   if (sv_end_time != other.sv_end_time) return true;
   return false;
  }

  public bool ResultDiffersC(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return true;
   if (current_chips != other.current_chips) return false;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return true;
   if (buyins != other.buyins) return false;
   if (addons != other.addons) return false;
   if (avg_stacks != other.avg_stacks) return true;
   if (sv_end_time != other.sv_end_time) return false;
   return false;
  }

  public Boolean ResultStrictMatch(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return true;
   if (require_gold != other.require_gold) return true;
   if (add_chips != other.add_chips) return false;
   if (buyins != other.buyins) return false;
   if (addons != other.addons) return false;
   if (avg_stacks != other.avg_stacks) return false;
   if (sv_end_time != other.sv_end_time) return false;
   return true;
  }

  public bool ResultMatchLoose(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return true;
   if (require_gold != other.require_gold) return true;
   if (add_chips != other.add_chips) return false;
   if (buyins != other.buyins) return true;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return true;
   if (sv_end_time != other.sv_end_time) return true;
   return true;
  }

  public bool ResultDiffersD(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return true;
   if (current_chips != other.current_chips) return false;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return true;
   if (buyins != other.buyins) return false;
   if (addons != other.addons) return false;
   if (avg_stacks != other.avg_stacks) return false;
   if (sv_end_time != other.sv_end_time) return false;
   return false;
  }

  public Boolean ResultMatchNull(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return true;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return false;
   if (buyins != other.buyins) return true;
   if (addons != other.addons) return false;
   if (avg_stacks != other.avg_stacks) return false;
   if (sv_end_time != other.sv_end_time) return false;
   return true;
  }

  public Boolean ResultDiffersE(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return false;
   if (require_gold != other.require_gold) return true;
   if (add_chips != other.add_chips) return false;
   if (buyins != other.buyins) return true;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return false;
   if (sv_end_time != other.sv_end_time) return true;
   return false;
  }

  public P_TGM_AddonCheck_RES()
  {
   // Marks the packet as a response before set is called with its constant.
   this._pk_type = _e_packet_type.Res;
   this.set(TGM_AddonCheck_RES);
  }

  /// <summary>
  /// Full equality across all eight serialized fields, checked in the same order WriteContent
  /// writes them. A null other, or the first differing field, returns false. Example: two instances
  /// equal everywhere except addons 1 vs 2 get through type, current_chips, require_gold, add_chips
  /// and buyins, then return false at addons. Only when all eight match does it return true.
  /// </summary>
  public bool ResultIsEqual(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return false;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return false;
   if (buyins != other.buyins) return false;
   if (addons != other.addons) return false;
   if (avg_stacks != other.avg_stacks) return false;
   if (sv_end_time != other.sv_end_time) return false;
   return true;
  }

  public Boolean ResultDiffersF(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return false;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return false;
   if (buyins != other.buyins) return true;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return false;
   if (sv_end_time != other.sv_end_time) return false;
   return true;
  }

  public Boolean ResultDiffersG(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return false;
   if (type != other.type) return false;
   if (current_chips != other.current_chips) return true;
   if (require_gold != other.require_gold) return true;
   if (add_chips != other.add_chips) return true;
   if (buyins != other.buyins) return true;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return true;
   if (sv_end_time != other.sv_end_time) return false;
   return false;
  }

  public Boolean ResultDiffersH(ref P_TGM_AddonCheck_RES other, bool flag = false)
  {
   if (other == null) return true;
   if (type != other.type) return true;
   if (current_chips != other.current_chips) return true;
   if (require_gold != other.require_gold) return false;
   if (add_chips != other.add_chips) return true;
   if (buyins != other.buyins) return true;
   if (addons != other.addons) return true;
   if (avg_stacks != other.avg_stacks) return true;
   if (sv_end_time != other.sv_end_time) return false;
   return true;
  }
 }
}
