/*
 * Shows one all-in entry of a hand history as either the player's own row or another player's row.
 * Each public method takes the same four arguments and does the same work: it switches the
 * inherited holder's _mine_obj on and _other_obj off when isMine is true (the reverse when false),
 * passes cards, labels and isHighlighted to the InGame_Hand_History_card_allin_item on the
 * now-visible object, then calls SyncParentHeight with that object. The row shown before is
 * hidden, so only the latest call's side stays visible. The methods that use a local trueValue
 * compute the same results as those that write !isMine.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Relies on _holder and SyncParentHeight from InGameHandHistoryPlayerItem; _holder and both of
    /// its objects must be set before any method here runs, as nothing checks them for null.
    /// </summary>
    public class InGameHandHistoryItemCardAllin : InGameHandHistoryPlayerItem
    {
        /// <summary>
        /// Worked case: with isMine = false and both rows active, _other_obj already matches and
        /// stays on while _mine_obj is switched off, so targetObject is _other_obj and its item
        /// receives the data.
        /// </summary>
        public void ShowAllInCardOne(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            // Comparing with (isMine != trueValue) is the same as comparing with !isMine, so this
            // test passes exactly when _other_obj does not yet match !isMine. That is the case where
            // it must change to !isMine.
            if (_holder._other_obj.activeSelf != (isMine != trueValue))
            {
                _holder._other_obj.SetActive(!isMine);
            }
            // The activeSelf tests skip SetActive when the state already matches, so a repeat call
            // with the same isMine changes no visibility.
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            // Chosen after the toggles, so the object handed on is the one just activated;
            // activeSelf reflects only the object's own flag, so it may still be hidden by an
            // inactive parent.
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            // GetComponent yields null when the object carries no such item, and then ShowInfo is
            // skipped without error.
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            // Runs even when no item was found, so the parent height is still synced to the
            // selected row.
            SyncParentHeight(targetObject);
        }
        /// <summary>
        /// Worked case: with isMine = true and both rows inactive, the check on _other_obj is false
        /// != false, so it stays off, while _mine_obj is switched on and becomes the target.
        /// </summary>
        public void ShowAllInCardTwo(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            // Same check as in the other methods, written directly with !isMine. Here (isMine !=
            // trueValue) on the next line is just !isMine, the same as the !isMine
            // used in the sibling methods.
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(isMine != trueValue);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }
        /// <summary>
        /// Same steps and results as ShowAllInCardTwo under another name; the arguments go
        /// unchanged to ShowInfo.
        /// </summary>
        public void ShowAllInCardThree(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(isMine != trueValue);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// Written without trueValue; its effect matches the methods that use it, so callers may
        /// use any of these names.
        /// </summary>
        public void ShowAllInCardFour(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            // The other-player row is always updated before the own row, so for isMine false the
            // new row is briefly active alongside the old one within this call.
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }
        /// <summary>
        /// Does nothing with cards, labels or isHighlighted itself; how empty or null lists are
        /// handled is up to ShowInfo.
        /// </summary>
        public void ShowAllInCardFive(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// Identical sequence to ShowAllInCardFour: two conditional toggles, the component lookup,
        /// an optional ShowInfo, then SyncParentHeight.
        /// </summary>
        public void ShowAllInCardSix(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// A null _holder or _other_obj throws at the first activeSelf read before any row changes;
        /// a null _mine_obj throws only after _other_obj has already been set.
        /// </summary>
        public void ShowAllInCardSeven(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// Uses the trueValue form only on the SetActive line; the check above it uses !isMine, and
        /// both give the same value.
        /// </summary>
        public void ShowAllInCardEight(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(isMine != trueValue);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// Uses the trueValue form in the check and !isMine in SetActive, the reverse of
        /// ShowAllInCardEight, with the same outcome.
        /// </summary>
        public void ShowAllInCardNine(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != (isMine != trueValue))
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }
        /// <summary>
        /// Same form as ShowAllInCardEight and the same effect.
        /// </summary>
        public void ShowAllInCardTen(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(isMine != trueValue);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }
        /// <summary>
        /// Worked case: with isMine = false and _other_obj inactive, false != (false != true)
        /// holds, so SetActive(!isMine) turns that row on.
        /// </summary>
        public void ShowAllInCardEleven(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != (isMine != trueValue))
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }
        /// <summary>
        /// Plain form with no trueValue; its effect matches every ShowAllInCard method in this
        /// class.
        /// </summary>
        public void SetItem(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// Same plain form as SetItem and ShowAllInCardFour.
        /// </summary>
        public void ShowAllInCardTwelve(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// Uses isMine != trueValue in both the check and the SetActive call; both equal !isMine,
        /// so the result matches SetItem.
        /// </summary>
        public void ShowAllInCardThirteen(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != (isMine != trueValue))
            {
                _holder._other_obj.SetActive(isMine != trueValue);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }
        /// <summary>
        /// Same mix as ShowAllInCardEight: !isMine in the check, the trueValue form in SetActive.
        /// </summary>
        public void ShowAllInCardFourteen(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(isMine != trueValue);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }
        /// <summary>
        /// Same form as ShowAllInCardThirteen; for isMine true the rows end with mine on and other
        /// off, whatever their prior state.
        /// </summary>
        public void ShowAllInCardFifteen(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != (isMine != trueValue))
            {
                _holder._other_obj.SetActive(isMine != trueValue);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// Plain form; calling it twice with the same isMine leaves visibility unchanged the second
        /// time and only repeats ShowInfo and the height sync.
        /// </summary>
        public void ShowAllInCardSixteen(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            if (_holder._other_obj.activeSelf != !isMine)
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }

        /// <summary>
        /// Same form as ShowAllInCardOne; SyncParentHeight is the last step here, as in every
        /// method, after the item has its data.
        /// </summary>
        public void ShowAllInCardSeventeen(bool isMine, List<ushort> cards, List<Pair<string, int>> labels, bool isHighlighted)
        {
            bool trueValue = true;
            if (_holder._other_obj.activeSelf != (isMine != trueValue))
            {
                _holder._other_obj.SetActive(!isMine);
            }
            if (_holder._mine_obj.activeSelf != isMine)
            {
                _holder._mine_obj.SetActive(isMine);
            }
            GameObject targetObject = isMine ? _holder._mine_obj : _holder._other_obj;
            InGame_Hand_History_card_allin_item hand_history_item = targetObject.GetComponent<InGame_Hand_History_card_allin_item>();
            if (null != hand_history_item)
            {
                hand_history_item.ShowInfo(cards, labels, isHighlighted);
            }
            SyncParentHeight(targetObject);
        }
    }
}
