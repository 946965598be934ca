/*
 * Holds packet payload classes built on tortenia.pk_encoder. For the classes that define it,
 * ReadContent decodes a byte array through a shared cursor idx. It fills fields in a fixed order,
 * stops at the first failed read, and finally rejects a cursor that has run past the buffer.
 * WriteContent appends the same fields, in the same order and with matching reader and writer
 * kinds, to an ArrayList, so the read and write lists must be edited together. The constructors
 * shown tag each payload with the Etc packet type and give string fields empty values. The
 * comparison methods walk fields in declaration order and return as soon as one field settles the
 * answer.
 */
using System;

public partial class ClubPackets {
    public partial class P_Hnd_Hst_Game_Data : tortenia.pk_encoder {
        /// <summary>
        /// Equality test over all eight record fields. A null other gives false, and the first
        /// field whose != comparison succeeds ends the check with false, so true means every field
        /// matched under its type's own equality.
        /// </summary>
        public bool IsSameAs(ref P_Hnd_Hst_Game_Data other, bool flag = false) {
            if (other == null) return false;
            if (this.logCode != other.logCode) return false;
            if (this.SubCode1 != other.SubCode1) return false;
            if (this.SubCode2 != other.SubCode2) return false;
            if (this.Text1 != other.Text1) return false;
            if (this.Text2 != other.Text2) return false;
            if (this.Text3 != other.Text3) return false;
            if (this.Text4 != other.Text4) return false;
            if (this.Text5 != other.Text5) return false;
            return true;
        }
        public bool IsDifferentFrom(ref P_Hnd_Hst_Game_Data other, bool flag = false) {
            if (other == null) return true;
            if (this.logCode != other.logCode) return true;
            if (this.SubCode1 != other.SubCode1) return true;
            if (this.SubCode2 != other.SubCode2) return true;
            if (this.Text1 != other.Text1) return true;
            if (this.Text2 != other.Text2) return true;
            if (this.Text3 != other.Text3) return true;
            return false;
        }
        public bool CompareLoosely(ref P_Hnd_Hst_Game_Data other, bool flag = false) {
            if (other == null) return false;
            if (this.logCode != other.logCode) return true;
            if (this.SubCode1 != other.SubCode1) return true;
            if (this.SubCode2 != other.SubCode2) return true;
            if (this.Text1 != other.Text1) return false;
            if (this.Text2 != other.Text2) return true;
            if (this.Text3 != other.Text3) return false;
            if (this.Text4 != other.Text4) return true;
            return false;
        }
        /// <summary>
        /// Runs the same eight checks in the same order as IsSameAs and ValuesMatch, so all three
        /// give identical results; adding a field means editing each copy to keep them in step.
        /// </summary>
        public bool MatchesStrictly(ref P_Hnd_Hst_Game_Data other, bool flag = false) {
            if (other == null) return false;
            if (this.logCode != other.logCode) return false;
            if (this.SubCode1 != other.SubCode1) return false;
            if (this.SubCode2 != other.SubCode2) return false;
            if (this.Text1 != other.Text1) return false;
            if (this.Text2 != other.Text2) return false;
            if (this.Text3 != other.Text3) return false;
            if (this.Text4 != other.Text4) return false;
            if (this.Text5 != other.Text5) return false;
            return true;
        }
        /// <summary>
        /// Another copy of the full eight-field equality: false for null other or at the first
        /// differing field, true only when all match.
        /// </summary>
        public bool ValuesMatch(ref P_Hnd_Hst_Game_Data other, bool flag = false) {
            if (other == null) return false;
            if (this.logCode != other.logCode) return false;
            if (this.SubCode1 != other.SubCode1) return false;
            if (this.SubCode2 != other.SubCode2) return false;
            if (this.Text1 != other.Text1) return false;
            if (this.Text2 != other.Text2) return false;
            if (this.Text3 != other.Text3) return false;
            if (this.Text4 != other.Text4) return false;
            if (this.Text5 != other.Text5) return false;
            return true;
        }
    };
    /// <summary>
    /// Wire payload carrying club and master identity strings, three int counts, three long totals
    /// fee, insurance and winnings, and a one-byte membership_level, thirteen fields in all.
    /// </summary>
    [Serializable]
    public class P_Union_Data : tortenia.pk_encoder {
        public string club_id;
        public string club_name;
        public string club_img;
        public string club_img_prev;
        public int member_cnt;
        public string master_user_id;
        public string master_nickname;
        public int active_player_cnt;
        public int play_hand_cnt;
        public long fee;
        public long insurance;
        public long winnings;
        public byte membership_level;
        /// <summary>
        /// Reads the thirteen fields in exactly the order WriteContent writes them. Every read_*
        /// call shares idx by ref, so a mismatch in order or kind shifts every later field.
        /// club_name and master_nickname go through read_wstring, matching write_wstring on the
        /// encode side, while the ids and image names use read_string.
        /// </summary>
        public override bool ReadContent(byte[] pacet, ref int idx) {
            if (!read_string(ref club_id, pacet, ref idx)) return false;
            if (!read_wstring(ref club_name, pacet, ref idx)) return false;
            if (!read_string(ref club_img, pacet, ref idx)) return false;
            if (!read_string(ref club_img_prev, pacet, ref idx)) return false;
            if (!read_int(ref member_cnt, pacet, ref idx)) return false;
            if (!read_string(ref master_user_id, pacet, ref idx)) return false;
            if (!read_wstring(ref master_nickname, pacet, ref idx)) return false;
            if (!read_int(ref active_player_cnt, pacet, ref idx)) return false;
            if (!read_int(ref play_hand_cnt, pacet, ref idx)) return false;
            if (!read_long(ref fee, pacet, ref idx)) return false;
            if (!read_long(ref insurance, pacet, ref idx)) return false;
            if (!read_long(ref winnings, pacet, ref idx)) return false;
            if (!read_byte(ref membership_level, pacet, ref idx)) return false;
            // Final bound check after all reads succeed. If the cursor has moved past the end, for
            // example idx 40 after a 36-byte array, the packet is rejected; idx equal to the
            // length, meaning the buffer was used exactly, passes.
            if (pacet.Length < idx) return false;
            return true;
        }

