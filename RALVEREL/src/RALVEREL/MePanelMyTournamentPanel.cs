using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
namespace RALVEREL
{
    /// <summary>
    /// Profile panel that pages the player's tournament history from the server and fills in the
    /// summary stat texts.
    /// </summary>
    public class MePanelMyTournamentPanel : BaseView
    {
        [SerializeField]
        protected MePanelMyTournamentScroll _scroll;

        //대회 데이터 수신 인덱스
        int _recvDataIdx = 0;

        //실제론 서버에서 받아옴.
        [SerializeField]
        Text _playedTournamentText = null;
        [SerializeField]
        Text _winText = null;
        [SerializeField]
        Text _inTheMoneyText = null;

        //Voluntarily Put $ In Pot % - 좌석당 리밋까지 얻은 횟수 (-다이캡처함) / 핸드수 * 100 = 좌석당 리밋까지 얻은 횟수 비율
        [SerializeField]
        Text _vpipPerText = null;
        //Preflop Raise % - 블라인드를 포스팅(강제 베팅)한 사람 이외에 최초로 올인레이즈 한 횟수 / 핸드수 * 100 = 프리플랍 레이즈 비율
        [SerializeField]
        Text _perPerText = null;
        //Continuation Bet % - 프리플랍에 오픈레이즈를 한 사람이 플랍에 베팅한 횟수 / 프리플랍함 횟수 * 100 = 컨티넙선베팅 비율
        [SerializeField]
        Text _cbetPerText = null;
        //Preflop 3-Bet % - 한명이상이 레이즈 한 상태에서 다시 한 사람이 한 횟수 / 핸드수 * 100 = 프리플랍 3베팅 비율
        [SerializeField]
        Text _n3BetPerText = null;
        //Went To Showdown % - 쇼다운 한(패 공개) 핸드 수 / 핸드수 * 100 = 패를 보여준 비율
        [SerializeField]
        Text _wtsdPerText = null;

        //Won Showdown %- 쇼다운 핸드 중에서 한번이라도 우승한 적이 있는 핸드 수 / 쇼다운 한 핸드
        [SerializeField]
        Text _wssdPerText = null;

        [SerializeField]
        GameObject[] _showItmButtons = null;
        [SerializeField]
        Button _itmOnButton = null;
        [SerializeField]
        Button _itmOffButton = null;
        bool _is_item_set = false;

        /// <summary>
        /// Does nothing when the flag is unchanged, so the list is not reloaded needlessly.
        /// </summary>
        void SetITM_Item(bool on)
        {
            if (_is_item_set == on)
                return;

            _is_item_set = on;
            RefreshList();
        }

        int _sendDataIdx = -1;
        /// <summary>
        /// Deduplicates requests by start index, so repeated scroll callbacks for the same position
        /// send only one request. The first page asks for one page of rows; later pages ask for
        /// three pages at once. For example, with a page count of 10, Send(0) asks for 10 rows and
        /// Send(10) asks for 30.
        /// </summary>
        void Send(int idx)
        {
            if (_sendDataIdx == idx)
                return;

            _sendDataIdx = idx;

            if (_sendDataIdx == 0)
            {
                //이만큼 있으면 이 개수만큼 요청
                NetworkHub.Sender.GetPubHndHstList(_is_item_set, idx, _scroll.GetPageCount());
            }
            else
            {
                //이만큼 있으면 이 개수의 3배 요청
                NetworkHub.Sender.GetPubHndHstList(_is_item_set, idx, _scroll.GetPageCount() * 3);
            }
        }

        protected virtual void RefreshList()
        {
            if (_scroll.Data == null)
                return;

            // Resetting the last sent index forces Send(0) through even if index 0 was requested
            // before, which matters after the ITM filter changes.
            _sendDataIdx = -1;
            Send(0);
        }

        #region Event
        void OnITMOn()
        {
            SetITM_Item(true);
        }

