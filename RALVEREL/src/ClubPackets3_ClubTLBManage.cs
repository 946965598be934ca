/*
 * Defines the request, response and info packets for the club TLB manage view-detail and list
 * exchanges, built on pk_encoder. WriteContent emits scalar fields in a fixed order with
 * write_int, write_bool and write_list, and ReadContent reads them back in that same order. A body
 * is accepted only when it is empty or fully consumed. Constructors tag each packet with its Req,
 * Res or Info kind and its ClubPackets3 id. Each comparison method checks the fields in
 * declaration order and returns a fixed result at the first mismatch, so which field differs first
 * decides the answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3
{
	/// <summary>
	/// Response carrying the outcome of a view-detail start request; it echoes view_uid, club_no
	/// and lb_no after err_cd.
	/// </summary>
	[Serializable]
	public class P_Club_TLB_Manage_View_Detail_Start_RES : pk_encoder
	{
		/// <summary>
		/// Sent on the wire as an int through the (int) cast in WriteContent.
		/// </summary>
		public ErrorCode2 err_cd;
		public int view_uid;
		public int club_no;
		public int lb_no;

		/// <summary>
		/// Decodes err_cd, view_uid, club_no and lb_no in the same order WriteContent writes them;
		/// any change to one order must be made to the other.
		/// </summary>
		public override bool ReadContent(byte[] rdata,ref int rposition)
		{
			// An empty body succeeds and leaves every field at its current value.
			if(rposition >= rdata.Length)
				return true;
				
			// Each read advances rposition, and a failed read aborts the whole decode with false.
			if (!pk_encoder.read_int(ref err_cd,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref view_uid,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref club_no,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref lb_no,rdata,ref rposition)) return false;

			// Succeeds only when the reads used up the buffer, so trailing bytes make the packet
			// invalid.
			if(rposition >= rdata.Length)
				return true;
				
			return false;
		}

		/// <summary>
		/// Stops at the first failed write and returns false; the caller then holds a partly
		/// written list.
		/// </summary>
		public override bool WriteContent(ArrayList sdata)
		{
			if(!(write_int(sdata,(int)err_cd))) return false;

			if(!(write_int(sdata,view_uid))) return false;

			if(!(write_int(sdata,club_no))) return false;

			if(!(write_int(sdata,lb_no))) return false;

			return true;
		}
		/// <summary>
		/// Marks the instance as a Res packet before any field is set, so a new object is ready to
		/// send or to decode into.
		/// </summary>
		public P_Club_TLB_Manage_View_Detail_Start_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ClubPackets3.Club_TLB_Manage_View_Detail_Start_RES);
		}

		/// <summary>
		/// Returns true only when t_ is non-null, err_cd and view_uid match, and club_no or lb_no
		/// differs; full equality returns false.
		/// </summary>
		public bool IsLbOrClubChanged(ref P_Club_TLB_Manage_View_Detail_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(lb_no != t_.lb_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Strict equality over all four fields; a null t_ gives false.
		/// </summary>
		public bool IsResponseEqual(ref P_Club_TLB_Manage_View_Detail_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(lb_no != t_.lb_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True for a null t_ or when err_cd, view_uid or club_no differs; a difference in lb_no
		/// alone, or none at all, gives false.
		/// </summary>
		public bool IsErrLoose(ref P_Club_TLB_Manage_View_Detail_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(lb_no != t_.lb_no)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// False only when err_cd, view_uid and club_no match and lb_no differs; null, a mismatch
		/// in the first three, or full equality all give true.
		/// </summary>
		public bool IsResultChanged(ref P_Club_TLB_Manage_View_Detail_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(lb_no != t_.lb_no)
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class P_Club_TLB_Manage_View_Detail_Update_INFO : pk_encoder
	{
		/// <summary>
		/// Fields only: this type has no encode or decode logic, and lb_data and datas hold nested
		/// packet types.
		/// </summary>
		public ErrorCode2 err_cd;
		public int view_uid;
		public int club_no;
		public int lb_no;
		public ClubPackets.P_Club_TLB_Data2 lb_data;
		public List<PokerPackets2.P_Club_TLB_Reward> datas;
	}

	/// <summary>
	/// Client request that opens a detail view, identified by view_uid, club_no and lb_no.
	/// </summary>
	[Serializable]
	public class P_Club_TLB_Manage_View_Detail_Start_REQ : pk_encoder
	{
		public int view_uid;
		public int club_no;
		public int lb_no;

		/// <summary>
		/// Writes view_uid, club_no and lb_no, the same order ReadContent expects.
		/// </summary>
		public override bool WriteContent(ArrayList sdata)
		{
			if(!(write_int(sdata,view_uid))) return false;

			if(!(write_int(sdata,club_no))) return false;

			if(!(write_int(sdata,lb_no))) return false;

			return true;
		}

		/// <summary>
		/// Same empty-body and exact-consumption rules as the response decoder.
		/// </summary>
		public override bool ReadContent(byte[] rdata,ref int rposition)
		{
			if(rposition >= rdata.Length)
				return true;
				
			if (!pk_encoder.read_int(ref view_uid,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref club_no,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref lb_no,rdata,ref rposition)) return false;

			if(rposition >= rdata.Length)
				return true;
				
			return false;
		}
		public P_Club_TLB_Manage_View_Detail_Start_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_TLB_Manage_View_Detail_Start_REQ);
		}

		/// <summary>
		/// Strict equality over the three ids; a null t_ gives false.
		/// </summary>
		public bool IsRequestEqual(ref P_Club_TLB_Manage_View_Detail_Start_REQ t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(lb_no != t_.lb_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Every path returns true, including null and full equality.
		/// </summary>
		public bool IsClubOrLbLoose(ref P_Club_TLB_Manage_View_Detail_Start_REQ t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(lb_no != t_.lb_no)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// True for a null t_, or when view_uid and club_no both match, whatever lb_no holds.
		/// </summary>
		public bool IsViewClubLbLoose(ref P_Club_TLB_Manage_View_Detail_Start_REQ t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(lb_no != t_.lb_no)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// True only for a null t_; every comparison path returns false.
		/// </summary>
		public bool IsViewClubChanged(ref P_Club_TLB_Manage_View_Detail_Start_REQ t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(lb_no != t_.lb_no)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// False for a null t_ or when view_uid and club_no match but lb_no differs; otherwise
		/// true, including full equality.
		/// </summary>
		public bool IsLbChanged(ref P_Club_TLB_Manage_View_Detail_Start_REQ t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(lb_no != t_.lb_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// False only for a null t_; any non-null argument yields true.
		/// </summary>
		public bool IsLbLoose(ref P_Club_TLB_Manage_View_Detail_Start_REQ t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(lb_no != t_.lb_no)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// True for a null t_ or full equality; any single mismatch gives false.
		/// </summary>
		public bool IsRequestDiffers(ref P_Club_TLB_Manage_View_Detail_Start_REQ t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(lb_no != t_.lb_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True when view_uid differs or all three match; a null t_ or a first mismatch at club_no
		/// or lb_no gives false.
		/// </summary>
		public bool IsViewChangedReq(ref P_Club_TLB_Manage_View_Detail_Start_REQ t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(lb_no != t_.lb_no)
			{
				return false;
			}
			return true;
		}
	}

	public partial class P_Club_TLB_Manage_List_Start_RES : pk_encoder
	{
		/// <summary>
		/// Encodes err_cd, view_uid, club_no, is_create_tab, s_idx and page_size in that order,
		/// with is_create_tab as a bool.
		/// </summary>
		public override bool WriteContent(ArrayList sdata)
		{
			if(!(write_int(sdata,(int)err_cd))) return false;

			if(!(write_int(sdata,view_uid))) return false;

			if(!(write_int(sdata,club_no))) return false;

			if(!(write_bool(sdata,is_create_tab))) return false;

			if(!(write_int(sdata,s_idx))) return false;

			if(!(write_int(sdata,page_size))) return false;

			return true;
		}

		/// <summary>
		/// The first mismatch decides: err_cd, view_uid, club_no or s_idx give true, is_create_tab
		/// gives false before s_idx is checked, and page_size alone or equality give false.
		/// </summary>
		public bool IsTabOrSlotChanged(ref P_Club_TLB_Manage_List_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True when any field except page_size differs; a null t_, a page_size-only change or
		/// equality give false.
		/// </summary>
		public bool IsAnyFieldChanged(ref P_Club_TLB_Manage_List_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// False only for a null t_; every non-null path returns true.
		/// </summary>
		public bool IsPageSizeIgnored(ref P_Club_TLB_Manage_List_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// Null, or a first mismatch at err_cd, view_uid, s_idx or page_size, gives true; a first
		/// mismatch at club_no or is_create_tab, or equality, gives false.
		/// </summary>
		public bool IsClubOrTabChanged(ref P_Club_TLB_Manage_List_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when err_cd differs, or when err_cd through is_create_tab match and s_idx or
		/// page_size differs.
		/// </summary>
		public bool IsViewOrTabChanged(ref P_Club_TLB_Manage_List_Start_RES t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Info packet carrying one page of manage-list rows plus the paging state and total_cnt.
	/// </summary>
	[Serializable]
	public class P_Club_TLB_Manage_List_Update_INFO : pk_encoder
	{
		public ErrorCode2 err_cd;
		public int view_uid;
		public int club_no;
		public bool is_create_tab;
		public int s_idx;
		public int page_size;
		public int total_cnt;
		public List<ClubPackets.P_Club_TLB_List_Data_Manage> datas;

		/// <summary>
		/// Reads the seven scalars, then the datas list, in WriteContent's order.
		/// </summary>
		public override bool ReadContent(byte[] rdata,ref int rposition)
		{
			if(rposition >= rdata.Length)
				return true;
				
			if (!pk_encoder.read_int(ref err_cd,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref view_uid,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref club_no,rdata,ref rposition)) return false;

			if (!pk_encoder.read_bool(ref is_create_tab,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref s_idx,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref page_size,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref total_cnt,rdata,ref rposition)) return false;

			// The list comes last, so the exact-consumption check below also rejects bytes left
			// after it.
			if (!pk_encoder.read_list(ref datas,rdata,ref rposition)) return false;

			if(rposition >= rdata.Length)
				return true;
				
			return false;
		}

		/// <summary>
		/// Writes datas last; its element type is fixed explicitly for write_list.
		/// </summary>
		public override bool WriteContent(ArrayList sdata)
		{
			if(!(write_int(sdata,(int)err_cd))) return false;

			if(!(write_int(sdata,view_uid))) return false;

			if(!(write_int(sdata,club_no))) return false;

			if(!(write_bool(sdata,is_create_tab))) return false;

			if(!(write_int(sdata,s_idx))) return false;

			if(!(write_int(sdata,page_size))) return false;

			if(!(write_int(sdata,total_cnt))) return false;

			if(!(write_list<ClubPackets.P_Club_TLB_List_Data_Manage>(sdata,datas))) return false;

			return true;
		}
		public P_Club_TLB_Manage_List_Update_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets3.Club_TLB_Manage_List_Update_INFO);
			// Starts datas as an empty list, so writing a packet whose rows were never set still
			// has a list to encode.
			datas = new List<ClubPackets.P_Club_TLB_List_Data_Manage>();
		}

		/// <summary>
		/// datas is never compared here or in the methods below. Null or a first mismatch at
		/// err_cd, is_create_tab or page_size gives false; other first mismatches and equality give
		/// true.
		/// </summary>
		public bool IsErrCodeOrSlotChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// Null, or a first mismatch at view_uid, s_idx, page_size or total_cnt, gives true;
		/// err_cd, club_no, is_create_tab or equality give false.
		/// </summary>
		public bool IsErrCodeChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// False for null, equality, or a first mismatch at view_uid or s_idx; true for the other
		/// fields.
		/// </summary>
		public bool IsViewOrClubChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return false;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// False for null or when s_idx is the first field to differ; otherwise true, including
		/// equality.
		/// </summary>
		public bool IsSlotChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return false;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// False when club_no or s_idx is the first field to differ; true for null, equality and
		/// other first mismatches.
		/// </summary>
		public bool IsPageChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return false;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// True when club_no, is_create_tab, page_size or total_cnt is the first field to differ;
		/// null, equality and other mismatches give false.
		/// </summary>
		public bool IsSlotOrPageChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return false;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True for null, equality, or a first mismatch at err_cd, s_idx or page_size; false at
		/// view_uid, club_no, is_create_tab or total_cnt.
		/// </summary>
		public bool IsViewClubTabChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			if(total_cnt != t_.total_cnt)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True only when err_cd, is_create_tab or s_idx is the first field to differ.
		/// </summary>
		public bool IsPageSizeChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			if(total_cnt != t_.total_cnt)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True for null, or when err_cd differs, or when err_cd through page_size match and
		/// total_cnt differs.
		/// </summary>
		public bool IsTotalCountChanged(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return false;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// True for null, or when err_cd matches and view_uid differs, or when only total_cnt
		/// differs; a first mismatch at err_cd gives false.
		/// </summary>
		public bool IsTotalCountDiffers(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return false;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// False for null or when view_uid or page_size is the first field to differ; true
		/// otherwise, including equality.
		/// </summary>
		public bool IsPageSizeDiffers(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Strict equality over the seven scalars; the datas rows are not compared, so pages with
		/// different rows can still match.
		/// </summary>
		public bool IsEverythingSame(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return false;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			if(total_cnt != t_.total_cnt)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// False when club_no or page_size is the first field to differ; true for null, equality
		/// and other first mismatches.
		/// </summary>
		public bool IsAllFieldsLoose(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(err_cd != t_.err_cd)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return true;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return false;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// True for equality, or when view_uid, s_idx, page_size or total_cnt is the first field to
		/// differ; null and other first mismatches give false.
		/// </summary>
		public bool IsSlotDiffers(ref P_Club_TLB_Manage_List_Update_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(err_cd != t_.err_cd)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			if(is_create_tab != t_.is_create_tab)
			{
				return false;
			}
			if(s_idx != t_.s_idx)
			{
				return true;
			}
			if(page_size != t_.page_size)
			{
				return true;
			}
			if(total_cnt != t_.total_cnt)
			{
				return true;
			}
			return true;
		}
	}

	/// <summary>
	/// Info packet that closes the manage list for one view_uid and club_no pair.
	/// </summary>
	[Serializable]
	public class P_Club_TLB_Manage_List_End_INFO : pk_encoder
	{
		public int view_uid;
		public int club_no;

		/// <summary>
		/// Writes view_uid then club_no, matching the read order below.
		/// </summary>
		public override bool WriteContent(ArrayList sdata)
		{
			if(!(write_int(sdata,view_uid))) return false;

			if(!(write_int(sdata,club_no))) return false;

			return true;
		}

		/// <summary>
		/// Same rules as the other decoders: an empty body succeeds, and leftover bytes fail.
		/// </summary>
		public override bool ReadContent(byte[] rdata,ref int rposition)
		{
			if(rposition >= rdata.Length)
				return true;
				
			if (!pk_encoder.read_int(ref view_uid,rdata,ref rposition)) return false;

			if (!pk_encoder.read_int(ref club_no,rdata,ref rposition)) return false;

			if(rposition >= rdata.Length)
				return true;
				
			return false;
		}
		public P_Club_TLB_Manage_List_End_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets3.Club_TLB_Manage_List_End_INFO);
		}

		/// <summary>
		/// Strict equality on view_uid and club_no; null gives false.
		/// </summary>
		public bool IsSameEndInfo(ref P_Club_TLB_Manage_List_End_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Every path returns true.
		/// </summary>
		public bool IsClubLoose(ref P_Club_TLB_Manage_List_End_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return true;
			}
			return true;
		}
		/// <summary>
		/// True for a null t_ or when both fields match; any mismatch gives false.
		/// </summary>
		public bool IsViewOrClubChanged(ref P_Club_TLB_Manage_List_End_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns the same result as IsSameEndInfo for every input.
		/// </summary>
		public bool IsEndInfoEqual(ref P_Club_TLB_Manage_List_End_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return false;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True only for a null t_.
		/// </summary>
		public bool IsViewDiffers(ref P_Club_TLB_Manage_List_End_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return false;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			return false;
		}
		/// <summary>
		/// True for a null t_ or when view_uid differs; a club_no-only mismatch or equality gives
		/// false.
		/// </summary>
		public bool IsViewChanged(ref P_Club_TLB_Manage_List_End_INFO t_,bool flag = false)
		{
			if(t_ == null)
			{
				return true;
			}
			if(view_uid != t_.view_uid)
			{
				return true;
			}
			if(club_no != t_.club_no)
			{
				return false;
			}
			return false;
		}
	}
}
