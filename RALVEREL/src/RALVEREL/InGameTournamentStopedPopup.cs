/*
 * Shows a popup saying an in-game tournament stopped, with its text taken from the "msg" popup
 * parameter.
 */
using DG.Tweening;
using RALVEREL;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class InGameTournamentStopedPopup : CenterHorizonPopupMonoBehaviour
	{
        [SerializeField] private Text _msg_text;
        public override PopupType2 PopupType => PopupType2.InGameTournamentStoped;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            this.gameObject.SetActive(true);

            _msg_text.text = _vParam.GetString("msg");

            // Returns true whatever the base call returned.
            return true;
        }
    }
}
