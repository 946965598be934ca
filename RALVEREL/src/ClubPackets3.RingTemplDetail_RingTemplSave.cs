/*
 * Defines network packets for club ring templates: the list response, the detail request and
 * response, and the save request and response. Each packet derives from pk_encoder. Its
 * constructor sets the packet direction (Req or Res) and passes a packet-id constant to @set.
 * WriteContent appends the fields to an ArrayList in a fixed order, and ReadContent parses them
 * back in that same order from a byte array, advancing a shared offset. Packets that carry a
 * template body (temp) hand its serialization and equality to the template type's own
 * WriteContent, ReadContent and IsEqualTo. The many Is… helpers compare two packets field by field
 * and return as soon as one check decides the result.
 */
using System;
using System.Collections;
using tortenia;
using UnityEngine;

public partial class ClubPackets3
{
    public partial class P_Club_Templ_List_RES : pk_encoder
    {
        /// <summary>
        /// Returns true when other is null or when any of the six header fields differ. Fields are
        /// checked in the order err_cd, templ_game_ty, club_no, s_idx, page_size, total_cnt, and
        /// the first mismatch ends the check. The list contents are never compared, and deep is
        /// unused. Example: two pages that match except s_idx 0 versus 20 pass the first four
        /// checks and return true at the s_idx check. The ref parameter is never reassigned, but
        /// callers must still pass an assignable variable.
        /// </summary>
        public bool IsListPageDifferent(ref P_Club_Templ_List_RES other, bool deep = false)
        {
            // A null comparand counts as a difference, so comparing against no earlier page
            // reports a change.
            if(other == null)                                                           return true;
            if(err_cd     != other.err_cd    )                                                  return true;
            if(templ_game_ty != other.templ_game_ty)                                            return true;
            if(club_no    != other.club_no   )                                                  return true;
            if(s_idx      != other.s_idx     )                                                  return true;
            if(page_size  != other.page_size )                                                  return true;
            if(total_cnt  != other.total_cnt )                                                  return true;
            return false;
        }

        /// <summary>
        /// Runs the same checks in the same order as IsListPageDifferent, so both give the same
        /// answer for every input: true on null or on any header mismatch, and false otherwise.
        /// </summary>
        public bool IsListPageNotSame(ref P_Club_Templ_List_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(templ_game_ty != other.templ_game_ty)                                                return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(s_idx      != other.s_idx     )                                                      return true;
            if(page_size  != other.page_size )                                                      return true;
            if(total_cnt  != other.total_cnt )                                                      return true;
            return false;
        }

        /// <summary>
        /// Serializes the six header fields and then the list. The order here is the wire layout,
        /// so a reader must consume the fields in exactly this sequence. It returns false at the
        /// first failing write, and anything written before that point is not removed from output.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            // err_cd and templ_game_ty are enums, and casting them to int sends them as plain
            // ints.
            if(!write_int(output, (int)err_cd)               )                                    return false;
            if(!write_int(output, (int)templ_game_ty)        )                                    return false;
            if(!write_int(output, club_no)                   )                                    return false;
            if(!write_int(output, s_idx)                     )                                    return false;
            if(!write_int(output, page_size)                 )                                    return false;
            if(!write_int(output, total_cnt)                 )                                    return false;
            // The list goes last, after all six ints, so its bytes start only once a reader has
            // parsed the whole header.
            if(!write_list(output, list)                     )                                    return false;
            return true;
        }

