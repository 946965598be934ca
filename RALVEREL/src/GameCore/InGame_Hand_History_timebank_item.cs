/*
 * Displays one message string in a Text field; all five public methods do the same assignment, so
 * any of them replaces the shown text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class
		InGame_Hand_History_timebank_item : MonoBehaviour
	{
		[SerializeField] private Text _msg_text; //メッセージテキスト

		public void SetMessage(string msg)
		{
			_msg_text.text = msg;
		}

		public void Init(string msg)
		{
			_msg_text.text = msg;
		}

		public void ShowInfo(string msg)
		{
			_msg_text.text = msg;
		}

		public void DisplayMessage(string msg)
		{
			_msg_text.text = msg;
		}

		public void SetMassage(string msg)
		{
			_msg_text.text = msg;
		}
	}
}
