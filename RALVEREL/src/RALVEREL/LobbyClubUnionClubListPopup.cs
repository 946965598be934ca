/*
 * Full-screen popup that lists the clubs of a union. On show it resets its rect offsets, reads a
 * club number from its bundle parameter (0 when absent), initialises the panel with it and then
 * enters the panel. Server responses go to the base handling first and are then passed to the same
 * panel.
 */
using tortenia;
using Loxodon.Framework.Commands;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
namespace RALVEREL
{
    public class LobbyClubUnionClubListPopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubUnionClubListPanel _panel;

        public override PopupType2 PopupType => PopupType2.Union_Club_List;

        public override bool ShowPopup()
        {
            var rect = transform.GetComponent<RectTransform>();
            if (rect is not null)
                UiTextHelpers.ResetOffsets(rect);

            var unionUnid = BundleExtensions.GetClubNo(_vParam, 0);
            _panel.Init(unionUnid);
            _panel.Enter();
            return true;
        }

        public override void ResDataInfo(pk_encoder decoder)
        {
            base.ResDataInfo(decoder);
            _panel.ResDataInfo(decoder);
        }
    }

}
