/*
 * Ties the lobby panel's active state to this component's: enabling it calls SetActivePanel(true)
 * and disabling it calls SetActivePanel(false).
 */
using UnityEngine;

namespace RALVEREL
{
    public class In_Game_Multi_Table_Casino_Game_Panel : MonoBehaviour
    {
        [SerializeField]
        private SlotCasinoMainLobbyPanel _panel;

        private void OnEnable() => _panel.SetActivePanel(true);

        private void OnDisable() => _panel.SetActivePanel(false);
    }

}
