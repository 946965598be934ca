/*
 * Completion popup for a slot casino chip purchase. When a CasinoChipPurchaseData arrives, the
 * popup binds it to the tab panel whose name matches ActivePanel. If chips were charged, it sends
 * that amount to the server as a user config value for shop_casinochip_popup. The close button is
 * wired to OnClickClose in OnEnable and unwired in OnDisable, and a set of public Add and Remove
 * methods does the same on demand.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoCompletePopup : BottomPopup<CasinoChipPurchaseData>
    {
        public override PopupType2 PopupType => PopupType2.SlotCasinoCompleted;

        [SerializeField] private Button closeButton;
        private long                    _chargedChips;

        #region LifeCycle

        /// <summary>
        /// Paired with OnDisable, so each enable adds one registration that the next disable
        /// removes.
        /// </summary>
        public void OnEnable()
        {
            closeButton.onClick.AddListener(OnClickClose);
        }
        
        public void OnDisable()
        {
            closeButton.onClick.RemoveListener(OnClickClose);
        }

        #endregion

        /// <summary>
        /// Each Add method registers OnClickClose once more on the button, and each Remove method
        /// detaches one registration, so calls are kept balanced with each other and with OnEnable
        /// and OnDisable.
        /// </summary>
        public void AddCloseListenerOnShow()
        {
            closeButton.onClick.AddListener(OnClickClose);
        }

        public void RemoveCloseListenerOnHide()
        {
            closeButton.onClick.RemoveListener(OnClickClose);
        }

        public void AddCloseListenerOnLoad()
        {
            closeButton.onClick.AddListener(OnClickClose);
        }

        public void RemoveCloseListenerOnExit()
        {
            closeButton.onClick.RemoveListener(OnClickClose);
        }

        public void AddCloseListenerOnPopup()
        {
            closeButton.onClick.AddListener(OnClickClose);
        }

        public void AddCloseListenerOnRefresh()
        {
            closeButton.onClick.AddListener(OnClickClose);
        }

        public void AddCloseListenerOnOpen()
        {
            closeButton.onClick.AddListener(OnClickClose);
        }

        public void AddCloseListenerOnEnter()
        {
            closeButton.onClick.AddListener(OnClickClose);
        }

        public void AddCloseListenerOnReady()
        {
            closeButton.onClick.AddListener(OnClickClose);
        }

        public void RemoveCloseListenerOnClose()
        {
            closeButton.onClick.RemoveListener(OnClickClose);
        }

        public void RemoveCloseListenerOnRelease()
        {
            closeButton.onClick.RemoveListener(OnClickClose);
        }

        public void RemoveCloseListenerOnReset()
        {
            closeButton.onClick.RemoveListener(OnClickClose);
        }

        public void RemoveCloseListenerOnLeave()
        {
            closeButton.onClick.RemoveListener(OnClickClose);
        }

        public void RemoveCloseListenerOnFinish()
        {
            closeButton.onClick.RemoveListener(OnClickClose);
        }
        
        protected override void onChangeViewModel(CasinoChipPurchaseData source)
        {
            base.onChangeViewModel(source);

            foreach (var tabPanel in _tabPanels)
            {
                // The cast assumes every tab panel is a SlotCasinoCompletePanel; the loop stops at
                // the first name match.
                if (((SlotCasinoCompletePanel)tabPanel._panel).PanelName == source.ActivePanel)
                {
                    tabPanel.BindingPanel.SetViewModel(source);
                    
                    source.SelectPanelName = source.ActivePanel;
                    _chargedChips           = source.ChargedChips;
                    break;
                }
            }
            
            // If no panel matched, _chargedChips keeps its earlier value; a zero or negative
            // amount skips the server call.
            if (_chargedChips > 0)
                NetworkHub.Sender.SetUserConfig(global::PopupType.shop_casinochip_popup, _chargedChips.ToString(), 0);
        }
    }
}
