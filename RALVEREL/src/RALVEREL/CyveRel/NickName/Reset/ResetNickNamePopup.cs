/*
 * Full-screen nickname reset popup that cannot be dismissed: Awake hides the close button and
 * OnClickClose does nothing. Each new view model is also forwarded to the embedded panel.
 */
using UnityEngine;

namespace RALVEREL.CyveRel.NickName.Reset
{
    public class ResetNickNamePopup : FullPopup<NicknameChangeView>
    {
        [SerializeField]
        private ResetNickNamePanel _panel;

        protected override void Awake()
        {
            base.Awake();

            _closeButton.gameObject.SetActive(false);
        }

        protected override void onChangeViewModel(NicknameChangeView viewmodel)
        {
            base.onChangeViewModel(viewmodel);
            _panel.SetViewModel(viewmodel);
        }

        public override PopupType2 PopupType => PopupType2.GGPassResetNickName;

        public override void OnClickClose()
        {
        }
    }
}
