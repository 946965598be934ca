/*
 * Moves a pot chip display between two points and shows or hides it. A nested ChipPot draws the
 * chips.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class RITChipPot : MonoBehaviour
	{
		[SerializeField] ChipPot _ggPot = null;

		public Tweener Play(Vector3 startPos, Vector3 endPos)
		{
			// Stopping any running tweens first lets a repeated Play restart cleanly from startPos
			// with a 0.3-second ease-out move.
			transform.DOKill();
			transform.position = startPos;
			return transform.DOMove(endPos, 0.3f).SetEase(Ease.OutCubic);
		}

		public void Hide()
		{
			this.gameObject.SetActive(false);
		}

		public void Show(long onePot, int resultCount, long bbAmt)
		{
			this.gameObject.SetActive(true);
			_ggPot.Hide();
			_ggPot.DispChips(onePot, true, false, resultCount, bbAmt);
		}
	}

}
