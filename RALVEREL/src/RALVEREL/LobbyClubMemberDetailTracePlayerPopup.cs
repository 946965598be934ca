/*
 * Bottom popup that reports itself as the club member trace-player popup. When shown, it resets
 * its RectTransform offsets, reads three values from _vParam, and uses them to initialize and
 * enter its panel. Server responses are forwarded to the panel.
 */
using UnityEngine;

namespace RALVEREL
{
    public class LobbyClubMemberDetailTracePlayerPopup : BottomPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubMemberDetailTracePlayerPanel _panel;

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.ClubMemberDetailTracePlayer;
            }
        }

        public override bool ShowPopup()
        {
            var rt = transform.GetComponent<RectTransform>();
            if (rt != null)
            {
                UiTextHelpers.ResetOffsets(rt);
            }
            int playerMemberStatus = BundleExtensions.GetClubNo(_vParam, 0);
            var playerNo = _vParam.GetLong("player_no");
            var memberClubNo = _vParam.GetInt("member_club_no");
            _panel.Init(playerMemberStatus, playerNo, memberClubNo);
            _panel.Enter();
            return true;
        }

        public override void ResDataInfo(tortenia.pk_encoder pkResult)
        {
            // Base handling runs before the panel sees the result.
            base.ResDataInfo(pkResult);

            _panel.ResDataInfo(pkResult);
        }
    }
}
