/*
 * Defines wire packets for two request/response pairs: one edits an SNG auto-create flag and one
 * pages through an authorisation ask list. Each class derives from tortenia.pk_encoder. Its
 * constructor sets _pk_type to Req or Res and passes a packet identifier to set. WriteContent
 * appends fields through pk_encoder write helpers, and ReadContent reads them back in the same
 * order, advancing data_position as it goes. The many comparison methods each walk the fields in
 * declaration order with early returns, and each one maps null and each mismatch to its own true
 * or false, so a method's result must be read from its branches.
 */
using System;
using System.Collections.Generic;

public partial class ClubPackets3
{
	public partial class P_Club_Sng_Auto_Create_Edit_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Reads tour_no, club_no and auto_create_yn in the same order WriteContent writes them.
		/// The first failed read returns false, and fields read before it keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int data_position)
		{
			if (!tortenia.pk_encoder.read_int(ref tour_no, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref auto_create_yn, data, ref data_position))
			{
				return false;
			}
			// Passes when the position has not run past the buffer. A position equal to
			// data.Length (every byte consumed) gives true, and so do trailing bytes. A position
			// beyond data.Length gives false.
			if (data.Length >= data_position)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Marks the packet as a request and hands the Club_Sng_Auto_Create_Edit_REQ identifier to
		/// set.
		/// </summary>
		public P_Club_Sng_Auto_Create_Edit_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(Club_Sng_Auto_Create_Edit_REQ);
		}

