/*
 * A recycling OSA list of knock-out player data. SetDisp merges a page of users into _lists at
 * positions starting at my_rank and pads gaps with null placeholders. ResetItems runs only when
 * the entry count changed; otherwise only visible rows whose entries changed are refreshed. Rows
 * read their data through GetItemData.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TournamentPrize_KnockOutPlayer_Scroll : OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
    {
        [SerializeField]
        private GameObject _no_data_obj;

        List<PokerMessages.P_TG_Knock_Out_User_Data> _lists = new List<PokerMessages.P_TG_Knock_Out_User_Data>();


        /// <summary>
        /// An index out of range returns null, the same as a placeholder slot, so the row item
        /// receives null in both cases.
        /// </summary>
        private PokerMessages.P_TG_Knock_Out_User_Data GetItemData(int index)
        {
            if (index < 0 || this._lists.Count <= index)
            {
                return null;
            }

            return this._lists[index];
        }

        protected override float UpdateItemSizeOnTwinPass(BaseItemViewsHolder _viewsHolder)
        {
            return base.UpdateItemSizeOnTwinPass(_viewsHolder);
        }

        private void UpdateItemView(BaseItemViewsHolder _viewsHolder, int _index)
        {
            if (null == _viewsHolder)
            {
                return;
            }

            TournamentPrize_KnockOut_Player_Item scrollItem = _viewsHolder.root.GetComponent<TournamentPrize_KnockOut_Player_Item>();
            if (null != scrollItem)
            {
                scrollItem.gameObject.SetActive(true);
                scrollItem.SetDisp(GetItemData(_index));
            }
        }

        protected override void Start()
        {
            // The gallery effect is zeroed before base Start so the base setup already sees it.
            _Params.effects.Gallery.OverallAmount = 0f;
            base.Start();
        }

        protected override void OnDisable()
        {
            base.StopMovement();
        }

        protected override void UpdateViewsHolder(BaseItemViewsHolder newOrRecycled)
        {
            // Only a visible holder is updated, then a twin pass is scheduled so the item's size
            // is recomputed after its content changes.
            BaseItemViewsHolder viewsHolder = GetItemViewsHolderIfVisible(newOrRecycled.ItemIndex);
            UpdateItemView(viewsHolder, newOrRecycled.ItemIndex);
            ScheduleComputeVisibilityTwinPass();
        }

        protected override void OnItemIndexChangedDueInsertOrRemove(BaseItemViewsHolder viewsHolder, int oldIndex, bool wasInsert, int removeOrInsertIndex)
        {
            base.OnItemIndexChangedDueInsertOrRemove(viewsHolder, oldIndex, wasInsert, removeOrInsertIndex);

            BaseItemViewsHolder targetHolder = GetItemViewsHolderIfVisible(viewsHolder.ItemIndex);
            UpdateItemView(targetHolder, viewsHolder.ItemIndex);
        }

        protected override void RebuildLayoutDueToScrollViewSizeChange()
        {
            base.RebuildLayoutDueToScrollViewSizeChange();
        }

        protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            BaseItemViewsHolder scrollItem = new BaseItemViewsHolder();
            scrollItem.Init(_Params.ItemPrefab, _Params.Content, itemIndex, true, true);
            return scrollItem;
        }

        public void SetDisp(int team_id, int my_rank, List<PokerMessages.P_TG_Knock_Out_User_Data> users)
        {
            int lists_count = _lists.Count;
            // The no-data object follows only whether this page of users is empty, whatever
            // entries remain in _lists.
            _no_data_obj.SetActive(users.Count <= 0);

            // team_id sets the target length of the list: 0 clears everything.
            if (team_id == 0)
            {
                _lists.Clear();
            }
            else
            {
                // Trims the tail: 10 entries with team_id 6 drop the last 4; when team_id is at or
                // above the count, remove_count is zero or negative and the loop does nothing.
                int remove_count = lists_count - team_id;
                for (int i = 0; i < remove_count; i++)
                    _lists.RemoveAt(_lists.Count - 1);

                // Pads so index my_rank exists: with 3 entries and my_rank 5, start_point is 6, so
                // 3 nulls are added for a count of 6.
                if (_lists.Count < my_rank)
                {
                    int start_point = my_rank + 1;
                    int add_count = start_point - _lists.Count; //start_point부터 필요한 개수는 Rank + 1개, 이미 존재하는 수를 빼주면 실제 삽입하여야 하는 수가 된다.
                    for (int i = 0; i < add_count; i++)
                        _lists.Add(null);
                }

                int team_id_p = my_rank;
                foreach (var item in users)
                {
                    bool isChanged = false;

                    if (_lists.Count > team_id_p)
                    {
                        // A slot counts as changed when it was empty or held a different object.
                        if (null == _lists[team_id_p] || _lists[team_id_p] != item)
                        {
                            isChanged = true;
                        }
                        _lists[team_id_p] = item;
                    }
                    else
                    {
                        _lists.Add(item);
                        isChanged = true;
                    }

                    // Per-row refresh happens only while the count still equals the starting
                    // count; when the count changed, the ResetItems call at the end rebuilds every
                    // row instead.
                    if (lists_count == _lists.Count)
                    {
                        if (isChanged)
                            ForceUpdateViewsHolderIfVisible(team_id_p);
                    }
                    team_id_p++;
                }

                // Pads the tail up to team_id entries, e.g. team_id 8 with 6 entries adds 2 nulls.
                if (_lists.Count < team_id)
                {
                    int add_count = team_id - _lists.Count;
                    for (int i = 0; i < add_count; i++)
                        _lists.Add(null);
                }
            }
            if (lists_count != _lists.Count)
            {
                ResetItems(_lists.Count);
            }
        }
    }

}
