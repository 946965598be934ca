/*
 * Shows one all-in entry in the in-game hand history by writing the given action and amount
 * strings into two serialized Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class InGame_Hand_History_allin_item : MonoBehaviour
	{
		[SerializeField] private Text _action_text;
		[SerializeField] private Text _amount_text;

		public void ShowInfo(string action, string amount)
		{
			_action_text.text = action;
			_amount_text.text = amount;
		}
	}
}
