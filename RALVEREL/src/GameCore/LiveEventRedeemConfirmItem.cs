/*
 * Shows a redeem confirmation row. It activates its GameObject, writes the email only if an email
 * Text is assigned, and writes the same unscaled chip amount into every assigned amount Text.
 */
#region Using Statements

using UnityEngine;
using UnityEngine.UI;

#endregion

namespace RALVEREL
{
    public class LiveEventRedeemConfirmItem : MonoBehaviour
    {
        [SerializeField] private Text[] _amountTexts;
        [SerializeField] private Text _emailText;

        #region PublicMethod
        public void SetUI(long amount , string email)
        {
            gameObject.SetActive(true);

            if (_emailText != null)
            {
                _emailText.text = email;
            }

            foreach (var amountText in _amountTexts)
            {
                amountText.text = NumberFormatting.FormatSignedChips(amount, false, ScalingMode.NotScaled);
            }
        }
        #endregion
    }
}
