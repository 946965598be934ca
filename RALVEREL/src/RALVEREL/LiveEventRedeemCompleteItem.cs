/*
 * UI entry showing a redeemed chip amount and an email address. Every display method sets the
 * email and writes one formatted amount into the labels in _amountTexts. SetUI fills every label
 * unscaled. The Hide and Show variants start at index 1 and use automatic scaling.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LiveEventRedeemCompleteItem : MonoBehaviour
    {
       [SerializeField] private Text[] _amountTexts;
       [SerializeField] private Text _emailText;
       
       public void SetUI(long amount, string email)
       {
          gameObject.SetActive(true);
          _emailText.text = email;
          
          foreach (var text in _amountTexts)
          {
             text.text = NumberFormatting.FormatSignedChips(amount, false, ScalingMode.NotScaled);
          }
       }
       
       public void SetEmailText(string email)
       {
          _emailText.text = email;
       }

       public void SetEmail(string email)
       {
          _emailText.text = email;
       }

       /// <summary>
       /// The object is deactivated, but the texts are still refreshed, so they hold current values
       /// if it is shown again.
       /// </summary>
       public void HideRedeemItem(long amount, string email)
       {
           base.gameObject.SetActive(false);
           _emailText.text = email;
           UnityEngine.UI.Text[] texts = _amountTexts;
           // Starting at 1 leaves _amountTexts[0] with its previous text. With a single label, no
           // amount is written.
           for (int i = 1; i < texts.Length; i++)
           {
               texts[i].text = NumberFormatting.FormatSignedChips(amount, true, ScalingMode.Auto);
           }
       }

       public void ShowRedeemItemOnce(long amount, string email)
       {
           base.gameObject.SetActive(true);
           _emailText.text = email;
           UnityEngine.UI.Text[] texts = _amountTexts;
           for (int i = 1; i < texts.Length; i++)
           {
               texts[i].text = NumberFormatting.FormatSignedChips(amount, true, ScalingMode.Auto);
           }
       }
       
       public void ShowRedeemItemNotScaled(long amount, string email)
       {
           base.gameObject.SetActive(true);
           _emailText.text = email;
           UnityEngine.UI.Text[] texts = _amountTexts;
           for (int i = 1; i < texts.Length; i++)
           {
               // Matches ShowRedeemItemOnce except that false is passed as the second formatting
               // argument.
               texts[i].text = NumberFormatting.FormatSignedChips(amount, false, ScalingMode.Auto);
           }
       }
    }
}