        void OnITMOff()
        {
            SetITM_Item(false);
        }
        #endregion

        #region Override
        public override void Init(int clubNo)
        {
            base.Init(clubNo);
            _clubNo = clubNo;
        }

        public override void Enter()
        {
            base.Enter();

            NetworkHub.Sender.GetPubHndHstMain();

            RefreshList();
        }

        public override void ResDataInfo(tortenia.pk_encoder data)
        {
            if (data is ProfileMessages.P_Pub_Hnd_Hst_List_RES res)
            {
                P_List(res);
                return;
            }
            else
            {
                if (data is ProfileMessages.P_Pub_Hnd_Hst_Main_RES res2)
                {
                    P_Info(res2);
                    return;
                }
            }
        }
        /// <summary>
        /// 대회별 내 전적 현황 응답
        /// </summary>
        /// <param name="res"></param>
        void P_List(ProfileMessages.P_Pub_Hnd_Hst_List_RES res)
        {
            // A response starting at index 0 is a fresh list, so the received count restarts
            // instead of adding to rows from the previous filter.
            if (res.s_idx == 0)
                _recvDataIdx = 0;

            // The next page is requested from this count. For example, after 10 rows arrive, the
            // next request starts at index 10.
            _recvDataIdx += res.datas.Count;

            List<MePanelMyTournamentScroll.ScrollItemModel> tourneyInfos = new List<MePanelMyTournamentScroll.ScrollItemModel>();
            foreach (ClubPackets.P_Pub_Hnd_Hst_Game d in res.datas)
            {
                tourneyInfos.Add(new MePanelMyTournamentScroll.ScrollItemModel { data = d, clubNo = _clubNo });
            }
            _scroll.SetDisp(res.total_cnt, res.s_idx, tourneyInfos);

            // The button state follows the filter the server echoed back, not the local flag.
            _showItmButtons[0].SetActive(res.itm_only);
            _showItmButtons[1].SetActive(!res.itm_only);
        }

        /// <summary>
        /// 내 핸드 스텟, 메인 표시 통계 목록
        /// </summary>
        /// <param name="res"></param>
        void P_Info(ProfileMessages.P_Pub_Hnd_Hst_Main_RES res)
        {
            //대회 횟수
            _playedTournamentText.text = NumberFormatting.FormatGrouped(res.played_cnt);
            //우승 횟수
            _winText.text = NumberFormatting.FormatGrouped(res.win_cnt);
            //머니권 횟수
            _inTheMoneyText.text = NumberFormatting.FormatGrouped(res.itm_cnt);
            //자발적 베팅 비율
            _vpipPerText.text = $"{res.VpipPercent} %";
            //프리플랍 레이즈 비율
            _perPerText.text = $"{res.PfrPercent} %";
            //컨티넙선 베팅 비율
            _cbetPerText.text = $"{res.cbet_per} %";
            //프리플랍 3-bet 비율
            _n3BetPerText.text = $"{res.ThreeBetPercent} %";
            //쇼다운(패 공개)  비율
            _wtsdPerText.text = $"{res.WentToShowdownPercent} %";
            //쇼다운 시 우승 확률
            _wssdPerText.text = $"{res.WonAtShowdownPercent} %";
        }
        #endregion

        #region Event Method
        void OnChangeLastItem(int idx)
        {
            // Only asks for more rows once scrolling reaches past what has been received. Send
            // then ignores a repeat of the same start index.
            if (_recvDataIdx <= idx)
            {
                Send(_recvDataIdx);
            }
        }

        protected virtual void Start()
        {
            _scroll.onChangeLastIndex += OnChangeLastItem;
            // The on button clears the filter and the off button sets it, so each button toggles
            // to the opposite state. The element of _showItmButtons that is shown decides which
            // button the player can press.
            _itmOnButton.onClick.AddListener(OnITMOff);
            _itmOffButton.onClick.AddListener(OnITMOn);
        }
        #endregion
    }
}
