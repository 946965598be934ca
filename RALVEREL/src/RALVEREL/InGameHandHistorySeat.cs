/*
 * Builds and fills the seat layer of a hand-history view. Initialize destroys anything it spawned
 * before. Then, for each of showData.MaxSeat seat locations, it spawns a PlayerSeat, a dealer mark
 * and a chip pot, and picks up the chat bubble that the location already has, keeping four
 * parallel lists indexed by seat. Display hides every slot, then fills the slot each occupied seat
 * in the loaded result maps to, rotating indices around the current user's seat when that user is
 * in the hand. Initialize must run before Display with the same MaxSeat, because Display indexes
 * the lists directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using TMPro;


namespace RALVEREL
{
    public class InGameHandHistorySeat : UIMonoBehaviour
    {
        /** 座席集合 */
        private List<PlayerSeat>				  _playerSeats		    = new List<PlayerSeat>();
        /** ディーラーマーク */
        private List<GameObject>				  _dealerMarks		    = new List<GameObject>();
        /** チップ */
        private List<ChipPot>					  _chips			        = new List<ChipPot>();
        /// <summary>
        /// These bubbles come from the seat locations rather than being spawned, so Initialize only
        /// clears this list and never destroys its members.
        /// </summary>
        private List<HandHistory_Upper_ChatBubble> _chatBubbles		    = new List<HandHistory_Upper_ChatBubble>();
        /// <summary>
        /// Set by Initialize and read only inside it.
        /// </summary>
        private LocationContainer        _locationContainer;
        private GamePrefab               _gamePrefab;
        /// <summary>
        /// Instantiates prefab under parent, places it at the world position, and resets its local
        /// scale and rotation. Returns null when prefab is null or instantiation yields null. Every
        /// spawn helper below that returns a GameObject runs these same steps.
        /// </summary>
        protected GameObject SpawnPrefabOrNull(GameObject    prefab
                                        , Transform     parent
                                        , Vector3       position) {
            if (prefab == null) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (obj == null) {
                return null;
            }
            // Position is set in world space after parenting, so the object lands on the given
            // point whatever the parent's transform is. Scale and rotation are set locally.
            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj;
        }
        /// <summary>
        /// Same steps as SpawnPrefabOrNull; Initialize uses this one for dealer marks.
        /// </summary>
        protected GameObject SpawnDealerMark(GameObject    prefab
                                        , Transform     parent
                                        , Vector3       position) {
            if (prefab == null) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (obj == null) {
                return null;
            }

            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj;
        }
        /// <summary>
        /// Checks prefab and instance with UnityExtensions.IsValid instead of a null test, and
        /// returns the new instance's T component. If the prefab has no T, the result is null while
        /// the instance stays in the scene.
        /// </summary>
        protected T SpawnComponent<T>(GameObject    prefab
                                  , Transform     parent
                                  , Vector3       position)
                      where T : Component {
            if (!UnityExtensions.IsValid(prefab)) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (!UnityExtensions.IsValid(obj)) {
                return null;
            }

            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj.GetComponent<T>();
        }
        protected GameObject SpawnPrefabInParent(GameObject    prefab
            , Transform     parent
            , Vector3       position) {
            if (prefab == null) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (obj == null) {
                return null;
            }
            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj;
        }
        protected GameObject SpawnPrefabAtPoint(GameObject    prefab
            , Transform     parent
            , Vector3       position) {
            if (prefab == null) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (obj == null) {
                return null;
            }
            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj;
        }
        protected GameObject SpawnPrefab(GameObject    prefab
            , Transform     parent
            , Vector3       position) {
            if (prefab == null) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (obj == null) {
                return null;
            }
            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj;
        }
        protected GameObject SpawnPrefabWithReset(GameObject    prefab
            , Transform     parent
            , Vector3       position) {
            if (prefab == null) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (obj == null) {
                return null;
            }
            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj;
        }
        protected GameObject SpawnPrefabUnchecked(GameObject    prefab
            , Transform     parent
            , Vector3       position) {
            if (prefab == null) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (obj == null) {
                return null;
            }
            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj;
        }
        protected GameObject SpawnPrefabCopy(GameObject    prefab
            , Transform     parent
            , Vector3       position) {
            if (prefab == null) {
                return null;
            }
            var obj = GameObject.Instantiate(prefab, parent);
            if (obj == null) {
                return null;
            }
            obj.transform.position = position;
            obj.transform.localScale = Vector3.one;
            obj.transform.localRotation = Quaternion.identity;
            return obj;
        }
        /// <summary>
        /// Rebuilds the per-seat objects from scratch. A repeat call first destroys the seats,
        /// marks and pots it spawned before, so objects do not pile up under the locations.
        /// </summary>
        public void Initialize(Int64 handHistoryNo,
            InGameHandHistoryPopup.HandHistoryShowData showData,
            LocationContainer locationContainer,
            GamePrefab gamePrefab)
        {
            _locationContainer = locationContainer;
            _gamePrefab = gamePrefab;
            
            // DestroyImmediate removes the old objects at once, before new instances are parented
            // to the same locations.
            foreach (PlayerSeat            pl in _playerSeats) GameObject.DestroyImmediate(pl.gameObject);
            _playerSeats.Clear();

            foreach (GameObject            go in _dealerMarks) GameObject.DestroyImmediate(go.gameObject);
            _dealerMarks.Clear();

            foreach (ChipPot gp    in _chips)     GameObject.DestroyImmediate(gp.gameObject);
            _chips.Clear();

            _chatBubbles.Clear();
            // 座席
            for (var sf = 0; sf < showData.MaxSeat; sf++)
            {
                // SeatGroup needs at least MaxSeat entries. Index sf is both the list position and
                // the seat number passed to InitializeHH.
                var location = _locationContainer.SeatGroup[sf];

                // 座席
                var ps = SpawnComponent<PlayerSeat>(_gamePrefab.PlayerSeat,
                                                 location.PlayerSeat,
                                                 location.PlayerSeat.position);
                // Seats start hidden; Display reveals only the occupied ones.
                ps.SetActive(false);
                ps.InitializeHH(showData.ClubNo, TableExtensions.ToTableSize(showData.MaxSeat), handHistoryNo, sf, showData.SiNo);
                ps.SetPosition_Straddle(location);
                _playerSeats.Add(ps);

                // ディーラーマーク
                var dm = SpawnDealerMark(_gamePrefab.DealerMark, location.DealerMark, location.DealerMark.position);
                _dealerMarks.Add(dm);
                dm.SetActive(false);

                // チップ
                var pot = SpawnComponent<ChipPot>(_gamePrefab.Pot, location.GainChip, location.GainChip.position);
                // The pot keeps its prefab's active state until Display sets it.
                _chips.Add(pot);

                _chatBubbles.Add(location.ChatEmoji.GetComponent<HandHistory_Upper_ChatBubble>());
            }
        } // Initialize
        /// <summary>
        /// The first pass hides all MaxSeat slots and finds the current user's seat. The second
        /// pass shows and fills only the occupied seats.
        /// </summary>
        public void Display(InGameHandHistoryPopup.HandHistoryShowData showData, HandHistoryLoader result)
        {
            //
            // display
            //
            var isMineSeat = false;
            // When the user is not in the hand, isMineSeat stays false and each seat is shown at
            // its own index.
            var mySeatIndex = 0;
            for (var sf = 0; sf < showData.MaxSeat; sf++)
            {
                // Hiding everything first keeps seats that are empty in this result from showing
                // content left over from an earlier call.
                _playerSeats[sf].gameObject.SetActive(false);
                _dealerMarks[sf].SetActive(false);
                _chips[sf].gameObject.SetActive(false);
                _chatBubbles[sf].gameObject.SetActive(false);
                // UserGroup needs MaxSeat entries, and a null entry means an empty seat. A
                // non-null entry is expected to carry Seat.UserInfo.
                var ps = result.UserGroup[sf];
                // If several entries match the user's number, the last one sets mySeatIndex.
                if (ps != null && Singleton2<UserAccount>.Instance.GetUserNo() == ps.Seat.UserInfo.No)
                {
                    mySeatIndex = sf;
                    isMineSeat = true;
                }
            }
            for (var sq = 0; sq < showData.MaxSeat; sq++)
            {
                var ps = result.UserGroup[sq];
                if (ps != null)
                {
                    // 表示座席設定
                    var displaySeat = isMineSeat ? TableExtensions.RotateSeatIndex(sq, TableExtensions.ToTableSize(showData.MaxSeat), mySeatIndex) : sq;
                    _playerSeats[displaySeat].gameObject.SetActive(true);

                    // チップ表示
                    var hasWin = 0L < ps.WinMoney;
                    _chips[displaySeat].gameObject.SetActive(hasWin);
                    _chips[displaySeat].DispChips_HH(ps.WinMoney, hasWin, showData.SiNo.IsTournamentOrSng(), showData.ClubNo, result.Table.BigBlind, ps.Jackpot.Win);

                    // 座席情報
                    _playerSeats[displaySeat].SetSeatInfo(ps.Seat);
                    _playerSeats[displaySeat].Refresh(true);
                    // A straddle seat gets the straddle bubble with a zero amount; every other
                    // seat type hides it.
                    if (ps.seat_type == BlindType.straddle) // ストラドルの場合
                    {
                        _playerSeats[displaySeat].SetStraddleBubble(StraddleOption.no_look_allin, 0L);
                    }
                    else
                    {
                        _playerSeats[displaySeat].HideStraddleBubble(true);
                    }

                    // Bounty
                    if (showData.BountyTy != CountryGroup.None2)
                    {
                        _playerSeats[displaySeat].Bounty.Display(ps.Bounty.beShot,
                                                        ps.Bounty.StartBounty,
                                                        ps.Bounty.LastBounty - ps.Bounty.StartBounty);

                    }
                    // ステータス
                    var statusPanel = _playerSeats[displaySeat].PlayerStatusPanel;
                    // BBJ
                    _playerSeats[displaySeat].SetActiveBBJHHEffect(ps.Jackpot.Win);
                    
                    // 勝ち
                    if (ps.WinYn && ps.ScoopYn != null)
                    {
                        statusPanel.DisplayWin((ps.ScoopYn.Value ? PotPriority.scoop : PotPriority.normal));
                    }
                    // ラベル
                    statusPanel.ShowLabelInfoHH(showData.MaxSeat, _playerSeats[displaySeat].DisplayIndex);


                    // ディーラーマーク設定
                    _dealerMarks[displaySeat].SetActive(ps.seat_type == BlindType.dealer
                                               ||
                                               ps.seat_type == BlindType.sb_and_dealer
                                               ||
                                               ps.seat_type == BlindType.button_blind);

                    //
                    // Chat
                    //
                    if (ps.Payout > 0)
                    {
                        _chatBubbles[displaySeat].gameObject.SetActive(true);
                        _chatBubbles[displaySeat].SetDisp(showData.SiNo.IsTournamentOrSng(), showData.ClubNo, ps.Payout);
                    }
                    else {
                        _chatBubbles[displaySeat].gameObject.SetActive(false);
                    }
                }
            }
        } // Display
        /// <summary>
        /// Reapplies the label of every spawned seat, hidden ones included, using
        /// GetDisplayIndex(). ShowSeatLabelsByStatus does exactly the same.
        /// </summary>
        public void ShowSeatLabels(InGameHandHistoryPopup.HandHistoryShowData showData)
        {
            foreach (PlayerSeat ps in _playerSeats)
            {
                ps.PlayerStatusPanel.ShowLabelInfoHH(showData.MaxSeat, ps.GetDisplayIndex());
            }
        }

        public void ShowSeatLabelsByStatus(InGameHandHistoryPopup.HandHistoryShowData showData)
        {
            foreach (PlayerSeat ps in _playerSeats)
            {
                ps.PlayerStatusPanel.ShowLabelInfoHH(showData.MaxSeat, ps.GetDisplayIndex());
            }
        }

        /// <summary>
        /// Same loop, but it reads the DisplayIndex property. ShowDisplayIndexNotes and
        /// UpdateLabelNotes repeat these steps.
        /// </summary>
        public void ShowDisplayIndexLabels(InGameHandHistoryPopup.HandHistoryShowData showData)
        {
            foreach (PlayerSeat ps in _playerSeats)
            {
                ps.PlayerStatusPanel.ShowLabelInfoHH(showData.MaxSeat, ps.DisplayIndex);
            }
        }
        public void ShowDisplayIndexNotes(InGameHandHistoryPopup.HandHistoryShowData showData)
        {
            foreach (PlayerSeat ps in _playerSeats)
            {
                ps.PlayerStatusPanel.ShowLabelInfoHH(showData.MaxSeat, ps.DisplayIndex);
            }
        }
        public void UpdateLabelNotes(InGameHandHistoryPopup.HandHistoryShowData showData)
        {
            // Iterates _playerSeats, so it does nothing before Initialize has filled that list.
            foreach (PlayerSeat ps in _playerSeats)
            {
                ps.PlayerStatusPanel.ShowLabelInfoHH(showData.MaxSeat, ps.DisplayIndex);
            }
        } // UpdateLabelNotes


    }
}
