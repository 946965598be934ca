/*
 * Shows a confirmation panel for redeeming a live-event amount through one of three payment
 * providers. InitData fills that provider's item with the amount and email, then wires the confirm
 * button to send that provider's network request.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LiveEventRedeemConfirmPanel : BaseView
    {
        [SerializeField] private Button _confirmButton;

        [SerializeField] private LiveEventRedeemConfirmItem[] _items;
        
        public void InitData(PaymentProvider brand, long amount, string email, string nickName)
        {
            // _items is indexed by the enum's integer value, so its order must match
            // PaymentProvider.
            _items[(int)brand].SetUI(amount, email);
            
            switch (brand)
            {
                case PaymentProvider.ralverel:
                    // Each lambda keeps the arguments given to this call and sends them only when
                    // the button is clicked.
                    _confirmButton.onClick.AddListener(() => NetworkHub.Sender.RegisterLiveTourRalverel(nickName, amount));
                    break;
                case PaymentProvider.luxon:
                    _confirmButton.onClick.AddListener(() => NetworkHub.Sender.RedeemLuxonpay(amount));
                    break;
                case PaymentProvider.amazon:
                    _confirmButton.onClick.AddListener(() => NetworkHub.Sender.RedeemLiveTourAmazon(email, amount));
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(brand), brand, null);
            }
            
        }
    }
}
