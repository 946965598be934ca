/*
 * Drives the in-game straddle prompt for one table, identified by its game key. A straddle command
 * shows the prompt, enables the all-in, straddle and fold buttons from the command's button flags
 * and fills the chip labels. Each button sends a blind with the matching flag and then closes.
 * Timer packets slide the panel in and run a fill bar for the remaining seconds, and a full bar
 * sends a timeout. The time-bank toggle asks the server for extra time, and a time-bank timer
 * counts the remaining seconds down in the label. Closing kills the tweens, hides the panel and
 * calls the focus controller with this table's key.
 */
using DG.Tweening;
using tortenia;
using MPUIKIT;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class StraddleControls : MonoBehaviour
    {
        [SerializeField] private Button _closeButton;
        [SerializeField] private Button _straddleButton;
        [SerializeField] private Button _allinButton;
        [SerializeField] private Button _straddleGuideButton;
        [SerializeField] private Transform _contentTrans;
        [SerializeField] private GGToggleTrigger _timeBankToggle;
        [SerializeField] private MPImage _timeSlider;
        [SerializeField] private Text _straddleToText;
        [SerializeField] private Text _straddleText;
        [SerializeField] private Text _allinText;
        [SerializeField] private Text _timeBankText;

        private long _gcKey;
        private int _clubNo;
        private HoldemTableViewModel _tableInfo;

        private int _roundNo;
        private bool _isTimeBank;
        private bool _isSendTimeBank;

        private Sequence _timeBankSequence;

        // 스트래들/타임뱅크 슬라이드쇼
        const float SHOW_HIEGHT = 0f;
        /// <summary>
        /// Local Y the panel is parked at while hidden; KillSlideAniamtion resets to it, and the
        /// straddle-wait timer tweens from it up to SHOW_HIEGHT.
        /// </summary>
        private const float HIDDEN_HIEGHT = -600f;

        /// <summary>
        /// Single-bit masks matched against P_Blind btnFlags: received flags enable buttons, and
        /// the chosen action is sent back as exactly one of them.
        /// </summary>
        private const uint ALLIN_FLAG = 2048u;
        private const uint STRADDLE_FLAG = 8388608u;
        private const uint FOLD_FLAG = 16777216u;

        /// <summary>
        /// Must run before packets arrive, since ResDataInfo filters on the stored game key and
        /// SetData and IsMyTurn read the table model.
        /// </summary>
        public void Init(HoldemTableViewModel table_info)
        {
            _gcKey = table_info.GCKey;
            _clubNo = table_info.ClubNo;
            _tableInfo = table_info;
        }

        public void Close()
        {
            KillSlideAniamtion();
            gameObject.SetActive(false);
            Singleton2<TableFocusController>.Instance.FocusWaitingTableById(_gcKey);
        }

        private void Start()
        {
            _closeButton.onClick.AddListener(OnClickClose);
            _straddleButton.onClick.AddListener(OnClickStraddle);
            _allinButton.onClick.AddListener(OnClickAllin);
            _timeBankToggle.OnClick.AddListener(OnClickTimeBank);
            _straddleGuideButton.onClick.AddListener(OnClickStraddleGuide);
        }

        private void OnClickAllin()
        {
            NetworkHub.Sender.SendBlind(_gcKey, ActionButtonMode.Straddle, _roundNo, _isTimeBank, new PokerMessages.P_Blind()
            {
                btnFlags = ALLIN_FLAG
            });
            Close();
        }

        public void OnClickClose()
        {
            // Closing is not a silent dismiss: it sends the fold flag as the straddle answer.
            NetworkHub.Sender.SendBlind(_gcKey, ActionButtonMode.Straddle, _roundNo, _isTimeBank, new PokerMessages.P_Blind()
            {
                btnFlags = FOLD_FLAG
            });
            Close();
        }
        private void OnRes_Time_Bank_Select(PokerPackets3.P_Time_Bank_Select_RES receiveData)
        {
            if (receiveData.err_cd != ErrorCode.no_error)
            {
                return;
            }

            // The toggle is already disabled on click; a successful reply keeps it disabled, and
            // an error reply changes nothing.
            _timeBankToggle.interactable = false;
        }

        private void UpdateTableCmd()
        {
            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo != null)
            {
                NetworkHub.Sender.SendTimeout(_gcKey, tableInfo.CmdState);
            }

            // If the time bank was requested, the prompt stays open so the time-bank timer can
            // take over.
            if (_isSendTimeBank) return;

            Close();
        }

        private void OnTimeBankTimeout()
        {
            var tableInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableInfo != null)
            {
                NetworkHub.Sender.SendTimeout(_gcKey, tableInfo.CmdState);
            }

            Close();
        }

        private void OnClickStraddle()
        {
            NetworkHub.Sender.SendBlind(_gcKey, ActionButtonMode.Straddle, _roundNo, _isTimeBank, new PokerMessages.P_Blind()
            {
                btnFlags = STRADDLE_FLAG
            });
            Close();
        }

        public void ResDataInfo(pk_encoder receiveData, long gckey)
        {
            // Packets for any other table are ignored.
            if (gckey != _gcKey)
            {
                return;
            }

            switch (receiveData)
            {
                case PokerPackets3.P_Time_Bank_Select_RES selectResData:
                    OnRes_Time_Bank_Select(selectResData);
                    break;

                case PokerPackets3.P_Blind_CMD cmdData:
                    SetData(cmdData);
                    break;

                case ClubPackets2.P_Time_INFO turnTimerInfo:
                    CheckTimer(turnTimerInfo);
                    break;

                case ClubPackets2.P_Time_List_INFO turnListInfo:
                    CheckList(turnListInfo);
                    break;

                // Any table state packet ends the prompt.
                case PokerPackets3.P_Table_State_INFO stateData:
                    Close();
                    break;
            }
        }

        private void SetData(PokerPackets3.P_Blind_CMD receiveData)
        {
            // A straddle command activates the panel, but it stays parked below view until a timer
            // packet moves it in.
            if (gameObject.activeSelf == false)
            {
                gameObject.SetActive(true);
            }
            KillSlideAniamtion();

            // Round number and time-bank mode are sent with every blind, so they come from the
            // latest command.
            _roundNo = receiveData.round_no;
            _isTimeBank = receiveData.time_bank_mode;
            _isSendTimeBank = false;

            // Each button is enabled only if its bit is set; for example, btnFlags 2048 | 16777216
            // enables all-in and fold but not straddle.
            _allinButton.interactable       = (receiveData.rBlind.btnFlags & ALLIN_FLAG)    == ALLIN_FLAG;
            _straddleButton.interactable    = (receiveData.rBlind.btnFlags & STRADDLE_FLAG) == STRADDLE_FLAG;
            _closeButton.interactable       = (receiveData.rBlind.btnFlags & FOLD_FLAG)     == FOLD_FLAG;

            // Usable only when the time bank is not already running and some remains; IsOn mirrors
            // whether it is running.
            _timeBankToggle.interactable = receiveData.time_bank_mode == false && receiveData.time_bank_remain_time > 0;
            _timeBankToggle.IsOn = receiveData.time_bank_mode == true;

            _timeBankText.text = $"+{receiveData.time_bank_remain_time}";
            // The straddle and straddle-to labels show the same raise amount, while the all-in
            // label shows the command's user chip count.
            _straddleText.text = NumberFormatting.FormatStackLabel(false, _clubNo, _tableInfo.BB, receiveData.rBlind.raiseChip, _straddleText, true, BlindMode.Auto);
            _straddleToText.text = NumberFormatting.FormatStackLabel(false, _clubNo, _tableInfo.BB, receiveData.rBlind.raiseChip, _straddleToText, true, BlindMode.Auto);
            _allinText.text = NumberFormatting.FormatStackLabel(false, _clubNo, _tableInfo.BB, receiveData.userChip, _allinText, true, BlindMode.Auto);
        }

        private void KillSlideAniamtion()
        {
            // Every new timer starts from this reset: no tweens or countdown, an empty bar and the
            // panel parked hidden.
            transform.DOKill();
            _timeSlider.DOKill();
            if (_timeBankSequence != null)
            {
                _timeBankSequence.Kill();
                _timeBankSequence = null;
            }

            _timeSlider.fillAmount = 0f;
            transform.localPosition = new Vector3(0f, HIDDEN_HIEGHT, 0f);
        }

        //턴 제한시간
        private void CheckTimer(ClubPackets2.P_Time_INFO turnTimerInfo)
        {
            var timeData = turnTimerInfo.TurnTimeData;
            SetTurnTimer(timeData.timeTy, timeData.timer);
        }

        private void CheckList(ClubPackets2.P_Time_List_INFO turnListInfo)
        {
            // Only the entry for the player's own seat counts; with none, the current timer keeps
            // running.
            var turnTimer = turnListInfo.datas.FirstOrDefault(IsMyTurn);
            if (turnTimer == null)
            {
                return;
            }

            SetTurnTimer(turnListInfo.timeTy, turnTimer.timer);
        }

        private bool IsMyTurn(PokerMessages.P_Turn_Time_Data2 turnData)
        {
            return turnData.seatIdx == _tableInfo.GetMySeat().RealSeatIndex;
        }

        void SetTurnTimer(ActionTimerType recType, PokerPackets._s_timer timerData)
        {
            // Timers are ignored until a straddle command has activated the panel.
            if (gameObject.activeSelf == false)
            {
                return;
            }

            KillSlideAniamtion();

            var remainSec = TimeHelpers.GetRemainingSeconds(timerData);

            // Straddle wait: slide in over 0.06 s, fill the bar over the remaining time, then send
            // the timeout through UpdateTableCmd.
            if (ActionTimerType.straddle_raise_wait_time == recType)
            {
                // 이동 시간
                transform.DOLocalMoveY(SHOW_HIEGHT, duration: 0.06f)
                    .SetEase(Ease.OutQuad);

                _timeSlider.DOFillAmount(1, remainSec)
                    .SetEase(Ease.Linear)
                    .onComplete = UpdateTableCmd;
            }
            else if (ActionTimerType.turn_time_bank == recType)
            {
                // Time bank: the panel snaps into place instead of sliding, and a full bar counts
                // as a timeout that always closes.
                transform.localPosition = new Vector3(0f, 0f, 0f);

                _timeSlider.DOFillAmount(1, remainSec)
                    .SetEase(Ease.Linear)
                    .onComplete = OnTimeBankTimeout;

                _timeBankSequence = DOTween.Sequence();
                //1초 마다 타임 뱅크 남은 시간 표시
                for (int i = remainSec; i >= 0; i--)
                {
                    // A copy is needed because the for-loop variable is shared, and every callback
                    // would otherwise read its final value.
                    int sec = i;
                    _timeBankSequence.AppendCallback(delegate () {
                        _timeBankText.text = $"{sec:D}";
                    });
                    _timeBankSequence.AppendInterval(1f);
                }
            }
        }
        private void OnClickTimeBank()
        {
            NetworkHub.Sender.SelectTimeBank(_gcKey);
            _timeBankToggle.interactable = false;
            // Makes the straddle-wait timeout send the timeout but keep the prompt open.
            _isSendTimeBank = true;
        }

        private void OnClickStraddleGuide()
        {
            Singleton2<PopupManager3>.Instance.ShowInGameGuide(GuideFactory.BuildGuide(TournamentFeature.Straddle, Array.Empty<string>()));
        }
    }
}
