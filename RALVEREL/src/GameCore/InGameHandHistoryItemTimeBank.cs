/*
 * Shows one time-bank entry of a hand history in either a "mine" or an "other" layout, both held
 * by the inherited _holder. Each public method makes exactly one of _holder._mine_obj and
 * _holder._other_obj active, matching isMine. It then looks up the
 * InGame_Hand_History_timebank_item component on the active object, passes it the info text, and
 * finally calls the inherited SyncParentHeight on that object. The methods differ only in whether
 * the text goes through ShowInfo or DisplayMessage: DisplayMessage is used by
 * ShowTimeBankWithLabel, Alert, Warning and Badge, and ShowInfo by all the others. No state is
 * kept between calls.
 */
using UnityEngine;


namespace RALVEREL
{
	public class InGameHandHistoryItemTimeBank : InGameHandHistoryPlayerItem
	{
		/// <summary>
		/// Both _holder objects are dereferenced without checks, so _holder, _mine_obj and
		/// _other_obj must be assigned before any of these methods run; otherwise a
		/// NullReferenceException is thrown.
		/// </summary>
		public void SetItem(bool isMine, string info)
		{
			// SetActive is only called when the state actually changes, so repeated calls with the
			// same isMine leave both objects untouched.
			if (_holder._other_obj.activeSelf != !isMine)
			{
				_holder._other_obj.SetActive(!isMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			// Example: isMine true turns _other_obj off and _mine_obj on, so the text lands on
			// _mine_obj; false does the opposite.
			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			// If the chosen object has no timebank item component, the text is skipped, but the
			// height sync below still runs.
			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			// Runs last, once the active side and its text are in place.
			SyncParentHeight(targetObject);
		}

		public void ShowTimeBankWithStatus(bool isMine, string info)
		{
			// expectedMine is always false, so isMine == expectedMine has the same value as
			// !isMine and the toggle matches SetItem.
			bool expectedMine = false;
			if (_holder._other_obj.activeSelf != (isMine == expectedMine))
			{
				_holder._other_obj.SetActive(isMine == expectedMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			SyncParentHeight(targetObject);
		}

		public void ShowTimeBankWithLabel(bool isMine, string info)
		{
			bool expectedMine = false;
			// The test uses !isMine while the assignment uses isMine == expectedMine; both give
			// the same value because expectedMine is false.
			if (_holder._other_obj.activeSelf != !isMine)
			{
				_holder._other_obj.SetActive(isMine == expectedMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				// Routing the text through DisplayMessage instead of ShowInfo is the only
				// difference from SetItem.
				itemItem.DisplayMessage(info);
			}

			SyncParentHeight(targetObject);
		}

		public void ShowTimeBankWithCounter(bool isMine, string info)
		{
			bool expectedMine = false;
			if (_holder._other_obj.activeSelf != (isMine == expectedMine))
			{
				// The condition is written with expectedMine and the assignment with !isMine; they
				// agree because expectedMine is false.
				_holder._other_obj.SetActive(!isMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Same steps as SetItem, with the text routed through DisplayMessage.
		/// </summary>
		public void ShowTimeBankWithAlert(bool isMine, string info)
		{
			if (_holder._other_obj.activeSelf != !isMine)
			{
				_holder._other_obj.SetActive(!isMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.DisplayMessage(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Identical to SetItem in every step, including the ShowInfo call.
		/// </summary>
		public void ShowTimeBankWithNote(bool isMine, string info)
		{
			if (_holder._other_obj.activeSelf != !isMine)
			{
				_holder._other_obj.SetActive(!isMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Same toggle and ShowInfo path as ShowTimeBankWithStatus.
		/// </summary>
		public void ShowTimeBankWithTag(bool isMine, string info)
		{
			bool expectedMine = false;
			if (_holder._other_obj.activeSelf != (isMine == expectedMine))
			{
				_holder._other_obj.SetActive(isMine == expectedMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Same as ShowTimeBankWithTag; none of these methods calls another, so any change to the
		/// shared toggle logic must be copied into each of them.
		/// </summary>
		public void ShowTimeBankWithHint(bool isMine, string info)
		{
			bool expectedMine = false;
			if (_holder._other_obj.activeSelf != (isMine == expectedMine))
			{
				_holder._other_obj.SetActive(isMine == expectedMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Like ShowTimeBankWithLabel, this routes info to DisplayMessage rather than ShowInfo.
		/// </summary>
		public void ShowTimeBankWithWarning(bool isMine, string info)
		{
			bool expectedMine = false;
			if (_holder._other_obj.activeSelf != (isMine == expectedMine))
			{
				_holder._other_obj.SetActive(isMine == expectedMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.DisplayMessage(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Same body as SetItem.
		/// </summary>
		public void ShowTimeBankWithCaption(bool isMine, string info)
		{
			if (_holder._other_obj.activeSelf != !isMine)
			{
				_holder._other_obj.SetActive(!isMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Matches ShowTimeBankWithCounter, with expectedMine in the check and !isMine in the
		/// assignment.
		/// </summary>
		public void ShowTimeBankWithDetail(bool isMine, string info)
		{
			bool expectedMine = false;
			if (_holder._other_obj.activeSelf != (isMine == expectedMine))
			{
				_holder._other_obj.SetActive(!isMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Combines the Counter-style toggle with DisplayMessage.
		/// </summary>
		public void ShowTimeBankWithBadge(bool isMine, string info)
		{
			bool expectedMine = false;
			if (_holder._other_obj.activeSelf != (isMine == expectedMine))
			{
				_holder._other_obj.SetActive(!isMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.DisplayMessage(info);
			}

			SyncParentHeight(targetObject);
		}

		/// <summary>
		/// Same as ShowTimeBankWithStatus; a null or empty info is passed on unchanged, since none
		/// of these methods inspects it.
		/// </summary>
		public void ShowTimeBankWithSummary(bool isMine, string info)
		{
			bool expectedMine = false;
			if (_holder._other_obj.activeSelf != (isMine == expectedMine))
			{
				_holder._other_obj.SetActive(isMine == expectedMine);
			}
			if (_holder._mine_obj.activeSelf != isMine)
			{
				_holder._mine_obj.SetActive(isMine);
			}

			GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_timebank_item itemItem = targetObject.GetComponent<InGame_Hand_History_timebank_item>();


			if (null != itemItem)
			{
				itemItem.ShowInfo(info);
			}

			SyncParentHeight(targetObject);
		}
	}
}
