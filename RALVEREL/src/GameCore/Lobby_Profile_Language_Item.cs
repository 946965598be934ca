/*
 * A selectable list entry shows a translated label taken from a ServerTabInfo and reports that
 * setting's order through a callback when clicked. It shows or hides two groups of objects to
 * reflect whether it is selected. SetDisp has to run before OnClickSelf, because the callback and
 * the index are only assigned there.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_Profile_Language_Item : UIMonoBehaviour
    {
        [SerializeField]
        private Text _text;
        [SerializeField]
        private GameObject[] _onObjs;
        [SerializeField]
        private GameObject[] _offObjs;


        private bool _isSelected;
        public bool IsSelected { get => _isSelected; }
        
        private int _settingIndex;
        private Action<int> _onClickAction;
        public int SettingIndex { get => _settingIndex; }

        public void SetDisp(ServerTabInfo setting, Action<int> onClickAction)
        {
            _settingIndex = setting.SettingOrder;
            _onClickAction = onClickAction;
            _text.text = Singleton2<LocalizationManager>.Instance.Translate(setting.DisplayLocKey);
        }

        /// <summary>
        /// Nothing changes when the requested state matches the stored one unless forceSwitch is
        /// set. That lets a caller make both object groups match a state they might not show yet,
        /// such as the default false.
        /// </summary>
        public void Select(bool isSelect, bool forceSwitch = false)
        {
            if (!forceSwitch && isSelect == _isSelected)
            {
                return;
            }
            _isSelected = isSelect;
            
            foreach (var go in _onObjs)
            {
                go.SetActive(_isSelected);
            }
            
            foreach (var go in _offObjs)
            {
                go.SetActive(_isSelected == false);
            }
        }

        public void OnClickSelf()
        {
            _onClickAction?.Invoke(_settingIndex);
        }
    }
}
