/*
 * A permission row whose toggle is the inverse of the disabled flag: selected means enabled.
 * Initialize selects the toggle when the row is not disabled, and IsDisabled returns the negation
 * of the selection. Selection changes are forwarded unchanged through OnValueChanged once Start
 * has registered the callback.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace RALVEREL
{
    public class LobbyClubMemberPermissionItem : UIMonoBehaviour
    {
        [SerializeField] private Text _contentText = null;
        [SerializeField] private ToggleEffect2 _toggle = null;
    
        [Space]
        [SerializeField] private UnityEvent<bool> _onValueChanged = null;
        public UnityEvent<bool> OnValueChanged { get { return _onValueChanged; } }
    
        private void Start()
        {
            this._toggle.SetSelectChangeCallback(this.OnSelectChanged);
        }

        private void OnSelectChanged(bool isSelected)
        {
            this.OnValueChanged?.Invoke(isSelected);
        }

        public void Initialize(int index, string contentText, bool isDisabled)
        {
            this._contentText.text     = contentText;
            this._toggle.SetSelect(!isDisabled);
        }
        
        public bool IsDisabled()
        {
            return !this._toggle.IsSelected();
        }
    }
}
