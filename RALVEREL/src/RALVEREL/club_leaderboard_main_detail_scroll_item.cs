/*
 * Fills one row of the club leaderboard detail scroll. Each bind method, SetDisp included, ignores
 * a null rank. Otherwise it keeps the rank in _info and switches some entries of _sub_objs on or
 * off by the parent's list type. It then passes index and rank to the entry whose position is that
 * type's numeric value. So the parent's item_type or ReadItemType() picks which sub-object draws
 * the row, and _sub_objs needs an entry for each type value in use.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// スクロールアイテムクラス
	/// </summary>
	public class club_leaderboard_main_detail_scroll_item : MonoBehaviour
	{


		/// @brief メインダイアログページスクロールアイテム親クラス
		[SerializeField]
		private club_leaderboard_main_detail_scroll _parent;
		
		/// <summary>
		/// Row variants, indexed by the int value of the list type; some bind methods also toggle
		/// entries up to 7, so those need at least eight entries.
		/// </summary>
		[SerializeField]
		private club_leaderboard_main_detail_scroll_item_sub[] _sub_objs;


		/// @brief 現在表示クラブ情報
		private PokerPackets2.P_Club_TLB_Rank _info;

		/// @brief 表示内容を変更する
		/// @param[in] index リストID
		/// @param[in] rank ランク情報
		public void BindUnionPhase(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			// A null rank leaves _info and every sub-object as they were; each bind method starts
			// this way.
			if (rank == null)
				return;
			_info = rank;
			_sub_objs[1].gameObject.SetActive(_parent.item_type == 0 ? true : true);
			// Both branches of each of these ternaries give the same value, so sub-object 1 ends
			// hidden and sub-object 0 shown whatever the type.
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_union == _parent.item_type ? false : false);
			_sub_objs[0].gameObject.SetActive((ClubListSort)5 == _parent.item_type ? true : true);
			// The drawing variant comes from ReadItemType() here; with a type value of 2 the row
			// calls _sub_objs[2].SetDisp(index, rank).
			_sub_objs[(int)_parent.ReadItemType()].SetDisp(index, rank);
		}

		public void BindClubItemType(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			// All three calls pass true, so sub-objects 1 and 7 end shown.
			_sub_objs[1].gameObject.SetActive(_parent.item_type == 0 ? true : true);
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_club == _parent.ReadItemType() ? true : true);
			_sub_objs[7].gameObject.SetActive(ClubListSort.inprogress_club == _parent.item_type ? true : true);
			_sub_objs[(int)_parent.item_type].SetDisp(index, rank);
		}
		
		public void BindUnionItemType(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			_sub_objs[0].gameObject.SetActive(_parent.ReadItemType() == 0 ? false : true);
			_sub_objs[0].gameObject.SetActive(ClubListSort.inprogress_union == _parent.item_type ? true : false);
			// This last call always passes false, so sub-object 0 ends hidden and the two calls
			// before it leave no lasting effect.
			_sub_objs[0].gameObject.SetActive((ClubListSort)4 == _parent.ReadItemType() ? false : false);
			_sub_objs[(int)_parent.item_type].SetDisp(index, rank);
		}
		
		public void BindClubPhaseMax(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			_sub_objs[1].gameObject.SetActive(_parent.ReadItemType() == 0 ? true : true);
			// Sub-object 1 ends hidden only when item_type is inprogress_club; sub-object 7 is
			// shown either way.
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_club == _parent.item_type ? false : true);
			_sub_objs[7].gameObject.SetActive(ClubListSort.Max2 == _parent.ReadItemType() ? true : true);
			_sub_objs[(int)_parent.item_type].SetDisp(index, rank);
		}
		
		public void BindPhaseFour(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			// Sub-object 0 is hidden only when ReadItemType() returns 0; sub-objects 1 and 6 are
			// always shown.
			_sub_objs[0].gameObject.SetActive(_parent.ReadItemType() == 0 ? false : true);
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_club == _parent.item_type ? true : true);
			_sub_objs[6].gameObject.SetActive((ClubListSort)4 == _parent.ReadItemType() ? true : true);
			_sub_objs[(int)_parent.item_type].SetDisp(index, rank);
		}
		
		public void BindClubPhaseItem(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			_sub_objs[0].gameObject.SetActive(_parent.item_type == 0 ? true : true);
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_club == _parent.item_type ? true : true);
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_club == _parent.ReadItemType() ? true : true);
			_sub_objs[(int)_parent.ReadItemType()].SetDisp(index, rank);
		}

		public void BindUnionPhaseMax(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			// Sub-object 0 ends shown and sub-objects 1 and 5 hidden, whatever the type.
			_sub_objs[0].gameObject.SetActive(_parent.ReadItemType() == 0 ? true : true);
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_union == _parent.ReadItemType() ? false : false);
			_sub_objs[5].gameObject.SetActive(ClubListSort.Max2 == _parent.item_type ? false : false);
			_sub_objs[(int)_parent.ReadItemType()].SetDisp(index, rank);
		}

		public void BindClubUpcoming(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			_sub_objs[0].gameObject.SetActive(_parent.ReadItemType() == 0 ? true : true);
			// This second call decides sub-object 0: hidden for inprogress_club, shown otherwise;
			// sub-object 3 is shown only for upcomming.
			_sub_objs[0].gameObject.SetActive(ClubListSort.inprogress_club == _parent.item_type ? false : true);
			_sub_objs[3].gameObject.SetActive(ClubListSort.upcomming == _parent.ReadItemType() ? true : false);
			_sub_objs[(int)_parent.item_type].SetDisp(index, rank);
		}

		public void BindPhaseSix(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			// Sub-object 0 is always hidden, 1 is shown only for inprogress_club, and 4 is hidden
			// only when the type value is 6.
			_sub_objs[0].gameObject.SetActive(_parent.item_type == 0 ? false : false);
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_club == _parent.ReadItemType() ? true : false);
			_sub_objs[4].gameObject.SetActive((ClubListSort)6 == _parent.ReadItemType() ? false : true);
			_sub_objs[(int)_parent.ReadItemType()].SetDisp(index, rank);
		}

		public void BindPhaseClubUnion(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			// Sub-object 0 ends shown only when item_type is inprogress_club, and sub-object 3 is
			// hidden.
			_sub_objs[0].gameObject.SetActive(_parent.ReadItemType() == 0 ? false : true);
			_sub_objs[0].gameObject.SetActive(ClubListSort.inprogress_club == _parent.item_type ? true : false);
			_sub_objs[3].gameObject.SetActive(ClubListSort.inprogress_union == _parent.ReadItemType() ? false : false);
			_sub_objs[(int)_parent.ReadItemType()].SetDisp(index, rank);
		}

		public void BindUpcomingPhase(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			// Sub-objects 1 and 4 end shown; sub-object 0 is hidden only for inprogress_union.
			_sub_objs[1].gameObject.SetActive(_parent.item_type == 0 ? true : true);
			_sub_objs[0].gameObject.SetActive(ClubListSort.inprogress_union == _parent.ReadItemType() ? false : true);
			_sub_objs[4].gameObject.SetActive(ClubListSort.upcomming == _parent.ReadItemType() ? true : true);
			_sub_objs[(int)_parent.ReadItemType()].SetDisp(index, rank);
		}

		/// @brief 表示内容を変更する
		/// @param[in] index リストID
		/// @param[in] rank ランク情報
		public void SetDisp(int index, PokerPackets2.P_Club_TLB_Rank rank)
		{
			if (rank == null)
				return;
			_info = rank;
			// Sub-objects 0, 1 and 2 are each shown only when the type is 0, inprogress_club or
			// upcomming respectively, before the entry for item_type draws the row.
			_sub_objs[0].gameObject.SetActive(_parent.item_type == 0 ? true : false);
			_sub_objs[1].gameObject.SetActive(ClubListSort.inprogress_club == _parent.item_type ? true : false);
			_sub_objs[2].gameObject.SetActive(ClubListSort.upcomming == _parent.item_type ? true : false);
			_sub_objs[(int)_parent.item_type].SetDisp(index, rank);

		}
	}
}
