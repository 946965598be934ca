/*
 * Shows a game-result popup whose body is one of two panels, chosen by the "type" value in the
 * popup's parameter bundle. ShowPopup sets up the chosen panel with the club number and the
 * bundle, sets a localized title, then activates and enters the panel. It keeps the panel in
 * _panel so later ResDataInfo responses reach it. Closing the popup also disposes the Holdem table
 * view model found by _gcKey, if there is one.
 */
using UnityEngine;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Observables;
using UnityEngine.UI;
namespace RALVEREL
{
    public class InGameResultPopup : CenterHorizonPopupMonoBehaviour
    {
        public enum ResultPopupKind
        {
            ring,
            tour,
        }

        [SerializeField] private Text _titleText;

        [SerializeField] InGameResultRingPanel _ringPanel;

        [SerializeField] InGameResultTourPanel _tourPanel;

        public override PopupType2 PopupType { get { return PopupType2.InGameGameResult; } }

        /// <summary>
        /// Assigned only in ShowPopup, so ResDataInfo depends on ShowPopup having run first.
        /// </summary>
        BaseView _panel;
        public override bool ShowPopup()
        {
            base.ShowPopup();

            // Club number read from the bundle, with 0 as the fallback value.
            var gcIndex = BundleExtensions.GetClubNo(_vParam, 0);
            switch ((ResultPopupKind)_vParam.GetInt("type"))
            {
                case ResultPopupKind.ring:
                    _ringPanel.Init(gcIndex, _vParam);
                    _panel = _ringPanel;
                    _titleText.text = Singleton2<LocalizationManager>.Instance.Translate("title_result_popup_ringgame");
                    break;
                case ResultPopupKind.tour:
                    _tourPanel.Init(gcIndex, _vParam);
                    _panel = _tourPanel;
                    _titleText.text = Singleton2<LocalizationManager>.Instance.Translate("title_result_popup_mtt");
                    break;
            }
            _panel.gameObject.SetActive(true);
            _panel.Enter();

            return true;
        }

        public override void ResDataInfo(tortenia.pk_encoder response)
        {
            base.ResDataInfo(response);

            // The base class handles the response first, then the active panel gets the same
            // response.
            _panel.ResDataInfo(response);
        }

        public override void ClosePopup(bool _bAuto = false)
        {
            base.ClosePopup(_bAuto);
            Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey)?.Dispose();
        }
    }
}