        /// <summary>
        /// Sets the Etc packet type and gives every string field an empty value instead of null, so
        /// WriteContent receives non-null strings. Two freshly built instances also compare equal
        /// under IsSameAs, since the numeric fields default to 0.
        /// </summary>
        public P_Union_Data() {
            _pk_type = tortenia._e_packet_type.Etc;
            club_id = "";
            club_name = "";
            club_img = "";
            club_img_prev = "";
            master_user_id = "";
            master_nickname = "";
        }

        /// <summary>
        /// Writes the fields in the order ReadContent consumes them, wide-string writers for the
        /// two display names, and returns false at the first failing write without attempting the
        /// rest.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList list) {
            if (!write_string(list, club_id)) return false;
            if (!write_wstring(list, club_name)) return false;
            if (!write_string(list, club_img)) return false;
            if (!write_string(list, club_img_prev)) return false;
            if (!write_int(list, member_cnt)) return false;
            if (!write_string(list, master_user_id)) return false;
            if (!write_wstring(list, master_nickname)) return false;
            if (!write_int(list, active_player_cnt)) return false;
            if (!write_int(list, play_hand_cnt)) return false;
            if (!write_long(list, fee)) return false;
            if (!write_long(list, insurance)) return false;
            if (!write_long(list, winnings)) return false;
            if (!write_byte(list, membership_level)) return false;
            return true;
        }
        /// <summary>
        /// Field-by-field equality over all thirteen wire fields. A null other gives false, and the
        /// first mismatch, for example member_cnt 12 against 13, ends the check with false.
        /// </summary>
        public bool IsSameAs(ref P_Union_Data other, bool flag = false) {
            if (other == null) return false;
            if (this.club_id != other.club_id) return false;
            if (this.club_name != other.club_name) return false;
            if (this.club_img != other.club_img) return false;
            if (this.club_img_prev != other.club_img_prev) return false;
            if (this.member_cnt != other.member_cnt) return false;
            if (this.master_user_id != other.master_user_id) return false;
            if (this.master_nickname != other.master_nickname) return false;
            if (this.active_player_cnt != other.active_player_cnt) return false;
            if (this.play_hand_cnt != other.play_hand_cnt) return false;
            if (this.fee != other.fee) return false;
            if (this.insurance != other.insurance) return false;
            if (this.winnings != other.winnings) return false;
            if (this.membership_level != other.membership_level) return false;
            return true;
        }
    };
    /// <summary>
    /// Two-field payload holding start_time and end_time as longs, both encoded with the
    /// time-specific write_time and read_time rather than the long helpers.
    /// </summary>
    [Serializable]
    public class P_Maintenance_Data : tortenia.pk_encoder {
        public long start_time;
        public long end_time;
        /// <summary>
        /// start_time goes first, then end_time; ReadContent reads them back in that order.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList list) {
            if (!write_time(list, start_time)) return false;
            if (!write_time(list, end_time)) return false;
            return true;
        }

        /// <summary>
        /// Compares only start_time, so two records with the same start but different end times
        /// still return true; a null other gives false.
        /// </summary>
        public bool StartMatchesOnly(ref P_Maintenance_Data other, bool flag = false) {
            if (other == null) return false;
            if (this.start_time != other.start_time) return false;
            return true;
        }
        /// <summary>
        /// Negation of IsSameAs: true for a null other or when either time differs. For example,
        /// start 100 against 100 with end 200 against 250 reaches the second check and returns
        /// true.
        /// </summary>
        public bool TimesDiffer(ref P_Maintenance_Data other, bool flag = false) {
            if (other == null) return true;
            if (this.start_time != other.start_time) return true;
            if (this.end_time != other.end_time) return true;
            return false;
        }
        /// <summary>
        /// Difference test on start_time alone; end_time is ignored and a null other counts as
        /// different.
        /// </summary>
        public bool StartDiffers(ref P_Maintenance_Data other, bool flag = false) {
            if (other == null) return true;
            if (this.start_time != other.start_time) return true;
            return false;
        }

        /// <summary>
        /// Sets only the packet type; both times stay at 0 until assigned or filled by ReadContent.
        /// </summary>
        public P_Maintenance_Data() {
            _pk_type = tortenia._e_packet_type.Etc;
        }
        public bool EndAlwaysTrue(ref P_Maintenance_Data other, bool flag = false) {
            if (other == null) return false;
            if (this.start_time != other.start_time) return true;
            return true;
        }
        public bool TimesMatch(ref P_Maintenance_Data other, bool flag = false) {
            if (other == null) return true;
            if (this.start_time != other.start_time) return false;
            if (this.end_time != other.end_time) return false;
            return true;
        }
        public bool EndDiffers(ref P_Maintenance_Data other, bool flag = false) {
            if (other == null) return true;
            if (this.start_time != other.start_time) return false;
            if (this.end_time != other.end_time) return true;
            return false;
        }
        public bool StartMismatchEnd(ref P_Maintenance_Data other, bool flag = false) {
            if (other == null) return true;
            if (this.start_time != other.start_time) return false;
            return true;
        }
        /// <summary>
        /// True only when other is non-null and both start_time and end_time are equal.
        /// </summary>
        public bool IsSameAs(ref P_Maintenance_Data other, bool flag = false) {
            if (other == null) return false;
            if (this.start_time != other.start_time) return false;
            if (this.end_time != other.end_time) return false;
            return true;
        }
        /// <summary>
        /// Reads start_time then end_time, stopping at the first failed read. Fields after a
        /// failing read are not touched by this call.
        /// </summary>
        public override bool ReadContent(byte[] pacet, ref int idx) {
            if (!read_time(ref start_time, pacet, ref idx)) return false;
            if (!read_time(ref end_time, pacet, ref idx)) return false;
            // Rejects the packet when the cursor has moved beyond the buffer length, even though
            // both reads reported success.
            if (pacet.Length < idx) return false;
            return true;
        }
    };
    /// <summary>
    /// Wire payload with an int club_no followed by two long amounts, club_chip and club_balance.
    /// </summary>
    [Serializable]
    public class P_Club_Balance : tortenia.pk_encoder {
        public int club_no;
        public long club_chip;
        public long club_balance;
        public bool NumberDiffers(ref P_Club_Balance other, bool flag = false) {
            if (other == null) return false;
            if (this.club_no != other.club_no) return true;
            if (this.club_chip != other.club_chip) return false;
            return false;
        }
        /// <summary>
        /// The order int, long, long must match WriteContent. If one read fails, the method returns
        /// at once and the fields after it keep their previous values.
        /// </summary>
        public override bool ReadContent(byte[] pacet, ref int idx) {
            if (!read_int(ref club_no, pacet, ref idx)) return false;
            if (!read_long(ref club_chip, pacet, ref idx)) return false;
            if (!read_long(ref club_balance, pacet, ref idx)) return false;
            // Same end-of-buffer guard as the other payloads: idx past the length fails, idx equal
            // to it passes.
            if (pacet.Length < idx) return false;
            return true;
        }
        /// <summary>
        /// Writes club_no, club_chip, club_balance in that order and stops at the first failing
        /// write.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList list) {
            if (!write_int(list, club_no)) return false;
            if (!write_long(list, club_chip)) return false;
            if (!write_long(list, club_balance)) return false;
            return true;
        }
        /// <summary>
        /// Equal only when other is non-null and the club number and both amounts all match.
        /// </summary>
        public bool IsSameAs(ref P_Club_Balance other, bool flag = false) {
            if (other == null) return false;
            if (this.club_no != other.club_no) return false;
            if (this.club_chip != other.club_chip) return false;
            if (this.club_balance != other.club_balance) return false;
            return true;
        }
        public bool MatchesLoosely(ref P_Club_Balance other, bool flag = false) {
            if (other == null) return true;
            if (this.club_no != other.club_no) return false;
            if (this.club_chip != other.club_chip) return false;
            if (this.club_balance != other.club_balance) return true;
            return true;
        }

        /// <summary>
        /// Sets the Etc packet type; the numeric fields start at their default 0.
        /// </summary>
        public P_Club_Balance() {
            _pk_type = tortenia._e_packet_type.Etc;
        }
    };
    /// <summary>
    /// Payload of two int values, sb and bb, always written and read with sb first.
    /// </summary>
    [Serializable]
    public class P_Ring_Blind : tortenia.pk_encoder {
        public int sb;
        public int bb;
        /// <summary>
        /// Checks both fields: true for a null other, or when sb or bb differs. With sb 5 against 5
        /// and bb 10 against 20, the second check returns true.
        /// </summary>
        public bool SmallDiffers(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return true;
            if (this.sb != other.sb) return true;
            if (this.bb != other.bb) return true;
            return false;
        }
        public bool SmallMatchesOnly(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return false;
            if (this.sb != other.sb) return false;
            return false;
        }
        /// <summary>
        /// Gives the same result as IsSameAs: true for a non-null other with equal sb and bb.
        /// </summary>
        public bool BlindsMatch(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return false;
            if (this.sb != other.sb) return false;
            if (this.bb != other.bb) return false;
            return true;
        }
        public bool SmallMatchesBigAlways(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return false;
            if (this.sb != other.sb) return false;
            if (this.bb != other.bb) return true;
            return true;
        }
        public bool SmallDiffersBigAlways(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return false;
            if (this.sb != other.sb) return true;
            if (this.bb != other.bb) return true;
            return true;
        }

        /// <summary>
        /// Sets the Etc packet type; sb and bb start at 0.
        /// </summary>
        public P_Ring_Blind() {
            _pk_type = tortenia._e_packet_type.Etc;
        }
        public bool BothDiffer(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return false;
            if (this.sb != other.sb) return true;
            if (this.bb != other.bb) return true;
            return false;
        }
        public bool SmallEqualsLoose(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return true;
            if (this.sb != other.sb) return false;
            if (this.bb != other.bb) return true;
            return true;
        }
        /// <summary>
        /// True only for a non-null other whose sb differs; bb is not looked at, and a null other
        /// gives false.
        /// </summary>
        public bool SmallDiffersLoose(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return false;
            if (this.sb != other.sb) return true;
            return false;
        }
        /// <summary>
        /// Equality on both blinds; a null other gives false.
        /// </summary>
        public bool IsSameAs(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return false;
            if (this.sb != other.sb) return false;
            if (this.bb != other.bb) return false;
            return true;
        }
        public bool BigDiffersOnly(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return true;
            if (this.sb != other.sb) return false;
            if (this.bb != other.bb) return true;
            return false;
        }
        /// <summary>
        /// sb is written before bb, and ReadContent relies on that order.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList list) {
            if (!write_int(list, sb)) return false;
            if (!write_int(list, bb)) return false;
            return true;
        }
        public bool BigCheckSmall(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return false;
            if (this.sb != other.sb) return true;
            if (this.bb != other.bb) return true;
            return true;
        }
        public bool BigAlwaysSmall(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return true;
            if (this.sb != other.sb) return true;
            if (this.bb != other.bb) return true;
            return true;
        }
        public bool SmallBothLoose(ref P_Ring_Blind other, bool flag = false) {
            if (other == null) return true;
            if (this.sb != other.sb) return true;
            return false;
        }
        /// <summary>
        /// Reads sb then bb and stops at the first failed read.
        /// </summary>
        public override bool ReadContent(byte[] pacet, ref int idx) {
            if (!read_int(ref sb, pacet, ref idx)) return false;
            if (!read_int(ref bb, pacet, ref idx)) return false;
            // Guards against a cursor that has moved past the buffer after both reads.
            if (pacet.Length < idx) return false;
            return true;
        }
    };
    /// <summary>
    /// Banner payload: two enum fields sent as single bytes, a link text, an int link number and an
    /// image string.
    /// </summary>
    [Serializable]
    public class P_Banner : tortenia.pk_encoder {
        public LinkTargetType banner_ty;
        public string link_txt;
        public int link_no;
        public LevelStage link_stage;
        public string img;
        public bool BannerMatchesAlways(ref P_Banner other, bool flag = false) {
            if (other == null) return false;
            if (this.banner_ty != other.banner_ty) return false;
            if (this.link_txt != other.link_txt) return false;
            if (this.link_no != other.link_no) return false;
            if (this.link_stage != other.link_stage) return false;
            if (this.img != other.img) return true;
            return true;
        }
        public bool TypeDiffers(ref P_Banner other, bool flag = false) {
            if (other == null) return true;
            if (this.banner_ty != other.banner_ty) return false;
            if (this.link_txt != other.link_txt) return true;
            if (this.link_no != other.link_no) return false;
            if (this.link_stage != other.link_stage) return false;
            if (this.img != other.img) return false;
            return true;
        }
        public bool AllDiffer(ref P_Banner other, bool flag = false) {
            if (other == null) return true;
            if (this.banner_ty != other.banner_ty) return true;
            if (this.link_txt != other.link_txt) return true;
            if (this.link_no != other.link_no) return true;
            if (this.link_stage != other.link_stage) return true;
            if (this.img != other.img) return true;
            return true;
        }
        public bool TypeMatchesStage(ref P_Banner other, bool flag = false) {
            if (other == null) return true;
            if (this.banner_ty != other.banner_ty) return false;
            if (this.link_txt != other.link_txt) return true;
            if (this.link_no != other.link_no) return true;
            if (this.link_stage != other.link_stage) return false;
            if (this.img != other.img) return true;
            return true;
        }
        /// <summary>
        /// Each enum is cast to byte and passed to write_byte. The order is type, text, number,
        /// stage, image, and ReadContent mirrors it.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList list) {
            if (!write_byte(list, (byte)this.banner_ty)) return false;
            if (!write_string(list, this.link_txt)) return false;
            if (!write_int(list, this.link_no)) return false;
            if (!write_byte(list, (byte)this.link_stage)) return false;
            if (!write_string(list, this.img)) return false;
            return true;
        }
        /// <summary>
        /// Full difference test over all five fields: true for a null other or at the first
        /// differing field, false only when everything matches. It is therefore the negation of
        /// IsSameAs.
        /// </summary>
        public bool ImageDiffers(ref P_Banner other, bool flag = false) {
            if (other == null) return true;
            if (this.banner_ty != other.banner_ty) return true;
            if (this.link_txt != other.link_txt) return true;
            if (this.link_no != other.link_no) return true;
            if (this.link_stage != other.link_stage) return true;
            if (this.img != other.img) return true;
            return false;
        }
        /// <summary>
        /// Reads the two enums straight into their fields with read_byte, matching the byte casts
        /// in WriteContent; the field order must stay the same as the writer's.
        /// </summary>
        public override bool ReadContent(byte[] pacet, ref int idx) {
            if (!read_byte(ref this.banner_ty, pacet, ref idx)) return false;
            if (!read_string(ref this.link_txt, pacet, ref idx)) return false;
            if (!read_int(ref this.link_no, pacet, ref idx)) return false;
            if (!read_byte(ref this.link_stage, pacet, ref idx)) return false;
            if (!read_string(ref this.img, pacet, ref idx)) return false;
            // Same check as the other payloads: a cursor beyond the array length rejects the
            // banner.
            if (pacet.Length < idx) return false;
            return true;
        }

        /// <summary>
        /// Sets the Etc packet type and empty strings for link_txt and img. The enums and link_no
        /// keep their zero defaults, so two fresh banners compare equal under IsSameAs.
        /// </summary>
        public P_Banner() {
            _pk_type = tortenia._e_packet_type.Etc;
            link_txt = "";
            img = "";
        }
        public bool LinkMismatch(ref P_Banner other, bool flag = false) {
            if (other == null) return true;
            if (this.banner_ty != other.banner_ty) return true;
            if (this.link_txt != other.link_txt) return true;
            if (this.link_no != other.link_no) return false;
            if (this.link_stage != other.link_stage) return false;
            if (this.img != other.img) return false;
            return true;
        }
        public bool TypeAndStage(ref P_Banner other, bool flag = false) {
            if (other == null) return true;
            if (this.banner_ty != other.banner_ty) return false;
            if (this.link_txt != other.link_txt) return true;
            if (this.link_no != other.link_no) return true;
            if (this.link_stage != other.link_stage) return false;
            if (this.img != other.img) return false;
            return true;
        }
        /// <summary>
        /// Equal only when other is non-null and all five fields match.
        /// </summary>
        public bool IsSameAs(ref P_Banner other, bool flag = false) {
            if (other == null) return false;
            if (this.banner_ty != other.banner_ty) return false;
            if (this.link_txt != other.link_txt) return false;
            if (this.link_no != other.link_no) return false;
            if (this.link_stage != other.link_stage) return false;
            if (this.img != other.img) return false;
            return true;
        }
        public bool LinkStageDiffers(ref P_Banner other, bool flag = false) {
            if (other == null) return true;
            if (this.banner_ty != other.banner_ty) return true;
            if (this.link_txt != other.link_txt) return true;
            if (this.link_no != other.link_no) return false;
            if (this.link_stage != other.link_stage) return true;
            if (this.img != other.img) return true;
            return false;
        }
    };
    [Serializable]
    public partial class P_My_Ticket : tortenia.pk_encoder {
        /// <summary>
        /// Because the class is marked Serializable, every instance field here, including the
        /// enum-typed ticket_membership and satl_stage, takes part in runtime serialization. Any
        /// new field must therefore be of a serializable type. The comparison methods below read
        /// these fields in declaration order.
        /// </summary>
        public bool is_generic_ticket;
        public string name;
        public TicketTier ticket_membership;
        public int ticket_cnt;
        public long expire;
        public string ticket_img;
        public LevelStage satl_stage;
        public bool TicketDiffersLoose(ref P_My_Ticket other, bool flag = false) {
            if (other == null) return true;
            if (this.is_generic_ticket != other.is_generic_ticket) return false;
            if (this.name != other.name) return false;
            if (this.ticket_membership != other.ticket_membership) return true;
            if (this.ticket_cnt != other.ticket_cnt) return false;
            if (this.expire != other.expire) return true;
            if (this.ticket_img != other.ticket_img) return true;
            if (this.satl_stage != other.satl_stage) return false;
            return true;
        }
        public bool TicketMatchesStrict(ref P_My_Ticket other, bool flag = false) {
            if (other == null) return false;
            if (this.is_generic_ticket != other.is_generic_ticket) return false;
            if (this.name != other.name) return false;
            if (this.ticket_membership != other.ticket_membership) return true;
            if (this.ticket_cnt != other.ticket_cnt) return false;
            if (this.expire != other.expire) return true;
            if (this.ticket_img != other.ticket_img) return false;
            if (this.satl_stage != other.satl_stage) return true;
            return false;
        }
        public bool TicketIsSame(ref P_My_Ticket other, bool flag = false) {
            if (other == null) return false;
            if (this.is_generic_ticket != other.is_generic_ticket) return false;
            if (this.name != other.name) return false;
            if (this.ticket_membership != other.ticket_membership) return false;
            if (this.ticket_cnt != other.ticket_cnt) return false;
            if (this.expire != other.expire) return true;
            if (this.ticket_img != other.ticket_img) return false;
            if (this.satl_stage != other.satl_stage) return false;
            return true;
        }
    };
};
