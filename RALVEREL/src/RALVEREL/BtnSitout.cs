/*
 * Shows a sit-out-next-big-blind checkbox only while the local player is seated and has no
 * stand-up request, and passes each toggle to the table view model. InitData must run before any
 * toggle, since it supplies the table.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class BtnSitout : MonoBehaviour
	{
		[SerializeField]
		private Toggle _check_box;

		private long _gc_key = -1L;

		private HoldemTableViewModel _tableInfo;

		public void InitData(long gc_key, HoldemTableViewModel tableInfo)
		{
			_gc_key = gc_key;
			_tableInfo = tableInfo;
			DispBtn(isToggle: true);
		}

		public void OnClick()
		{
			_tableInfo.SetSitOutNextBB(_check_box.isOn);
			DispBtn();
		}

		public void DispBtn(bool isToggle = false)
		{
			bool waitDispBtn = false;
			bool isOnWithoutNotify = false;
			SeatInfo hmStatusWithParam = _tableInfo.GetMySeat();
			if (hmStatusWithParam != null && hmStatusWithParam.HasState(SitDownState.SD_SITDOWN) && !_tableInfo.Model.IsStandUpRequested)
			{
				waitDispBtn = true;
				// Checked if the player is already sitting out or has a sit-out queued.
				isOnWithoutNotify = hmStatusWithParam.HasState(SitDownState.SD_SITOUT) || hmStatusWithParam.SitOutNextBB;
			}
			_check_box.gameObject.SetActive(waitDispBtn);
			if (waitDispBtn & isToggle)
			{
				// Syncing without notify avoids raising onValueChanged, which would resend
				// SetSitOutNextBB.
				_check_box.SetIsOnWithoutNotify(isOnWithoutNotify);
			}
		}

		private void Start()
		{
			_check_box.onValueChanged.AddListener(OnCheckBoxValueChanged);
		}

		private void OnCheckBoxValueChanged(bool isOn)
		{
			OnClick();
		}
	}
}
