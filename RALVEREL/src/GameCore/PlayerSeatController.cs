/*
 * Keeps one PlayerSeat component per table seat and forwards table-wide changes to them.
 * Initialize creates the seats in index order under each seat location, so list position i is seat
 * number i, and UpdateSeatInfoAll, SetSeatInfo, GetAt and IsEmptySeat all depend on that. The
 * other methods either apply one change to every seat (refresh, chip, VPIP and win-probability
 * display, time banks, hole-card opening) or find a seat by index, user number or the own-seat
 * flag. Clear destroys the seat objects and empties the list. After Clear the index-based lookups
 * have nothing to return until Initialize runs again.
 */
using System.Collections.Generic;

namespace RALVEREL
{
    /// <summary>
    /// 左右座位の管理処理
    /// コントローラーは主にシーン上のロジック処理を担っているのでPlayerで隔離したいロジックがある場合は
    /// GamePlayControllerへ委譲して実装しましょう
    /// </summary>
    public class PlayerSeatController : GameControllerBase
    {
        /// <summary>
        /// コンポーネント管理
        /// </summary>
        private readonly List<PlayerSeat> _playerSeats = new List<PlayerSeat>();

        #region 初期化

        /// <summary>
        /// シートの生成
        /// </summary>
        /// <param name="tableInformation"></param>
        public override void Initialize(HoldemGameTable tableInformation)
        {
            base.Initialize(tableInformation);

            // Seats are appended from 0 to SeatCount-1, which keeps list index equal to seat
            // number. Because of that, the list must be empty here, as it is at first or after
            // Clear.
            for (var i = 0; i < SeatCount; ++i)
            {
                var location = _locationContainer.GetSeatLocation(i);
                // レイアウト適用
                LayoutManager.ApplyLayoutStyle(location.PlayerSeat, true);

                // インスタンス
                var playerComponent = InstantiateComponent<PlayerSeat>(_gamePrefab.PlayerSeat, location.PlayerSeat,
                    location.PlayerSeat.position);

                // 初期表示
                playerComponent.Initialize(tableInformation, i);
                playerComponent.SetPosition_Straddle(location);
                // Every seat starts hidden regardless of whether the table already has a player in
                // it.
                playerComponent.SetHiddenState(); // イニシャライズ時は非表示
                _playerSeats.Add(playerComponent);
            }
        }

        #endregion

        #region 情報更新

        /// <summary>
        /// 全体再構築
        /// </summary>
        public override void Refresh(bool rebuild = false)
        {
            foreach (var component in _playerSeats)
            {
                component.Refresh(rebuild);
            }

            // VPIP is redrawn after every refresh, whether or not rebuild was requested.
            DisplayVPIPAll();
        }

        /// <summary>
        /// リセット
        /// </summary>
        public override void ClearStageEnd()
        {
            foreach (var component in _playerSeats)
            {
                component.ClearStageEnd();
            }
        }

        /// <summary>
        /// シートの破棄
        /// </summary>
        public override void Clear()
        {
            foreach (var component in _playerSeats)
            {
                // Destroy removes the seat objects, and the list is emptied right after so no
                // destroyed components are left in it.
                UnityEngine.Object.Destroy(component.gameObject);
            }

            _playerSeats.Clear();
        }

        /// <summary>
        /// アニメーションリセット
        /// </summary>
        public override void ClearAllAni()
        {
            foreach (var component in _playerSeats)
            {
                component.ClearAllAni();
            }
        }

        /// <summary>
        /// テーブルに座っているプレイヤー情報を更新
        /// </summary>
        public void UpdateSeatInfoAll()
        {
            for (var i = 0; i < SeatCount; ++i)
            {
                // Table seat i goes to component i. SeatCount larger than the created list would
                // throw in SetSeatInfo.
                SetSeatInfo(i, _tableInfo.GetSeatByIndex(i));
            }
        }

