/*
 * Full-screen popup with tabbed panels for an agent's downline, each tab button paired with the
 * panel at the same index. Awake hides all panels and wires the buttons. ShowPopup reads the agent
 * details from the popup bundle, passes them to every panel and opens the first. Packets go to the
 * open panel, except a downline edit response, which resets to the first tab.
 */
using tortenia;
using System;
using UnityEngine;

namespace RALVEREL
{
    public class LobbyClubMemberDetailDownlinePopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubMemberDetailDownlinePanel[] _panels;
        [SerializeField]
        private GGButtonEx3[] _buttons;
        [SerializeField]
        private GGToggleGroup _toggleGroup;

        /// <summary>
        /// Set only by _SelectPanel, so ResDataInfo relies on ShowPopup having run first.
        /// </summary>
        private LobbyClubMemberDetailDownlinePanel _currentPanel;

        public override void ResDataInfo(pk_encoder _data)
        {
            base.ResDataInfo(_data);
            if (_data is ClubPackets3.P_Club_Agent_Downline_Edit_RES)
            {
                // Moves the toggle back to the first tab and shows that panel again.
                _toggleGroup.SetSelect(0, true);
                _SelectPanel(0);
            }
            else
                _currentPanel.ResDataInfo(_data);
        }

        public override PopupType2 PopupType
        {
            get { return PopupType2.ClubMemberDownline; }
        }

        private void _SelectPanel(int idx)
        {
            for (int i = 0; i < _panels.Length; i++)
                _panels[i].gameObject.SetActive(i == idx);
            _currentPanel = _panels[idx];
            _currentPanel.Show();
        }

        protected override void Awake()
        {
            base.Awake();
            // Buttons and panels are paired by index, so a size mismatch stops setup.
            if (_panels.Length != _buttons.Length)
            {
                throw new Exception("LobbyClubMemberDetailDownlinePopup not same count button,panel ");
            }

            for (int i = 0; i < _panels.Length; i++)
            {
                // Copy of i so each listener keeps its own index; capturing i itself would leave
                // every button with the final value, _panels.Length, which is out of range.
                int idx = i;
                _panels[i].gameObject.SetActive(false);
                _buttons[i].onClick.AddListener(() => { _SelectPanel(idx); });
            }
        }

        public LobbyClubMemberDetailDownlinePopup()
        {
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
            var rt = transform.GetComponent<RectTransform>();
            if (rt != null)
                UiTextHelpers.ResetOffsets(rt);

            int _level = BundleExtensions.GetClubNo(_vParam, 0);
            long _agentNo = _vParam.GetLong("agent_no");
            string _agentID = _vParam.GetString("agent_id");
            string _agentNickName = _vParam.GetString("agent_name");
            string _aliasText = _vParam.GetString("alias_text");
            for (int i = 0; i < _panels.Length; i++)
            {
                _panels[i].Init(_level, _agentNo, _agentNickName, _agentID, _aliasText);
            }
            _SelectPanel(0);
            return true;
        }
    }
}
