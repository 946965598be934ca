/*
 * Keeps a SimpleScrollSnap's panels in step with a ticket list and tells the parent popup which
 * ticket is showing. SetDisp reuses existing panels, trims or appends to match the new count,
 * jumps to a panel and then runs SelectPassport, which also runs when a scroll ends.
 */
namespace RALVEREL
{
    using DanielLochner.Assets.SimpleScrollSnap;
    using static ClubPackets;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    public class TicketHistoryPopup_UpperScroll : MonoBehaviour
    {
        [SerializeField]
        private TicketHistoryPopup _parent;
        [SerializeField]
        private GameObject _obj;
        [SerializeField]
        private SimpleScrollSnap _scroll;
        [SerializeField]
        private Button[] _navigation_btns;
        private List<P_Ticket> _lists = new List<P_Ticket>();

        public void SetPanel(int index)
        {
            // Out-of-range indexes are ignored, and with no panels that means any index.
            if ((0 > index) || (index >= _scroll.NumberOfPanels))
            {
                return;
            }

            _scroll.GoToPanel(index, true);
        }

        public void SetDisp(List<P_Ticket> lists, int idx)
        {
            // Assumes the panel count equals the old list count. Going from 5 tickets to 3 removes
            // two panels and refills 0-2. Going from 2 to 4 gives a remove_cnt of -2, so nothing
            // is removed, 0-1 are refilled and 2-3 are appended.
            int origin_cnt = _lists.Count;
            _lists = lists;

            int remove_cnt = origin_cnt - lists.Count;
            for (int i = 0; i < remove_cnt; i++)
            {
                _scroll.RemoveFromBack();
            }

            for (int list_idx = 0; list_idx < lists.Count; list_idx++)
            {
                if (origin_cnt <= list_idx)
                {
                    _scroll.AddToBack(_obj);

                    // The appended panel is read back as the child at list_idx, which relies on
                    // earlier panels sitting at earlier indexes.
                    Transform tr_item = _scroll.Content.GetChild(list_idx);
                    if (null != tr_item)
                    {
                        tr_item.GetComponent<TicketHistoryPopup_UpperItem>().SetItemData(lists[list_idx]);
                    }
                }
                else
                {
                    Transform tr_item = _scroll.Content.GetChild(list_idx);
                    if (null != tr_item)
                    {
                        tr_item.GetComponent<TicketHistoryPopup_UpperItem>().SetItemData(lists[list_idx]);
                    }
                }
            }

            SetPanel(idx);
            SelectPassport();
        }

        public void SelectPassport()
        {
            if (_lists.Count <= _scroll.CurrentPanel)
            {
                return;
            }

            // Index 0 is the previous button and index 1 the next; with one ticket both are
            // disabled.
            _navigation_btns[0].interactable = (0 == _scroll.CurrentPanel) ? false : true;
            _navigation_btns[1].interactable = ((_lists.Count - 1) == _scroll.CurrentPanel) ? false : true;

            _parent.ChangedTicketNo(_lists[_scroll.CurrentPanel].ticket_no);
        }

        public void OnScrollEnd()
        {
            SelectPassport();
        }
    }
}
