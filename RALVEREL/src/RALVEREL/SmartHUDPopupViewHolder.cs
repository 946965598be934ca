/*
 * Holds public references to the sub-views and drop-downs of the smart HUD popup so other code
 * reaches them through one component.
 */
using UnityEngine;

namespace RALVEREL {
    public class SmartHUDPopupViewHolder : UIMonoBehaviour {
        public UIAvatar UiAvatar;
        public UIVpip UiVpip;
        public SmartHUDNicknameHistoryView NicknameHistory;
        public SmartHUDNicknameHistoryDropDown NicknameHistoryDropDown;
        public SmartHUDPreflopStatsView Preflop;
        public SmartHUDMyHistoryView MyHistoryView;
        public SmartHUDPrizeView PrizeView;
        public SmartHUDPrizeGuideDropDown PrizeGuideDropDown;
        public SmartHUDGameTypeView GameType;
        public SmartHUDGameTypeDropDown GameTypeDropDown;
    }
}
