/*
 * Shows refer-a-friend event entries in a recycling OSA scroll list. SetDisp stores the server
 * response and, once the adapter is initialized, syncs _lists to the packet's event_data_list.
 * When the count stays the same it refreshes only the rows that changed; when the count changes it
 * calls ResetItems. It then scrolls to the first claimable row. A response that arrives before
 * initialization is replayed by OnInitialized, and a reward response marks one row as claimed in
 * place. Each row view is given its own entry plus its previous and next neighbours.
 */
using System.Collections.Generic;
using UnityEngine;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomParams;
using RALVEREL;

namespace RALVEREL
{
    public class Refer_A_Friend_Event_List_Scroll : OSA<BaseParamsWithPrefab, BaseItemViewsHolder>
    {
        private ProtocolMessages.P_Refer_Friend_Event_Get_RES _data;
        List<ClubPackets.P_Refer_Friend_Event_Data> _lists = new List<ClubPackets.P_Refer_Friend_Event_Data>();


        public void Draw_P_Refer_Friend_Event_Referrer_Reward_RES(ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_RES p)
        {
            if( _lists == null ) return;

            // friend_cnt is one-based, so friend_cnt 3 maps to row 2; zero or values past the list
            // end are ignored.
            int idx = p.friend_cnt - 1;
            if( 0 > idx || idx >= _lists.Count ) return;

            _lists[idx].event_state = ClaimState.claimed;
            // Only that row is redrawn, and only if it is on screen; no reset happens because the
            // count is unchanged.
            ForceUpdateViewsHolderIfVisible(idx);
        }


        #region OSA implementation
        protected override void OnInitialized()
        {
            base.OnInitialized();

            // SetDisp called before initialization only stores _data, so it is applied here.
            if( _data != null ) {
                SetDisp( _data );
            }
        }

        #region info for the ListView
        public void SetDisp(ProtocolMessages.P_Refer_Friend_Event_Get_RES data)
        {
            _data = data;
            if (!IsInitialized)
                return;

            // oldCnt decides between per-row refresh and a full ResetItems at the end.
            int oldCnt = _lists.Count;
            int min = 0;
            int newCnt = data.event_data_list.Count;
            if( newCnt == 0 ) {
                _lists.Clear();
            } else {
                //2.まずは数を合わせる
                int removeCnt = oldCnt - newCnt;
                for( int i = 0; i < removeCnt; i ++ ) {
                    _lists.RemoveAt( _lists.Count - 1 );
                }
                if( _lists.Count < min ) {
                    int addCnt = min + 1 - _lists.Count;
                    for( int i = 0; i < addCnt; i ++ ) {
                        _lists.Insert( 0, null );
                    }
                }
                //3.データを差し込んで更新
                int listIndex = min;
                foreach( ClubPackets.P_Refer_Friend_Event_Data tmp in data.event_data_list ) {
                    bool newData = false;
                    if( _lists.Count > listIndex ) {
                        // A slot counts as new when it was empty or held a different entry than
                        // tmp.
                        if( null == _lists[listIndex] || _lists[listIndex] != tmp ) {
                            newData = true;
                        }
                        _lists[listIndex] = tmp;
                    } else {
                        _lists.Add( tmp );
                        newData = true;
                    }
                    // Per-row refreshes happen only while the count matches the old count;
                    // otherwise ResetItems below rebuilds every view anyway.
                    if( oldCnt == _lists.Count ) {
                        if( newData ) {
                            ForceUpdateViewsHolderIfVisible( listIndex );
                        }
                    }
                    listIndex ++;
                }
                if( _lists.Count < newCnt ) {
                    int addCnt = newCnt - _lists.Count;
                    for( int i = 0; i < addCnt; i ++ ) {
                        _lists.Add( null );
                    }
                }
            }
            // A changed count requires OSA to re-create its item count and views.
            if( oldCnt != _lists.Count ) {
                ResetItems( _lists.Count, contentPanelEndEdgeStationary: false, keepVelocity: false );
            }
            // GetTargetIdx returns 0 when no row is claimable, so the list then scrolls to the
            // top.
            ScrollTo( Mathf.Max( GetTargetIdx() , 0 ), 0 , 0 );
        }

        #endregion
        
        #region OSA implementation
        /// <summary>
        /// Each holder is built from the prefab under the content panel for the given index.
        /// </summary>
        protected override BaseItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new BaseItemViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
            return instance;
        }

        protected override void UpdateViewsHolder(BaseItemViewsHolder newOrRecycled)
        {
            // The visible holder is looked up by index; if the row is off screen, UpdateOsi gets
            // null and does nothing.
            var viewsHolder = GetItemViewsHolderIfVisible( newOrRecycled.ItemIndex );
            UpdateOsi(viewsHolder, newOrRecycled.ItemIndex);
            // Schedules a twin pass so item sizes are recomputed after the content changes.
            ScheduleComputeVisibilityTwinPass( false );
        }

        private void UpdateOsi(BaseItemViewsHolder uiitem, int idx)
        {
            if( null == uiitem ) { return; }
            // Neighbour entries are null at the edges, e.g. for idx 0 the previous entry is null.
            Refer_A_Friend_Event_List_Item item = uiitem.root.GetComponent<Refer_A_Friend_Event_List_Item>();
            if( null != item ) {
                item.gameObject.SetActive( true );
                item.SetDisp(
                    idx,
                    ListGetItemOrNull( idx-1 ),
                    ListGetItemOrNull( idx+1 ),
                    ListGetItemOrNull( idx )
                );
            }
        }
    
        protected override void OnItemIndexChangedDueInsertOrRemove(BaseItemViewsHolder newOrRecycled2, 
                                                                    int oldIndex, bool wasInsert, int removeOrInsertIndex)
        {
            // After an insert or remove shifts indices, the row is redrawn so its neighbour data
            // matches its new position.
            base.OnItemIndexChangedDueInsertOrRemove(newOrRecycled2, oldIndex, wasInsert, removeOrInsertIndex);

            var viewsHolder = GetItemViewsHolderIfVisible( newOrRecycled2.ItemIndex );
            UpdateOsi(viewsHolder, newOrRecycled2.ItemIndex);
        }

        protected override float UpdateItemSizeOnTwinPass(BaseItemViewsHolder newOrRecycled)
        {
            return base.UpdateItemSizeOnTwinPass(newOrRecycled);
        }
        /// <summary>
        /// Returns null instead of throwing for indices outside _lists.
        /// </summary>
        ClubPackets.P_Refer_Friend_Event_Data ListGetItemOrNull(int idx)
        {
            return idx < 0 || idx >= _lists.Count ? null : _lists[idx];
        }
        #endregion
        
        protected override void Start()
        {
            // Set before base.Start so the gallery effect amount is already zero when OSA starts.
            _Params.effects.Gallery.OverallAmount = 0;
            
            base.Start();
        }
        

        #region infrastructure
        protected override void RebuildLayoutDueToScrollViewSizeChange()
        {
            base.RebuildLayoutDueToScrollViewSizeChange();
        }

        #endregion

		protected override void OnDisable()
		{
            // Stops any scroll inertia when the object is disabled; base OnDisable is not called.
            StopMovement();
		}


        #endregion

        /// <summary>
        /// Returns the first row whose state is enable_claim, e.g. states [claimed, enable_claim,
        /// enable_claim] give 1.
        /// </summary>
        int GetTargetIdx()
        {
            for( int i = 0; i < _lists.Count; i ++ ) {
                if( ClaimState.enable_claim == _lists[i].event_state ) {
                    return i;
                }
            }
            return 0;
        }
	}
}
