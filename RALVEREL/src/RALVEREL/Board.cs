/*
 * Drives one table's community-card row: placing, flipping and sliding cards along path
 * transforms, highlighting cards, spawning rabbit-hunt overlays and running the river squeeze.
 * Initialize must run before the card methods, because they read the prefabs and card category it
 * sets. A squeeze starts with StartSqueeze from a server packet. The squeezer's widget flip calls
 * OnFlipEnd, which after one second opens the board river widget, and that widget's flip calls
 * OnFlipEndBoard. EndSqueeze hurries whichever stage is pending, and Clear resets the shared
 * flags, packet and coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace RALVEREL
{
    public class Board : UIMonoBehaviour
    {
        [SerializeField] private int _index = 0;
        [SerializeField] private Transform[] _paths;
        [SerializeField] private CommunityCard[] _cards;
        [SerializeField] private AltaLor.GGSqueeze _squeeze = null;
        [SerializeField] private AltaLor.GGSqueeze _squeeze_board_river = null;


        private GamePrefab _gamePrefab;
        private HoldemTableViewModel _tableInfo;


        /// <summary>
        /// True once the squeezing player's own widget has flipped.
        /// </summary>
        private bool _isFlipEnd;
        /// <summary>
        /// True once the board river widget has flipped; after that EndSqueeze does nothing.
        /// </summary>
        private bool _isBoardFlipEnd;
        /// <summary>
        /// True from the start of the board river open in Do_OpenBoardSqueeze until that flip ends.
        /// </summary>
        private bool _isBoardFlipStart;
        /// <summary>
        /// Handle of the delayed board-open coroutine, stopped before a restart and in Clear.
        /// </summary>
        private Coroutine _squeezeCoroutine = null;

        private SizeMode _cardCategory = SizeMode.Basic;
        /// <summary>
        /// Current squeeze packet; null means no squeeze is running.
        /// </summary>
        private PokerPackets3.P_Card_Squeeze_Start_CMD _squeezePk = null;
        /// <summary>
        /// Rabbit-hunt overlays spawned this stage; ClearStageEnd destroys them.
        /// </summary>
        private List<RabbitHunt> _rabbitHuntObjs = new List<RabbitHunt>();


        private void Awake()
        {
            // The board river widget starts hidden, and StartSqueeze turns it on.
            _squeeze_board_river.gameObject.SetActive(false);
        }


        /// <summary>
        /// Sets the card at index from pokers[index], so pokers needs at least index+1 entries. It
        /// then parents a new rabbit-hunt overlay to that card and shows the card at the given
        /// path. Without a click action, the overlay button is disabled.
        /// </summary>
        public void RabbitHuntSet(int index, int pathsIndex, List<Card> pokers, UnityAction onClickDo = null)
        {
            _cards[index].Set(pokers[index].ToEncoded(), _cardCategory);

            var obj = UnityEngine.Object.Instantiate<GameObject>(_gamePrefab.RabitHunt);
            var tr = obj.transform;
            tr.SetParent(_cards[index].transform);
            tr.localPosition = UnityEngine.Vector3.zero;
            tr.localScale = UnityEngine.Vector3.one;

            var o = obj.GetComponent<RabbitHunt>();
            _rabbitHuntObjs.Add(o);

            _cards[index].Show(false, UnityEngine.Vector3.zero, UnityEngine.Vector3.one, _paths[pathsIndex]);

            if (onClickDo == null)
            {
                o.Button.interactable = false;
            }
            else
            {
                o.Button.interactable = true;
                o.Button.onClick.AddListener(onClickDo);
            }
        }


        /// <summary>
        /// Only the listeners are removed; the overlays stay until ClearStageEnd.
        /// </summary>
        public void RemoveListeners_RabbitHunt()
        {
            foreach (var o in _rabbitHuntObjs)
            {
                o.Button.onClick.RemoveAllListeners();
            }
        }


        public void DeselectAll()
        {
            for (int i = 0, count = _cards.Length; i < count; i++)
            {
                _cards[i].DoHighlight(false, true);
            }
        }


        public void ClearAllAni()
        {
            foreach (var o in _cards)
            {
                o.transform.DOKill();
                o.transform.localEulerAngles = UnityEngine.Vector3.zero;
            }
        }


        /// <summary>
        /// Card i is lit when any key equals start + i, so the keys are positions offset by start.
        /// For example, start 0 with keys {1,3} lights cards 1 and 3 and dims the others.
        /// </summary>
        public void DoHighlight(int start, List<byte> keys)
        {
            bool b = false;

            for (int i = 0, count = _cards.Length; i < count; i++)
            {
                b = false;
                foreach (var key in keys)
                {
                    if (key == start + i)
                    {
                        b = true;
                    }
                }

                _cards[i].DoHighlight(b, true);
            }
        }


        /// <summary>
        /// Resets squeeze state, then rereads the card category from the table's current game.
        /// </summary>
        public void Refresh(bool is_Refresh_for_player_select = false)
        {
            Clear();

            _cardCategory = CardExtensions.GetBasicType(_tableInfo.Game);
        }

        public bool ExistSqueezeCmd()
        {
            return _squeezePk != null;
        }

        public CommunityCard[] Cards => _cards;

        public void DoMove_RabbitHunt(int index)
        {
            _cards[index].transform.DOLocalMove(Vector3.zero, 0.6f).SetEase(Ease.InExpo);
        }


        public void ClearStageEnd()
        {
            Clear();

            // Runs backward and skips entries that are already destroyed; DestroyImmediate removes
            // the overlays at once rather than at frame end.
            for (int i = _rabbitHuntObjs.Count - 1; i >= 0; i--)
            {
                if (_rabbitHuntObjs[i] != null)
                {
                    GameObject.DestroyImmediate(_rabbitHuntObjs[i].gameObject);
                }
            }

            _rabbitHuntObjs.Clear();

            foreach (var c in _cards)
            {
                c.ClearStageEnd();
            }
        }

        public int Index
        {
            get { return _index; }
        }

        public void SetCard(int index, int pathsIndex, List<Card> pokers)
        {
            _cards[index].Set(pokers[index].ToEncoded(), _cardCategory);
            _cards[index].Show(false, UnityEngine.Vector3.zero, UnityEngine.Vector3.one, _paths[pathsIndex]);
        }

        public bool IsOpenSqueezePopup()
        {
            return _squeeze.gameObject.activeSelf;
        }


        /// <summary>
        /// Hurries the pending squeeze step after marking the table as squeezing and zeroing the
        /// packet's remaining seconds. A watcher only speeds up the river widget. Before the
        /// squeezer's own flip, the card is opened at forward speed. After it, the river is sped up
        /// if the player widget is closed, or queued to speed up on close once the board open has
        /// started.
        /// </summary>
        public void EndSqueeze()
        {
            if (_squeezePk == null) return;
            if (_isBoardFlipEnd == true) return;

            NetworkHub.Command.SetSqueezing(_tableInfo.GCKey, true);

            _squeezePk.timer.remain_secs = 0;

            if (_squeezePk.is_squeeze_plr == false)
            {
                _squeeze_board_river.OpenCardSpeedUp();
                return;
            }

            if (_isFlipEnd == false)
            {
                _squeeze.OpenCardStart(_squeeze._speed_forward);
            }
            else
            {
                if (_squeeze.gameObject.activeSelf == false)
                {
                    _squeeze_board_river.OpenCardSpeedUp();
                }
                else
                {
                    if (_isBoardFlipStart == true)
                    {
                        // A fresh widget may have no OnClose event, so one is created before
                        // adding the listener.
                        if (_squeeze.OnClose == null) _squeeze.OnClose = new UnityEvent();
                        _squeeze.OnClose.AddListener(OnClickWhenSqueeze);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the player widget only for the squeezer, while the board river widget is always
        /// shown and set up without a timer. Listeners are cleared before adding, so repeated
        /// packets don't stack handlers. A watcher starts the river open at frame end; the squeezer
        /// gets a timed widget, and their seat timer is set from the packet.
        /// </summary>
        public void StartSqueeze(PokerPackets3.P_Card_Squeeze_Start_CMD pk)
        {
            _squeezePk = pk;

            _squeeze.gameObject.SetActive(pk.is_squeeze_plr);
            _squeeze_board_river.gameObject.SetActive(true);

            _squeeze_board_river.InitSqueeze(pk.river_card, _cardCategory, null);
            if (_squeeze_board_river.OnFlip == null) _squeeze_board_river.OnFlip = new UnityEvent();
            _squeeze_board_river.OnFlip.RemoveAllListeners();
            _squeeze_board_river.OnFlip.AddListener(OnFlipEndBoard);

            if (pk.is_squeeze_plr == false)
            {
                StartCoroutine(Do_OpenBoardSqueeze_ForWatcher());
            }
            else
            {
                if (_squeeze.OnFlip == null) _squeeze.OnFlip = new UnityEvent();
                _squeeze.OnFlip.RemoveAllListeners();
                _squeeze.OnFlip.AddListener(OnFlipEnd);

                if (_squeeze.OnClose != null) _squeeze.OnClose.RemoveAllListeners();

                _squeeze.InitSqueeze(pk.river_card, _cardCategory, pk.timer);

                var vm = _tableInfo.GetMySeat();
                // With no seat for this client, the seat timer is skipped but the widget still
                // runs.
                if (vm == null) return;
                vm.SetTimer(ActionTimerType.turnWaitTime, pk.timer);
            }
        }

        public void RefreshByTabChange(bool weChangeAppTabToUnivTab)
        {
            _squeeze.RefreshByTabChange(weChangeAppTabToUnivTab);
        }


        /// <summary>
        /// Slot 4 is the river. When the squeeze river widget is on, it is hidden and replaced by
        /// the real fifth card at path 4. If the widget is already hidden, the call does nothing,
        /// so a second call changes nothing.
        /// </summary>
        public void ReplaceSqueezeToRiverCard(List<Card> pokers)
        {
            if (_squeeze_board_river.gameObject.activeSelf == false) return;
            _squeeze_board_river.gameObject.SetActive(false);

            _cards[4].Set(pokers[4].ToEncoded(), _cardCategory);
            _cards[4].Show(false, UnityEngine.Vector3.zero, UnityEngine.Vector3.one, _paths[4]);
        }


        /// <summary>
        /// Runs when the player widget closes, and speeds up the board river only while its open is
        /// in progress.
        /// </summary>
        private void OnClickWhenSqueeze()
        {
            if (_isBoardFlipStart && !_isBoardFlipEnd)
            {
                _squeeze_board_river.OpenCardSpeedUp();
            }
        }


        public void Hide()
        {
            SetActive(false);

            foreach (var card in _cards)
            {
                card.Hide();
            }
        }


        /// <summary>
        /// Hides every card, then sets and shows those covered by pokers, with card i at path i. A
        /// null or shorter list leaves the remaining cards hidden.
        /// </summary>
        public void Show(List<Card> pokers)
        {
            SetActive(true);

            for (int pathIdx = 0, count = _cards.Length; pathIdx < count; pathIdx++)
            {
                _cards[pathIdx].Hide();

                if (pokers != null && pathIdx < pokers.Count)
                {
                    _cards[pathIdx].Set(pokers[pathIdx].ToEncoded(), _cardCategory);
                    _cards[pathIdx].Show(false, UnityEngine.Vector3.zero, UnityEngine.Vector3.one, _paths[pathIdx]);
                }
            }
        }


        /// <summary>
        /// First half of a flip: shows the card with its first Show flag set and turns it edge-on
        /// to -90 degrees over 0.25 s. FlipCard_Step2 must follow. It snaps the card to 90 degrees
        /// with the flag cleared and turns it back to 0, so the face comes in from the edge.
        /// </summary>
        public void FlipCard_Step1(int index, int pathIndex, List<Card> pokers)
        {
            _cards[index].Set(pokers[index].ToEncoded(), _cardCategory);
            _cards[index].Show(true, Vector3.zero, Vector3.one, _paths[pathIndex]);
            _cards[index].transform.DORotate(new Vector3(0, -90, 0), 0.25f);
        }


        public void FlipCard_Step2(int index)
        {
            _cards[index].Show(false, new Vector3(0, 90, 0), Vector3.one, null);
            _cards[index].transform.DORotate(new Vector3(0, 0, 0), 0.25f);
        }


        public void DoCard(int index, int pathIndex, List<Card> pokers)
        {
            _cards[index].Set(pokers[index].ToEncoded(), _cardCategory);
            _cards[index].Show(false, Vector3.zero, Vector3.one, _paths[pathIndex]);
            // Slides the card from the path position to its local origin over 0.6 s with an
            // exponential ease-in, so it starts slow and speeds into place.
            _cards[index].transform.DOLocalMove(Vector3.zero, 0.6f).SetEase(Ease.InExpo);
        }


        public void DoOpenAll_RabbitHunt()
        {
            foreach (var o in _rabbitHuntObjs)
            {
                o.PlayOpen();
            }
        }


        public void Initialize(HoldemGameTable table)
        {
            _gamePrefab = table.GetGamePrefab();
            _tableInfo = table.ViewModel;
            _cardCategory = CardExtensions.GetBasicType(_tableInfo.Game);
        }


        public bool isSqueezeOn
        {
            get { return _squeeze.gameObject.activeSelf; }
        }


        #region EVENT

        private void OnFlipEndBoard()
        {
            // Clearing the squeezing mark here pairs with EndSqueeze setting it.
            _isBoardFlipEnd = true;
            _isBoardFlipStart = false;
            NetworkHub.Command.SetSqueezing(_tableInfo.GCKey, false);
        }


        private void OnFlipEnd()
        {
            _isFlipEnd = true;

            // Reports the finished player squeeze to the server, then restarts the delayed board
            // open so only one such coroutine runs.
            NetworkHub.Sender.EndCardSqueeze(_tableInfo.GCKey);

            if (_squeezeCoroutine != null)
            {
                StopCoroutine(_squeezeCoroutine);
                _squeezeCoroutine = null;
            }

            _squeezeCoroutine = StartCoroutine(Do_OpenBoardSqueeze());
        }

        #endregion


        private void Clear()
        {
            _isFlipEnd = false;
            _isBoardFlipStart = false;
            _isBoardFlipEnd = false;

            _squeezePk = null;

            _squeeze.gameObject.SetActive(false);
            _squeeze_board_river.gameObject.SetActive(false);

            if (_squeezeCoroutine != null)
            {
                StopCoroutine(_squeezeCoroutine);
                _squeezeCoroutine = null;
            }
        }


        private IEnumerator Do_OpenBoardSqueeze_ForWatcher()
        {
            // Waits until the end of the frame, then opens the river with the packet's remaining
            // time. If that throws, the error is logged and the board flip is treated as ended, so
            // the squeezing mark is cleared.
            yield return WaitForSecondsCache.WaitForEndOfFrame;

            try
            {
                _squeeze_board_river.OpenCardStart(TimeHelpers.GetRemainingSeconds(_squeezePk.timer));
            }
            catch (Exception ex)
            {
                Logger.LogException("RALVEREL.Board.Do_OpenBoardSqueeze()", ex);
                OnFlipEndBoard();
            }
        }


        private IEnumerator Do_OpenBoardSqueeze()
        {
            // After a one-second pause, closes the player widget and opens the river for at least
            // 0.3 s; for example, 0.1 s remaining gives 0.3 s.
            yield return WaitForSecondsCache.GetWaitForSeconds(1f);


            _squeeze.AniStartClose();
            _squeeze_board_river.OpenCardStart(Mathf.Max(0.3f, TimeHelpers.GetRemainingSeconds(_squeezePk.timer)));
            _isBoardFlipStart = true;


            // Outside the game process, the coroutine focuses this waiting table and stops;
            // otherwise it clears this client's seat timer.
            if (AppEnvironment.IsGameProcess() == false)
            {
                Singleton2<TableFocusController>.Instance.FocusWaitingTableById(_tableInfo.GCKey);
                yield break;
            }

            var vm = _tableInfo.GetMySeat();
            if (vm == null) yield break;

            vm.SetTimer(ActionTimerType.None2, null);
        }
    }
}
