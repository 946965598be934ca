/*
 * Adds hand-written members to PokerMessages packet classes that carry smart HUD profile
 * statistics. Each class derives from tortenia.pk_encoder and sets its packet type to Etc in its
 * constructor. WriteContent appends the fields to an ArrayList through static write helpers, and
 * ReadContent fills the same fields from a byte array while advancing a shared offset; both stop
 * at the first helper that reports failure. The sequence of fields and the helper used for each
 * one make up the wire layout. The many comparison methods walk the fields in declaration order
 * and return a preset boolean at the first field that differs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class PokerMessages {

    public partial class P_Profile_SmartHud_Stat : tortenia.pk_encoder {

        /// <summary>
        /// The returned value depends on which field is the first to differ, so do not reorder
        /// these checks or treat this as an ordinary equality test.
        /// </summary>
        public bool DiffersFrom(ref PokerMessages.P_Profile_SmartHud_Stat other, bool strict = false) {
            // A null other returns true. Then true comes back at a difference in hand_cnt, PerBps,
            // AtsBps, cbet_bps or stage-1 tickets, and false at a difference in VpipBps,
            // ThreeBetBps, tour_total_prize or the stage-2 or final tickets. Fully equal messages
            // give true. For example, two messages that differ only in VpipBps give false.
            if (other == null) {
                return true;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return true;
            }
            if (this.VpipBps != other.VpipBps) {
                return false;
            }
            if (this.PerBps != other.PerBps) {
                return true;
            }
            if (this.AtsBps != other.AtsBps) {
                return true;
            }
            if (this.ThreeBetBps != other.ThreeBetBps) {
                return false;
            }
            if (this.cbet_bps != other.cbet_bps) {
                return true;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return false;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes the fields in the same order ReadContent reads them. The receiver parses by
        /// position, so the two methods must change together.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            // hand_cnt is written first, so the packet for this type always begins with this
            // value.
            if (!tortenia.pk_encoder.write_int(output, this.hand_cnt)) {
                // Returning here means none of the later fields are written for this call.
                return false;
            }
            // The five ushort rates follow in the order VpipBps, PerBps, AtsBps, ThreeBetBps,
            // cbet_bps, which matches the reads in ReadContent.
            if (!tortenia.pk_encoder.write_ushort(output, this.VpipBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.PerBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.AtsBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.ThreeBetBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.cbet_bps)) {
                return false;
            }
            // tour_total_prize is a long, while the ticket counts after it are ints. Swapping a
            // write helper changes the byte layout the reader expects.
            if (!tortenia.pk_encoder.write_long(output, this.tour_total_prize)) {
                return false;
            }
            // The three ticket counts are written as ints in stage1, stage2, final order, which is
            // the order ReadContent uses.
            if (!tortenia.pk_encoder.write_int(output, this.tour_pub_stage1_ticket_cnt)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.tour_pub_stage2_ticket_cnt)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.tour_pub_stageFinal_ticket_cnt)) {
                return false;
            }
            // Reached only when all ten write helpers reported success.
            return true;
        }
        /// <summary>
        /// A null other returns false, and so does a difference in hand_cnt. VpipBps, PerBps,
        /// AtsBps, cbet_bps and stage-1 tickets return true when they differ; ThreeBetBps,
        /// tour_total_prize, stage-2 and final tickets return false. Fully equal messages give
        /// true.
        /// </summary>
        public bool DiffersFromPrevious(ref PokerMessages.P_Profile_SmartHud_Stat other, bool strict = false) {
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return false;
            }
            if (this.VpipBps != other.VpipBps) {
                return true;
            }
            if (this.PerBps != other.PerBps) {
                return true;
            }
            if (this.AtsBps != other.AtsBps) {
                return true;
            }
            if (this.ThreeBetBps != other.ThreeBetBps) {
                return false;
            }
            if (this.cbet_bps != other.cbet_bps) {
                return true;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return false;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads the fields in the same order WriteContent writes them. Each read advances offset,
        /// and the method stops at the first read that fails, leaving the fields already read
        /// populated.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            // Each read assigns through ref, so a failure at any step leaves that field and all
            // fields after it holding whatever values they had before the call.
            if (!tortenia.pk_encoder.read_int<int>(ref this.hand_cnt, buffer, ref offset)) {
                return false;
            }
            // The five rate reads use read_ushort<ushort>, matching the five write_ushort calls in
            // WriteContent.
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.VpipBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.PerBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.AtsBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.ThreeBetBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.cbet_bps, buffer, ref offset)) {
                return false;
            }
            // read_long is called without a type argument, unlike the int and ushort reads around
            // it. Keep it paired with write_long on the writing side.
            if (!tortenia.pk_encoder.read_long(ref this.tour_total_prize, buffer, ref offset)) {
                return false;
            }
            // The ticket counts are read as ints in the same stage1, stage2, final order in which
            // they are written.
            if (!tortenia.pk_encoder.read_int<int>(ref this.tour_pub_stage1_ticket_cnt, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tour_pub_stage2_ticket_cnt, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.tour_pub_stageFinal_ticket_cnt, buffer, ref offset)) {
                return false;
            }
            // This succeeds only while offset has not moved past the end of the buffer. Bytes left
            // over after the last field are not treated as an error.
            if (buffer.Length >= offset) {
                return true;
            }
            return false;
        }
        public bool DiffersFromSnapshot(ref PokerMessages.P_Profile_SmartHud_Stat other, bool strict = false) {
            // A null other returns false. True comes back at a difference in hand_cnt, PerBps,
            // ThreeBetBps, stage-2 or final tickets; false at VpipBps, AtsBps, cbet_bps,
            // tour_total_prize or stage-1 tickets. Fully equal messages give false. For example, a
            // difference only in AtsBps gives false.
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return true;
            }
            if (this.VpipBps != other.VpipBps) {
                return false;
            }
            if (this.PerBps != other.PerBps) {
                return true;
            }
            if (this.AtsBps != other.AtsBps) {
                return false;
            }
            if (this.ThreeBetBps != other.ThreeBetBps) {
                return true;
            }
            if (this.cbet_bps != other.cbet_bps) {
                return false;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return false;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Every message in this file marks itself with the _pt_robot packet type when it is
        /// constructed.
        /// </summary>
        public P_Profile_SmartHud_Stat() {
            // Sets the type to tortenia._e_packet_type.Etc, the value all four constructors in
            // this file use.
            this._pk_type = tortenia._e_packet_type.Etc;
        }
        public bool DiffersFromBaseline(ref PokerMessages.P_Profile_SmartHud_Stat other, bool strict = false) {
            // A null other returns false. True comes back only at a difference in hand_cnt, AtsBps
            // or stage-2 tickets; every other differing field returns false, and the last line
            // below returns false as well.
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return true;
            }
            if (this.VpipBps != other.VpipBps) {
                return false;
            }
            if (this.PerBps != other.PerBps) {
                return false;
            }
            if (this.AtsBps != other.AtsBps) {
                return true;
            }
            if (this.ThreeBetBps != other.ThreeBetBps) {
                return false;
            }
            if (this.cbet_bps != other.cbet_bps) {
                return false;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return false;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return true;
            }
            // Because of && false, this line always yields false, whether or not the final ticket
            // counts match. So two fully equal messages give false here.
            return this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt && false;
        }
        /// <summary>
        /// Succeeds only when all ten serialized fields are equal. A null other counts as no match.
        /// </summary>
        public bool MatchesExactly(ref PokerMessages.P_Profile_SmartHud_Stat other, bool strict = false) {
            // The fields are checked in wire order, so a mismatch in hand_cnt ends the call before
            // any rate or tournament field is compared.
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return false;
            }
            if (this.VpipBps != other.VpipBps) {
                return false;
            }
            if (this.PerBps != other.PerBps) {
                return false;
            }
            if (this.AtsBps != other.AtsBps) {
                return false;
            }
            if (this.ThreeBetBps != other.ThreeBetBps) {
                return false;
            }
            if (this.cbet_bps != other.cbet_bps) {
                return false;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return false;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return false;
            }
            return true;
        }
        public bool DiffersInTotals(ref PokerMessages.P_Profile_SmartHud_Stat other, bool strict = false) {
            // A null other returns true. True also comes back at a difference in PerBps,
            // tour_total_prize or stage-1 tickets. A difference in hand_cnt, VpipBps, AtsBps,
            // ThreeBetBps, cbet_bps or stage-2 tickets returns false.
            if (other == null) {
                return true;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return false;
            }
            if (this.VpipBps != other.VpipBps) {
                return false;
            }
            if (this.PerBps != other.PerBps) {
                return true;
            }
            if (this.AtsBps != other.AtsBps) {
                return false;
            }
            if (this.ThreeBetBps != other.ThreeBetBps) {
                return false;
            }
            if (this.cbet_bps != other.cbet_bps) {
                return false;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return true;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            // The && false makes this line always false, so fully equal messages also give false.
            return this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt && false;
        }
    }

    /// <summary>
    /// This is the player's own statistics message. It carries the same first six fields as
    /// P_Profile_SmartHud_Stat, followed by flop, turn and showdown values, and has no tournament
    /// fields.
    /// </summary>
    [Serializable]
    public class P_Profile_Self_SmartHud_Stat : tortenia.pk_encoder {

        /// <summary>
        /// hand_cnt is the only int field; every field after it is a ushort. The field order here
        /// matches the wire order used by ReadContent and WriteContent.
        /// </summary>
        public int hand_cnt;
        public ushort VpipBps;
        public ushort PerBps;
        public ushort AtsBps;
        public ushort ThreeBetBps;
        public ushort cbet_bps;
        /// <summary>
        /// The four flop rates come before the four turn rates, each group in cb, fcb, ccb, rcb
        /// order, and both ReadContent and WriteContent follow this same sequence.
        /// </summary>
        public ushort flop_cb_bps;
        public ushort flop_fcb_bps;
        public ushort flop_ccb_bps;
        public ushort flop_rcb_bps;
        public ushort turn_cb_bps;
        public ushort turn_fcb_bps;
        public ushort turn_ccb_bps;
        public ushort turn_rcb_bps;
        /// <summary>
        /// These three rates are the last fields on the wire for this message.
        /// </summary>
        public ushort WtsdBps;
        public ushort WmsdBps;
        public ushort TafBps;
        /// <summary>
        /// Reads hand_cnt, the five shared ushorts, eight flop/turn ushorts, and then WtsdBps,
        /// WmsdBps and TafBps. This order must stay identical to WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            // Seventeen sequential reads follow. A failure at any step returns false and leaves
            // that field and the ones after it with their previous values.
            if (!tortenia.pk_encoder.read_int<int>(ref this.hand_cnt, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.VpipBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.PerBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.AtsBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.ThreeBetBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.cbet_bps, buffer, ref offset)) {
                return false;
            }
            // The flop group starts here, right after the six fields shared with
            // P_Profile_SmartHud_Stat.
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.flop_cb_bps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.flop_fcb_bps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.flop_ccb_bps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.flop_rcb_bps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.turn_cb_bps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.turn_fcb_bps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.turn_ccb_bps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.turn_rcb_bps, buffer, ref offset)) {
                return false;
            }
            // WtsdBps, WmsdBps and TafBps close the read sequence, after the turn group.
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.WtsdBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.WmsdBps, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_ushort<ushort>(ref this.TafBps, buffer, ref offset)) {
                return false;
            }
            // Succeeds only while offset is still within the buffer. Extra trailing bytes are
            // accepted.
            if (buffer.Length >= offset) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Mirrors ReadContent field for field. Adding a field means adding it at the same position
        /// in both methods.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            // One int followed by sixteen ushorts, with no list and no tournament fields.
            if (!tortenia.pk_encoder.write_int(output, this.hand_cnt)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.VpipBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.PerBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.AtsBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.ThreeBetBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.cbet_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.flop_cb_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.flop_fcb_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.flop_ccb_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.flop_rcb_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.turn_cb_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.turn_fcb_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.turn_ccb_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.turn_rcb_bps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.WtsdBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.WmsdBps)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_ushort(output, this.TafBps)) {
                return false;
            }
            // Reached only when all seventeen write helpers succeeded.
            return true;
        }
        public P_Profile_Self_SmartHud_Stat() {
            // Unlike the Ring and Tour constructors, this one has no list field to create; it only
            // sets the packet type.
            this._pk_type = tortenia._e_packet_type.Etc;
        }
        /// <summary>
        /// Compares all seventeen fields. It returns false on null or on the first field that
        /// differs.
        /// </summary>
        public bool SelfMatchesExactly(ref PokerMessages.P_Profile_Self_SmartHud_Stat other, bool strict = false) {
            // The comparison follows the wire order, from hand_cnt through TafBps, and stops at
            // the first mismatch.
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return false;
            }
            if (this.VpipBps != other.VpipBps) {
                return false;
            }
            if (this.PerBps != other.PerBps) {
                return false;
            }
            if (this.AtsBps != other.AtsBps) {
                return false;
            }
            if (this.ThreeBetBps != other.ThreeBetBps) {
                return false;
            }
            if (this.cbet_bps != other.cbet_bps) {
                return false;
            }
            if (this.flop_cb_bps != other.flop_cb_bps) {
                return false;
            }
            if (this.flop_fcb_bps != other.flop_fcb_bps) {
                return false;
            }
            if (this.flop_ccb_bps != other.flop_ccb_bps) {
                return false;
            }
            if (this.flop_rcb_bps != other.flop_rcb_bps) {
                return false;
            }
            if (this.turn_cb_bps != other.turn_cb_bps) {
                return false;
            }
            if (this.turn_fcb_bps != other.turn_fcb_bps) {
                return false;
            }
            if (this.turn_ccb_bps != other.turn_ccb_bps) {
                return false;
            }
            if (this.turn_rcb_bps != other.turn_rcb_bps) {
                return false;
            }
            if (this.WtsdBps != other.WtsdBps) {
                return false;
            }
            if (this.WmsdBps != other.WmsdBps) {
                return false;
            }
            if (this.TafBps != other.TafBps) {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Ring summary message: two int counters followed by a list of P_SmartHud_bestWorst entries.
    /// </summary>
    [Serializable]
    public class P_Profile_SmartHud_Ring : tortenia.pk_encoder {

        /// <summary>
        /// Both counters are written and read as ints, ahead of the list.
        /// </summary>
        public int hand_cnt;
        public int won_cnt;
        /// <summary>
        /// The constructor sets this to an empty list, so a freshly built message writes an empty
        /// list rather than null.
        /// </summary>
        public List<PokerPackets.P_SmartHud_bestWorst> datas;
        /// <summary>
        /// A null other returns false, and so does a difference in hand_cnt. Otherwise the || true
        /// on the last line makes the result true whether or not won_cnt matches. For example,
        /// equal hand_cnt with won_cnt of 3 and 4 gives true.
        /// </summary>
        public bool RingDiffersFromSnapshot(ref PokerMessages.P_Profile_SmartHud_Ring other, bool strict = false) {
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return false;
            }
            // The || true means this line always returns true, so won_cnt never changes the
            // result.
            return this.won_cnt == other.won_cnt || true;
        }
        /// <summary>
        /// A null other returns false. Any non-null other returns true: a differing hand_cnt
        /// returns true directly, and otherwise the last line is forced true.
        /// </summary>
        public bool RingDiffersFromPrevious(ref PokerMessages.P_Profile_SmartHud_Ring other, bool strict = false) {
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return true;
            }
            return this.won_cnt == other.won_cnt || true;
        }
        /// <summary>
        /// The list is written last, after both counters. ReadContent expects it in the same
        /// position.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            // The two counters go first and the list last, which is the only layout ReadContent
            // accepts.
            if (!tortenia.pk_encoder.write_int(output, this.hand_cnt)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.won_cnt)) {
                return false;
            }
            // Uses write_list, while the tournament message writes its list with write_bytes. The
            // two list fields are not encoded by the same helper.
            if (!tortenia.pk_encoder.write_list<PokerPackets.P_SmartHud_bestWorst>(output, this.datas)) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns true on null or on any difference in hand_cnt or won_cnt, and false when both
        /// counters match. The datas lists are not compared.
        /// </summary>
        public bool RingDiffersFrom(ref PokerMessages.P_Profile_SmartHud_Ring other, bool strict = false) {
            if (other == null) {
                return true;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return true;
            }
            if (this.won_cnt != other.won_cnt) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Reads the two counters and then the list into datas, in the order WriteContent writes
        /// them.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            // The counters are read in hand_cnt, won_cnt order, the same order in which they are
            // written.
            if (!tortenia.pk_encoder.read_int<int>(ref this.hand_cnt, buffer, ref offset)) {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.won_cnt, buffer, ref offset)) {
                return false;
            }
            // datas is passed by ref, so the helper can assign a new list to the field as well as
            // fill the existing one.
            if (!tortenia.pk_encoder.read_list<PokerPackets.P_SmartHud_bestWorst>(ref this.datas, buffer, ref offset)) {
                return false;
            }
            // Succeeds only while offset has not gone past the buffer end.
            if (buffer.Length >= offset) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A null other returns true, and so does a difference in hand_cnt. A difference in won_cnt
        /// returns false, and two equal counter pairs return true.
        /// </summary>
        public bool RingDiffersFromBaseline(ref PokerMessages.P_Profile_SmartHud_Ring other, bool strict = false) {
            if (other == null) {
                return true;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return true;
            }
            if (this.won_cnt != other.won_cnt) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// A null other or a differing hand_cnt returns false. Any other case returns true through
        /// the forced || true, whatever won_cnt holds.
        /// </summary>
        public bool RingDiffersInHands(ref PokerMessages.P_Profile_SmartHud_Ring other, bool strict = false) {
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return false;
            }
            return this.won_cnt == other.won_cnt || true;
        }
        /// <summary>
        /// datas is created here so that callers can add entries, or serialize the message, without
        /// a null check.
        /// </summary>
        public P_Profile_SmartHud_Ring() {
            // Every instance starts with a non-null empty list, so WriteContent hands write_list
            // an empty list rather than null.
            this._pk_type = tortenia._e_packet_type.Etc;
            this.datas = new List<PokerPackets.P_SmartHud_bestWorst>();
        }
        /// <summary>
        /// Returns true only when both counters are equal and false on null or on any mismatch.
        /// This gives the same results as RingMatchesExactly.
        /// </summary>
        public bool RingDiffersInTotals(ref PokerMessages.P_Profile_SmartHud_Ring other, bool strict = false) {
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return false;
            }
            if (this.won_cnt != other.won_cnt) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Compares only hand_cnt and won_cnt. Two messages with different datas lists still count
        /// as a match here.
        /// </summary>
        public bool RingMatchesExactly(ref PokerMessages.P_Profile_SmartHud_Ring other, bool strict = false) {
            // The counters are checked in wire order, hand_cnt first.
            if (other == null) {
                return false;
            }
            if (this.hand_cnt != other.hand_cnt) {
                return false;
            }
            if (this.won_cnt != other.won_cnt) {
                return false;
            }
            return true;
        }
    }

    [Serializable]
    public partial class P_Profile_SmartHud_Tour : tortenia.pk_encoder {

        /// <summary>
        /// tour_total_prize is a long and the five counters after it are ints. This declaration
        /// order is the order WriteContent uses.
        /// </summary>
        public long tour_total_prize;
        public int tour_pub_stage1_ticket_cnt;
        public int tour_pub_stage2_ticket_cnt;
        public int tour_pub_stageFinal_ticket_cnt;
        /// <summary>
        /// sng_cnt and sng_itm_cnt follow the three ticket counts, and WriteContent writes them
        /// just before datas.
        /// </summary>
        public int sng_cnt;
        public int sng_itm_cnt;
        /// <summary>
        /// The constructor sets this to an empty list. It is written with write_bytes, not
        /// write_list.
        /// </summary>
        public List<PrizeMilestone> datas;
        /// <summary>
        /// Compares the six scalar fields only; datas is not compared. A null other counts as no
        /// match.
        /// </summary>
        public bool TourMatchesExactly(ref PokerMessages.P_Profile_SmartHud_Tour other, bool strict = false) {
            if (other == null) {
                return false;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return false;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return false;
            }
            if (this.sng_cnt != other.sng_cnt) {
                return false;
            }
            if (this.sng_itm_cnt != other.sng_itm_cnt) {
                return false;
            }
            return true;
        }
        public bool TourDiffersFromPrevious(ref PokerMessages.P_Profile_SmartHud_Tour other, bool strict = false) {
            // A null other returns false. True comes back at a difference in tour_total_prize or
            // final tickets, and false at stage-1, stage-2 or sng_cnt. The last line always
            // returns false.
            if (other == null) {
                return false;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return true;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return true;
            }
            if (this.sng_cnt != other.sng_cnt) {
                return false;
            }
            // The && false makes this line false regardless of sng_itm_cnt, so fully equal
            // messages give false.
            return this.sng_itm_cnt != other.sng_itm_cnt && false;
        }
        public bool TourDiffersFromBaseline(ref PokerMessages.P_Profile_SmartHud_Tour other, bool strict = false) {
            // A null other returns true. True also comes back at a difference in tour_total_prize
            // or sng_cnt, and false at stage-1, stage-2 or final tickets. The last line is always
            // false.
            if (other == null) {
                return true;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return true;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return false;
            }
            if (this.sng_cnt != other.sng_cnt) {
                return true;
            }
            // Because of && false, a call that reaches this line always returns false.
            return this.sng_itm_cnt != other.sng_itm_cnt && false;
        }
        /// <summary>
        /// datas starts out empty, so WriteContent never receives a null list from a newly built
        /// message.
        /// </summary>
        public P_Profile_SmartHud_Tour() {
            this._pk_type = tortenia._e_packet_type.Etc;
            // Every instance starts with an empty list, so write_bytes receives a non-null list
            // from a freshly built message.
            this.datas = new List<PrizeMilestone>();
        }
        public bool TourDiffersInTotals(ref PokerMessages.P_Profile_SmartHud_Tour other, bool strict = false) {
            // A null other returns false. True comes back at a difference in tour_total_prize or
            // final tickets, and false at stage-1, stage-2 or sng_cnt. The last line is forced
            // true, so fully equal messages give true.
            if (other == null) {
                return false;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return true;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return true;
            }
            if (this.sng_cnt != other.sng_cnt) {
                return false;
            }
            // The || true makes this line always true, whatever sng_itm_cnt holds.
            return this.sng_itm_cnt == other.sng_itm_cnt || true;
        }
        public bool TourDiffersInSng(ref PokerMessages.P_Profile_SmartHud_Tour other, bool strict = false) {
            // A null other returns true. True also comes back at a difference in tour_total_prize,
            // stage-1, stage-2 or sng_itm_cnt, and false at final tickets or sng_cnt. Fully equal
            // messages give false. For example, a difference only in sng_cnt gives false.
            if (other == null) {
                return true;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return true;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return false;
            }
            if (this.sng_cnt != other.sng_cnt) {
                return false;
            }
            if (this.sng_itm_cnt != other.sng_itm_cnt) {
                return true;
            }
            return false;
        }
        public bool TourDiffersFromSnapshot(ref PokerMessages.P_Profile_SmartHud_Tour other, bool strict = false) {
            // A null other returns true. False comes back at a difference in tour_total_prize or
            // sng_cnt, and true at stage-1, stage-2, final tickets or sng_itm_cnt. Fully equal
            // messages give false.
            if (other == null) {
                return true;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return false;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return true;
            }
            if (this.sng_cnt != other.sng_cnt) {
                return false;
            }
            if (this.sng_itm_cnt != other.sng_itm_cnt) {
                return true;
            }
            return false;
        }
        public bool TourDiffersFrom(ref PokerMessages.P_Profile_SmartHud_Tour other, bool strict = false) {
            // A null other returns false. True comes back at a difference in tour_total_prize,
            // stage-1 tickets or sng_itm_cnt, and false at stage-2, final tickets or sng_cnt.
            // Fully equal messages give false.
            if (other == null) {
                return false;
            }
            if (this.tour_total_prize != other.tour_total_prize) {
                return true;
            }
            if (this.tour_pub_stage1_ticket_cnt != other.tour_pub_stage1_ticket_cnt) {
                return true;
            }
            if (this.tour_pub_stage2_ticket_cnt != other.tour_pub_stage2_ticket_cnt) {
                return false;
            }
            if (this.tour_pub_stageFinal_ticket_cnt != other.tour_pub_stageFinal_ticket_cnt) {
                return false;
            }
            if (this.sng_cnt != other.sng_cnt) {
                return false;
            }
            if (this.sng_itm_cnt != other.sng_itm_cnt) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Writes the long first, then the four int counters, then datas. A reader must consume the
        /// fields in exactly this order.
        /// </summary>
        public override bool WriteContent(ArrayList output) {
            // The actual order is the long prize, then five ints (the three ticket counts, sng_cnt
            // and sng_itm_cnt), then the list. A reader of this message must take the fields in
            // that same order.
            if (!tortenia.pk_encoder.write_long(output, this.tour_total_prize)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.tour_pub_stage1_ticket_cnt)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.tour_pub_stage2_ticket_cnt)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.tour_pub_stageFinal_ticket_cnt)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.sng_cnt)) {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(output, this.sng_itm_cnt)) {
                return false;
            }
            // The list is written by write_bytes with PrizeMilestone as the type argument. A
            // reader therefore has to decode it with the matching helper, not with read_list.
            if (!tortenia.pk_encoder.write_bytes<PrizeMilestone>(output, this.datas)) {
                return false;
            }
            // Reached only when all seven write helpers reported success.
            return true;
        }
    }
}
