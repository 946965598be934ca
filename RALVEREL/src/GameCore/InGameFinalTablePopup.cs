/*
 * Shows a tournament final-table announcement popup. ShowPopup stores the packet data and the open
 * time. LateUpdate waits until no bounty-phase popup is open, then makes the popup visible,
 * initializes the panels once, and starts InitLoad. InitLoad shows each panel in turn for its
 * matching delay and then closes the popup. ClosePopup stops that sequence.
 */
namespace RALVEREL
{
    using System;
    using System.Collections;
    using System.Linq;
    using UnityEngine;

    public class InGameFinalTablePopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField]
        private BaseView[] _panels;

        [SerializeField]
        private float[] _delayTimes;

        [SerializeField]
        private CanvasGroup _canvasGroup;

        private bool _isShow;

        private bool _onPlaying;

        private TournamentPackets.P_TGM_Enter_Final_Table_INFO _data;

        private DateTime _openTime;

        public override void ClosePopup(bool bImmediatelyEvenIfBusy = false)
        {
            // Stops InitLoad so no panel is reactivated and OnClickClose is not called again after
            // closing.
            this.StopAllCoroutines();
            base.ClosePopup(bImmediatelyEvenIfBusy);
        }

        public override PopupType2 PopupType
        {
            get { return PopupType2.InGameFinalTable; }
        }

        protected override void Awake()
        {
            base.Awake();
            // The popup stays invisible and lets clicks pass through until LateUpdate starts
            // playback.
            this._canvasGroup.alpha = 0;
            this._canvasGroup.interactable = false;
            this._canvasGroup.blocksRaycasts = false;
        }

        private IEnumerator InitLoad()
        {
            for (int i = 0; i < this._panels.Length; i++)
            {
                this._panels[i].gameObject.SetActive(true);
                this._panels[i].Enter();
                // Panel i stays on screen for _delayTimes[i] seconds, so _delayTimes needs at
                // least one entry per panel.
                yield return new WaitForSeconds(this._delayTimes[i]);
                this._panels[i].gameObject.SetActive(false);
            }

            this.OnClickClose();
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
            this._isShow = true;
            this._openTime = DateTime.Now;
            this._data = _vParam.Get<TournamentPackets.P_TGM_Enter_Final_Table_INFO>("data");
            return true;
        }

        private void LateUpdate()
        {
            // _onPlaying makes the setup below run only once per popup instance.
            if (!this._isShow || this._onPlaying)
            {
                return;
            }

            // While a bounty-phase popup is open, the start is put off and tried again on the next
            // frame.
            if (Singleton2<PopupManager3>.Instance.TryGetPopup<InGameBountyPhasePopup>(PopupType2.InGameBountyPhase, out InGameBountyPhasePopup popup, this._gcKey))
            {
                return;
            }

            this._onPlaying = true;
            this._canvasGroup.alpha = 1f;
            this._canvasGroup.interactable = true;
            this._canvasGroup.blocksRaycasts = true;

            int tableNo = BundleExtensions.GetClubNo(_vParam, 0);
            string title = _vParam.GetString("title");
            // The server's remaining seconds minus the seconds since ShowPopup, floored at zero
            // and truncated. For example, 30 remaining with 4.5 elapsed gives 25.
            int remainSec = (int)Math.Max(0D, this._data.timer.remain_secs - (DateTime.Now - this._openTime).TotalMilliseconds / 1000D);
            if (remainSec > 0)
            {
                // The middle panel fills the time left after the first and third delays and a
                // 2-second margin. With 25, 3 and 3 this gives 17, and any result below 5 becomes
                // 5. The change is written into the serialized array itself.
                this._delayTimes[1] = remainSec - this._delayTimes[0] - this._delayTimes[2] - 2f;
                this._delayTimes[1] = Math.Max(5f, this._delayTimes[1]);
            }

            foreach (BaseView p in this._panels)
            {
                // Every panel is hidden first. InitLoad then activates them one at a time.
                p.gameObject.SetActive(false);
                if (UnityExtensions.IsValid(p))
                {
                    // Only InGameFinalTablePanel instances receive the table number, title and
                    // packet data.
                    if (p is InGameFinalTablePanel ip)
                    {
                        ip.Init(tableNo, title, this._data);
                    }
                }
            }

            this._isShow = true;
            this.StartCoroutine(this.InitLoad());
        }
    }
}
