/*
 * Shows a prize amount in a text element and hides the whole item whenever the amount is null,
 * empty or whitespace.
 */
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;

namespace RALVEREL
{
    public class SmartHUDPublicPrizeItem : UIMonoBehaviour
    {
        public Text AmountText;
        private string _amount;

        public string Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
                AmountText.text = value;
                // Visibility follows the stored value on every assignment.
                SetActive(!string.IsNullOrWhiteSpace(_amount));
            }
        }
    }
}
