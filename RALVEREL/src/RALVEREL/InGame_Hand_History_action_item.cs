/*
 * Shows one chip action and its amount in two text fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 칩 액션 아이템。
    /// </summary>
    public class InGame_Hand_History_action_item : MonoBehaviour
    {
        [SerializeField] private Text _action_text;
        [SerializeField] private Text _amount_text;

        public void ShowInfo(string action, string amount)
        {
            _action_text.text = action;
            // The amount field is optional. When it is set, it is hidden for a null or empty
            // amount.
            if (null != _amount_text)
            {
                _amount_text.gameObject.SetActive(!string.IsNullOrEmpty(amount));
                _amount_text.text = amount;
            }
        }
    }
}