        private void SetSeatInfo(int seatNo, SeatInfo seatInfo)
        {
            _playerSeats[seatNo].SetSeatInfo(seatInfo);
        }

        public void DisplaySeatTypeAll(bool show, bool isWatch = false)
        {
            foreach (var component in _playerSeats)
            {
                // Only seats with no SeatInfo at all show their seat type. A seat that has
                // SeatInfo is skipped even if that info reports it empty.
                if (component.SeatInfo != null) continue;
                component.DisplaySeatType(show, isWatch);
            }
        }

        /// <summary>
        /// チップ表示
        /// </summary>
        public void DisplayChipsAll()
        {
            foreach (var component in _playerSeats)
            {
                component.DisplayChips();
            }
        }

        /// <summary>
        /// プレイヤーのウィンプロの表示切替
        /// </summary>
        /// <param name="show">trueで表示、falseで非表示</param>
        public void DisplayWinProbAll(bool show)
        {
            foreach (var seat in _playerSeats)
            {
                seat.DisplayWinProb(show);
            }
        }

        /// <summary>
        /// バウンティ表示切替
        /// </summary>
        /// <param name="enable"></param>
        public void SetEnableBounty(bool enable)
        {
            foreach (var seat in _playerSeats)
            {
                // Unlike most loops here, neither the seat nor its Bounty is checked first.
                seat.Bounty.SetActive(enable);
            }
        }

        public void HideWinAll()
        {
            foreach (var component in _playerSeats)
            {
                if (UnityExtensions.IsValid(component.PlayerStatusPanel))
                {
                    component.PlayerStatusPanel.HideWin();
                }
            }
        }

        public void HideTurnNoticeAll()
        {
            foreach (var component in _playerSeats)
            {
                // The turn notice is hidden only for seats that have SeatInfo and are not empty.
                if (UnityExtensions.IsValid(component) && component.SeatInfo != null && !component.SeatInfo.IsEmptySeat())
                {
                    if (UnityExtensions.IsValid(component.TimeBank))
                    {
                        component.TimeBank.HideTurnNotice();
                    }
                }
            }
        }

        /// <summary>
        /// タイムバンクストップ
        /// </summary>
        public void StopTimeBankAll()
        {
            foreach (var component in _playerSeats)
            {
                if (UnityExtensions.IsValid(component) && UnityExtensions.IsValid(component.TimeBank))
                {
                    // For Holdem and SixPlusHo, only seats with SeatInfo have their time bank
                    // stopped. For every other game, every valid time bank is stopped. In both
                    // cases, a timer is reset to None2 only where SeatInfo exists.
                    if (_tableInfo.Game == GameVariant2.Holdem || _tableInfo.Game == GameVariant2.SixPlusHo)
                    {
                        if (component.SeatInfo != null)
                        {
                            component.TimeBank.Stop();
                            component.SeatInfo.SetTimer(ActionTimerType.None2, null);
                        }
                    }
                    else
                    {
                        component.TimeBank.Stop();
                        if (component.SeatInfo != null)
                        {
                            component.SeatInfo.SetTimer(ActionTimerType.None2, null);
                        }
                    }
                }
            }
        }

        public bool IsEmptySeat(int seatNo)
        {
            // An index past the list end, or a missing or destroyed seat, counts as empty. A
            // negative index is not checked and throws.
            if (seatNo >= _playerSeats.Count ||
                _playerSeats[seatNo] == null ||
                !UnityExtensions.IsValid(_playerSeats[seatNo]))
            {
                return true;
            }

            // An occupied component still counts as empty when it has no SeatInfo or its SeatInfo
            // reports an empty seat.
            return _playerSeats[seatNo].SeatInfo == null || _playerSeats[seatNo].SeatInfo.IsEmptySeat();
        }

