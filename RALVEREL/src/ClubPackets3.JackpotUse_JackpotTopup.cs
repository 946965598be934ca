/*
 * Message classes that carry a club number and a union number, plus either a jackpot flag or a
 * chip amount, and in the responses an ErrorCode2. Each class derives from pk_encoder and tags
 * itself as Req, Res or Info in its constructor. WriteContent appends the fields to an ArrayList
 * in a fixed order, and ReadContent consumes that same order from a byte array through a shared
 * ref offset, so the two must always change together. Each class also has many comparison methods
 * that test another instance field by field and return at the first branch that fires, so the
 * branch order alone decides each result.
 */
using System;
using System.Collections;
using tortenia;
public partial class ClubPackets3
{
    public partial class P_Club_Jackpot_Use_REQ : pk_encoder
    {
        /// <summary>
        /// Fields are consumed in the order WriteContent emits them (club_no, union_no,
        /// use_jackpot), with offset passed by ref so each read starts where the previous one
        /// stopped. An early false leaves earlier fields holding what was already read, because
        /// nothing here resets them.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int<int>(ref club_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_int<int>(ref union_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_bool(ref use_jackpot, buffer, ref offset))
            {
                return false;
            }
            // After all three reads, offset must still lie within the buffer. If it has run past
            // buffer.Length the whole read is rejected, even though each field read reported
            // success.
            if (buffer.Length < offset)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Union and use_jackpot never change the result. It is true only when other is non-null
        /// and its club_no differs; for example club 5 against club 7 gives true, and club 5
        /// against club 5 with any union gives false.
        /// </summary>
        public bool IsClubMismatch(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// The write order must match ReadContent exactly, because nothing in the stream marks
        /// which value is which. The method returns false at the first failing write and skips the
        /// remaining fields.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, club_no))
            {
                return false;
            }
            if (!write_int(output, union_no))
            {
                return false;
            }
            if (!write_bool(output, use_jackpot))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks the instance as a request and passes Club_Jackpot_Use_REQ to the base set call
        /// before any field is written or read.
        /// </summary>
        public P_Club_Jackpot_Use_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Jackpot_Use_REQ);
        }

