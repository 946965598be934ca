  public partial class ClubPackets3
  {
    public partial class P_Club_Sng_Templ_Save_RES : tortenia.pk_encoder
    {
      /// <summary>
      /// Decodes the four fields in wire order: err_cd, club_no, SlotNumber, is_create.
      /// WriteContent appends them in the same order, so any change to the order or to a field's
      /// width must be made in both methods or every later field is misread. Each reader advances
      /// readIndex past what it consumed. The first reader that fails returns false at once, and
      /// fields already decoded keep their new values.
      /// </summary>
      public override bool ReadContent(byte[] p, ref int readIndex)
      {
        // The error code travels as an int and is read straight into the ErrorCode2 enum. A
        // value the enum does not name is still stored as that raw number.
        if (!read_int<ErrorCode2>(ref this.err_cd, p, ref readIndex))
          return false;
        // The club number follows the error code as a plain int, with no mapping.
        if (!read_int(ref this.club_no, p, ref readIndex))
          return false;
        // The slot value arrives as a ushort and is stored as a TableTypeId, so it travels at the
        // same width that WriteContent writes it.
        if (!read_ushort<TableTypeId>(ref this.SlotNumber, p, ref readIndex))
          return false;
        // is_create is the last field of this packet, so the final length check below runs once it
        // has been read.
        if (!read_bool(ref this.is_create, p, ref readIndex))
          return false;
        // The packet is accepted when the reads have not gone past the end of the buffer. Bytes
        // left over after is_create do not cause a failure. For example, a 20-byte buffer with
        // readIndex ending at 15 returns true, and one ending at exactly 20 also returns true.
        return p.Length >= readIndex;
      }

      /// <summary>
      /// Appends the same four fields, in the same order that ReadContent consumes them. It returns
      /// false on the first writer that fails, and anything already appended stays in the list.
      /// </summary>
      public override bool WriteContent(System.Collections.ArrayList a)
      {
        // The enum is cast back to int, so a raw number that ErrorCode2 does not name goes out
        // unchanged. The read side keeps such a number as well, so it survives a round trip.
        if (!write_int(a, (int) this.err_cd))
          return false;
        if (!write_int(a, this.club_no))
          return false;
        // The cast to ushort matches the read_ushort width that ReadContent uses for this field.
        if (!write_ushort(a, (ushort) this.SlotNumber))
          return false;
        // The bool is written last, mirroring the last read in ReadContent.
        if (!write_bool(a, this.is_create))
          return false;
        return true;
      }

      public bool IsSameAs(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.SlotNumber != other.SlotNumber)
          return true;
        return this.is_create != other.is_create;
      }

      /// <summary>
      /// When other is null the result is true, so a missing packet counts as equal. Otherwise the
      /// fields are compared in wire order, and the method stops at the first mismatch. Only when
      /// all four fields agree does it return true.
      /// </summary>
      public bool HasEqualFields(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        // Treating null as a match is what sets this apart from AllFieldsMatch, which returns
        // false for null.
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.SlotNumber != other.SlotNumber)
          return false;
        return this.is_create == other.is_create;
      }

      public bool IsErrorOrClubDifferent(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return true;
        return this.club_no == other.club_no && this.SlotNumber == other.SlotNumber;
      }

      public bool IsErrorCodeDifferent(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return true;
        return this.club_no == other.club_no && this.SlotNumber == other.SlotNumber;
      }

      /// <summary>
      /// When other is non-null, this returns the opposite of HasEqualFields: true as soon as any
      /// of the four fields differs. When other is null it also returns true, so on null both
      /// methods report true.
      /// </summary>
      public bool IsAnyFieldDifferent(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return true;
        if (this.club_no != other.club_no)
          return true;
        if (this.SlotNumber != other.SlotNumber)
          return true;
        return this.is_create != other.is_create;
      }

      /// <summary>
      /// This is a strict four-field equality. A null other gives false. Example: err_cd equal,
      /// club_no 7 and 7, equal SlotNumber, but is_create true against false: the first three
      /// checks pass, and the last line returns false.
      /// </summary>
      public bool AllFieldsMatch(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        // Unlike HasEqualFields, a missing packet is never reported as a match here.
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.SlotNumber != other.SlotNumber)
          return false;
        return this.is_create == other.is_create;
      }

      public bool IsSlotOrCreateDifferent(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return true;
        if (this.SlotNumber != other.SlotNumber)
          return true;
        return this.is_create != other.is_create;
      }

      public bool IsClubOrCreateDifferent(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return true;
        if (this.SlotNumber != other.SlotNumber)
          return false;
        return this.is_create != other.is_create;
      }

      public bool IsCreateFlagDifferent(
        ref ClubPackets3.P_Club_Sng_Templ_Save_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return true;
        if (this.club_no != other.club_no)
          return false;
        if (this.SlotNumber != other.SlotNumber)
          return true;
        return this.is_create == other.is_create;
      }
    }

    /// <summary>
    /// A request packet whose whole body is one int, the club number.
    /// </summary>
    [System.Serializable]
    public class P_Club_Union_Main_Before_REQ : tortenia.pk_encoder
    {
      /// <summary>
      /// This is the only field that ReadContent and WriteContent carry for this request.
      /// </summary>
      public int club_no;

      public bool ClubNoIsUnchanged(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        return other == null;
      }

      /// <summary>
      /// Returns true when other is null. Otherwise it returns true only when the club numbers are
      /// equal; for example, 12 against 12 gives true.
      /// </summary>
      public bool ClubNoEquals(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return true;
        return this.club_no == other.club_no;
      }

      /// <summary>
      /// Returns true when other is null or when the club numbers differ; for example, 5 against 6
      /// gives true. The methods ClubNoDiffers and ClubNoDiffersStrict have the same body.
      /// </summary>
      public bool ClubNoDiffersFlag(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return true;
        return this.club_no != other.club_no;
      }

      /// <summary>
      /// Tags the instance as a request and sets its packet id from the ClubPackets3 constant, so
      /// that an instance built this way carries the right id before it is written.
      /// </summary>
      public P_Club_Union_Main_Before_REQ()
      {
        this._pk_type = tortenia._e_packet_type.Req;
        this.set(ClubPackets3.Club_Union_Main_Before_REQ);
      }

      public bool IsClubNoCompatible(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return false;
        return true;
      }

      /// <summary>
      /// Returns true when other is null or when club_no is not equal; 3 against 3 gives false.
      /// </summary>
      public bool ClubNoDiffers(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return true;
        return this.club_no != other.club_no;
      }

      /// <summary>
      /// Same body as ClubNoDiffers: null gives true, and otherwise the result is the inequality of
      /// the two club numbers.
      /// </summary>
      public bool ClubNoDiffersStrict(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return true;
        return this.club_no != other.club_no;
      }

      /// <summary>
      /// Returns true when other is null. Otherwise it returns true when the club numbers are
      /// equal; 4 against 9 gives false.
      /// </summary>
      public bool ClubNoMatchesLoosely(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return true;
        return this.club_no == other.club_no;
      }

      public bool ClubNoMatchesOrTrue(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return false;
        return true;
      }

      /// <summary>
      /// This is the strict version of the club-number check. A null other gives false, and a
      /// non-null one gives true only on equal club_no.
      /// </summary>
      public bool ClubNoSame(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return false;
        return this.club_no == other.club_no;
      }

      /// <summary>
      /// Reads the single int. It then accepts the packet if readIndex has not passed p.Length, so
      /// trailing bytes after the club number are allowed.
      /// </summary>
      public override bool ReadContent(byte[] p, ref int readIndex)
      {
        if (!read_int(ref this.club_no, p, ref readIndex))
          return false;
        return p.Length >= readIndex;
      }

      public bool ClubNoUnchangedCheck(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        return other == null;
      }

      public bool ClubNoSameOrEmpty(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return false;
        return true;
      }

      public bool ClubNoSameRelaxed(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        return false;
      }

      public bool ClubNoChanged(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return false;
        return true;
      }

      /// <summary>
      /// Same body as ClubNoSame: null gives false, and otherwise the result is equality of the
      /// club numbers.
      /// </summary>
      public bool ClubNoIdentical(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        if (other == null)
          return false;
        return this.club_no == other.club_no;
      }

      public bool ClubNoMatchesRef(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        return false;
      }

      /// <summary>
      /// Writes only club_no, which is the one field ReadContent expects back.
      /// </summary>
      public override bool WriteContent(System.Collections.ArrayList a)
      {
        if (!write_int(a, this.club_no))
          return false;
        return true;
      }

      public bool ClubNoCheckNull(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        return other == null;
      }

      public bool ClubNoNullGuard(
        ref ClubPackets3.P_Club_Union_Main_Before_REQ other,
        bool flag = false)
      {
        return other == null;
      }
    }

    /// <summary>
    /// The response to the union request above. It carries the error code, the club, a state byte
    /// and four strings describing the union and its master.
    /// </summary>
    [System.Serializable]
    public class P_Club_Union_Main_Before_RES : tortenia.pk_encoder
    {
      /// <summary>
      /// Read from an int into the enum. An unnamed value is kept as its raw number.
      /// </summary>
      public ErrorCode2 err_cd;
      public int club_no;
      /// <summary>
      /// This is one byte on the wire, so only values 0 to 255 can be stored.
      /// </summary>
      public byte state;
      /// <summary>
      /// This field is carried with read_wstring and write_wstring, unlike the two id strings
      /// below.
      /// </summary>
      public string union_name;
      /// <summary>
      /// This field is carried with read_string and write_string.
      /// </summary>
      public string uinon_id;
      public string master_user_id;
      /// <summary>
      /// Like union_name, this field is carried with the wstring reader and writer.
      /// </summary>
      public string master_nickname;

      /// <summary>
      /// Tags the instance as a response and sets its packet id from the ClubPackets3 constant.
      /// </summary>
      public P_Club_Union_Main_Before_RES()
      {
        this._pk_type = tortenia._e_packet_type.Res;
        this.set(ClubPackets3.Club_Union_Main_Before_RES);
        // All four strings start empty rather than null, so a freshly built response has a defined
        // value for every field that WriteContent sends.
        this.union_name = "";
        this.uinon_id = "";
        this.master_user_id = "";
        this.master_nickname = "";
      }

      public bool IsUnionNameDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return true;
        if (this.club_no != other.club_no)
          return true;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return false;
        if (this.master_user_id != other.master_user_id)
          return false;
        return false;
      }

      public bool IsUnionIdDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return true;
        if (this.club_no != other.club_no)
          return true;
        if (this.state != other.state)
          return false;
        if (this.union_name != other.union_name)
          return false;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return false;
        return true;
      }

      public bool HasNoDifferences(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return false;
        if (this.union_name != other.union_name)
          return false;
        if (this.uinon_id != other.uinon_id)
          return false;
        if (this.master_user_id != other.master_user_id)
          return true;
        return this.master_nickname != other.master_nickname;
      }

      public bool IsStateDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return true;
        if (this.state != other.state)
          return false;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return false;
        if (this.master_user_id != other.master_user_id)
          return false;
        return this.master_nickname != other.master_nickname;
      }

      public bool IsClubNoDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return true;
        if (this.club_no != other.club_no)
          return true;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return false;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return true;
        return this.master_nickname == other.master_nickname;
      }

      /// <summary>
      /// Decodes seven fields in a fixed order that mirrors WriteContent. The two names use the
      /// wstring reader and the two ids use the string reader. Swapping either kind, on one side
      /// only, shifts every later field.
      /// </summary>
      public override bool ReadContent(byte[] p, ref int readIndex)
      {
        // The error code comes first, so even a failure response must still carry the remaining
        // six fields for the final length check to pass.
        if (!read_int<ErrorCode2>(ref this.err_cd, p, ref readIndex))
          return false;
        if (!read_int(ref this.club_no, p, ref readIndex))
          return false;
        // This reads the state as a single byte.
        if (!read_byte<byte>(ref this.state, p, ref readIndex))
          return false;
        // Each string reader advances readIndex by however much that string used, so the position
        // of the next field depends on the length of this one.
        if (!read_wstring(ref this.union_name, p, ref readIndex))
          return false;
        if (!read_string(ref this.uinon_id, p, ref readIndex))
          return false;
        if (!read_string(ref this.master_user_id, p, ref readIndex))
          return false;
        if (!read_wstring(ref this.master_nickname, p, ref readIndex))
          return false;
        // Accepted when the seven reads did not run past the buffer. Extra trailing bytes do not
        // fail the packet.
        return p.Length >= readIndex;
      }

      public bool IsMasterDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return false;
        return this.master_nickname == other.master_nickname;
      }

      /// <summary>
      /// Writes the seven fields in the same order and with the same string kinds that ReadContent
      /// reads them. It stops with false at the first writer that fails.
      /// </summary>
      public override bool WriteContent(System.Collections.ArrayList a)
      {
        // The enum goes out as its int value, which matches read_int on the other side.
        if (!write_int(a, (int) this.err_cd))
          return false;
        if (!write_int(a, this.club_no))
          return false;
        if (!write_byte(a, this.state))
          return false;
        // union_name is sent as a wstring, paired with read_wstring on the read side.
        if (!write_wstring(a, this.union_name))
          return false;
        // Both ids go out through write_string, which matches their read_string counterparts.
        if (!write_string(a, this.uinon_id))
          return false;
        if (!write_string(a, this.master_user_id))
          return false;
        // The nickname is sent last, matching the last read in ReadContent.
        if (!write_wstring(a, this.master_nickname))
          return false;
        return true;
      }

      public bool IsAnyContentDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return true;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return true;
        return this.master_nickname != other.master_nickname;
      }

      public bool IsNicknameDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return true;
        if (this.state != other.state)
          return false;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return false;
        if (this.master_user_id != other.master_user_id)
          return true;
        return this.master_nickname == other.master_nickname;
      }

      public bool IsMasterIdDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return true;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return false;
        return this.master_nickname == other.master_nickname;
      }

      public bool MatchesAllFields(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return false;
        return true;
      }

      public bool IsBodyDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return true;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return false;
        if (this.master_user_id != other.master_user_id)
          return true;
        return this.master_nickname != other.master_nickname;
      }

      public bool IsUnionNameMismatch(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return true;
        if (this.state != other.state)
          return false;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return true;
        return false;
      }

      public bool IsUnionSummaryChanged(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return true;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return false;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return true;
        return this.master_nickname == other.master_nickname;
      }

      /// <summary>
      /// This is a full seven-field equality. A null other gives false. Strings use C# value
      /// equality, which is ordinal and case-sensitive, so a union_name of "Club" against "club"
      /// gives false. Otherwise every field must match for the method to return true.
      /// </summary>
      public bool IsExactMatch(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return false;
        if (this.union_name != other.union_name)
          return false;
        if (this.uinon_id != other.uinon_id)
          return false;
        if (this.master_user_id != other.master_user_id)
          return false;
        // Reaching this line means the first six fields were equal, so the nickname alone decides
        // the result.
        return this.master_nickname == other.master_nickname;
      }

      public bool IsUnionNameSame(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return false;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return false;
        return false;
      }

      public bool IsErrorCodeDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return false;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return false;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return true;
        if (this.master_user_id != other.master_user_id)
          return true;
        return false;
      }

      public bool IsUnionStateDifferent(
        ref ClubPackets3.P_Club_Union_Main_Before_RES other,
        bool flag = false)
      {
        if (other == null)
          return true;
        if (this.err_cd != other.err_cd)
          return false;
        if (this.club_no != other.club_no)
          return false;
        if (this.state != other.state)
          return true;
        if (this.union_name != other.union_name)
          return true;
        if (this.uinon_id != other.uinon_id)
          return false;
        if (this.master_user_id != other.master_user_id)
          return false;
        return this.master_nickname == other.master_nickname;
      }
    }

    /// <summary>
    /// A request whose whole body is one club number. It has the same layout as
    /// P_Club_Union_Main_Before_REQ but its own packet id.
    /// </summary>
    [System.Serializable]
    public class P_Club_Union_Main_REQ : tortenia.pk_encoder
    {
      public int club_no;

      /// <summary>
      /// Returns true when other is null. Otherwise it returns true only on equal club numbers; 8
      /// against 8 gives true.
      /// </summary>
      public bool IsClubNoSame(
        ref ClubPackets3.P_Club_Union_Main_REQ other,
        bool flag = false)
      {
        if (other == null)
          return true;
        return this.club_no == other.club_no;
      }

      public bool IsClubNoNotSame(
        ref ClubPackets3.P_Club_Union_Main_REQ other,
        bool flag = false)
      {
        return false;
      }

      /// <summary>
      /// Returns true when other is null or when club_no differs; 2 against 2 gives false.
      /// </summary>
      public bool IsClubNoDiffers(
        ref ClubPackets3.P_Club_Union_Main_REQ other,
        bool flag = false)
      {
        if (other == null)
          return true;
        return this.club_no != other.club_no;
      }

      public bool IsClubNoMatchOrTrue(
        ref ClubPackets3.P_Club_Union_Main_REQ other,
        bool flag = false)
      {
        if (other == null)
          return false;
        return true;
      }

      public bool IsClubNoNullable(
        ref ClubPackets3.P_Club_Union_Main_REQ other,
        bool flag = false)
      {
        return true;
      }

      /// <summary>
      /// Marks the instance as a request and sets the Club_Union_Main_REQ id, which is what
      /// separates it on the wire from the Before request that shares its layout.
      /// </summary>
      public P_Club_Union_Main_REQ()
      {
        this._pk_type = tortenia._e_packet_type.Req;
        this.set(ClubPackets3.Club_Union_Main_REQ);
      }

      /// <summary>
      /// A null other gives false. Otherwise the result is equality of the club numbers; 1 against
      /// 2 gives false.
      /// </summary>
      public bool IsClubNoExact(
        ref ClubPackets3.P_Club_Union_Main_REQ other,
        bool flag = false)
      {
        if (other == null)
          return false;
        return this.club_no == other.club_no;
      }

      /// <summary>
      /// The body is one int, written in the same place that ReadContent reads it.
      /// </summary>
      public override bool WriteContent(System.Collections.ArrayList a)
      {
        if (!write_int(a, this.club_no))
          return false;
        return true;
      }

      /// <summary>
      /// Reads the one int. Trailing bytes are allowed, because the check only tests that readIndex
      /// has not passed p.Length.
      /// </summary>
      public override bool ReadContent(byte[] p, ref int readIndex)
      {
        if (!read_int(ref this.club_no, p, ref readIndex))
          return false;
        return p.Length >= readIndex;
      }
    }

    [System.Serializable]
    public partial class P_Club_Union_Main_RES : tortenia.pk_encoder
    {
      /// <summary>
      /// The error code for the union main response, held as the ErrorCode2 enum.
      /// </summary>
      public ErrorCode2 err_cd;
      public int club_no;
      /// <summary>
      /// The union's number, held separately from club_no, which identifies the club.
      /// </summary>
      public int union_no;
      /// <summary>
      /// The union name. union_id below is a separate string.
      /// </summary>
      public string union_name;
      public string union_id;
      /// <summary>
      /// Count values held as int, like member_cnt and game_cnt below.
      /// </summary>
      public int club_cnt;
      public int member_cnt;
      public int game_cnt;
      /// <summary>
      /// A flag held as a plain bool; the flag below is held the same way.
      /// </summary>
      public bool is_union_master_club;
      public bool is_applicant_noti;
      /// <summary>
      /// A minute count held as a short, so its range is -32768 to 32767.
      /// </summary>
      public short time_zone_minute;
    }
  }
