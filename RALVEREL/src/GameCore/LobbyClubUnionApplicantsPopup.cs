/*
 * Full-screen popup that hosts a LobbyClubUnionApplicantsPanel. When shown, it resets its
 * RectTransform offsets, reads the club number from its popup parameters, and initializes and
 * enters the panel. Each incoming packet goes through base handling and is then forwarded to the
 * panel.
 */
using UnityEngine;

namespace RALVEREL
{
    public class LobbyClubUnionApplicantsPopup : FullPopupMonoBehaviour
    {
        [SerializeField] LobbyClubUnionApplicantsPanel _panel;
        public override PopupType2 PopupType => PopupType2.Union_Applicants;
        
        public override bool ShowPopup()
        {
            var content_rt = transform.GetComponent<RectTransform>();
            if (null != content_rt)
            {
                UiTextHelpers.ResetOffsets(content_rt);
            }

            var idx = BundleExtensions.GetClubNo(_vParam, 0);
            _panel.Init(idx);
            
            _panel.Enter();
            
            return true;
        }
        public override void ResDataInfo(tortenia.pk_encoder _pk)
        {
            base.ResDataInfo(_pk);
            _panel.ResDataInfo(_pk);
        }
    }
}
