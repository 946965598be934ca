/*
 * Shows the player's casino chip balance as a compact number, together with a shop button. On
 * enable it resolves the shared chip model once, decides whether the shop button shows, subscribes
 * to chip and balance update signals, and unless disabled registers this view with the model.
 * OnDisable undoes each of these steps. Every update signal, and Start, rewrites the text from the
 * account balance.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoChips : MonoBehaviour
    {
        [SerializeField] private Text casinoChipsText;
        [SerializeField] private GameObject whiteSpace;
        [SerializeField] private Button shopButton;
        
        /// <summary>
        /// When true, this view does not take part in the model's acquire and release pairing.
        /// </summary>
        [SerializeField] private bool disableRegisterCasinoChipView = false;

        /// <summary>
        /// Resolved on the first enable and reused afterwards.
        /// </summary>
        private CasinoChipViewController _model;

        private void OnEnable()
        {
            if (_model == null)
            {
                _model = ContextHelper.GetServiceContainer().Resolve<EventLobbyModel>().Model;
            }
            
            // The model can only hide the button here. A button that was hidden once is never
            // checked again, so it stays hidden across later enables.
            if (shopButton.gameObject.activeSelf)
            { 
                shopButton.gameObject.SetActive(_model.ShowSlotCasinoButton);
            }
            
            // The spacer fills the button's place whenever the button is hidden.
            whiteSpace.SetActive(!shopButton.gameObject.activeSelf);
            
            if (shopButton.gameObject.activeSelf)
            {
                shopButton.onClick.AddListener(OnClickShop);
            }
            
            AddViewEvent(true);
            
            if (!disableRegisterCasinoChipView)
            {
                // Paired with ReleaseLastWhenDone in OnDisable, so each enable is balanced by one
                // release.
                _model.AcquireWhenDoneFirst();
            }
            
            CasinoChipUpdate();
        }

        private void Start()
        {
            CasinoChipUpdate();
        }

        private void OnDisable()
        {
            AddViewEvent(false);

            if (!disableRegisterCasinoChipView)
            {
                _model.ReleaseLastWhenDone();
            }

            // The listener was added only while the button was active, so removal uses the same
            // check.
            if (shopButton.gameObject.activeSelf)
            {
                shopButton.onClick.RemoveListener(OnClickShop);
            }
        }
        
        public void OnClickShop()
        {
            NetworkHub.Sender.GetCasinoChipFreeInfo();
        }

        /// <summary>
        /// Passing true subscribes both handlers and false unsubscribes them, which keeps OnEnable
        /// and OnDisable symmetric.
        /// </summary>
        private void AddViewEvent(bool bAdd)
        {
            EventRouter.Register(bAdd, SignalNames.UpdateCasinoChips,                EventUpdateCasinoChips);
            EventRouter.Register(bAdd, SignalNames.UpdateBalance,                          EventUpdateBalance);
        }
        
        private void EventUpdateCasinoChips(HSVariant2 param)
        {
            CasinoChipUpdate();
        }
        
        private void EventUpdateBalance(HSVariant2 param)
        {
            CasinoChipUpdate();
        }
        
        private void CasinoChipUpdate()
        {
            casinoChipsText.text = NumberFormatting.FormatCompactNumber(Singleton2<UserAccount>.Instance.GetCasinoChipBalance());
        }
    }
}
