/*
 * Fills one row of the hand-history summary. The row shows an optional board label, a translated
 * win-type caption with its amount, and up to five card images, where marked cards are lifted.
 * After all fields are set, the layout is rebuilt in the same call, so the row's size is correct
 * right away.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGame_Hand_History_summary_item : UIMonoBehaviour
    {
        [SerializeField] private Text _boardIndexText;
        [SerializeField] private Text _winTypeText;
        [SerializeField] private Text _moneyText;
        [SerializeField] private HorizontalLayoutGroup _cardGroup;
        [SerializeField] private Image[] _cards_img;

        private const string WinsTextFormat = "{0} {1}";
        private const string WinsTextFormat_HiLo = "{0} ({1})";

        public RectTransform RectTransform => transform as RectTransform;

        public void ShowInfo(string multiplier, int boardWinType, int boardIndex, List<ushort> cards, List<bool> mark)
        {
            // The board label is optional. Only boards 1 and 2 get a translated label, and any
            // other index clears the text.
            if (UnityExtensions.IsValid(_boardIndexText))
            {
                switch (boardIndex)
                {
                    case 1:
                        _boardIndexText.text = Singleton2<LocalizationManager>.Instance.Translate("label_db_board_1");
                        break;
                    case 2:
                        _boardIndexText.text = Singleton2<LocalizationManager>.Instance.Translate("label_db_board_2");
                        break;
                    default:
                        _boardIndexText.text = string.Empty;
                        break;
                }
            }

            // Types 1 and 2 (high or low wins) put the amount in the separate money text and raise
            // the caption 32 units. Types 3 and 4 do the same without raising the caption. Any
            // other value joins the translated caption and the multiplier into one text through
            // WinsTextFormat and hides the money container.
            switch (boardWinType)
            {
                case 1:
                    _winTypeText.text = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_high_wins");
                    _moneyText.text = multiplier;
                    (_winTypeText.transform as RectTransform).localPosition = new Vector3(0, 32);
                    _moneyText.transform.parent.gameObject.SetActive(true);
                    break;
                case 2:
                    _winTypeText.text = Singleton2<LocalizationManager>.Instance.Translate("lable_hh_low_wins");
                    _moneyText.text = multiplier;
                    (_winTypeText.transform as RectTransform).localPosition = new Vector3(0, 32);
                    _moneyText.transform.parent.gameObject.SetActive(true);
                    break;
                case 3:
                    _winTypeText.text = Singleton2<LocalizationManager>.Instance.Translate("label_bbj_winner");
                    _moneyText.text = multiplier;
                    (_winTypeText.transform as RectTransform).localPosition = Vector3.zero;
                    _moneyText.transform.parent.gameObject.SetActive(true);
                    break;
                case 4:
                    _winTypeText.text = Singleton2<LocalizationManager>.Instance.Translate("label_bbj_opponent");
                    _moneyText.text = multiplier;
                    (_winTypeText.transform as RectTransform).localPosition = Vector3.zero;
                    _moneyText.transform.parent.gameObject.SetActive(true);
                    break;
                default:
                    _winTypeText.text = string.Format(WinsTextFormat, Singleton2<LocalizationManager>.Instance.Translate("lable_hh_wins"), multiplier);
                    (_winTypeText.transform as RectTransform).localPosition = Vector3.zero;
                    _moneyText.transform.parent.gameObject.SetActive(false);
                    break;
            }

            // If either list is null, every card image is hidden and the top padding is dropped.
            if (mark == null || cards == null)
            {
                foreach (var img in _cards_img)
                    img.enabled = false;

                _cardGroup.padding.top = 0;
            }
            else
            {
                // The loop always runs over five slots and reads mark[i] and _cards_img[i] for
                // each one, so both need at least five entries even when fewer cards are given.
                // For example, with three cards, slots 0–2 get sprites and are enabled, and slots
                // 3–4 are disabled but keep their old sprites.
                for (int i = 0; i < 5; i++)
                {
                    bool isOn = false;
                    if (i < cards.Count)
                    {
                        _cards_img[i].sprite = CardExtensions.GetCardSprite(new Card(cards[i]), ThemeStyle.Auto);
                        isOn = true;
                    }

                    (_cards_img[i].GetComponent<RectTransform>()).localPosition = new Vector3(0, mark[i] ? 15 : 0);
                    _cards_img[i].enabled = isOn;
                    _cardGroup.padding.top = mark.IndexOf(true) == -1 ? 0 : 20;
                }
            }
            // Padding and enabled states changed above, so the layout is rebuilt at once instead
            // of waiting for the next layout pass.
            LayoutRebuilder.ForceRebuildLayoutImmediate(_cardGroup.transform as RectTransform);
        }


    }
}