        /// <summary>
        /// A null other counts as different. Otherwise the result is true if club_no or union_no
        /// differs, and use_jackpot is never compared, so two requests for the same club and union
        /// with opposite flags give false.
        /// </summary>
        public bool IsDifferentRequest(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false. A differing club_no returns true before union_no or use_jackpot are
        /// examined. With equal clubs, the result is true only when union_no and use_jackpot also
        /// match.
        /// </summary>
        public bool IsEquivalentRequest(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for a null other and false for every non-null other, because both field
        /// branches and the fall-through return false.
        /// </summary>
        public bool IsUnionMismatch(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// use_jackpot is ignored. Null gives false, a differing club_no gives true, and equal
        /// clubs give true only when union_no also matches.
        /// </summary>
        public bool IsClubEqualOnly(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null and club_no, union_no and use_jackpot all match. Any
        /// single difference gives false.
        /// </summary>
        public bool IsFullyEqualRequest(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only in one case: same club_no, same union_no, different use_jackpot. A null other
        /// or any club or union difference gives false before the flag is checked.
        /// </summary>
        public bool IsJackpotDiffering(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false. A club or union difference gives true. With both equal, the result is
        /// the negation of a flag difference, so matching flags give true and opposite flags give
        /// false.
        /// </summary>
        public bool IsClubOrUnionDiffering(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every path returns false, whether other is null or any field differs.
        /// </summary>
        public bool IsRequestNotMatching(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null gives true. With a non-null other, the result is true only when club_no matches and
        /// union_no differs, for example club 3/union 1 against club 3/union 2.
        /// </summary>
        public bool IsOppositeRequest(ref ClubPackets3.P_Club_Jackpot_Use_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Response for the jackpot flag message; it carries the same three values as the request,
    /// preceded by an error code.
    /// </summary>
    [Serializable]
    public class P_Club_Jackpot_Use_RES : pk_encoder
    {
        /// <summary>
        /// The field declaration order has no effect on the wire. WriteContent and ReadContent
        /// alone fix the order as err_cd, club_no, union_no, use_jackpot.
        /// </summary>
        public ErrorCode2 err_cd;

        public int club_no;

        public int union_no;

        public bool use_jackpot;

        /// <summary>
        /// use_jackpot is never compared. The result is true only when other is non-null, err_cd
        /// and club_no both match, and union_no differs.
        /// </summary>
        public bool IsEquivalentResponse(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives true and an err_cd difference gives false. With equal error codes, the result
        /// is true when club_no or union_no differs. use_jackpot is ignored.
        /// </summary>
        public bool IsErrorMismatchOnly(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Despite testing the fields one by one, this returns true as soon as any of the four
        /// fields differs, and false for null or for a full match.
        /// </summary>
        public bool IsAllFieldsDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false and an err_cd difference gives true. With equal error codes, a club
        /// difference gives false and a union difference gives true. If all three of those match,
        /// the result is true only when use_jackpot also matches.
        /// </summary>
        public bool IsClubDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null or any differing field among err_cd, club_no, union_no and use_jackpot gives true.
        /// Only a non-null, fully matching response gives false.
        /// </summary>
        public bool IsResponseAllDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when other is non-null, err_cd matches and club_no differs. union_no and
        /// use_jackpot never make the result true.
        /// </summary>
        public bool IsErrorClubMismatch(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// err_cd is written first as an int, so the enum travels as its numeric value. ReadContent
        /// reads it back through read_int&lt;ErrorCode2&gt;, so both sides must keep the same
        /// underlying numbering.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, (int)err_cd))
            {
                return false;
            }
            // club_no follows the four-byte-aligned error code written just above. If any write
            // fails, the later fields are not appended, so output may hold a partial body when
            // false is returned.
            if (!write_int(output, club_no))
            {
                return false;
            }
            if (!write_int(output, union_no))
            {
                return false;
            }
            if (!write_bool(output, use_jackpot))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// use_jackpot is not compared. The result is true when other is non-null and any of
        /// err_cd, club_no or union_no differs.
        /// </summary>
        public bool IsErrorOnlyMismatch(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when other is non-null and all four fields match, including use_jackpot.
        /// </summary>
        public bool IsFullyEqualResponse(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null, or a difference in err_cd or club_no, gives false. With those equal, a union
        /// difference gives true. If the union also matches, the result is true only when
        /// use_jackpot matches too.
        /// </summary>
        public bool IsUnionDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null or an err_cd difference gives false. A club difference then gives true, a union
        /// difference gives false, and with all three equal the result is true only when
        /// use_jackpot differs.
        /// </summary>
        public bool IsJackpotOnlyDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Branches are identical to IsJackpotOnlyDiffering except that a null other returns true
        /// instead of false.
        /// </summary>
        public bool IsNullOrMixedResponse(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for a null other. Every non-null comparison falls to false, whatever
        /// the fields hold.
        /// </summary>
        public bool IsErrorDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null gives true, and so does a differing err_cd. Any other combination, including
        /// different clubs with equal error codes, gives false.
        /// </summary>
        public bool IsErrorAndClubDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null or a difference in err_cd or club_no gives true. With those equal, the result is
        /// true only when union_no and use_jackpot both match as well.
        /// </summary>
        public bool IsUnionJackpotMismatch(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same branch outcomes as IsUnionDiffering: true when err_cd and club_no match and either
        /// union_no differs or everything else matches.
        /// </summary>
        public bool IsPartialResponseMatch(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same branch outcomes as IsClubDiffering: an error difference gives true, a club
        /// difference false, a union difference true, and a full match true.
        /// </summary>
        public bool IsClubOnlyMatch(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same branch outcomes as IsAllFieldsDiffering: true on any field difference, false for
        /// null or a full match.
        /// </summary>
        public bool IsAllDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null gives false and an err_cd difference gives true. A club or union difference then
        /// gives false, and with those three equal the result is true only when use_jackpot
        /// differs.
        /// </summary>
        public bool IsErrorOnlyDiffering(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the instance as a response and passes Club_Jackpot_Use_RES to the base set call.
        /// </summary>
        public P_Club_Jackpot_Use_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Jackpot_Use_RES);
        }

        /// <summary>
        /// Compares err_cd, club_no and union_no only. Two responses that differ solely in
        /// use_jackpot count as equal here.
        /// </summary>
        public bool IsResponseEquivalentStrict(ref ClubPackets3.P_Club_Jackpot_Use_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (err_cd != other.err_cd)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// err_cd is read first through read_int&lt;ErrorCode2&gt;, followed by the same club,
        /// union and flag sequence the request uses. The trailing offset check rejects a read that
        /// ends beyond the buffer.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int<ErrorCode2>(ref err_cd, buffer, ref offset))
            {
                return false;
            }
            if (!read_int<int>(ref club_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_int<int>(ref union_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_bool(ref use_jackpot, buffer, ref offset))
            {
                return false;
            }
            if (buffer.Length < offset)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Info message holding the same three values as the request, without an error code.
    /// </summary>
    [Serializable]
    public class P_Club_Jackpot_Use_INFO : pk_encoder
    {
        public int club_no;

        public int union_no;

        public bool use_jackpot;

        /// <summary>
        /// The write sequence is club_no, union_no, use_jackpot, identical to the request layout,
        /// so the same byte body could be read by either class.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, club_no))
            {
                return false;
            }
            if (!write_int(output, union_no))
            {
                return false;
            }
            if (!write_bool(output, use_jackpot))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false only for a null other. Every non-null comparison ends in true, including
        /// an exact match.
        /// </summary>
        public bool IsInfoClubOrUnionDiffering(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Null gives true. For a non-null other, the result is true when club_no and union_no both
        /// match, and use_jackpot is not compared.
        /// </summary>
        public bool IsInfoClubUnionMatch(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null and club_no, union_no and use_jackpot all match.
        /// </summary>
        public bool IsInfoFullyEqual(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads in write order and then rejects the result if offset has moved past buffer.Length.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int<int>(ref club_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_int<int>(ref union_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_bool(ref use_jackpot, buffer, ref offset))
            {
                return false;
            }
            if (buffer.Length < offset)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every path returns true, for a null other as well as for matching or differing fields.
        /// </summary>
        public bool IsInfoAllDiffering(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null, club_no matches and union_no differs.
        /// </summary>
        public bool IsInfoUnionDiffering(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null or a club difference gives false. Any non-null other with the same club_no gives
        /// true, whether or not union_no matches.
        /// </summary>
        public bool IsInfoClubMatchUnionDiffering(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null and club_no differs. Union and flag never make it true.
        /// </summary>
        public bool IsInfoEquivalent(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null gives true and a club difference gives true. With equal clubs the result is false
        /// regardless of union_no.
        /// </summary>
        public bool IsInfoOppositeClub(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Marks the instance as an info message and passes Club_Jackpot_Use_INFO to the base set
        /// call.
        /// </summary>
        public P_Club_Jackpot_Use_INFO()
        {
            _pk_type = _e_packet_type.Info;
            set(Club_Jackpot_Use_INFO);
        }

        /// <summary>
        /// Same outcome as IsInfoEquivalent: true only for a non-null other with a different
        /// club_no.
        /// </summary>
        public bool IsInfoUnionOnlyMismatch(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null or a club or union difference gives true. With both equal, opposite use_jackpot
        /// values give false and matching ones give true.
        /// </summary>
        public bool IsInfoNotMatching(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (use_jackpot != other.use_jackpot)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only for a null other. All non-null comparisons end in false.
        /// </summary>
        public bool IsInfoClubUnionDiffering(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Null or a club difference gives true. With equal clubs, a differing union gives false
        /// and a matching union gives true.
        /// </summary>
        public bool IsInfoClubOnlyDiffering(ref ClubPackets3.P_Club_Jackpot_Use_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Request carrying a chip amount as a long beside the club and union numbers.
    /// </summary>
    [Serializable]
    public class P_Club_Jackpot_Topup_REQ : pk_encoder
    {
        public int club_no;

        public int union_no;

        public long topup_chip;

        /// <summary>
        /// Null or a club difference gives true. With equal clubs, a union or chip difference gives
        /// false, so only a full match or a club mismatch yields true.
        /// </summary>
        public bool IsTopupNotMatching(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any field difference gives false. The result is true only for a null other or an exact
        /// match on all three fields.
        /// </summary>
        public bool IsTopupAllDiffering(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when club_no and union_no match and topup_chip differs, for example 100
        /// against 250 chips for the same club and union.
        /// </summary>
        public bool IsTopupChipDiffering(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (topup_chip != other.topup_chip)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null or a club or union difference gives true. With both equal, a different topup_chip
        /// gives false and an equal one gives true.
        /// </summary>
        public bool IsTopupClubMismatch(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// topup_chip goes out through write_long, not write_int, so it must be read back with
        /// read_long in the same third position.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if (!write_int(output, club_no))
            {
                return false;
            }
            if (!write_int(output, union_no))
            {
                return false;
            }
            if (!write_long(output, topup_chip))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when other is non-null and club_no, union_no and topup_chip all match.
        /// </summary>
        public bool IsTopupFullyEqual(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null or a club difference gives false. With equal clubs, a differing union gives true,
        /// and if the union matches too the result is true only when topup_chip matches.
        /// </summary>
        public bool IsTopupEquivalent(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null gives false and a club difference gives true. With equal clubs, any union or chip
        /// difference gives false, and a full match gives true.
        /// </summary>
        public bool IsTopupOppositeClub(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null gives true and a club difference gives false. With equal clubs, a union difference
        /// gives true, and a matching union gives true only when topup_chip also matches.
        /// </summary>
        public bool IsTopupUnionDiffering(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// topup_chip is never compared. The result is true only when other is non-null and club_no
        /// differs.
        /// </summary>
        public bool IsTopupClubOnlyDiffering(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same branch outcomes as IsTopupClubMismatch: false only when club and union match and
        /// topup_chip differs.
        /// </summary>
        public bool IsTopupAllNotEqual(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return true;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks the instance as a request and passes Club_Jackpot_Topup_REQ to the base set call.
        /// </summary>
        public P_Club_Jackpot_Topup_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Club_Jackpot_Topup_REQ);
        }

        /// <summary>
        /// Reads two ints and then a long, mirroring WriteContent. A short or mismatched body makes
        /// one of these reads or the final offset check return false.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            if (!read_int<int>(ref club_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_int<int>(ref union_no, buffer, ref offset))
            {
                return false;
            }
            if (!read_long(ref topup_chip, buffer, ref offset))
            {
                return false;
            }
            if (buffer.Length < offset)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same branch outcomes as IsTopupUnionDiffering: true for null, for the same club with a
        /// different union, or for a full match.
        /// </summary>
        public bool IsTopupUnionChipDiffering(ref ClubPackets3.P_Club_Jackpot_Topup_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (club_no != other.club_no)
            {
                return false;
            }
            if (union_no != other.union_no)
            {
                return true;
            }
            if (topup_chip != other.topup_chip)
            {
                return false;
            }
            return true;
        }
    }

    [Serializable]
    public partial class P_Club_Jackpot_Topup_RES : pk_encoder
    {
        /// <summary>
        /// Holds an error code, the club and union numbers and two long values; this class declares
        /// no read or write logic of its own.
        /// </summary>
        public ErrorCode2 err_cd;

        public int club_no;

        public int union_no;

        public long topup_chip;

        /// <summary>
        /// jackpot_pool is a long like topup_chip, so any code that encodes or decodes it needs the
        /// long helpers, not the int ones.
        /// </summary>
        public long jackpot_pool;
    }
}
