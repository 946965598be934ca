/*
 * Hosts a full-screen popup that lists members of linked lower clubs for an upper club. It hands a
 * club number to its panel on show and passes server responses on to that panel.
 */
using tortenia;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// 상위클럽에서 연결된 하위클럽 멤버 검색 팝업
    /// </summary>
    public class LobbyClubUnionMemberSearchPopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubUnionMemberSearchPanel _panel;

        public override PopupType2 PopupType => PopupType2.Union_Member_Search;

        /// <summary>
        /// Resets the RectTransform offsets, then gives the panel the club number read from _vParam
        /// (0 when absent). Init runs before Enter, and the method always returns true.
        /// </summary>
        public override bool ShowPopup()
        {
            var rt = transform.GetComponent<RectTransform>();
            if (!ReferenceEquals(rt, null))
                UiTextHelpers.ResetOffsets(rt);

            var clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _panel.Init(clubNo);
            _panel.Enter();

            return true;
        }

        public override void ResDataInfo(pk_encoder enc)
        {
            base.ResDataInfo(enc);
            _panel.ResDataInfo(enc);
        }
    }
}