        /// <summary>
        /// ホールカードのめくり
        /// </summary>
        public void PlayOpenHoleCardsAll()
        {
            foreach (var seat in _playerSeats)
            {
                var info = seat.SeatInfo;

                // Seats are skipped when they have no info, no hole cards, a last action of fold,
                // or cards already open. Only the remaining seats play the open animation.
                if (info == null || info.HoleCards.Count == 0 || info.LastAction == CoButtonFlags.CO_BTN_FOLD ||
                    info.IsHoleCardOpen)
                {
                    continue;
                }

                var cards = seat.HoleCards;
                if (UnityExtensions.IsValid(cards))
                {
                    cards.PlayOpenAll(true);
                }
            }
        }

        /// <summary>
        /// 指定ユーザーのシートを返す
        /// </summary>
        /// <param name="userNo">ユーザー番号</param>
        /// <param name="playerSeat">返すPlayerSeatの参照</param>
        /// <returns>見つかった場合true、見つからなかった場合false</returns>
        public bool TryGetByUserNo(long userNo, out PlayerSeat playerSeat)
        {
            foreach (var component in _playerSeats)
            {
                if (!UnityExtensions.IsValid(component)) continue;
                var seatInfo = component.SeatInfo;
                // The first valid seat whose user number matches wins. When none matches,
                // playerSeat is null and the result is false.
                if (seatInfo == null || userNo != seatInfo.UserInfo.No) continue;
                playerSeat = component;
                return true;
            }

            playerSeat = null;
            return false;
        }

        public List<long> GetUserNoAll()
        {
            var userNoList = new List<long>();
            foreach (var playerSeat in _playerSeats)
            {
                // Seats that are destroyed or lack SeatInfo or UserInfo are skipped. The returned
                // numbers follow seat order and can be an empty list.
                if (!UnityExtensions.IsValid(playerSeat) || playerSeat.SeatInfo == null ||
                    playerSeat.SeatInfo.UserInfo == null)
                {
                    continue;
                }

                var userNo = playerSeat.SeatInfo.UserInfo.No;
                userNoList.Add(userNo);
            }

            return userNoList;
        }

        /// <summary>
        /// VPIPを全表示
        /// </summary>
        public void DisplayVPIPAll()
        {
            foreach (var component in _playerSeats)
            {
                component.DisplayVpip(_tableInfo);
            }
        }

        /// <summary>
        /// playerSeatの取得
        /// </summary>
        /// <returns></returns>
        public PlayerSeat GetMyPlayerSeat()
        {
            foreach (var component in _playerSeats)
            {
                if (!UnityExtensions.IsValid(component) || component.SeatInfo == null)
                {
                    continue;
                }

                // Returns the first seat flagged as the local player's. The result is null when no
                // seat has that flag.
                if (component.SeatInfo.IsMySeat)
                {
                    return component;
                }
            }

            return null;
        }

        /// <summary>
        /// シートを指定して取得
        /// </summary>
        /// <param name="seatNo">シート番号</param>
        /// <returns></returns>
        public PlayerSeat GetAt(int seatNo)
        {
            // There is no range or validity check, so an index outside 0..Count-1 throws
            // ArgumentOutOfRangeException.
            return _playerSeats[seatNo];
        }

        /// <summary>
        /// ストラドル表示吹き出し
        /// </summary>
        /// <param name="isForce">強制非表示</param>
        public void HideStraddleBubbleAll(bool isForce)
        {
            foreach (var component in _playerSeats)
            {
                if (UnityExtensions.IsValid(component))
                {
                    // isForce is passed to every valid seat unchanged.
                    component.HideStraddleBubble(isForce);
                }
            }
        }

        public PlayerSeat GetPlayerSeatByUserNo(long userNo)
        {
            foreach (var playerSeat in _playerSeats)
            {
                // Compares each seat's UserNo directly without the validity and SeatInfo checks
                // TryGetByUserNo makes. It returns the first match or null.
                if (playerSeat.UserNo == userNo)
                {
                    return playerSeat;
                }
            }

            return null;
        }

        #endregion
    }
}
