/*
 * Shows a full-screen notice of a bounty amount that closes itself after a configured delay. The
 * text fills the localized "msg_bounty_phase" template with the "bounty" parameter as signed
 * chips.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class InGameBountyPhasePopup : FullPopupMonoBehaviour
	{
		[SerializeField]
		private Text _text;

		[SerializeField]
		private float _delayTime;

		public override PopupType2 PopupType => PopupType2.InGameBountyPhase;

		public override void ClosePopup(bool isForce = false)
		{
			// Stops the pending waitAndClose so an early close is not followed by a second close
			// when the delay ends.
			StopAllCoroutines();
			base.ClosePopup(isForce);
		}
		private IEnumerator waitAndClose()
		{
			yield return new WaitForSeconds(_delayTime);
			OnClickClose();
		}

		public override bool ShowPopup()
		{
			base.ShowPopup();
			StartCoroutine(waitAndClose());
			_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_bounty_phase"), NumberFormatting.FormatSignedChips(_vParam.GetInt("bounty"), false, ScalingMode.NotScaled)); 
			return true;
		}
	}
}
