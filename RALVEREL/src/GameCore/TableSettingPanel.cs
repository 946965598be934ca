/*
 * A three-card carousel for choosing a table style, with left and right buttons. Start waits one
 * frame, fills the scroll, then keeps _selectCardIdx in step from three sources: scroll position
 * at either end, snapping, and the buttons. SetButton runs after every change so the buttons match
 * the current index.
 */
using System;
using System.Collections;
using System.Linq;
using Com.TheFallenGames.OSA.Core;
using Cysharp.Threading.Tasks;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TableSettingPanel : BaseView
    {
        [Space(10f)]
        [SerializeField] protected TableSettingScroll _scroll = null;
        [SerializeField] private Button _leftButton = null;
        [SerializeField] private Button _rightButton = null;
        [SerializeField] protected Com.TheFallenGames.OSA.Core.Snapper8 _snap = null;

        /// <summary>
        /// Selected card index. It is only applied to the scroll by SetData inside Start, so a
        /// value from Show takes effect only if set before that point.
        /// </summary>
        int _selectCardIdx;

        public int SelectCardIdx
        {
            get { return _selectCardIdx; }
        }

        IEnumerator Start()
        {
            // Waits one frame before filling and scrolling.
            yield return null;
            SetData(_selectCardIdx);
            SetButton();
            _scroll.ScrollPositionChanged += (pos) =>
            {
                // A position at or beyond either end fixes the index to the first or last card
                // without waiting for a snap.
                if (pos <= 0)
                {
                    _selectCardIdx = 0;
                    SetButton();
                    return;
                }

                if(pos >= 1)
                {
                    _selectCardIdx = _scroll.Data.Count -1;
                    SetButton();
                    return;
                }
            };

            _snap.SnappingEndedOrCancelled += () =>
            {
                // After snapping, the view holder nearest the middle gives the selected item.
                var vh = _snap.GetMiddleVH(out var posOffset);
                _selectCardIdx = vh.ItemIndex;
                SetButton();
            };
            
            _leftButton.onClick.AddListener(MoveLeft);
            _rightButton.onClick.AddListener(MoveRight);
        }

        public override void Init(int clubNo)
        {
            base.Init(clubNo);
            _clubNo = clubNo;
        }

        public void Show(int selectCardIdx)
        {
            Enter();
            _selectCardIdx = selectCardIdx;
        }

        private void SetData(int selectCardIdx)
        {
            // A null Data list means no cards are set up, so nothing is shown.
            if (_scroll.Data == null) return;

            var data = new System.Collections.Generic.List<TableSettingScroll.TableSettingData>();
            data.Add(new TableSettingScroll.TableSettingData
            {
                styleIdx = 0
            });
            data.Add(new TableSettingScroll.TableSettingData
            {
                styleIdx = 1
            });
            data.Add(new TableSettingScroll.TableSettingData
            {
                styleIdx = 2
            });
            // Three cards with style indices 0, 1 and 2, so the valid index range is 0 to 2.
            _scroll.SetDisp(data.Count, 0, data);
            _scroll.ScrollTo(selectCardIdx);
        }

        void MoveLeft()
        {
            if(_selectCardIdx == 0) return;
            _selectCardIdx--;
            SetButton();
            _scroll.SmoothScrollTo(_selectCardIdx, 0.1f, 0f, 0f);
        }
        
        void MoveRight()
        {
            if(_selectCardIdx == _scroll.Data.Count-1) return;
            _selectCardIdx++;
            SetButton();
            _scroll.SmoothScrollTo(_selectCardIdx, 0.1f, 0f, 0f);
        }

        void SetButton()
        {
            // With three cards, index 0 disables left, 2 disables right, and 1 enables both.
            _leftButton.interactable = (_selectCardIdx > 0);
            _rightButton.interactable = (_selectCardIdx < _scroll.Data.Count - 1);
        }
    }
}
