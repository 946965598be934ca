/*
 * Empty-slot "add table" button for a multi-game select popup. Bind and Initialize both store a
 * slot index and a callback. Start wires the Unity button, and each click passes the stored index
 * to that callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 멀티 게임 셀렉트 팝업의 추가 버튼
    /// </summary>
    public class MultiTableButton_Empty : UIMonoBehaviour, IActivatableView, IScreenView
    {
        /// <summary>
        /// Both explicit interface members return this component's own transform and gameObject.
        /// </summary>
        Transform IActivatableView.transform
        {
            get
            {
                return transform;
            }
        }

        GameObject IActivatableView.gameObject
        {
            get
            {
                return gameObject;
            }
        }

        [SerializeField]
        private Button _addTableButton;
        
        /// <summary>
        /// 호출했던 버튼 인덱스 번호
        /// </summary>
        private int _buttonIndex;

        public void Bind(int buttonIndex, Action<int> onClick)
        {
            _buttonIndex = buttonIndex;
            _onClick = onClick;
        }

        private Action<int> _onClick;

        public void Refresh()
        {
        }

        public void Initialize(int buttonIndex, Action<int> onClick)
        {
            _buttonIndex = buttonIndex;
            _onClick = onClick;
        }

        private void Start()
        {
            // The listener is added once in Start. A click before Bind or Initialize does nothing
            // because of the null-conditional call.
            _addTableButton.onClick.AddListener(OnAddTableClicked);
        }

        private void OnAddTableClicked()
        {
            _onClick?.Invoke(_buttonIndex);
        }
    }
}
