/*
 * List entry for a time-selection popup that shows a label, keeps an associated integer value, and
 * draws the label white when selected or grey otherwise.
 */
namespace RALVEREL
{
    using UnityEngine;
	using UnityEngine.UI;

	public class TimeSelectPopup_item : MonoBehaviour
	{
		[SerializeField] private Text _msg_text = null;
		[SerializeField] private GameObject _dot_obj = null;

		public int _value = 0;

		/// <summary>
		/// Recolours the label only; text, value and dot stay unchanged.
		/// </summary>
		public void ChangeColoer(bool _Select_Info)
        {
			if (_Select_Info == false)
				_msg_text.color = new UnityEngine.Color(0.3098039f, 0.3098039f, 0.3098039f, 1.0f);
			else
				_msg_text.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);
		}

		public void ShowInfo(bool _Select, string text, int value)
		{
			_value = value;
			_msg_text.text = text;
			if(_Select == false)
				_msg_text.color= new UnityEngine.Color(0.3098039f, 0.3098039f, 0.3098039f, 1.0f);
			else
				_msg_text.color = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 1.0f);

			// The dot is optional; when present it shows only for non-empty labels.
			if (null != _dot_obj)
			{
				_dot_obj.SetActive(string.IsNullOrEmpty(text) == false);
			}
		}

        private void Awake()
        {

        }
    }
}
