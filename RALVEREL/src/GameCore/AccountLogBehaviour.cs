/*
 * Holds inspector-assigned references to a selected-item Text, a dropdown object, an origin object
 * and a ScrollRect. The Repaint, ClearItem and two click-handler methods have empty bodies, so
 * calling them changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class AccountLogBehaviour : MonoBehaviour
    {
        [SerializeField]
        private Text _textSelected = null;

        [SerializeField]
        private GameObject _goDropdown = null;

        [SerializeField]
        private GameObject _origin = null;

        [SerializeField]
        private ScrollRect _scrollRect = null;

        public void Repaint()
        {

        }

        /// <summary>
        /// アイテムを全てクリアする
        /// </summary>
        public void ClearItem()
        {

        }

        public void OnClickDropDown()
        {

        }

        public void OnClickSelf()
        {

        }
    }
}
