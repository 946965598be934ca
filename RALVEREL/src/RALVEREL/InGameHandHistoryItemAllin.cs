/*
 * Shows one of two holder objects, the "mine" one or the "other" one, and hides its counterpart.
 * It passes the action and amount strings to that object's InGame_Hand_History_action_item
 * component, then calls SyncParentHeight with the object that is now shown. Every public method
 * runs this same sequence. Where a method writes isMine == d, d is false, so the expression equals
 * !isMine and the variants behave alike.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class InGameHandHistoryItemAllin : InGameHandHistoryPlayerItem
	{
		/// <summary>
		/// For isMine true, _other_obj is deactivated, _mine_obj is activated, and _mine_obj
		/// receives the text; for false, the roles swap.
		/// </summary>
		public void SetActiveSideAction(bool isMine, string action, string amount)
		{
			// SetActive is called only when activeSelf differs from the target, so an object
			// already in the right state is left untouched.
			if (_holder._other_obj.activeSelf != !isMine)
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			// When the shown object has no such component, GetComponent returns null. ShowInfo is
			// then skipped, but the height sync below still runs.
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			// This runs after ShowInfo, so the parent height is synced once the shown object's
			// content has been written.
			SyncParentHeight(p);
		}
		/// <summary>
		/// Same flow as SetActiveSideAction. The other side's guard compares against isMine == false,
		/// which is !isMine.
		/// </summary>
		public void SetActiveSideActionInverted(bool isMine, string action, string amount)
		{
			// d stays false, so isMine == d is true exactly when isMine is false; the guard
			// therefore matches the !isMine target it sets.
			bool d = false;
			if (_holder._other_obj.activeSelf != (isMine == d))
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Same sequence as SetActiveSideAction: one side is shown, its action item gets the
		/// strings, and the parent height is synced.
		/// </summary>
		public void SetActiveSideInfo(bool isMine, string action, string amount)
		{
			bool d = false;
			// With d false, the guard and the target both reduce to !isMine.
			if (_holder._other_obj.activeSelf != (isMine == d))
				_holder._other_obj.SetActive(isMine == d);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Action variant whose other-side target is written as isMine == false.
		/// </summary>
		public void SetActiveSideActionToggled(bool isMine, string action, string amount)
		{
			bool d = false;
			// The guard is written as !isMine and the target as isMine == d with d false, so both
			// hold the same value.
			if (_holder._other_obj.activeSelf != !isMine)
				_holder._other_obj.SetActive(isMine == d);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Same behaviour as SetActiveSideAction; isMine == d with d false is !isMine.
		/// </summary>
		public void SetActiveSideAltAction(bool isMine, string action, string amount)
		{
			bool d = false;
			if (_holder._other_obj.activeSelf != !isMine)
				_holder._other_obj.SetActive(isMine == d);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Same show-one-side, fill-text and sync-height sequence, written without the helper
		/// variable.
		/// </summary>
		public void SetActiveSideActionPlain(bool isMine, string action, string amount)
		{
			if (_holder._other_obj.activeSelf != !isMine)
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// The guard compares against isMine == d, which equals the !isMine value it sets.
		/// </summary>
		public void SetActiveSideActionGuarded(bool isMine, string action, string amount)
		{
			bool d = false;
			if (_holder._other_obj.activeSelf != (isMine == d))
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Info variant using ShowInfo, with the other side's target written as isMine == false.
		/// </summary>
		public void SetActiveSideInfoInverted(bool isMine, string action, string amount)
		{
			bool d = false;
			if (_holder._other_obj.activeSelf != !isMine)
				_holder._other_obj.SetActive(isMine == d);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Both the guard and the target on the other side use isMine == false here.
		/// </summary>
		public void SetActiveSideActionSynced(bool isMine, string action, string amount)
		{
			bool d = false;
			if (_holder._other_obj.activeSelf != (isMine == d))
				_holder._other_obj.SetActive(isMine == d);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Behaves as SetActiveSideAction, because isMine == d with d false matches !isMine.
		/// </summary>
		public void SetActiveSideAltActionInverted(bool isMine, string action, string amount)
		{
			bool d = false;
			if (_holder._other_obj.activeSelf != (isMine == d))
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// The guard and the target reduce to the same !isMine value, so the sequence matches the
		/// other variants.
		/// </summary>
		public void SetActiveSideAltActionToggled(bool isMine, string action, string amount)
		{
			bool d = false;
			if (_holder._other_obj.activeSelf != (isMine == d))
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Same sequence: the chosen side is shown, its counterpart is hidden, the strings go to
		/// its action item, and its height is synced.
		/// </summary>
		public void SetItem(bool isMine, string action, string amount)
		{
			if (_holder._other_obj.activeSelf != !isMine)
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Identical in effect to SetActiveSideInfo, with !isMine written directly.
		/// </summary>
		public void SetActiveSideInfoPlain(bool isMine, string action, string amount)
		{
			if (_holder._other_obj.activeSelf != !isMine)
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Both the guard and the target use isMine == d, and d is false, so this equals !isMine.
		/// </summary>
		public void SetActiveSideAltActionSynced(bool isMine, string action, string amount)
		{
			bool d = false;
			if (_holder._other_obj.activeSelf != (isMine == d))
				_holder._other_obj.SetActive(isMine == d);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		/// <summary>
		/// Same sequence as SetItem; the other side is active only when isMine is false.
		/// </summary>
		public void SetActiveSideInfoSwapped(bool isMine, string action, string amount)
		{
			if (_holder._other_obj.activeSelf != !isMine)
				_holder._other_obj.SetActive(!isMine);

			if (_holder._mine_obj.activeSelf != isMine)
				_holder._mine_obj.SetActive(isMine);

			GameObject p = isMine ? _holder._mine_obj : _holder._other_obj;
			InGame_Hand_History_action_item da = p.GetComponent<InGame_Hand_History_action_item>();
			if (null != da)
				da.ShowInfo(action, amount);

			SyncParentHeight(p);
		}
		public InGameHandHistoryItemAllin()
		{
		}
	}
}
