/*
 * One selectable card in an all-in insurance card list. SetItem binds the index, click callback,
 * card sprite, tie marker and force-selected flag. Clicks first ask the callback, which can veto
 * the change, and then update the selected marker and dim the card when it is unselected. A
 * force-selected card ignores clicks.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace RALVEREL
{
    public class item_AllinInsurance_CardInfo : MonoBehaviour
    {
        public delegate bool ClickCallback(int index);

        [SerializeField] private Image _card_img;
        [SerializeField] private GameObject _selected_obj;
        [SerializeField] private GameObject _force_selected_obj;
        [SerializeField] private GameObject _tie_obj;
        /// <summary>
        /// Stays -1 until SetItem runs, so a click before that passes -1 to the callback.
        /// </summary>
        private int _item_idx = -1;

        private bool _init = false;

        public void SetItem(int index, ClickCallback callback, string cardName, bool isTie, bool forceSelected)
        {
            _item_idx = index;
            _callback_click = callback;
            // This is set before the markers are updated, because
            // _SetActiveForceSelectedObj_SelectedObj reads it to hide the plain selected marker.
            _force_selected = forceSelected;

            _card_img.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(cardName);
            _card_img.color = Color.white;
            _force_selected_obj.SetActive(forceSelected);
            _SetActiveForceSelectedObj_SelectedObj(true);
            _tie_obj.SetActive(isTie);
        }

        private bool _force_selected = false;

        /// <summary>
        /// The force-selected marker follows the active flag directly. The plain selected marker is
        /// only shown when the card is not force-selected, so the two never show together for a
        /// forced card.
        /// </summary>
        private void _SetActiveForceSelectedObj_SelectedObj(bool active)
        {
            _force_selected_obj.SetActive(active);
            _selected_obj.SetActive(_force_selected ? false : active);
        }

        public void UpdateItem(bool selected)
        {
            _SetActiveForceSelectedObj_SelectedObj(selected);
            // A selected card is drawn at full white, and an unselected one is tinted grey
            // (#646464) to look dimmed.
            _card_img.color = selected ? Color.white : NumberFormatting.ParseHexColor("#646464", "#000000FF");
        }

        private ClickCallback _callback_click;

        /// <summary>
        /// Re-applies the current selected state instead of toggling it, after the callback agrees.
        /// A null callback counts as agreement.
        /// </summary>
        public void HandleCardClick()
        {
            if (_force_selected)
            {
                return;
            }

            if (_callback_click != null && !_callback_click(_item_idx))
            {
                return;
            }

            UpdateItem(_selected_obj.activeSelf);
        }

        public void OnClickCard()
        {
            if (_force_selected)
            {
                return;
            }

            if (_callback_click != null && !_callback_click(_item_idx))
            {
                return;
            }

            // Toggles the state: a card whose selected marker is visible becomes unselected, and
            // the other way round.
            UpdateItem(!_selected_obj.activeSelf);
        }

        #region Uniity_Callback
        private void OnEnable()
        {
            // Cleared each time the component is enabled, so IsInit reports false after every
            // re-enable.
            _init = false;
        }
        #endregion

        #region Get_Property

        public bool IsInit()
        {
            return _init;
        }

        #endregion
    }
}
