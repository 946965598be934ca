/*
 * Holds scene references for a credit popup: a number keypad, a panel, count and chip texts, a
 * club manager chip object, and a toggle.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Credit
{
    public class CreditPopupHolder : MonoBehaviour
    {
        public UISimpleKeyPad_Number _keypad;
        public CreditPanel _panel;

        public Text _selectCountText;
        public Text _totalChipText;

        public GameObject _clubManagerChipGo;
        public Text _clubManagerChipText;
        public Text _minChipText;
        public Text _minChip2Text;
        public ToggleEffect2 _allToggle;
    }
}
