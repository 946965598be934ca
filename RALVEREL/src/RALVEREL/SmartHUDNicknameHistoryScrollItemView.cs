/*
 * Scroll item view bound to a NicknameItem, holding serialized references to a button, a line, and
 * nickname and date texts; it defines no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDNicknameHistoryScrollItemView : ViewBase<NicknameListPanel.NicknameItem>
    {
        [SerializeField]
        private Button _button;

        [SerializeField]
        private GameObjectWrapper _line;

        [SerializeField]
        private Text _nickName;

        [SerializeField]
        private Text _date;
    }
}