        public bool IsListPageSameStrict(ref P_Club_Templ_List_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(templ_game_ty != other.templ_game_ty)                                                return false;
            if(club_no    != other.club_no   )                                                      return true;
            if(s_idx      != other.s_idx     )                                                      return true;
            if(page_size  != other.page_size )                                                      return false;
            if(total_cnt  != other.total_cnt )                                                      return true;
            return false;
        }

    }

    /// <summary>
    /// The detail request carries only club_no and template_no. Its constructor marks it as a
    /// request, and both WriteContent and ReadContent use the order club_no then template_no.
    /// </summary>
    [Serializable]
    public class P_Club_Ring_Templ_Detail_REQ : pk_encoder
    {
        /// <summary>
        /// First int in the wire layout.
        /// </summary>
        public int                    club_no    ;
        /// <summary>
        /// Second and last int in the wire layout; with club_no it makes up the whole payload.
        /// </summary>
        public int                    template_no ;
        public bool IsDetailRequestAltered(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no != other.template_no)                                                   return true;
            return true;
        }

        /// <summary>
        /// Returns true only when other is non-null and both ints match; the first mismatch returns
        /// false. Example: (club_no 7, template_no 3) against (7, 4) passes the club check, fails
        /// the template check and returns false. deep has no effect because there is no nested part
        /// to compare.
        /// </summary>
        public bool IsDetailRequestEqual(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            // A null comparand never counts as equal.
            if(other == null)                                                               return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no != other.template_no)                                                    return false;
            return true;
        }

        public bool IsDetailRequestClubMismatch(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no != other.template_no)                                                    return true;
            return true;
        }

        public bool IsDetailRequestChanged(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no != other.template_no)                                                    return true;
            return true;
        }

        public bool IsDetailRequestTemplateMismatch(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no != other.template_no)                                                   return true;
            return false;
        }

        public bool IsDetailRequestDistinct(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no != other.template_no)                                                    return false;
            return false;
        }

        public bool IsDetailRequestIdentical(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no != other.template_no)                                                    return false;
            return true;
        }

        public bool IsDetailRequestDiffering(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no != other.template_no)                                                    return false;
            return false;
        }

        public bool IsDetailRequestLoose(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no != other.template_no)                                                   return true;
            return true;
        }

        /// <summary>
        /// Writes club_no then template_no, the same order ReadContent expects. It stops with false
        /// on the first failed write.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if(!write_int(output, club_no)                   )                                    return false;
            if(!write_int(output, template_no)               )                                    return false;
            return true;
        }

        /// <summary>
        /// Gives the exact negation of IsDetailRequestEqual: true on null or on any field mismatch,
        /// and false only when both ints match.
        /// </summary>
        public bool IsDetailRequestOutOfSync(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no != other.template_no)                                                   return true;
            return false;
        }

        public bool IsDetailRequestNotMatching(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no != other.template_no)                                                    return false;
            return false;
        }

        /// <summary>
        /// Every new instance is tagged as a request and given this packet kind's id before any
        /// fields are set or read.
        /// </summary>
        public P_Club_Ring_Templ_Detail_REQ()
        {
                                          // The direction flag and the id passed to @set both come
                                          // from the base type's members. The constant used is the
                                          // one for the detail request.
                                          _pk_type        = _e_packet_type.Req;
                                          @set                               (ClubPackets3.Club_Ring_Templ_Detail_REQ);
        }

        public bool IsDetailRequestSameClub(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no != other.template_no)                                                    return false;
            return true;
        }

        public bool IsDetailRequestTemplateDiffers(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no != other.template_no)                                                   return true;
            return false;
        }

        /// <summary>
        /// Reads club_no and then template_no from data, starting at offset. Each read_int takes
        /// offset by ref, so the caller's offset moves along with the reads. A failed read returns
        /// false at once, and any field read before it keeps its new value.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if(!read_int(ref club_no, data, ref offset))                      return false;
            if(!read_int(ref template_no, data, ref offset))                  return false;
            // After the reads, an offset beyond data.Length makes the parse fail. An offset
            // exactly equal to data.Length (every byte used) passes, and trailing bytes after the
            // packet are allowed.
            if(data.Length < offset)                                          return false;
            return true;
        }

        public bool IsDetailRequestAnyDifference(ref P_Club_Ring_Templ_Detail_REQ other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no != other.template_no)                                                    return true;
            return true;
        }

    }

    /// <summary>
    /// The detail response carries a result code, the club and template numbers, a slot value and
    /// the template body. The field order is the same in ReadContent and WriteContent: err_cd,
    /// club_no, template_no, SlotNo, temp.
    /// </summary>
    [Serializable]
    public class P_Club_Ring_Templ_Detail_RES : pk_encoder
    {
        /// <summary>
        /// Result code, an ErrorCode2 enum sent as an int and placed first on the wire.
        /// </summary>
        public ErrorCode2             err_cd     ;
        public int                    club_no    ;
        public int                    template_no    ;
        /// <summary>
        /// Sent as a ushort in both directions (write_ushort and read_ushort), so values must fit
        /// that width.
        /// </summary>
        public TableTypeId            SlotNo     ;
        /// <summary>
        /// Template body, assigned in the constructor. It reads, writes and compares itself, and
        /// deep is passed through to its IsEqualTo.
        /// </summary>
        public ClubPackets._s_club_rg_templ temp ;
        public bool IsDetailResponseIdentical(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return true;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return false;
        }

        public bool IsDetailResponseChanged(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return true;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return true;
            return false;
        }

        /// <summary>
        /// Returns true only when other is non-null and all five parts match. The four scalar
        /// checks run first, so temp.IsEqualTo is reached only when they all match. deep matters
        /// only to that last comparison. Example: when err_cd differs, the method returns false
        /// without touching temp.
        /// </summary>
        public bool IsDetailResponseEqual(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            // Passes other.temp and deep to the template's own equality, so how deep the
            // comparison goes is decided there.
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return true;
        }

        public bool IsDetailResponseTemplateMismatch(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(temp       .IsEqualTo(ref other.temp, deep))                                        return false;
            return false;
        }

        public bool IsDetailResponseSameTemplate(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return true;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return true;
            return true;
        }

        /// <summary>
        /// Parses in the same order WriteContent emits: three ints (err_cd, club_no, template_no),
        /// a ushort for SlotNo, and then the template body. The first failing step returns false.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if(!read_int(ref err_cd, data, ref offset))                       return false;
            if(!read_int(ref club_no, data, ref offset))                      return false;
            if(!read_int(ref template_no, data, ref offset))                  return false;
            if(!read_ushort(ref SlotNo, data, ref offset))                    return false;
            // The template continues reading from the same buffer and offset, so its bytes follow
            // straight after SlotNo. temp is already assigned by the constructor when this runs.
            if(!temp      .ReadContent(data, ref offset))                     return false;
            // Fails only when the offset ended up past the buffer end. Consuming the buffer
            // exactly, or leaving trailing bytes, passes.
            if(data.Length < offset)                                          return false;
            return true;
        }

        public bool IsDetailResponseOutOfSync(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(temp       .IsEqualTo(ref other.temp, deep))                                        return false;
            return false;
        }

        public bool IsDetailResponseClubMismatch(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no    != other.template_no    )                                             return true;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return true;
            return false;
        }

        /// <summary>
        /// Tags the packet as a response, sets its id, and creates temp so that ReadContent,
        /// WriteContent and the comparison helpers can call into it straight away.
        /// </summary>
        public P_Club_Ring_Templ_Detail_RES()
        {
                                          _pk_type        = _e_packet_type.Res;
                                          @set                               (ClubPackets3.Club_Ring_Templ_Detail_RES);
                                          temp                         = new ClubPackets._s_club_rg_templ();
        }

        public bool IsDetailResponseDistinct(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return true;
        }

        public bool IsDetailResponseSlotDiffers(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return false;
        }

        public bool IsDetailResponseDiffering(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return false;
        }

        public bool IsDetailResponseNotMatching(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return false;
        }

        public bool IsDetailResponseLoose(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return true;
            return false;
        }

        public bool IsDetailResponseAltered(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no    != other.template_no    )                                             return true;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return false;
        }

        public bool IsDetailResponseAnyDifference(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return true;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return true;
            return true;
        }

        public bool IsDetailResponseTemplateDiffers(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return true;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return true;
        }

        public bool IsDetailResponseStrict(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return true;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return true;
            return true;
        }

        /// <summary>
        /// Mirrors ReadContent exactly: err_cd as an int, club_no, template_no, SlotNo as a ushort,
        /// then the template writes itself. It returns false at the first failing write.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if(!write_int(output, (int)err_cd)               )                                    return false;
            if(!write_int(output, club_no)                   )                                    return false;
            if(!write_int(output, template_no)               )                                    return false;
            // The ushort cast matches the read_ushort on the parse side, so both ends agree on the
            // width of this field.
            if(!write_ushort(output, (ushort)SlotNo)         )                                    return false;
            // The template body is always written last, which is what lets ReadContent hand the
            // rest of the buffer to temp.ReadContent.
            if(!temp      .WriteContent(output)              )                                    return false;
            return true;
        }

        public bool IsDetailResponseLenient(ref P_Club_Ring_Templ_Detail_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(template_no    != other.template_no    )                                             return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return true;
            return true;
        }

    }

    /// <summary>
    /// The save request carries a club number, a slot, a creation flag and the full template body.
    /// Wire order: club_no (int), SlotNo (ushort), is_create (bool), then temp.
    /// </summary>
    [Serializable]
    public class P_Club_Ring_Templ_Save_REQ : pk_encoder
    {
        public int                    club_no    ;
        /// <summary>
        /// Written with write_ushort and read with read_ushort, like SlotNo in the detail response.
        /// </summary>
        public TableTypeId            SlotNo     ;
        /// <summary>
        /// Sent with write_bool between SlotNo and the template body; ReadContent reads it at the
        /// same position with read_bool.
        /// </summary>
        public bool                   is_create  ;
        /// <summary>
        /// Template body, created in the constructor before any read or write uses it.
        /// </summary>
        public ClubPackets._s_club_rg_templ temp ;
        public bool IsSaveRequestLoose(ref P_Club_Ring_Templ_Save_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return true;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return true;
            return false;
        }

        public bool IsSaveRequestDiffering(ref P_Club_Ring_Templ_Save_REQ other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return true;
        }

        /// <summary>
        /// Writes club_no, SlotNo as a ushort, is_create as a bool, and then the template body.
        /// This is the same sequence ReadContent consumes, and a failed write stops with false.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if(!write_int(output, club_no)                   )                                    return false;
            if(!write_ushort(output, (ushort)SlotNo)         )                                    return false;
            if(!write_bool(output, is_create)                )                                    return false;
            if(!temp      .WriteContent(output)              )                                    return false;
            return true;
        }

        /// <summary>
        /// Returns true only when other is non-null and club_no, SlotNo, is_create and the template
        /// body all match. The template is compared last through temp.IsEqualTo, with deep passed
        /// through. Example: same club and slot but is_create true versus false returns false
        /// before temp is examined.
        /// </summary>
        public bool IsSaveRequestEqual(ref P_Club_Ring_Templ_Save_REQ other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return false;
            if(!temp      .IsEqualTo(ref other.temp, deep))                                        return false;
            return true;
        }

        /// <summary>
        /// Reads club_no, SlotNo, is_create and then the template body, all from the same buffer
        /// with a shared by-ref offset. A failure at any step returns false, and earlier fields
        /// keep the values already read.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if(!read_int(ref club_no, data, ref offset))                      return false;
            if(!read_ushort(ref SlotNo, data, ref offset))                    return false;
            if(!read_bool(ref is_create, data, ref offset))                   return false;
            if(!temp      .ReadContent(data, ref offset))                     return false;
            // An offset past the end of data fails the parse. An offset equal to data.Length, or
            // bytes left over, still succeeds.
            if(data.Length < offset)                                          return false;
            return true;
        }

        /// <summary>
        /// Tags the packet as a request with the save-request id and creates temp, so ReadContent
        /// can fill it without any extra setup.
        /// </summary>
        public P_Club_Ring_Templ_Save_REQ()
        {
                                          _pk_type        = _e_packet_type.Req;
                                          @set                               (ClubPackets3.Club_Ring_Templ_Save_REQ);
                                          temp                         = new ClubPackets._s_club_rg_templ();
        }

    }

    [Serializable]
    public partial class P_Club_Ring_Templ_Save_RES : pk_encoder
    {
        /// <summary>
        /// The save response holds only scalars: result code, club number, slot and creation flag,
        /// with no template body. err_cd is sent first as an int.
        /// </summary>
        public ErrorCode2             err_cd     ;
        public int                    club_no    ;
        /// <summary>
        /// Sent as a ushort by WriteContent, like the other SlotNo fields here.
        /// </summary>
        public TableTypeId            SlotNo     ;
        /// <summary>
        /// Sent as a bool after SlotNo, last in the layout.
        /// </summary>
        public bool                   is_create  ;
        public bool IsSaveResponseClubMismatch(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(is_create  != other.is_create )                                                      return false;
            return false;
        }

        public bool IsSaveResponseDiffering(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return true;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return true;
            return false;
        }

        /// <summary>
        /// Returns true only when other is non-null and all four scalar fields match. The first
        /// mismatch, in the order err_cd, club_no, SlotNo, is_create, returns false. deep is unused
        /// because there is no nested part.
        /// </summary>
        public bool IsSaveResponseEqual(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return false;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return false;
            return true;
        }

        /// <summary>
        /// Writes err_cd as an int, club_no as an int, SlotNo as a ushort and is_create as a bool,
        /// in that order. With no nested body, the packet ends after the bool.
        /// </summary>
        public override bool WriteContent(ArrayList output)
        {
            if(!write_int(output, (int)err_cd)               )                                    return false;
            if(!write_int(output, club_no)                   )                                    return false;
            if(!write_ushort(output, (ushort)SlotNo)         )                                    return false;
            if(!write_bool(output, is_create)                )                                    return false;
            return true;
        }

        public bool IsSaveResponseDistinct(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(is_create  != other.is_create )                                                      return true;
            return true;
        }

        public bool IsSaveResponseSameSlot(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return true;
            return false;
        }

        public bool IsSaveResponseAltered(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return true;
            return false;
        }

        public bool IsSaveResponseTemplateDiffers(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return true;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return true;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return false;
            return false;
        }

        /// <summary>
        /// Tags the packet as a response with the save-response id. There is no template field to
        /// allocate, so nothing else is set here.
        /// </summary>
        public P_Club_Ring_Templ_Save_RES()
        {
                                          _pk_type        = _e_packet_type.Res;
                                          @set                               (ClubPackets3.Club_Ring_Templ_Save_RES);
        }

        public bool IsSaveResponseAnyDifference(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return true;
            if(is_create  != other.is_create )                                                      return false;
            return false;
        }

        public bool IsSaveResponseNotMatching(ref P_Club_Ring_Templ_Save_RES other, bool deep = false)
        {
            if(other == null)                                                               return false;
            if(err_cd     != other.err_cd    )                                                      return true;
            if(club_no    != other.club_no   )                                                      return false;
            if(SlotNo     != other.SlotNo    )                                                      return false;
            if(is_create  != other.is_create )                                                      return true;
            return true;
        }

    }

}
