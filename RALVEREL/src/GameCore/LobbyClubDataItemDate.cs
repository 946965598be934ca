/*
 * Shows a club entry's date string in one serialized Text when a scroll item is bound to an entry.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubDataItemDate : MonoBehaviour
    {
        [SerializeField]
        private Text _mainDateText;

        /// <summary>スクロールアイテムセット</summary>
        public void SetDisp(LobbyClubDataScroll.ClubEntry model)
        {
            // A null entry leaves the previous text showing.
            if (model == null)
            {
                return;
            }

            // 文言セット
            _mainDateText.text = model.date;
        }
    }
}
