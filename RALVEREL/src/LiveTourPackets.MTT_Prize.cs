/*
 * Defines five LiveTourPackets packet types for the MTT prize flow: a start request and response,
 * a change notification, and an end request and response, all deriving from tortenia.pk_encoder.
 * The constructors stamp the packet kind (Req, Res or Info) into _pk_type and pass the matching
 * LiveTourPackets constant to set. WriteContent appends fields to an ArrayList in a fixed order.
 * ReadContent, in the classes that define it, consumes the same order from a byte array through a
 * shared offset and stops at the first helper that reports failure. The other methods compare two
 * packets of one type field by field, and each returns at the first differing field with a result
 * that method chooses per field.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public partial class LiveTourPackets
{
    public partial class P_MTT_Prize_Start_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true when other is null or when tour_no or club_no differ. Once both of those
        /// match, every later branch and the fall-through return false, so relay_gc_key,
        /// ended_tour_view and view_uid never change the result. For example, equal tour and club
        /// numbers with different relay keys give false.
        /// </summary>
        public bool DiffersByRelayKey(ref LiveTourPackets.P_MTT_Prize_Start_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }

            if (this.tour_no != other.tour_no)
            {
                return true;
            }

            if (this.club_no != other.club_no)
            {
                return true;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.ended_tour_view != other.ended_tour_view)
            {
                return false;
            }

            if (this.view_uid != other.view_uid)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Returns true for a null other, a different tour_no or a different club_no. With those
        /// equal, a differing relay_gc_key returns false before ended_tour_view is reached. So
        /// ended_tour_view decides the result only when the relay keys also match: different gives
        /// true, same gives false whatever view_uid holds.
        /// </summary>
        public bool DiffersByEndedView(ref LiveTourPackets.P_MTT_Prize_Start_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }

            if (this.tour_no != other.tour_no)
            {
                return true;
            }

            if (this.club_no != other.club_no)
            {
                return true;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.ended_tour_view != other.ended_tour_view)
            {
                return true;
            }

            if (this.view_uid != other.view_uid)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// The wire order is int tour_no, int club_no, long relay_gc_key, bool ended_tour_view, int
        /// view_uid. Any reader must consume the fields in this order. The first helper that
        /// returns false aborts the write, and whatever was already appended stays in the buffer.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, tour_no))
            {
                return false;
            }

            if (!write_int(buffer, club_no))
            {
                return false;
            }

            if (!write_long(buffer, relay_gc_key))
            {
                return false;
            }

            if (!write_bool(buffer, ended_tour_view))
            {
                return false;
            }

            if (!write_int(buffer, view_uid))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Strict equality over all five fields. A null other counts as not equal, and the first
        /// differing field returns false.
        /// </summary>
        public bool IsSameRequest(ref LiveTourPackets.P_MTT_Prize_Start_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }

            if (this.tour_no != other.tour_no)
            {
                return false;
            }

            if (this.club_no != other.club_no)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.ended_tour_view != other.ended_tour_view)
            {
                return false;
            }

            if (this.view_uid != other.view_uid)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The packet kind and the MTT_Prize_Start_REQ constant are fixed here, so callers only
        /// fill the payload fields before writing.
        /// </summary>
        public P_MTT_Prize_Start_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(LiveTourPackets.MTT_Prize_Start_REQ);
        }

        /// <summary>
        /// A null other or a different tour_no gives false. With tour_no equal, a difference in
        /// club_no, relay_gc_key or ended_tour_view gives true. False comes back only when those
        /// three match and view_uid differs, and fully equal packets give true.
        /// </summary>
        public bool MatchesTourAndView(ref LiveTourPackets.P_MTT_Prize_Start_REQ other, bool flag = false)
        {
            if (other == null)
                return false;

            if (this.tour_no != other.tour_no)
                return false;

            if (this.club_no != other.club_no)
                return true;

            if (this.relay_gc_key != other.relay_gc_key)
                return true;

            if (this.ended_tour_view != other.ended_tour_view)
                return true;

            if (this.view_uid != other.view_uid)
                return false;

            return true;
        }
    }

    [System.Serializable]
    public class P_MTT_Prize_Start_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// err_cd goes on the wire as a 4-byte int and is read back through read_int with the enum
        /// type.
        /// </summary>
        public ErrorCode2 err_cd;
        public int tour_no;
        public int club_no;
        /// <summary>
        /// award_ty is cast to byte on write and read with read_byte. In C#'s default unchecked
        /// context the cast keeps only the low 8 bits, so an enum value above 255 would not
        /// round-trip.
        /// </summary>
        public TournamentFeature2 award_ty;
        /// <summary>
        /// payout_type travels as a 4-byte int, unlike award_ty and bounty_ty, which travel as
        /// single bytes.
        /// </summary>
        public ClubSngRate payout_type;
        public long relay_gc_key;
        public int view_uid;
        /// <summary>
        /// re_entry_cnt is a raw byte, so counts are limited to 0 through 255.
        /// </summary>
        public byte re_entry_cnt;
        public CountryGroup bounty_ty;

        /// <summary>
        /// Field order and widths are int, int, int, byte, int, long, int, byte, byte, which
        /// ReadContent below mirrors exactly. Changing one side without the other shifts every
        /// later field.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd))
            {
                return false;
            }

            if (!write_int(buffer, tour_no))
            {
                return false;
            }

            if (!write_int(buffer, club_no))
            {
                return false;
            }

            if (!write_byte(buffer, (byte)award_ty))
            {
                return false;
            }

            if (!write_int(buffer, (int)payout_type))
            {
                return false;
            }

            if (!write_long(buffer, relay_gc_key))
            {
                return false;
            }

            if (!write_int(buffer, view_uid))
            {
                return false;
            }

            if (!write_byte(buffer, re_entry_cnt))
            {
                return false;
            }

            if (!write_byte(buffer, (byte)bounty_ty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// On the first difference the result is true for err_cd, tour_no, relay_gc_key or
        /// view_uid, and false for club_no, award_ty, payout_type, re_entry_cnt or bounty_ty. Fully
        /// equal packets give true and a null other gives false. For example, packets that differ
        /// only in club_no return false even if their view_uid also differs, because club_no is
        /// checked first.
        /// </summary>
        public bool CompareWithTourFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }

            if (this.err_cd != other.err_cd)
            {
                return true;
            }

            if (this.tour_no != other.tour_no)
            {
                return true;
            }

            if (this.club_no != other.club_no)
            {
                return false;
            }

            if (this.award_ty != other.award_ty)
            {
                return false;
            }

            if (this.payout_type != other.payout_type)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return true;
            }

            if (this.view_uid != other.view_uid)
            {
                return true;
            }

            if (this.re_entry_cnt != other.re_entry_cnt)
            {
                return false;
            }

            if (this.bounty_ty != other.bounty_ty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Plain equality across all nine fields in wire order. Null or any mismatch gives false.
        /// </summary>
        public bool IsSameResult(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }

            if (this.err_cd != other.err_cd)
            {
                return false;
            }

            if (this.tour_no != other.tour_no)
            {
                return false;
            }

            if (this.club_no != other.club_no)
            {
                return false;
            }

            if (this.award_ty != other.award_ty)
            {
                return false;
            }

            if (this.payout_type != other.payout_type)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.view_uid != other.view_uid)
            {
                return false;
            }

            if (this.re_entry_cnt != other.re_entry_cnt)
            {
                return false;
            }

            if (this.bounty_ty != other.bounty_ty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null other or fully equal packets give false. On the first difference the result is
        /// true for err_cd, tour_no, award_ty, payout_type, re_entry_cnt or bounty_ty, and false
        /// for club_no, relay_gc_key or view_uid.
        /// </summary>
        public bool CompareWithAwardFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }

            if (this.err_cd != other.err_cd)
            {
                return true;
            }

            if (this.tour_no != other.tour_no)
            {
                return true;
            }

            if (this.club_no != other.club_no)
            {
                return false;
            }

            if (this.award_ty != other.award_ty)
            {
                return true;
            }

            if (this.payout_type != other.payout_type)
            {
                return true;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.view_uid != other.view_uid)
            {
                return false;
            }

            if (this.re_entry_cnt != other.re_entry_cnt)
            {
                return true;
            }

            if (this.bounty_ty != other.bounty_ty)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Each helper advances offset past the value it reads. The field types passed as generic
        /// arguments match the casts used in WriteContent, so a buffer produced there decodes to
        /// the same fields. The final check rejects the packet if offset ended up past the end of
        /// data. An offset exactly equal to data.Length is accepted.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<ErrorCode2>(ref err_cd, data, ref offset))
            {
                return false;
            }

            if (!read_int<System.Int32>(ref tour_no, data, ref offset))
            {
                return false;
            }

            if (!read_int<System.Int32>(ref club_no, data, ref offset))
            {
                return false;
            }

            if (!read_byte<TournamentFeature2>(ref award_ty, data, ref offset))
            {
                return false;
            }

            if (!read_int<ClubSngRate>(ref payout_type, data, ref offset))
            {
                return false;
            }

            if (!read_long(ref relay_gc_key, data, ref offset))
            {
                return false;
            }

            if (!read_int<System.Int32>(ref view_uid, data, ref offset))
            {
                return false;
            }

            if (!read_byte<System.Byte>(ref re_entry_cnt, data, ref offset))
            {
                return false;
            }

            if (!read_byte<CountryGroup>(ref bounty_ty, data, ref offset))
            {
                return false;
            }

            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null other gives true and fully equal packets give false. A different err_cd returns
        /// false before anything else is looked at. After that, the first difference gives true for
        /// tour_no, award_ty, relay_gc_key, view_uid or re_entry_cnt, and false for club_no,
        /// payout_type or bounty_ty.
        /// </summary>
        public bool CompareWithErrorFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }

            if (this.err_cd != other.err_cd)
            {
                return false;
            }

            if (this.tour_no != other.tour_no)
            {
                return true;
            }

            if (this.club_no != other.club_no)
            {
                return false;
            }

            if (this.award_ty != other.award_ty)
            {
                return true;
            }

            if (this.payout_type != other.payout_type)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return true;
            }

            if (this.view_uid != other.view_uid)
            {
                return true;
            }

            if (this.re_entry_cnt != other.re_entry_cnt)
            {
                return true;
            }

            if (this.bounty_ty != other.bounty_ty)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// A null other gives true and fully equal packets give false. The first difference gives
        /// true for err_cd, tour_no, payout_type, view_uid or re_entry_cnt, and false for club_no,
        /// award_ty, relay_gc_key or bounty_ty.
        /// </summary>
        public bool CompareWithClubFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }

            if (this.err_cd != other.err_cd)
            {
                return true;
            }

            if (this.tour_no != other.tour_no)
            {
                return true;
            }

            if (this.club_no != other.club_no)
            {
                return false;
            }

            if (this.award_ty != other.award_ty)
            {
                return false;
            }

            if (this.payout_type != other.payout_type)
            {
                return true;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.view_uid != other.view_uid)
            {
                return true;
            }

            if (this.re_entry_cnt != other.re_entry_cnt)
            {
                return true;
            }

            if (this.bounty_ty != other.bounty_ty)
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// A null other and fully equal packets both give false. The first difference gives false
        /// for err_cd, tour_no, award_ty or payout_type, and true for club_no, relay_gc_key,
        /// view_uid, re_entry_cnt or bounty_ty.
        /// </summary>
        public bool CompareWithPayoutFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }

            if (this.err_cd != other.err_cd)
            {
                return false;
            }

            if (this.tour_no != other.tour_no)
            {
                return false;
            }

            if (this.club_no != other.club_no)
            {
                return true;
            }

            if (this.award_ty != other.award_ty)
            {
                return false;
            }

            if (this.payout_type != other.payout_type)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return true;
            }

            if (this.view_uid != other.view_uid)
            {
                return true;
            }

            if (this.re_entry_cnt != other.re_entry_cnt)
            {
                return true;
            }

            if (this.bounty_ty != other.bounty_ty)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Marks the packet as a Res and binds it to the MTT_Prize_Start_RES constant. The fields
        /// keep their C# defaults until assigned or read.
        /// </summary>
        public P_MTT_Prize_Start_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            set(LiveTourPackets.MTT_Prize_Start_RES);
        }

        /// <summary>
        /// A null other and fully equal packets give false. The first difference gives true for
        /// err_cd, tour_no, club_no, re_entry_cnt or bounty_ty, and false for award_ty,
        /// payout_type, relay_gc_key or view_uid.
        /// </summary>
        public bool CompareWithBountyFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }

            if (this.err_cd != other.err_cd)
            {
                return true;
            }

            if (this.tour_no != other.tour_no)
            {
                return true;
            }

            if (this.club_no != other.club_no)
            {
                return true;
            }

            if (this.award_ty != other.award_ty)
            {
                return false;
            }

            if (this.payout_type != other.payout_type)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.view_uid != other.view_uid)
            {
                return false;
            }

            if (this.re_entry_cnt != other.re_entry_cnt)
            {
                return true;
            }

            if (this.bounty_ty != other.bounty_ty)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A null other and fully equal packets both give true. A first difference in any of the
        /// first five fields, err_cd through payout_type, gives false. A first difference in
        /// relay_gc_key, view_uid or re_entry_cnt gives true, and one in bounty_ty alone gives
        /// false.
        /// </summary>
        public bool CompareWithReEntryFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }

            if (this.err_cd != other.err_cd)
            {
                return false;
            }

            if (this.tour_no != other.tour_no)
            {
                return false;
            }

            if (this.club_no != other.club_no)
            {
                return false;
            }

            if (this.award_ty != other.award_ty)
            {
                return false;
            }

            if (this.payout_type != other.payout_type)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return true;
            }

            if (this.view_uid != other.view_uid)
            {
                return true;
            }

            if (this.re_entry_cnt != other.re_entry_cnt)
            {
                return true;
            }

            if (this.bounty_ty != other.bounty_ty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true for a null other. A differing err_cd gives false. Otherwise the result is
        /// true exactly when some other field differs, so two fully equal packets give false.
        /// </summary>
        public bool CompareWithErrorOnly(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
                return true;

            if (this.err_cd != other.err_cd)
                return false;

            if (this.tour_no != other.tour_no)
                return true;

            if (this.club_no != other.club_no)
                return true;

            if (this.award_ty != other.award_ty)
                return true;

            if (this.payout_type != other.payout_type)
                return true;

            if (this.relay_gc_key != other.relay_gc_key)
                return true;

            if (this.view_uid != other.view_uid)
                return true;

            if (this.re_entry_cnt != other.re_entry_cnt)
                return true;

            if (this.bounty_ty != other.bounty_ty)
                return true;

            return false;
        }

        /// <summary>
        /// A null other gives true and fully equal packets give false. The first difference gives
        /// true for award_ty, relay_gc_key or re_entry_cnt, and false for err_cd, tour_no, club_no,
        /// payout_type, view_uid or bounty_ty.
        /// </summary>
        public bool CompareWithViewUidFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
                return true;

            if (this.err_cd != other.err_cd)
                return false;

            if (this.tour_no != other.tour_no)
                return false;

            if (this.club_no != other.club_no)
                return false;

            if (this.award_ty != other.award_ty)
                return true;

            if (this.payout_type != other.payout_type)
                return false;

            if (this.relay_gc_key != other.relay_gc_key)
                return true;

            if (this.view_uid != other.view_uid)
                return false;

            if (this.re_entry_cnt != other.re_entry_cnt)
                return true;

            if (this.bounty_ty != other.bounty_ty)
                return false;

            return false;
        }

        /// <summary>
        /// Follows the same branch results as CompareWithViewUidFirst through relay_gc_key. After
        /// that, a first difference in view_uid, re_entry_cnt or bounty_ty gives false, and fully
        /// equal packets give true rather than false.
        /// </summary>
        public bool CompareWithRelayFirst(ref LiveTourPackets.P_MTT_Prize_Start_RES other, bool flag = false)
        {
            if (other == null)
                return true;

            if (this.err_cd != other.err_cd)
                return false;

            if (this.tour_no != other.tour_no)
                return false;

            if (this.club_no != other.club_no)
                return false;

            if (this.award_ty != other.award_ty)
                return true;

            if (this.payout_type != other.payout_type)
                return false;

            if (this.relay_gc_key != other.relay_gc_key)
                return true;

            if (this.view_uid != other.view_uid)
                return false;

            if (this.re_entry_cnt != other.re_entry_cnt)
                return false;

            if (this.bounty_ty != other.bounty_ty)
                return false;

            return true;
        }
    }

    [System.Serializable]
    public class P_MTT_Prize_Change_INFO : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int tour_no;
        public int club_no;
        public TournamentFeature2 award_ty;
        /// <summary>
        /// total_prize_amount and total_bounty_amount are both 8-byte longs on the wire.
        /// </summary>
        public long total_prize_amount;
        public long total_bounty_amount;
        /// <summary>
        /// total_prize_name is encoded with the wstring helpers on both read and write.
        /// </summary>
        public string total_prize_name;
        public CurrencyCode total_prize_curr_symbol;
        /// <summary>
        /// total_prize_is_same_all sits between the currency byte and multi_prize_list, and its
        /// bool encoding comes from the write_bool and read_bool helpers.
        /// </summary>
        public bool total_prize_is_same_all;
        /// <summary>
        /// multi_prize_list, target_tour_info and datas are serialized through the generic list
        /// helpers, each typed with its own element class.
        /// </summary>
        public List<PokerPackets2.P_MTT_Multi_Pirze> multi_prize_list;
        public ItemKind first_prize_ty;
        public long relay_gc_key;
        public List<ClubPackets.P_Target_Tour_Info> target_tour_info;
        public List<ClubPackets._s_prize_info> datas;

        /// <summary>
        /// Starts the name as an empty string and the three lists as empty instances. A new packet
        /// therefore carries no null references into WriteContent, and ReadContent has existing
        /// objects to pass by ref.
        /// </summary>
        public P_MTT_Prize_Change_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(LiveTourPackets.MTT_Prize_Change_INFO);
            total_prize_name = "";
            multi_prize_list = new List<PokerPackets2.P_MTT_Multi_Pirze>();
            target_tour_info = new List<ClubPackets.P_Target_Tour_Info>();
            datas = new List<ClubPackets._s_prize_info>();
        }

        /// <summary>
        /// Compares the scalar fields and total_prize_name, using C#'s value comparison for
        /// strings. multi_prize_list, target_tour_info and datas are not part of the comparison. So
        /// two packets that differ only in list contents return true. A null other or any checked
        /// mismatch returns false.
        /// </summary>
        public bool IsSameChangeInfo(ref LiveTourPackets.P_MTT_Prize_Change_INFO other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }

            if (this.err_cd != other.err_cd)
            {
                return false;
            }

            if (this.tour_no != other.tour_no)
            {
                return false;
            }

            if (this.club_no != other.club_no)
            {
                return false;
            }

            if (this.award_ty != other.award_ty)
            {
                return false;
            }

            if (this.total_prize_amount != other.total_prize_amount)
            {
                return false;
            }

            if (this.total_bounty_amount != other.total_bounty_amount)
            {
                return false;
            }

            if (this.total_prize_name != other.total_prize_name)
            {
                return false;
            }

            if (this.total_prize_curr_symbol != other.total_prize_curr_symbol)
            {
                return false;
            }

            if (this.total_prize_is_same_all != other.total_prize_is_same_all)
            {
                return false;
            }

            if (this.first_prize_ty != other.first_prize_ty)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads in the same order WriteContent writes: err_cd, tour_no, club_no, award_ty byte,
        /// two longs, name, currency byte, bool, multi_prize_list, first_prize_ty byte,
        /// relay_gc_key, then the two remaining lists. The lists are filled through ref into the
        /// instances created by the constructor or replaced by the helper. The trailing length
        /// check fails the read if offset passed the end of data.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int<ErrorCode2>(ref err_cd, data, ref offset))
            {
                return false;
            }

            if (!read_int<System.Int32>(ref tour_no, data, ref offset))
            {
                return false;
            }

            if (!read_int<System.Int32>(ref club_no, data, ref offset))
            {
                return false;
            }

            if (!read_byte<TournamentFeature2>(ref award_ty, data, ref offset))
            {
                return false;
            }

            if (!read_long(ref total_prize_amount, data, ref offset))
            {
                return false;
            }

            if (!read_long(ref total_bounty_amount, data, ref offset))
            {
                return false;
            }

            if (!read_wstring(ref total_prize_name, data, ref offset))
            {
                return false;
            }

            if (!read_byte<CurrencyCode>(ref total_prize_curr_symbol, data, ref offset))
            {
                return false;
            }

            if (!read_bool(ref total_prize_is_same_all, data, ref offset))
            {
                return false;
            }

            if (!read_list<PokerPackets2.P_MTT_Multi_Pirze>(ref multi_prize_list, data, ref offset))
            {
                return false;
            }

            if (!read_byte<ItemKind>(ref first_prize_ty, data, ref offset))
            {
                return false;
            }

            if (!read_long(ref relay_gc_key, data, ref offset))
            {
                return false;
            }

            if (!read_list<ClubPackets.P_Target_Tour_Info>(ref target_tour_info, data, ref offset))
            {
                return false;
            }

            if (!read_list<ClubPackets._s_prize_info>(ref datas, data, ref offset))
            {
                return false;
            }

            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mirrors ReadContent field for field. err_cd is widened to int, while award_ty,
        /// total_prize_curr_symbol and first_prize_ty are narrowed to byte. A value above 255 in
        /// any of those byte fields loses its high bits.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd))
            {
                return false;
            }

            if (!write_int(buffer, tour_no))
            {
                return false;
            }

            if (!write_int(buffer, club_no))
            {
                return false;
            }

            if (!write_byte(buffer, (byte)award_ty))
            {
                return false;
            }

            if (!write_long(buffer, total_prize_amount))
            {
                return false;
            }

            if (!write_long(buffer, total_bounty_amount))
            {
                return false;
            }

            if (!write_wstring(buffer, total_prize_name))
            {
                return false;
            }

            if (!write_byte(buffer, (byte)total_prize_curr_symbol))
            {
                return false;
            }

            if (!write_bool(buffer, total_prize_is_same_all))
            {
                return false;
            }

            if (!write_list<PokerPackets2.P_MTT_Multi_Pirze>(buffer, multi_prize_list))
            {
                return false;
            }

            if (!write_byte(buffer, (byte)first_prize_ty))
            {
                return false;
            }

            if (!write_long(buffer, relay_gc_key))
            {
                return false;
            }

            if (!write_list<ClubPackets.P_Target_Tour_Info>(buffer, target_tour_info))
            {
                return false;
            }

            if (!write_list<ClubPackets._s_prize_info>(buffer, datas))
            {
                return false;
            }

            return true;
        }
    }

    [System.Serializable]
    public class P_MTT_Prize_End_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// relay_gc_key comes first on the wire as a long, followed by view_uid as an int.
        /// </summary>
        public long relay_gc_key;
        public int view_uid;

        /// <summary>
        /// Returns true only when relay_gc_key matches and view_uid differs. A null other, a
        /// different relay key or full equality give false.
        /// </summary>
        public bool CompareEndRequestA(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.view_uid != other.view_uid)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false only when relay_gc_key matches and view_uid differs. A null other, a
        /// different relay key or full equality give true.
        /// </summary>
        public bool CompareEndRequestB(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return true;
            }

            if (this.view_uid != other.view_uid)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null other gives true. Otherwise the method returns true only when relay_gc_key
        /// matches and view_uid differs.
        /// </summary>
        public bool CompareEndRequestC(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }

            if (this.relay_gc_key != other.relay_gc_key)
            {
                return false;
            }

            if (this.view_uid != other.view_uid)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True for a null other and for any pair with the same relay_gc_key, whatever view_uid
        /// holds. False only when the relay keys differ.
        /// </summary>
        public bool CompareEndRequestD(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
                return true;

            if (this.relay_gc_key != other.relay_gc_key)
                return false;

            if (this.view_uid != other.view_uid)
                return true;

            return true;
        }

        /// <summary>
        /// Same results as CompareEndRequestB: false only when relay_gc_key matches and view_uid
        /// differs, true in every other case including null.
        /// </summary>
        public bool CompareEndRequestE(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
                return true;

            if (this.relay_gc_key != other.relay_gc_key)
                return true;

            if (this.view_uid != other.view_uid)
                return false;

            return true;
        }

        /// <summary>
        /// Fixes the Req kind and the MTT_Prize_End_REQ constant. relay_gc_key and view_uid start
        /// at zero until assigned.
        /// </summary>
        public P_MTT_Prize_End_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            set(LiveTourPackets.MTT_Prize_End_REQ);
        }

        /// <summary>
        /// A null other gives false. Otherwise the method returns true only when relay_gc_key
        /// matches and view_uid differs, the same as CompareEndRequestA.
        /// </summary>
        public bool CompareEndRequestF(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
                return false;

            if (this.relay_gc_key != other.relay_gc_key)
                return false;

            if (this.view_uid != other.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// Consumes a long then an int, advancing offset, and fails if either helper fails or if
        /// offset ends past data.Length. For example, a 12-byte payload at offset 0 would end at 12
        /// if the helpers use 8 and 4 bytes, which passes the check.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_long(ref relay_gc_key, data, ref offset))
            {
                return false;
            }

            if (!read_int<System.Int32>(ref view_uid, data, ref offset))
            {
                return false;
            }

            if (data.Length < offset)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// False only for a null other. Every non-null other gives true regardless of field values.
        /// </summary>
        public bool CompareEndRequestG(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
                return false;

            if (this.relay_gc_key != other.relay_gc_key)
                return true;

            if (this.view_uid != other.view_uid)
                return true;

            return true;
        }

        /// <summary>
        /// Same results as CompareEndRequestA: true only for a matching relay_gc_key with a
        /// different view_uid.
        /// </summary>
        public bool CompareEndRequestH(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
                return false;

            if (this.relay_gc_key != other.relay_gc_key)
                return false;

            if (this.view_uid != other.view_uid)
                return true;

            return false;
        }

        /// <summary>
        /// Field equality over both fields. A null other or either mismatch gives false.
        /// </summary>
        public bool IsSameEndRequest(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
                return false;

            if (this.relay_gc_key != other.relay_gc_key)
                return false;

            if (this.view_uid != other.view_uid)
                return false;

            return true;
        }

        /// <summary>
        /// Writes relay_gc_key then view_uid, the order ReadContent expects. It stops at the first
        /// failed append.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_long(buffer, relay_gc_key))
            {
                return false;
            }

            if (!write_int(buffer, view_uid))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Every path returns false, so the result is false for null, for differing fields and for
        /// equal packets alike.
        /// </summary>
        public bool CompareEndRequestI(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
                return false;

            if (this.relay_gc_key != other.relay_gc_key)
                return false;

            if (this.view_uid != other.view_uid)
                return false;

            return false;
        }

        /// <summary>
        /// Like CompareEndRequestG, this returns false only for a null other and true otherwise.
        /// </summary>
        public bool CompareEndRequestJ(ref LiveTourPackets.P_MTT_Prize_End_REQ other, bool flag = false)
        {
            if (other == null)
                return false;

            if (this.relay_gc_key != other.relay_gc_key)
                return true;

            if (this.view_uid != other.view_uid)
                return true;

            return true;
        }
    }

    [System.Serializable]
    public partial class P_MTT_Prize_End_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// err_cd leads the payload as a 4-byte int, ahead of relay_gc_key and view_uid.
        /// </summary>
        public ErrorCode2 err_cd;
        public long relay_gc_key;
        public int view_uid;

        /// <summary>
        /// Payload order is int err_cd, long relay_gc_key, int view_uid. Any decoder must read them
        /// in that order.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd))
            {
                return false;
            }

            if (!write_long(buffer, relay_gc_key))
            {
                return false;
            }

            if (!write_int(buffer, view_uid))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A null other gives false, and a different err_cd gives true. With err_cd equal, a
        /// different relay_gc_key gives false. A different view_uid alone or full equality gives
        /// true.
        /// </summary>
        public bool CheckErrorThenRelay(ref LiveTourPackets.P_MTT_Prize_End_RES other, bool flag = false)
        {
            if (other == null)
                return false;

            if (this.err_cd != other.err_cd)
                return true;

            if (this.relay_gc_key != other.relay_gc_key)
                return false;

            if (this.view_uid != other.view_uid)
                return true;

            return true;
        }

        /// <summary>
        /// A null other or a different err_cd gives true. With err_cd equal, a difference in
        /// relay_gc_key or view_uid gives false. Fully equal packets give true.
        /// </summary>
        public bool CheckErrorNullFirst(ref LiveTourPackets.P_MTT_Prize_End_RES other, bool flag = false)
        {
            if (other == null)
                return true;

            if (this.err_cd != other.err_cd)
                return true;

            if (this.relay_gc_key != other.relay_gc_key)
                return false;

            if (this.view_uid != other.view_uid)
                return false;

            return true;
        }
    }
}