		/// <summary>
		/// The write order must match ReadContent. A failed write returns false at once, and values
		/// written before it stay in datalist.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList datalist)
		{
			if (!tortenia.pk_encoder.write_int(datalist, tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(datalist, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(datalist, auto_create_yn))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false on null or when tour_no differs. Otherwise it returns true, whatever
		/// club_no and auto_create_yn hold. For example, the same tour with clubs 1 and 2 gives
		/// true.
		/// </summary>
		public bool IsSameAutoCreateAs(ref P_Club_Sng_Auto_Create_Edit_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// True only for a non-null psrc whose tour_no, club_no and auto_create_yn all match this
		/// packet.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Sng_Auto_Create_Edit_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false, and a differing tour_no gives true. With the same tour, a differing
		/// club_no returns false before the flag is checked, so clubs 5 and 6 with opposite flags
		/// give false. With the same club, a differing flag gives true.
		/// </summary>
		public bool DiffersInAnyField(ref P_Club_Sng_Auto_Create_Edit_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when tour_no or club_no differs. False on null or when both match. auto_create_yn
		/// is never read.
		/// </summary>
		public bool DiffersInClub(ref P_Club_Sng_Auto_Create_Edit_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true here. A differing tour_no gives true. A differing club_no gives false
		/// before the flag is reached. With tour and club equal, the result is true exactly when
		/// auto_create_yn differs.
		/// </summary>
		public bool DiffersInAutoCreate(ref P_Club_Sng_Auto_Create_Edit_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Response for the auto-create edit: err_cd followed by the same three fields the request
	/// carries.
	/// </summary>
	[Serializable]
	public class P_Club_Sng_Auto_Create_Edit_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Compared with != in every comparison method below and written as an int by WriteContent.
		/// </summary>
		public ErrorCode2 err_cd;

		public int tour_no;

		public int club_no;

		public bool auto_create_yn;

		/// <summary>
		/// Marks the packet as a response and hands the Club_Sng_Auto_Create_Edit_RES identifier to
		/// set.
		/// </summary>
		public P_Club_Sng_Auto_Create_Edit_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Sng_Auto_Create_Edit_RES);
		}

		/// <summary>
		/// Null, or a differing err_cd, tour_no or club_no, gives true. Once those three match, a
		/// differing flag gives false and a matching flag gives true, so two fully equal packets
		/// give true.
		/// </summary>
		public bool ErrCodeDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when psrc is non-null and all four fields match, which gives the same result
		/// as IsEqualTo in every case.
		/// </summary>
		public bool HasAnyDifference(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. A differing err_cd or tour_no gives false, and a differing club_no
		/// gives true. After that, a differing flag gives false and full equality gives true.
		/// </summary>
		public bool TourDiffersAfterErrCode(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when err_cd matches and tour_no differs. Every other path, null included,
		/// gives false, and auto_create_yn is never read.
		/// </summary>
		public bool ClubDiffersAfterTour(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives true. Otherwise it is true only when err_cd, tour_no and club_no all match
		/// and auto_create_yn differs.
		/// </summary>
		public bool AutoCreateDiffersOnly(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false. A differing err_cd gives true, then a differing tour_no gives false,
		/// then a differing club_no gives true. The flag is not read, so equal keys give false.
		/// </summary>
		public bool ErrCodeOnlyDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only for a non-null psrc whose err_cd, tour_no, club_no and auto_create_yn all
		/// match.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false and a differing err_cd gives true. A differing tour_no returns false
		/// before club_no is checked. After that, a differing club_no or flag gives true, and full
		/// equality gives false.
		/// </summary>
		public bool AutoCreateOrClubDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null or a differing err_cd gives true. A differing tour_no gives false and a differing
		/// club_no gives true. After that, a differing flag gives false and full equality gives
		/// true.
		/// </summary>
		public bool TourOrErrDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false and a differing err_cd gives true. Any later mismatch (tour, club or
		/// flag) gives false. Full equality gives true.
		/// </summary>
		public bool ErrCodeOrAutoDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// err_cd goes out as its int value, so the numeric values of ErrorCode2 are part of the
		/// wire format and must stay stable.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList datalist)
		{
			// The order err_cd, tour_no, club_no, auto_create_yn must match this class's
			// ReadContent.
			if (!tortenia.pk_encoder.write_int(datalist, (int)err_cd))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(datalist, tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(datalist, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(datalist, auto_create_yn))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Every branch returns false, so no input makes this method return true. auto_create_yn is
		/// not read.
		/// </summary>
		public bool AllFieldsDifferStrict(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Reads err_cd through read_int straight into the ErrorCode2 field, then tour_no, club_no
		/// and auto_create_yn, in WriteContent's order. The end-of-buffer check works as in the
		/// request.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int data_position)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref tour_no, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref auto_create_yn, data, ref data_position))
			{
				return false;
			}
			if (data.Length >= data_position)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true. A differing err_cd or tour_no gives false. Past those two checks the
		/// result is true whether or not club_no or auto_create_yn differ.
		/// </summary>
		public bool ClubOrErrDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null, a differing err_cd or a differing tour_no gives true. A differing club_no or flag
		/// gives false. Full equality gives true.
		/// </summary>
		public bool TourOrClubDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true and a differing err_cd gives false. With err_cd equal, the result is
		/// true only when tour_no differs. The flag is never read.
		/// </summary>
		public bool ErrCodeOrTourDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null or a differing err_cd gives false, and a differing tour_no gives true. With the
		/// tour equal, a differing club_no gives false and a differing flag gives true. Full
		/// equality gives false.
		/// </summary>
		public bool TourOrAutoDiffers(ref P_Club_Sng_Auto_Create_Edit_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (auto_create_yn != psrc.auto_create_yn)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Request for a page of the authorisation ask list, sent as four ints: tour_no, club_no, s_idx
	/// and page_size.
	/// </summary>
	[Serializable]
	public class P_Club_Autho_Ask_List_REQ : tortenia.pk_encoder
	{
		public int tour_no;

		public int club_no;

		public int s_idx;

		public int page_size;

		/// <summary>
		/// Null gives true. Mismatches alternate in order: tour_no gives false, club_no true, s_idx
		/// false, page_size true. Full equality gives false.
		/// </summary>
		public bool PageSizeDiffersFirst(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Marks the packet as a request and hands the Club_Autho_Ask_List_REQ identifier to set.
		/// </summary>
		public P_Club_Autho_Ask_List_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			set(Club_Autho_Ask_List_REQ);
		}

		/// <summary>
		/// Reads the four ints in WriteContent's order and stops at the first failed read. The
		/// final position check accepts trailing bytes.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int data_position)
		{
			if (!tortenia.pk_encoder.read_int(ref tour_no, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref s_idx, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref page_size, data, ref data_position))
			{
				return false;
			}
			if (data.Length >= data_position)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false and a differing tour_no gives false. A differing club_no gives true,
		/// then a differing s_idx gives false. Otherwise it returns true without reading page_size.
		/// </summary>
		public bool DiffersInPageSizeOnly(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when tour_no and club_no match and s_idx differs. Null and page_size
		/// mismatches give false.
		/// </summary>
		public bool DiffersInSIdx(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The write order must match ReadContent. A failed write returns false, and ints written
		/// before it stay in datalist.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList datalist)
		{
			if (!tortenia.pk_encoder.write_int(datalist, tour_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(datalist, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(datalist, s_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(datalist, page_size))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. Every other path returns true, including full equality.
		/// </summary>
		public bool DiffersInTourClubSIdx(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. Otherwise it is true only when tour_no and club_no match and s_idx
		/// differs, and page_size is never read.
		/// </summary>
		public bool TourOrClubDiffers(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null or any mismatch among the four fields gives true. Full equality gives false.
		/// </summary>
		public bool AnyFieldDiffersStrict(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			if (page_size != psrc.page_size)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true. A differing tour_no or club_no gives false, and a differing s_idx gives
		/// true. After that, a differing page_size gives false and full equality gives true.
		/// </summary>
		public bool TourClubDiffersPageSize(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. A differing tour_no gives true and any later mismatch gives false.
		/// Full equality gives true.
		/// </summary>
		public bool TourOnlyDiffers(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or any single mismatched field gives true, so it returns the same as
		/// AnyFieldDiffersStrict in every case.
		/// </summary>
		public bool AllFieldsDiffer(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			if (page_size != psrc.page_size)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false and a differing tour_no gives true. With the tour equal, a differing
		/// club_no gives false and every other path gives true, full equality included.
		/// </summary>
		public bool SIdxOrTourDiffers(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. Any mismatch in tour_no, club_no or s_idx gives false. Otherwise it
		/// returns true without reading page_size.
		/// </summary>
		public bool TourClubSIdxDiffer(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. A differing tour_no gives false, a differing club_no true and a
		/// differing s_idx false. Otherwise it returns true.
		/// </summary>
		public bool TourOrSIdxDiffers(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks all four fields like IsEqualTo, except that a null psrc gives true here.
		/// </summary>
		public bool AllFieldsEqualCheck(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only for a non-null psrc whose four fields all match.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the same as AnyFieldDiffersStrict: true on null or on any mismatch, false on
		/// full equality.
		/// </summary>
		public bool AllFieldsDifferAny(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			if (page_size != psrc.page_size)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null or a differing tour_no gives true. A differing club_no or s_idx gives false and a
		/// differing page_size gives true. Full equality gives false.
		/// </summary>
		public bool ClubSIdxDiffer(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false and a differing tour_no gives true. A differing club_no gives false,
		/// and a differing s_idx or page_size gives true. Full equality gives false.
		/// </summary>
		public bool ClubOrPageSizeDiffers(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			if (page_size != psrc.page_size)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when tour_no differs. Null and every other case give false, and page_size is
		/// never read.
		/// </summary>
		public bool TourPageSizeDiffer(ref P_Club_Autho_Ask_List_REQ psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			return false;
		}
	}

	[Serializable]
	public partial class P_Club_Autho_Ask_List_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Compared with != in this class's comparison methods and read through read_int in
		/// ReadContent.
		/// </summary>
		public ErrorCode2 err_cd;

		public int tour_no;

		public int club_no;

		public int s_idx;

		public int page_size;

		/// <summary>
		/// Read from the wire after page_size and before list. Of the comparison methods here, only
		/// IsEqualTo reads it.
		/// </summary>
		public int total_cnt;

		/// <summary>
		/// Filled by read_list in ReadContent. None of the comparison methods below read it.
		/// </summary>
		public List<PokerPackets2.P_Other_User_Data> list;

		/// <summary>
		/// Null or a differing err_cd gives true. Any mismatch in tour_no, club_no, s_idx or
		/// page_size gives false. Full equality gives true, and total_cnt is not read.
		/// </summary>
		public bool TotalCntDiffersOnly(ref P_Club_Autho_Ask_List_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			return true;
		}

		public P_Club_Autho_Ask_List_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set(Club_Autho_Ask_List_RES);
			// Gives a freshly built response a non-null, empty list before any ReadContent call.
			list = new List<PokerPackets2.P_Other_User_Data>();
		}

		/// <summary>
		/// Field order on the wire: err_cd, tour_no, club_no, s_idx, page_size, total_cnt, then
		/// list. The first failure returns false, and fields read before it keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int data_position)
		{
			if (!tortenia.pk_encoder.read_int(ref err_cd, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref tour_no, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref club_no, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref s_idx, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref page_size, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref total_cnt, data, ref data_position))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_list(ref list, data, ref data_position))
			{
				return false;
			}
			if (data.Length >= data_position)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false. A mismatch in err_cd, tour_no, club_no or s_idx gives true. Both
		/// page_size outcomes give false.
		/// </summary>
		public bool PageSizeOrErrDiffers(ref P_Club_Autho_Ask_List_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null or a mismatch in any of the first four fields gives true. A differing page_size
		/// gives false, and full equality gives true.
		/// </summary>
		public bool PageSizeDiffersAfterKeys(ref P_Club_Autho_Ask_List_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return true;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Compares the six scalar fields, total_cnt included. The contents of list are not
		/// compared.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Autho_Ask_List_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return false;
			}
			if (club_no != psrc.club_no)
			{
				return false;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			if (total_cnt != psrc.total_cnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or a differing err_cd gives false. Every later path returns true, including full
		/// equality.
		/// </summary>
		public bool ErrCodeDiffersFirst(ref P_Club_Autho_Ask_List_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return false;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return true;
			}
			if (page_size != psrc.page_size)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true and a differing err_cd gives false. A differing tour_no or club_no gives
		/// true. Every later path gives false.
		/// </summary>
		public bool SIdxOrErrDiffers(ref P_Club_Autho_Ask_List_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives true and a differing err_cd gives false. A differing tour_no or club_no gives
		/// true, then a differing s_idx gives false and a differing page_size true. Full equality
		/// gives false.
		/// </summary>
		public bool ErrSIdxTotalDiffer(ref P_Club_Autho_Ask_List_RES psrc, bool birth_copy = false)
		{
			if (psrc == null)
			{
				return true;
			}
			if (err_cd != psrc.err_cd)
			{
				return false;
			}
			if (tour_no != psrc.tour_no)
			{
				return true;
			}
			if (club_no != psrc.club_no)
			{
				return true;
			}
			if (s_idx != psrc.s_idx)
			{
				return false;
			}
			if (page_size != psrc.page_size)
			{
				return true;
			}
			return false;
		}
	}
}
