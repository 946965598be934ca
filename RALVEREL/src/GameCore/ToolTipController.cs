/*
 * Keeps one sit-out tooltip per seat. Initialize creates each tooltip from the prefab under that
 * seat's tooltip anchor, hidden, and stores it so that its list position matches the seat index
 * that Show and Hide use. Clear destroys them all and empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class ToolTipController : GameControllerBase
    {
        /// <summary>
        /// Indexed by seat number and empty until Initialize runs, so calling Show or Hide before
        /// Initialize, or after Clear, throws ArgumentOutOfRangeException.
        /// </summary>
        private List<ToolTipSitout> _toolTips = new List<ToolTipSitout>();

        public void Show(int index, string text, ITextFormatter formatter)
        {
            _toolTips[index].Show(text, formatter);
        }

        public override void Refresh(bool force = false)
        {
        }

        public override void ClearAllAni()
        {
        }

        public override void Clear()
        {
            foreach (ToolTipSitout tip in _toolTips)
            {
                GameObject.Destroy(tip.gameObject);
            }
            _toolTips.Clear();
        }

        public override void ClearStageEnd()
        {
        }

        public List<ToolTipSitout> GetToolTips()
        {
            return _toolTips;
        }

        public override void Initialize(HoldemGameTable table)
        {
            base.Initialize(table);
            int seatCount = SeatCount;
            for (int i = 0; i < seatCount; i++)
            {
                SeatLocation seat = _locationContainer.GetSeatLocation(i);
                LayoutManager.ApplyLayoutStyle(seat.ToolTip, true);

                var toolTip = InstantiateComponent<ToolTipSitout>(_gamePrefab.ToolTip, seat.ToolTip, seat.ToolTip.position);
                // Each tooltip starts inactive and is added in seat order, so _toolTips[i] belongs
                // to seat i.
                toolTip.SetActive(false);
                _toolTips.Add(toolTip);
            }
        }

        public void Hide(int index)
        {
            _toolTips[index].Hide();
        }
    }
}
