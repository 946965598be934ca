/*
 * Drives a recycled OSA list of union credit grant records, where Data holds one RecordModel per
 * slot and each visible slot hands its RecordData to an Item component on the prefab root. SetDisp
 * sizes the list to a total count and fills one page of records at a given start index, so slots
 * beyond the filled pages stay placeholders. As slots render, UpdateViewsHolder raises
 * ViewLastIndex to the highest index seen and reports it through onChangeLastIndex.
 */
using System.Collections.Generic;
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using Com.TheFallenGames.OSA.CustomParams;
using Com.TheFallenGames.OSA.DataHelpers;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 크레딧 지급 이력 스크롤
    /// @see ClubUnionManager.cs
    /// </summary>
    public class LobbyClubUnionGrantCreditRecodeScroll : OSA<BaseParamsWithPrefab, LobbyClubUnionGrantCreditRecodeScroll.RecordViewsHolder>
    {
        /// <summary>
        /// Shown only when SetDisp receives a count of zero.
        /// </summary>
        [SerializeField] private GameObject _noDataGo;
        
        public class RecordData
        {
            public int clubNo;
            public ClubPackets.P_Union_Trade_Data data;
            public short timeZoneMinute;
        }
        
        /// <summary>
        ///     더미 데이터
        /// </summary>
        public class RecordModel
        {
            public RecordData data;
        }

        /// <summary>
        ///     이 스크롤뷰에서 실시간 데이터 업데이트하는 리스트 데이터타입
        /// </summary>
        public SimpleDataHelper<RecordModel> Data { get; private set; }

        /// <summary>
        /// Invoked with the new value each time ViewLastIndex is set, but not when SetDisp writes
        /// the backing field.
        /// </summary>
        public UnityAction<int> onChangeLastIndex;
        private int                      _viewLastIndex;
        public  int                      ViewLastIndex
        {
            get => _viewLastIndex;
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }
        
        /// <summary>
        /// All three page-count methods return the same CalcPageCount result for the item prefab.
        /// </summary>
        public int GetPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }
        
        public int ReadViewLastIndex()
        {
            return _viewLastIndex;
        }

        /// <summary>
        ///     뭔진 모르겠으나 필수라고 함...
        ///     기본 템플릿에 있는 함수. 어쩔수 없이 클래스만 이름 바꿈..
        /// </summary>
        /// <param name="itemIndex"></param>
        /// <returns></returns>
        protected override RecordViewsHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new RecordViewsHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);
            return instance;
        }

        protected override void Awake()
        {
            // Data is created before base.Awake runs, so it is already set for anything the base
            // does there.
            Data = new SimpleDataHelper<RecordModel>(this);
            base.Awake();
        }

        /// <summary>
        ///     이게 있어야 동적 렌더링이 가능함.
        /// </summary>
        /// <param name="newOrRecycled"></param>
        protected override void UpdateViewsHolder(RecordViewsHolder newOrRecycled)
        {
            newOrRecycled.updateUI(Data[newOrRecycled.ItemIndex]);

            // The value only grows; for example, a last index of 19 and a rendered slot 20 sets it
            // to 20 and calls onChangeLastIndex with 20, while scrolling back never lowers it.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
            }
        }

        public void SetDisp(int count, int lastIndex, IList<RecordData> items)
        {
            // This writes the field directly, so the callback does not fire for the caller's own
            // value.
            _viewLastIndex = lastIndex;

            if (count == 0)
            {
                // A count of zero clears every slot and ignores items.
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                var size = Data.Count;
                // New slots are empty models whose data stays null until a later page fills them.
                if (size < count)
                {
                    var list = new List<RecordModel>();
                    for (var n = size; n < count; n++)
                    {
                        list.Add(new RecordModel());
                    }
                    Data.InsertItemsAtEnd(list);
                }
                else if (size > count)
                {
                    Data.RemoveItemsFromEnd(size - count);
                }
                
                // Items land at lastIndex onward, so lastIndex plus items.Count must not exceed
                // count; with a count of 40, a lastIndex of 20 and 20 items, slots 20 to 39 are
                // written and redrawn if visible.
                for (var i = 0; i < items.Count; i++)
                {
                    Data[i + lastIndex].data = items[i];
                    ForceUpdateViewsHolderIfVisible(i + lastIndex);
                }
            }

            // Only a first-page load scrolls back to the top.
            if (lastIndex == 0 && count > 0)
            {
                ScrollTo(0, 0f, -1f);
            }
            
            _noDataGo.SetActive(count == 0);
        }

        public int GetItemPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        public int GetPrefabPageCount()
        {
            return NumberFormatting.CalcPageCount(_Params.ItemPrefab.gameObject);
        }

        public class RecordViewsHolder : BaseItemViewsHolder
        {
            public void updateUI(RecordModel model)
            {
                if (model == null) return;
                
                // The prefab root must carry an Item subclass, and placeholder slots pass it null
                // data.
                root.GetComponent<Item>().SetDisp(model.data);
            }
        }

        public abstract class Item : MonoBehaviour
        {
            public abstract void SetDisp(RecordData data);
        }
    }
}
