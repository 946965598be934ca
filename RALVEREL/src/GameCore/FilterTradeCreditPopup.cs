/*
 * A bottom popup where the user picks three filter settings, one toggle per group, reported as
 * child indices. ShowPopup stores a callback from the popup parameters and turns on the toggles at
 * the given starting indices. The complete button, wired in Start, finds each group's active
 * toggle position, passes the three positions to the stored callback and closes the popup.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
	public class FilterTradeCreditPopup : BottomPopupMonoBehaviour
	{
		[SerializeField] private Button _completeButton;

		[SerializeField] private ToggleGroup _typeGroup;

		[SerializeField] private ToggleGroup _orderGroup;

		[SerializeField] private ToggleGroup _periodGroup;

		private UnityAction<int, int, int> _onComplete;

		public override bool ShowPopup()
		{
			RectTransform component = base.transform.GetComponent<RectTransform>();
			if ((object)component != null)
			{
				UiTextHelpers.ResetOffsets(component);
			}
			_onComplete = (_vParam.Get("onComplete") as UnityAction<int, int, int>);
			int num = _vParam.GetInt("type");
			int num2 = _vParam.GetInt("order");
			int num3 = _vParam.GetInt("period");
			// Each parameter is a child position under its group's transform, so a value of 2
			// turns on the third child toggle.
			_typeGroup.transform.GetChild(num).GetComponent<Toggle>().isOn = true;
			_orderGroup.transform.GetChild(num2).GetComponent<Toggle>().isOn = true;
			_periodGroup.transform.GetChild(num3).GetComponent<Toggle>().isOn = true;
			return true;
		}

		private void OnCompleteClicked()
		{
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			// This reverses the lookup in ShowPopup by scanning the group's children for the
			// active toggle's transform.
			Toggle firstActiveToggle = _typeGroup.GetFirstActiveToggle();
			for (int i = 0; i < _typeGroup.transform.childCount; i++)
			{
				if (_typeGroup.transform.GetChild(i) == firstActiveToggle.transform)
				{
					num = i;
				}
			}
			Toggle firstActiveToggle2 = _orderGroup.GetFirstActiveToggle();
			for (int j = 0; j < _orderGroup.transform.childCount; j++)
			{
				if (_orderGroup.transform.GetChild(j) == firstActiveToggle2.transform)
				{
					num2 = j;
				}
			}
			Toggle firstActiveToggle3 = _periodGroup.GetFirstActiveToggle();
			for (int k = 0; k < _periodGroup.transform.childCount; k++)
			{
				if (_periodGroup.transform.GetChild(k) == firstActiveToggle3.transform)
				{
					num3 = k;
				}
			}
			// Values go in type, order, period order, matching the keys read in ShowPopup.
			_onComplete.Invoke(num, num2, num3);
			ClosePopup(false);
		}

		public override PopupType2 PopupType => PopupType2.FilterTradeCredit;

		protected override void Start()
		{
			base.Start();
			_completeButton.onClick.AddListener(OnCompleteClicked);
		}
	}
}
