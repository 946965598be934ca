/*
 * Turns a click on its serialized button into a callback carrying the serialized itemId.
 * SetListener and AssignClickListener both replace the single stored callback, and a click with
 * none stored does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Splash
{
    public class UISplashInventoryItem : MonoBehaviour
    {
        [SerializeField] 
        private int itemId;
        
        [SerializeField]
        private Button button;
        
        private Action<int> _onClickAction;

        private void Awake()
        {
            button.onClick.AddListener(OnButtonClicked);
        }

        private void OnButtonClicked()
        {
            _onClickAction?.Invoke(itemId);
        }

        public void SetListener(Action<int> onClickAction)
        {
            _onClickAction = onClickAction;
        }

        public void AssignClickListener(Action<int> onClickAction)
        {
            _onClickAction = onClickAction;
        }
    }
}
