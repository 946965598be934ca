/*
 * Completion panel for a live-event redeem that owns one item view per payment provider. A select
 * or init call picks the item at the provider's enum index, shows it with the amount and email,
 * and remembers it as the current item. The later email methods only forward to that current item,
 * either through SetEmail or through SetEmailText. The confirm button closes the live-event redeem
 * popup.
 */
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LiveEventRedeemCompletePanel : BaseView
    {
        [SerializeField] private Button _confirmButton;
        /// <summary>
        /// Indexed by the PaymentProvider value cast to int, so the array order must match the enum
        /// and have an entry for each provider used.
        /// </summary>
        [SerializeField] private LiveEventRedeemCompleteItem[] _items;

        /// <summary>
        /// Stays null until a select or InitData call; the email-forwarding methods need one of
        /// those to have run first.
        /// </summary>
        private LiveEventRedeemCompleteItem _currentItem;

        private void Start()
        {
            _confirmButton.onClick.AddListener(() => Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.LiveEventRedeemPopup, false));
        }

        public void SetEmail(string email)
        {
            _currentItem.SetEmail(email);
        }

        public void ForwardEmailToCurrent(string email)
        {
            _currentItem.SetEmail(email);
        }

        public void SelectItemWithInfo(PaymentProvider provider, long amount, string email)
        {
            // Differs from InitData only in calling ShowRedeemItemOnce instead of SetUI, and from
            // SelectItemWithHint in calling the scaled variant.
            _items[(int)provider].ShowRedeemItemOnce(amount, email);
            _currentItem = _items[(int)provider];
        }

        public void SelectItemWithData(PaymentProvider provider, long amount, string email)
        {
            _items[(int)provider].ShowRedeemItemOnce(amount, email);
            _currentItem = _items[(int)provider];
        }

        public void InitData(PaymentProvider provider, long amount, string email)
        {
            _items[(int)provider].SetUI(amount, email);
            _currentItem = _items[(int)provider];
        }

        public void SelectItemWithHint(PaymentProvider provider, long amount, string email)
        {
            _items[(int)provider].ShowRedeemItemNotScaled(amount, email);
            _currentItem = _items[(int)provider];
        }

        public void PassEmailToItem(string email)
        {
            _currentItem.SetEmail(email);
        }

        public void ForwardEmailToItem(string email)
        {
            _currentItem.SetEmail(email);
        }

        /// <summary>
        /// These methods use SetEmailText on the current item, while the earlier ones use SetEmail.
        /// </summary>
        public void ForwardLabelToItem(string email)
        {
            _currentItem.SetEmailText(email);
        }

        public void ForwardTextToItem(string email)
        {
            _currentItem.SetEmailText(email);
        }

        public void ForwardCodeToItem(string email)
        {
            _currentItem.SetEmailText(email);
        }

        public void ForwardNoteToItem(string email)
        {
            _currentItem.SetEmailText(email);
        }

        public void ForwardValueToItem(string email)
        {
            _currentItem.SetEmailText(email);
        }
    }
}
