/*
 * Keeps a snap-scroll carousel of live tickets in step with a ticket list and reports the selected
 * ticket to the parent popup. SetDisp adds or removes panels at the back to match the new count,
 * fills each panel from its ticket and then selects. SelectPassport also runs when scrolling ends,
 * sets the previous and next buttons and passes the current ticket number to the parent.
 */
using System.Collections.Generic;
using UnityEngine;
using DanielLochner.Assets.SimpleScrollSnap;
using UnityEngine.UI;
using static ClubPackets;

namespace RALVEREL {

    public class LiveTicketHistoryPopup_UpperScroll : MonoBehaviour {
        [SerializeField] private LiveTicketHistoryPopup _parent = null;
        [SerializeField] private GameObject _obj = null;
        [SerializeField] private SimpleScrollSnap _scroll = null;
        [SerializeField] private Button[] _navigation_btns = null;

        private List<P_Live_Ticket> _lists = new List<P_Live_Ticket>();

        public void SelectPassport() {
            // Skips everything when the current panel has no ticket, such as with an empty list,
            // so the indexing below stays in range.
            if (_lists.Count <= _scroll.CurrentPanel) {
                return;
            }

            // The first button is disabled on the first panel and the second on the last, so a
            // single ticket disables both.
            _navigation_btns[0].interactable = _scroll.CurrentPanel != 0;
            _navigation_btns[1].interactable = _scroll.CurrentPanel != _lists.Count - 1;

            _parent.ChangedTicketNo(_lists[_scroll.CurrentPanel].live_ticket_no);
        }

        public void SetDisp(List<P_Live_Ticket> tickets) {
            int renumOldCount = _lists.Count;

            _lists = tickets;

            // Example: with 5 old and 3 new tickets, id runs 2 then 1 and removes two panels, and
            // it never runs when the list grows.
            for (int id = renumOldCount - tickets.Count; 0 < id; id--) {
                _scroll.RemoveFromBack();
            }

            for (int i = 0; i < tickets.Count; i++) {
                // Indices at or past the old count need a new panel cloned from _obj, while
                // earlier ones reuse existing panels.
                if (renumOldCount <= i) {
                    _scroll.AddToBack(_obj);
                    Transform item_parent = _scroll.Content.GetChild(i);
                    if (null != item_parent) {
                        item_parent.GetComponent<LiveTicketHistoryPopup_UpperItem>().SetItemData(tickets[i]);
                    }
                } else {
                    Transform item_parent = _scroll.Content.GetChild(i);
                    if (null != item_parent) {
                        item_parent.GetComponent<LiveTicketHistoryPopup_UpperItem>().SetItemData(tickets[i]);
                    }
                }
            }

            // Reselects after the refresh so the parent gets the ticket now under the current
            // panel.
            SelectPassport();
        }

        public void OnScrollEnd() {
            SelectPassport();
        }
    }
}
