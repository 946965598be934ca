/*
 * Row of the leaderboard detail scroll. It holds several sub views, chosen by the parent's item
 * type. Each entry point returns on a null rank. Otherwise it switches some sub objects on or off
 * and then passes the index and rank to the sub at position (int) of the type. The entry points
 * differ only in which subs they toggle and in whether they read item_type, GetCurrentItemType or
 * ReadItemType.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Messaging;
using UnityEngine;
using UnityEngine.UI;


using tortenia;

namespace RALVEREL {
    public class club_leaderboard_player_main_detail_scroll_item : MonoBehaviour {
        [SerializeField]
        private club_leaderboard_player_main_detail_scroll _parent;
        [SerializeField]
        private club_leaderboard_player_main_detail_scroll_item_sub[] _sub_objs;

        public void ApplyItemDisplay(int idx, PokerPackets2.P_Club_TLB_Rank rankInfo) {
            if (null == rankInfo)
                return;

            // Sub 0 is shown only when item_type is nonzero.
            _sub_objs[0].gameObject.SetActive(_parent.item_type == 0 ? false : true);
            // Both branches give false, so sub 1 always ends hidden.
            _sub_objs[1].gameObject.SetActive(ClubListFilter.inprogress_union == _parent.item_type ? false : false);
            _sub_objs[7].gameObject.SetActive(ClubListFilter.contract_left_remote_storage == _parent.item_type ? true : false);

            // The type value is used directly as the array index, so type 2 drives _sub_objs[2].
            _sub_objs[(int)_parent.item_type].SetDisp(idx, rankInfo);
        }


        public void SetDisp(int idx, PokerPackets2.P_Club_TLB_Rank rankInfo) {
            if(null == rankInfo)
                return;

            // Here sub 0 is shown only for type 0, the reverse of ApplyItemDisplay.
            _sub_objs[0].gameObject.SetActive(_parent.item_type == 0 ? true : false);
            _sub_objs[1].gameObject.SetActive(ClubListFilter.inprogress_club == _parent.item_type ? true : false);
            _sub_objs[2].gameObject.SetActive(ClubListFilter.upcomming == _parent.item_type ? true : false);

            _sub_objs[(int)_parent.item_type].SetDisp(idx, rankInfo);
        }

        public void ApplyUnionItemDisplay(int idx, PokerPackets2.P_Club_TLB_Rank rankInfo) {
            if (rankInfo == null)
                return;

            // Sub 0 always ends hidden.
            _sub_objs[0].gameObject.SetActive(_parent.GetCurrentItemType() == 0 ? false : false);
            _sub_objs[1].gameObject.SetActive(ClubListFilter.inprogress_union == _parent.item_type ? true : true);

            // This second call overrides the one above, so sub 1 ends hidden.
            _sub_objs[1].gameObject.SetActive(ClubListFilter.history == _parent.GetCurrentItemType() ? false : false);

            _sub_objs[(int)_parent.GetCurrentItemType()].SetDisp(idx, rankInfo);
        }

        public void ApplyClubItemDisplay(int idx, PokerPackets2.P_Club_TLB_Rank rankInfo) {
            if (rankInfo == null)
                return;

            _sub_objs[1].gameObject.SetActive(_parent.GetCurrentItemType() == 0 ? false : true);
            _sub_objs[0].gameObject.SetActive(ClubListFilter.inprogress_club == _parent.GetCurrentItemType() ? true : false);

            // Overrides the line above, so sub 0 ends active whatever the type.
            _sub_objs[0].gameObject.SetActive(ClubListFilter.quarter_statistics == _parent.ReadItemType() ? true : true);

            // The toggles use GetCurrentItemType, but the target sub comes from ReadItemType.
            _sub_objs[(int)_parent.ReadItemType()].SetDisp(idx, rankInfo);
        }

        public void ApplyItemDisplayWithLastSub(int idx, PokerPackets2.P_Club_TLB_Rank rankInfo) {
            if (rankInfo == null)
                return;

            // Subs 0 and 1 always end active; sub 3 is hidden only for quarter_statistics.
            _sub_objs[0].gameObject.SetActive(_parent.item_type == 0 ? true : true);
            _sub_objs[1].gameObject.SetActive(ClubListFilter.inprogress_club == _parent.ReadItemType() ? true : true);
            _sub_objs[3].gameObject.SetActive(ClubListFilter.quarter_statistics == _parent.GetCurrentItemType() ? false : true);

            _sub_objs[(int)_parent.item_type].SetDisp(idx, rankInfo);
        }

        public void ApplyItemDisplayAlt(int idx, PokerPackets2.P_Club_TLB_Rank rankInfo) {
            if (rankInfo == null)
                return;

            _sub_objs[1].gameObject.SetActive(_parent.item_type == 0 ? true : true);
            _sub_objs[0].gameObject.SetActive(ClubListFilter.inprogress_union == _parent.ReadItemType() ? false : true);
            // Sub 8 is shown only for contract_left_remote_storage, while sub 0 is hidden only for
            // inprogress_union.
            _sub_objs[8].gameObject.SetActive(ClubListFilter.contract_left_remote_storage == _parent.ReadItemType() ? true : false);

            _sub_objs[(int)_parent.item_type].SetDisp(idx, rankInfo);
        }
    }
}
