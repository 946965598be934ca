/*
 * Shows the tournament summary and a paged result list on the in-game result screen. Init reads
 * the message parameters into fields and draws the name, time range, multi-day label and prize
 * block. Enter then requests the first result page from the server, and each response that arrives
 * through ResDataInfo redraws the prize block and hands rows to the scroll. When the scroll
 * reports a last index beyond what has been received, the next page is requested. _recvDataIdx
 * counts the rows received and _sendDataIdx holds the last requested start index, so the same page
 * is not requested twice in a row.
 */
using tortenia;
using Loxodon.Framework.Views;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 인게임 결과 - 토너먼트 정보
    /// </summary>
    public class InGameResultTourPanel : BaseView
    {
        #region Inspector
        [SerializeField] private Text _nameText; //이름
        [SerializeField] private VerticalLayoutGroup _layout;
        [SerializeField] private Text _categoryPrizeText; // 경품 카테고리
        [SerializeField, Header("Normal")] private GameObject _blindsObj;
        [SerializeField] private Text _timeText; //시간
        [SerializeField] private Text _blindsText; //블라인드, 경품
        [SerializeField, Header("Bounty")] private GameObject _bountyPrizeObj;
        [SerializeField] private Text _timeTextBounty; //시간
        [SerializeField] private Text _totalPrizeText; //총 경품
        [SerializeField] private Text _regularPrizeText; //상금
        [SerializeField] private Text _bountyPrizeText; //보너스
        [SerializeField, Header("MultiDay")] private GameObject _multiDayObj;
        [SerializeField] private Text _multiDayText;
        [SerializeField] protected InGameResultTourScroll _scroll;
        #endregion
        #region Variables
        private bool _isUnionGame = false;

        /// <summary>
        /// Stays -1 when GetGcKey falls back to its default, and then DispRunningInfo takes the
        /// name from the title parameter instead of the table lookup.
        /// </summary>
        private long _gcKey = 0L;
        private int _tourNo = 0;
        private long _prizePool = 0L;
        private long _bountyPrize = 0L;

        private LevelStage _satelliteStage;//위성경기
        private string _targetName;
        private int _prizeCount;
        private long _restPrize;

        private DayStage _multiDay;
        private bool _isStop;
        private bool _isBounty;

        /// <summary>
        /// Number of rows received since the last response that started at index 0, which is also
        /// the start index of the next page to request.
        /// </summary>
        private int _recvDataIdx;
        /// <summary>
        /// -1 matches no valid start index, so the next request is always sent.
        /// </summary>
        private int _sendDataIdx = -1;
        #endregion
        #region Readonly&Consts
        #endregion
        #region Properties
        #endregion
        #region UnityMethods
        private void Start()
        {
            // Subscribed here so that scrolling to the last loaded row can trigger the next page
            // request.
            _scroll.onChangeLastIndex += OnChangedPage;
        }
        #endregion
        #region PublicMethods
        public override void Enter()
        {
            base.Enter();

            //요청하지 않은 페이지 데이터 요청
            CheckRecievedData();
        }

        public void Init(int index, HSVariant2 messageParams)
        {
            base.Init(index);

            // Fields are filled before DispRunningInfo runs, because it reads _multiDay, _gcKey
            // and the prize fields.
            _isUnionGame = 1 == messageParams.GetInt("is_union_game");
            _gcKey = BundleExtensions.GetGcKey(messageParams, -1L);
            _tourNo = messageParams.GetInt("tour_no");
            _prizePool = messageParams.GetLong("prize_pool");
            _bountyPrize = messageParams.GetLong("bounty_prize");
            _isBounty = messageParams.IsTrue("is_bounty");
            _targetName = messageParams.GetText("targetName");
            _satelliteStage = (LevelStage)messageParams.GetInt("satelliteStage");
            _prizeCount = messageParams.GetInt("prize_count");
            _restPrize = messageParams.GetLong("rest_prize");

            _multiDay = (DayStage)messageParams.GetInt("multiDay");
            _isStop = messageParams.IsTrue("isStop");

            DispRunningInfo(messageParams);
        }

        public override void ResDataInfo(pk_encoder _data)
        {
            if (_data is ClubPackets3.P_Club_Game_Result_Detail_TG_RES msg)
                DispInfo(msg);
        }
        #endregion
        #region PrivateMethods
        //진행정보 갱신
        private void DispRunningInfo(HSVariant2 params_)
        {
            // A final or absent multi-day stage starts in prize view, and any other stage starts
            // in stack view until a server response supplies multiday_is_stack.
            bool dontUseEvent = _multiDay == DayStage.day_final || _multiDay == DayStage.none;

            long sTime = params_.GetLong("s_time");
            long eTime = params_.GetLong("e_time");
            var zone = (short)params_.GetInt("time_zone_minute");

            var name = params_.GetText("title");

            // Both time labels get the same text: the start and end converted with the zone offset
            // in minutes, with the offset label added only after the end time.
            _timeTextBounty.text = _timeText.text = $"{TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(sTime, zone, true))} ~ {TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToDateTimeWithOffset(eTime, zone, true)), zone)}";

            // 토너먼트 이름
            if (_gcKey == -1)
                UiTextHelpers.SetTextTruncated(_nameText, name);
            else
            {
                var gcInfo = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                UiTextHelpers.SetTextTruncated(_nameText, gcInfo.Tournament.DataInfo.name);
            }

            // The multi-day row is shown for any non-zero stage.
            _multiDayObj.SetActive(_multiDay != 0);
            _multiDayText.text = GeneralExtensions.GetDisplayName(_multiDay);

            TogglePrizeType(!dontUseEvent);

            // Runs after every text and visibility change, so the layout height matches the final
            // content.
            UiTextHelpers.FitVerticalGroupHeight(_layout);
        }

        private void TogglePrizeType(bool isStack)
        {
            // Bounty layout: the total is prize pool plus bounty, so a pool of 1000 and a bounty
            // of 200 show 1200, with the two parts listed separately.
            if (_isBounty && !isStack)
            {
                //바운티 상금타입
                _totalPrizeText.text = NumberFormatting.FormatClubChip(_clubNo, _prizePool + _bountyPrize, ScalingMode.Auto);
                _regularPrizeText.text = NumberFormatting.FormatClubChip(_clubNo, _prizePool, ScalingMode.Auto);
                _bountyPrizeText.text = NumberFormatting.FormatClubChip(_clubNo, _bountyPrize, ScalingMode.Auto);

                _blindsObj.SetActive(false);
                _bountyPrizeObj.SetActive(true);
            }
            else
            {
                //일반 상금타입
                _blindsObj.SetActive(true);
                _bountyPrizeObj.SetActive(false);

                // Satellite stages show an entry label built from target name, prize count and
                // remaining prize while the event runs. Once _isStop is set, and for all other
                // stages, only the prize pool is shown.
                switch (_satelliteStage)
                {
                    case LevelStage.stage_1: //토너 위성
                    case LevelStage.stage_2: //2조 : 재진입
                    case LevelStage.stage_final: //마지막 조 : 진출
                    case LevelStage.stage_3: //서브스텝 : 출전
                        {
                            if (!_isStop)
                            {
                                _blindsText.text = NumberFormatting.FormatEntryLabel(_targetName, _clubNo, _prizeCount, _restPrize);
                            }
                            else
                            {
                                _blindsText.text = NumberFormatting.FormatClubChip(_clubNo, _prizePool, ScalingMode.Auto);
                            }
                        }
                        break;
                    default:
                        _blindsText.text = NumberFormatting.FormatClubChip(_clubNo, _prizePool, ScalingMode.Auto);
                        break;
                }

                // In stack view the prize value row is hidden while the blinds panel itself stays
                // visible.
                _blindsText.transform.parent.gameObject.SetActive(!isStack);
            }

            // The category caption is picked from the stack and bounty flags, with a different
            // label for each of the four combinations.
            if (isStack)
            {
                if (_isBounty)
                    _categoryPrizeText.text = Singleton2<LocalizationManager>.Instance.Translate("label_stack_bounty"); //스택
                else
                    _categoryPrizeText.text = Singleton2<LocalizationManager>.Instance.Translate("label_stack"); //스택
            }
            else
            {
                if (_isBounty)
                    _categoryPrizeText.text = $"{Singleton2<LocalizationManager>.Instance.Translate("label_total_prize")}\n({Singleton2<LocalizationManager>.Instance.Translate("label_regular")} + {Singleton2<LocalizationManager>.Instance.Translate("label_bounty")})"; //총경품
                else
                    _categoryPrizeText.text = Singleton2<LocalizationManager>.Instance.Translate("label_prize"); //경품
            }
        }

        //요청하지 않은 페이지 데이터 요청
        private void CheckRecievedData()
        {
            if (_scroll.Data == null)
                return;

            // Resetting to -1 lets the index 0 request go out even if index 0 was the last one
            // sent. Nothing is requested while the scroll has no data.
            _sendDataIdx = -1;
            RequestPageData(0);
        }

        //결과 페이지 데이터 요청
        private void RequestPageData(int startIndex)
        {
            // Skips a repeat of the last start index, so repeated scroll events before the reply
            // send only one request.
            if (_sendDataIdx == startIndex)
                return;

            _sendDataIdx = startIndex;
            // The first page asks for GetPageCount() rows and later pages ask for three times
            // that. With a page count of 10, the first request is start 0 with count 10, and the
            // next is start 10 with count 30.
            NetworkHub.Sender.GetClubGameResultDetailTg(_gcKey, _tourNo, _sendDataIdx, _sendDataIdx == 0 ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3);
        }
        #endregion
        #region CoroutineMethods
        #endregion
        #region EventListener
        //전달 받은 결과 정보
        private void DispInfo(ClubPackets3.P_Club_Game_Result_Detail_TG_RES data)
        {
            // The server's stack flag overrides the initial view chosen in DispRunningInfo.
            TogglePrizeType(data.multiday_is_stack);

            // A response that starts at 0 restarts the count, so entering the screen again does
            // not add to an old total.
            if (data.s_idx == 0)
                _recvDataIdx = 0;

            _recvDataIdx += data.data_list.Count;

            //결과 리스트
            List<InGameResultTourScroll.TourResultInfo> infos = new List<InGameResultTourScroll.TourResultInfo>();

            foreach (var item in data.data_list)
            {
                infos.Add(new InGameResultTourScroll.TourResultInfo()
                {
                    data = item,
                    clubNo = _clubNo,
                    isUnionGame = _isUnionGame,
                    isBounty = _isBounty,
                    satelliteStage = _satelliteStage,
                    multiDay = _multiDay,
                });
            }

            _scroll.SetDisp(data.total_cnt, data.s_idx, infos);
        }
        //페이지 변경 이벤트 함수
        private void OnChangedPage(int index)
        {
            //서버로 부터 받아온 페이지가 아니면 다시 요청
            if (_recvDataIdx <= index)
            {
                // Example: with 10 rows received, a last index of 10 or more requests from index
                // 10, while an index of 9 requests nothing.
                RequestPageData(_recvDataIdx);
            }
        }
        #endregion
    }
}
