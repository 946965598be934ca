/*
 * Defines packet classes nested in LiveTourPackets, each deriving from pk_encoder: request and
 * response pairs for auto payout details and their step-two ranges, two Info packets for tour
 * apply and tour stop, and a request for MTT table details. Each constructor tags the instance
 * with a packet kind (Req, Res or Info) and passes its packet identifier to set. WriteContent
 * appends the fields to an ArrayList in a fixed order, and ReadContent reads them back from a byte
 * array in that same order while advancing the caller's readpos. ReadContent returns false at the
 * first failed read or when readpos ends past the buffer. The many boolean methods compare the
 * scalar fields of two packets with early returns, and none of them compares the lists.
 */
using tortenia;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class LiveTourPackets
{
    public partial class P_Tour_Auto_Payout_Detail_REQ : pk_encoder
    {
        /// <summary>
        /// Sets only the packet kind and identifier; award_set_no is filled by ReadContent on
        /// receipt, or by the sender before WriteContent.
        /// </summary>
        public P_Tour_Auto_Payout_Detail_REQ()
        {
            this._pk_type = _e_packet_type.Req;
            this.set(Tour_Auto_Payout_Detail_REQ); 
        }
        public override bool ReadContent(byte[] buf, ref int readpos)
        {
            // award_set_no is the only field this request carries, so this single read must stay
            // in step with the single write_int in WriteContent.
            if (false == pk_encoder.read_int(ref award_set_no, buf, ref readpos))
                return false;

            // Rejects the packet when readpos has moved beyond the buffer. For example, readpos 6
            // on a 5-byte buffer fails because 5 < 6, while readpos equal to the length passes
            // because every byte was consumed.
            if (buf.Length < readpos)
                return false;

            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and both award_set_no values are equal. A null
        /// other gives false.
        /// </summary>
        public bool IsSameAwardSet(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and the award_set_no values differ. For
        /// example, 3 against 7 gives true, 3 against 3 gives false, and a null other gives false.
        /// </summary>
        public bool IsOtherAwardSet(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns false for a null other and true for any non-null other, whether or not
        /// award_set_no matches.
        /// </summary>
        public bool MatchesAnyAwardSet(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Gives the same results as IsSameAwardSet: true only for a non-null other with an equal
        /// award_set_no.
        /// </summary>
        public bool CheckAwardSetEquality(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Gives the same results as IsSameAwardSet: false for null or for a different
        /// award_set_no, and true otherwise.
        /// </summary>
        public bool VerifyAwardSetMatch(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true when other is null or its award_set_no differs, and false only when both
        /// values are equal.
        /// </summary>
        public bool IsAwardSetMismatchOrNull(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true only when other is non-null and award_set_no differs. A null other counts
        /// as no change and gives false.
        /// </summary>
        public bool IsAwardSetChanged(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true only when other is non-null and both award_set_no values are equal.
        /// </summary>
        public bool ConfirmAwardSetMatch(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true when other is null or award_set_no is equal, and false only when the two
        /// values differ.
        /// </summary>
        public bool IsAwardSetUnchangedOrNull(ref P_Tour_Auto_Payout_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes award_set_no alone, matching the single read in ReadContent; any failure from
        /// write_int is passed on as false.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_int(buf, this.award_set_no))
                return false;

            return true;
        }
    }

    [Serializable]
    public class P_Tour_Auto_Payout_Detail_RES : pk_encoder
    {
        /// <summary>
        /// The error code is carried on the wire as a plain int through the casts in WriteContent
        /// and ReadContent.
        /// </summary>
        public ErrorCode2 err_cd;
        public int award_set_no;
        /// <summary>
        /// Carries the step-one entries of the response. It is serialized after the two ints and is
        /// not looked at by any comparison method here.
        /// </summary>
        public List<ClubPackets.P_Auto_Payout_Step1> list;

        public P_Tour_Auto_Payout_Detail_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(Tour_Auto_Payout_Detail_RES);
            // Starting with an empty list gives WriteContent a list to write on a freshly built
            // response even when no entries are added.
            list = new List<ClubPackets.P_Auto_Payout_Step1>();
        }

        /// <summary>
        /// Returns false for a null other or a different err_cd. Otherwise it returns true only
        /// when award_set_no differs; for example, equal codes with sets 2 and 5 give true.
        /// </summary>
        public bool IsResultChanged(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true only when other is non-null and both err_cd and award_set_no are equal. The
        /// lists are not compared.
        /// </summary>
        public bool IsResultIdentical(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// The field order is err_cd, award_set_no, then list; ReadContent reads in exactly this
        /// order, so reordering either side breaks decoding.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_int(buf, (int)this.err_cd))
                return false;

            if (false == pk_encoder.write_int(buf, this.award_set_no))
                return false;

            if (false == pk_encoder.write_list(buf, this.list))
                return false;
            return true;
        }
        public override bool ReadContent(byte[] buf, ref int readpos)
        {
            // err_cd is read as an int directly into the enum field, mirroring the int cast used
            // on write.
            if (false == pk_encoder.read_int(ref err_cd, buf, ref readpos))
                return false;

            if (false == pk_encoder.read_int(ref award_set_no, buf, ref readpos))
                return false;

            // Resets list so this read starts from an empty list rather than one left by
            // construction or an earlier read of the same instance.
            list = new List<ClubPackets.P_Auto_Payout_Step1>();
            if (false == pk_encoder.read_list<ClubPackets.P_Auto_Payout_Step1>(ref this.list, buf, ref readpos))
                return false;

            // Rejects the packet when the reads, including the variable-length list, left readpos
            // past the end of buf.
            if (buf.Length < readpos)
                return false;

            return true;
        }
        /// <summary>
        /// Returns false for a null other. Otherwise a different err_cd gives true; with an equal
        /// err_cd, a different award_set_no gives false and an equal one gives true.
        /// </summary>
        public bool IsResultCodeOrSetDiffering(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true in every case, including a null other.
        /// </summary>
        public bool IsResultLooseMatch(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Returns true for a null other or when both err_cd and award_set_no are equal, and false
        /// when either differs.
        /// </summary>
        public bool IsResultExactMatch(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true only for a null other. Every non-null other gives false, whatever its
        /// fields hold.
        /// </summary>
        public bool IsErrorMismatchOrNull(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Returns true in every case, including a null other.
        /// </summary>
        public bool IsErrorDiffersLoosely(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and both err_cd and award_set_no match.
        /// </summary>
        public bool IsResultCheckedEqual(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true for a null other. For a non-null other it returns false only when err_cd
        /// differs, so award_set_no does not change the result.
        /// </summary>
        public bool IsErrorOnlyMatch(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Gives the same results as IsResultChanged: true only for a non-null other with the same
        /// err_cd and a different award_set_no.
        /// </summary>
        public bool IsSetChangedOnly(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Gives the same results as IsErrorOnlyMatch: true unless other is non-null with a
        /// different err_cd.
        /// </summary>
        public bool IsResultSameCode(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Returns true for a null other or a different err_cd. With an equal err_cd, it returns
        /// false when award_set_no differs and true when it matches.
        /// </summary>
        public bool IsResultOtherCode(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true when other is null or err_cd differs. When err_cd matches, the result is
        /// false whatever award_set_no holds.
        /// </summary>
        public bool IsErrorDifferent(ref P_Tour_Auto_Payout_Detail_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            return false;
        }
    }

    [Serializable]
    public class P_Tour_Auto_Payout_Detail_Step2_REQ : pk_encoder
    {
        public int award_set_no;
        /// <summary>
        /// Held as a ushort, so it travels as two bytes and ranges from 0 to 65535.
        /// </summary>
        public ushort enroll_start;

        /// <summary>
        /// Sets only the kind and identifier; both fields are filled by ReadContent or by the
        /// sender.
        /// </summary>
        public P_Tour_Auto_Payout_Detail_Step2_REQ()
        {
            this._pk_type = _e_packet_type.Req;
            this.set(Tour_Auto_Payout_Detail_Step2_REQ); 
        }
        public override bool ReadContent(byte[] buf, ref int readpos)
        {
            // Reads award_set_no before enroll_start, the same order WriteContent uses.
            if (false == pk_encoder.read_int(ref award_set_no, buf, ref readpos))
                return false;
            if (false == pk_encoder.read_ushort(ref enroll_start, buf, ref readpos))
                return false;

            // Rejects the packet when the int and ushort reads left readpos past the end of buf.
            if (buf.Length < readpos)
                return false;

            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and both award_set_no and enroll_start are
        /// equal.
        /// </summary>
        public bool IsStepRangeMatch(ref P_Tour_Auto_Payout_Detail_Step2_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            if (this.enroll_start != other.enroll_start)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true for a null other or when both fields are equal, and false when either field
        /// differs.
        /// </summary>
        public bool IsStepRangeOther(ref P_Tour_Auto_Payout_Detail_Step2_REQ other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            if (this.enroll_start != other.enroll_start)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true in every case, including a null other.
        /// </summary>
        public bool IsStepRangeAlwaysMatch(ref P_Tour_Auto_Payout_Detail_Step2_REQ other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            if (this.enroll_start != other.enroll_start)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Returns true only for a non-null other with the same award_set_no and a different
        /// enroll_start. For example, set 4 with starts 0 and 10 gives true, while different sets
        /// give false.
        /// </summary>
        public bool IsStepRangeChanged(ref P_Tour_Auto_Payout_Detail_Step2_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            if (this.enroll_start != other.enroll_start)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Gives the same results as IsStepRangeMatch: true only for a non-null other with both
        /// fields equal.
        /// </summary>
        public bool IsStepRangeEqual(ref P_Tour_Auto_Payout_Detail_Step2_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }

            if (this.enroll_start != other.enroll_start)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns false only when award_set_no matches and enroll_start differs. A null other, a
        /// different award_set_no, or two equal fields all give true.
        /// </summary>
        public bool IsStepRangeVerified(ref P_Tour_Auto_Payout_Detail_Step2_REQ other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }

            if (this.enroll_start != other.enroll_start)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes the int and then the ushort, the order ReadContent expects.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_int(buf, this.award_set_no))
                return false;

            if (false == pk_encoder.write_ushort(buf, this.enroll_start))
                return false;

            return true;
        }
    }


    [Serializable]
    public class P_Tour_Auto_Payout_Detail_Step2_RES : pk_encoder
    {
        public ErrorCode2 err_cd;//에러코드
        public int award_set_no;//시상셋 키
        public ushort enroll_start;//엔트리 시작번호
        /// <summary>
        /// Carries the step-two range entries and is serialized last. It is not looked at by any
        /// comparison method here.
        /// </summary>
        public List<ClubPackets.P_Auto_Payout_Step2_Range> list;

        public P_Tour_Auto_Payout_Detail_Step2_RES()
        {
            this._pk_type = _e_packet_type.Res;
            this.set(Tour_Auto_Payout_Detail_Step2_RES);
            // Starting with an empty list gives WriteContent a list to write on a freshly built
            // response even when no entries are added.
            list = new List<ClubPackets.P_Auto_Payout_Step2_Range>();
        }

        /// <summary>
        /// Returns true for a null other. For a non-null other it returns false only when err_cd
        /// differs; every other case reaches a true return.
        /// </summary>
        public bool IsStep2ResultChanged(ref P_Tour_Auto_Payout_Detail_Step2_RES other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }
            if (this.enroll_start != other.enroll_start)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// The field order is err_cd as an int, award_set_no, enroll_start as a ushort, then list,
        /// and it must match ReadContent exactly.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_int(buf, (int)this.err_cd))
                return false;

            if (false == pk_encoder.write_int(buf, this.award_set_no))
                return false;

            if (false == pk_encoder.write_ushort(buf, this.enroll_start))
                return false;

            if (false == pk_encoder.write_list(buf, this.list))
                return false;
            return true;
        }
        /// <summary>
        /// Returns false for a null other and true for any non-null other, whatever its fields
        /// hold.
        /// </summary>
        public bool IsStep2ResultLoose(ref P_Tour_Auto_Payout_Detail_Step2_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return true;
            }
            if (this.enroll_start != other.enroll_start)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Reads in the same order WriteContent writes, and each failed read stops decoding at
        /// once.
        /// </summary>
        public override bool ReadContent(byte[] buf, ref int readpos)
        {
            if (false == pk_encoder.read_int(ref err_cd, buf, ref readpos))
                return false;

            if (false == pk_encoder.read_int(ref award_set_no, buf, ref readpos))
                return false;

            if (false == pk_encoder.read_ushort(ref enroll_start, buf, ref readpos))
                return false;

            // Resets list so the range entries start from an empty list instead of carrying over
            // entries from construction or an earlier read.
            list = new List<ClubPackets.P_Auto_Payout_Step2_Range>();
            if (false == pk_encoder.read_list<ClubPackets.P_Auto_Payout_Step2_Range>(ref this.list, buf, ref readpos))
                return false;

            // Rejects the packet when the reads, including the list, left readpos past the end of
            // buf.
            if (buf.Length < readpos)
                return false;

            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and err_cd, award_set_no and enroll_start all
        /// match. The lists are not compared.
        /// </summary>
        public bool IsStep2ResultExact(ref P_Tour_Auto_Payout_Detail_Step2_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.award_set_no != other.award_set_no)
            {
                return false;
            }
            if (this.enroll_start != other.enroll_start)
            {
                return false;
            }

            return true;
        }
    }

    [Serializable]
    public class P_Tour_Apply_INFO : pk_encoder
    {
        /// <summary>
        /// Travels as one byte through the byte casts in WriteContent and ReadContent, so only
        /// values that fit in a byte survive the round trip.
        /// </summary>
        public ApprovalDecision type;
        public int tour_no;
        public bool should_balance_refresh;

        public P_Tour_Apply_INFO()
        {
            // This is an Info packet rather than a Req or Res, and its identifier is
            // Tour_Apply_INFO.
            this._pk_type = _e_packet_type.Info;
            this.set(Tour_Apply_INFO); 
        }

        /// <summary>
        /// Returns false only when type and tour_no match and should_balance_refresh differs. A
        /// null other, a different type or tour_no, or all fields equal all give true.
        /// </summary>
        public bool IsApplyInfoMismatch(ref P_Tour_Apply_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.type != other.type)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.should_balance_refresh != other.should_balance_refresh)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Writes a byte, an int and a bool in that order, and ReadContent reads them back in the
        /// same order.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_byte(buf, (byte)this.type))
                return false;

            if (false == pk_encoder.write_int(buf, this.tour_no))
                return false;

            if (false == pk_encoder.write_bool(buf, this.should_balance_refresh))
                return false;

            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and type, tour_no and should_balance_refresh
        /// are all equal.
        /// </summary>
        public bool IsApplyInfoExact(ref P_Tour_Apply_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.type != other.type)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.should_balance_refresh != other.should_balance_refresh)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true only for a null other. Every non-null other gives false, whatever its
        /// fields hold.
        /// </summary>
        public bool IsApplyInfoLoose(ref P_Tour_Apply_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.type != other.type)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.should_balance_refresh != other.should_balance_refresh)
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Returns true only for a non-null other whose type and tour_no match while
        /// should_balance_refresh differs.
        /// </summary>
        public bool IsApplyInfoChanged(ref P_Tour_Apply_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.type != other.type)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.should_balance_refresh != other.should_balance_refresh)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns false for a null other or a different type. Once type matches, every path
        /// returns true, so tour_no and the refresh flag do not change the result.
        /// </summary>
        public bool IsApplyInfoOther(ref P_Tour_Apply_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.type != other.type)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.should_balance_refresh != other.should_balance_refresh)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Returns true for a null other. For a non-null other, a different type gives false; with
        /// an equal type, the result is true only when tour_no or should_balance_refresh differs.
        /// </summary>
        public bool IsApplyInfoSame(ref P_Tour_Apply_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.type != other.type)
            {
                return false;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.should_balance_refresh != other.should_balance_refresh)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true when other is null or type or tour_no differs. Otherwise it returns false,
        /// whether or not should_balance_refresh matches.
        /// </summary>
        public bool IsApplyInfoMatchOrNull(ref P_Tour_Apply_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.type != other.type)
            {
                return true;
            }
            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.should_balance_refresh != other.should_balance_refresh)
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Reads type as a byte, then tour_no, then the refresh flag, mirroring WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] buf, ref int readpos)
        {
            if (false == pk_encoder.read_byte(ref type, buf, ref readpos))
                return false;

            if (false == pk_encoder.read_int(ref tour_no, buf, ref readpos))
                return false;

            if (false == pk_encoder.read_bool(ref should_balance_refresh, buf, ref readpos))
                return false;

            // Rejects the packet when the three reads left readpos past the end of buf.
            if (buf.Length < readpos)
                return false;

            return true;
        }
    }

    [Serializable]
    public class P_Tour_Stop_INFO : pk_encoder
    {
        public int tour_no;
        public int relay_gc_index;

        /// <summary>
        /// This is an Info packet, tagged with Tour_Stop_INFO.
        /// </summary>
        public P_Tour_Stop_INFO()
        {
            this._pk_type = _e_packet_type.Info;
            this.set(Tour_Stop_INFO); 
        }

        /// <summary>
        /// Returns true only when other is non-null and tour_no differs. relay_gc_index does not
        /// change the result, since both remaining paths return false.
        /// </summary>
        public bool IsStopTourSame(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Returns true for a null other or an equal tour_no, and false only when tour_no differs.
        /// </summary>
        public bool IsStopTourLoose(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Returns true for a null other or when both fields are equal, and false when either field
        /// differs.
        /// </summary>
        public bool IsStopGcChanged(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns false for a null other or a different tour_no, and true when tour_no matches,
        /// whatever relay_gc_index holds.
        /// </summary>
        public bool IsStopLoose(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Reads tour_no and then relay_gc_index, the order WriteContent writes them.
        /// </summary>
        public override bool ReadContent(byte[] buf, ref int readpos)
        {
            if (false == pk_encoder.read_int(ref tour_no, buf, ref readpos))
                return false;

            if (false == pk_encoder.read_int(ref relay_gc_index, buf, ref readpos))
                return false;

            // Rejects the packet when the two int reads left readpos past the end of buf.
            if (buf.Length < readpos)
                return false;

            return true;
        }
        /// <summary>
        /// Writes two ints in the same order ReadContent expects them.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_int(buf, this.tour_no))
                return false;

            if (false == pk_encoder.write_int(buf, this.relay_gc_index))
                return false;

            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and both tour_no and relay_gc_index are equal.
        /// </summary>
        public bool IsStopExact(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true only for a non-null other with the same tour_no and a different
        /// relay_gc_index. For example, tour 9 with indexes 1 and 2 gives true.
        /// </summary>
        public bool IsStopGcDiffers(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true for a null other or when both fields are equal, and false when either field
        /// differs.
        /// </summary>
        public bool IsStopSameChecked(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true when other is non-null and either field differs. It returns false for a
        /// null other or when both fields are equal.
        /// </summary>
        public bool IsStopAnyDiffer(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Gives the same results as IsStopSameChecked: true for null or for two equal fields.
        /// </summary>
        public bool IsStopNullOrSame(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true only for a null other. Every non-null other gives false.
        /// </summary>
        public bool IsStopTourOnly(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Returns true for a null other or for the same tour_no with a different relay_gc_index. A
        /// different tour_no or two equal fields give false.
        /// </summary>
        public bool IsStopMatchAll(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Returns false for a null other and true for every non-null other.
        /// </summary>
        public bool IsStopUnchanged(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return true;
            }

            return true;
        }
        /// <summary>
        /// Returns false only when tour_no matches and relay_gc_index differs. Every other case,
        /// including a null other, gives true.
        /// </summary>
        public bool IsStopOtherSet(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Gives the same results as IsStopOtherSet: false only for the same tour_no with a
        /// different relay_gc_index.
        /// </summary>
        public bool IsStopGcOnly(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns true only when other is non-null and both tour_no and relay_gc_index are equal.
        /// </summary>
        public bool IsStopAlwaysTrue(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Gives the same results as IsStopMatchAll: true for a null other or for the same tour_no
        /// with a different relay_gc_index.
        /// </summary>
        public bool IsStopMismatch(ref P_Tour_Stop_INFO other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return true;
            }

            return false;
        }
    }

    [Serializable]
    public partial class P_MTT_Tables_Detail_REQ : pk_encoder
    {
        public int tour_no;
        public int table_no;
        public int relay_gc_index;
        public bool is_club;

        /// <summary>
        /// Sets only the request kind and identifier; all four fields are filled by the sender
        /// before WriteContent.
        /// </summary>
        public P_MTT_Tables_Detail_REQ()
        {
            this._pk_type = _e_packet_type.Req;
            this.set(MTT_Tables_Detail_REQ); 
        }

        /// <summary>
        /// Returns true for a null other or a different tour_no. With an equal tour_no, a different
        /// table_no gives false; otherwise a different relay_gc_index gives true. With those three
        /// equal, the result is false whatever is_club holds.
        /// </summary>
        public bool IsTablesDetailChanged(ref P_MTT_Tables_Detail_REQ other, bool option = false)
        {
            if (other == null)
            {
                return true;
            }


            if (this.tour_no != other.tour_no)
            {
                return true;
            }
            if (this.table_no != other.table_no)
            {
                return false;
            }
            if (this.relay_gc_index != other.relay_gc_index)
            {
                return true;
            }

            if (this.is_club != other.is_club)
            {
                return false;
            }

            return false;
        }
        /// <summary>
        /// Writes the three ints tour_no, table_no and relay_gc_index, then the is_club flag,
        /// stopping at the first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            if (false == pk_encoder.write_int(buf, this.tour_no))
                return false;

            if (false == pk_encoder.write_int(buf, this.table_no))
                return false;

            if (false == pk_encoder.write_int(buf, this.relay_gc_index))
                return false;

            if (false == pk_encoder.write_bool(buf, this.is_club))
                return false;

            return true;
        }
    }

}
