/*
 * Drives a virtualized OSA scroll list for a career screen. The list holds a fixed header row and
 * subtitle row at indices 0 and 1, then one row per game-history entry, an optional no-data row,
 * and a trailing spacer row. ResetScroll trims the list back to the two fixed rows and asks the
 * parent popup for the first page. Each SetDisp response resizes the game rows to the reported
 * total, fills the page it carries, appends the spacer and requests the next page while unfilled
 * rows remain. SetMainData fills the header, and row heights are assigned by model type on every
 * full reset.
 */
namespace RALVEREL
{
    using System;
    using System.Collections.Generic;
    using Com.TheFallenGames.OSA.Core;
    using Com.TheFallenGames.OSA.CustomParams;
    using Com.TheFallenGames.OSA.DataHelpers;
    using UnityEngine;

    public class LobbyCareerScroll : OSA<LobbyCareerScroll.MyParams, LobbyCareerScroll.ItemViewsHolder>
    {
        // Helper that works like a considerably more advanced List<MyListItem>
        private SimpleDataHelper<ScrollItemBase> _data;
        /// <summary>
        /// Owning popup; page requests (start index, page size) go to it through SendUpdate.
        /// </summary>
        [SerializeField] LobbyCareerPopup _goParent;

        public SimpleDataHelper<ScrollItemBase> Data
        {
            get { return _data; }
            private set { _data = value; }
        }

        protected override void Start()
        {
            // Set before base.Start, which initializes the scroll from these params.
            _Params.effects.Gallery.OverallAmount = 0;

            base.Start();
            // Tạo và đăng ký bộ điều khiển Model Data - view.
            Data = new SimpleDataHelper<ScrollItemBase>(this);

            // The fixed rows are added first so they take indices 0 and 1; ResetScroll then
            // requests the first page, which it can only do once base.Start has initialized the
            // scroll.
            Data.InsertOneAtEnd(new HeaderItem());
            Data.InsertOneAtEnd(new SubTitleItem());

            ResetScroll();
        }
        /// <summary>
        /// Chooses the holder class and prefab from the cached type of the model at this index; any
        /// type not matched above, here SubTitleItem, falls through to the subtitle prefab.
        /// </summary>
        protected override ItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            var item = Data[itemIndex];
            ItemViewsHolder instance = null;

            if (item.CachedType == typeof(GameItem))
            {
                instance = new GameViewsHolder();
                instance.Init(_Params._itemPrefab, _Params.Content, itemIndex, true, true);
            }
            else if (item.CachedType == typeof(HeaderItem))
            {
                instance = new HeaderViewsHolder();
                instance.Init(_Params._headerPrefab, _Params.Content, itemIndex, true, true);
            }
            else if (item.CachedType == typeof(NoDataItem))
            {
                instance = new NoDataViewsHolder();
                instance.Init(_Params._noDataPrefab, _Params.Content, itemIndex, true, true);
            }
            else if (item.CachedType == typeof(DummyItem))
            {
                instance = new DummyViewsHolder();
                instance.Init(_Params._dummyPrefab, _Params.Content, itemIndex, true, true);
            }
            else
            {
                instance = new SubTitleViewsHolder();
                instance.Init(_Params._subTitle, _Params.Content, itemIndex, true, true);
            }
            return instance;
        }
        /// <summary>
        /// Instance chứa phần thể hiện dữ liệu
        /// </summary>
        ProfileMessages.P_Career_Game_History_RES _pk;
        /// <summary>
        /// Thiết lập dữ liệu được hiển thị
        /// </summary>
        /// <param name="res"></param>
        public void SetDisp(ProfileMessages.P_Career_Game_History_RES res)
        {
            _pk = res;

            // Highest game index filled by this response, counted from the first game row; if
            // nothing is filled it stays -1, so the request below starts again from 0 whenever
            // total_cnt is positive.
            int offset = -1;

            // Counts every row after the fixed two, including the spacer and any no-data row left
            // by the previous response, so the resize below also drops them. Example: after a
            // first page with total 20, Count is 23 (2 fixed + 20 games + spacer), diff is 21, and
            // one row, the old spacer, is removed.
            int diff = Data.Count - 2;

            if (diff < _pk.total_cnt)
            {
                // On the first call Count is 2 and diff 0, so a total of 20 appends 20 empty
                // GameItems that this and later pages fill in place.
                for (int n = diff; n < _pk.total_cnt; n++)
                {
                    Data.InsertOneAtEnd(new GameItem());
                }
            }
            else if (diff > _pk.total_cnt)
            {
                Data.RemoveItemsFromEnd(diff - _pk.total_cnt);
            }

            // Доступен массив данных
            for (int i = 0; i < _pk.datas.Count; i++)
            {
                // s_idx is the response's starting game index and +2 skips the fixed rows; the
                // null check skips any row that is not a GameItem.
                var source = Data[i + 2 + _pk.s_idx] as GameItem;
                if (source != null)
                {
                    source.TimeZoneMinute = _pk.time_zone_minute;
                    source.Data = _pk.datas[i];

                    // Данные прошлого запроса
                    if (i + _pk.s_idx > offset)
                        offset = i + _pk.s_idx;
                }
            }
            // не существует истории
            if (_pk.total_cnt == 0)
            {
                // With a zero total there are no game rows, so the no-data row sits directly after
                // the subtitle.
                Data.InsertOneAtEnd(new NoDataItem());
            }

            // The spacer always goes last and is removed again by the next call's resize. The full
            // reset then recomputes every height. Paging continues from the row after the highest
            // one filled: a first page of 10 out of 20 leaves offset 9 and requests from 10, and
            // requests stop once index total_cnt - 1 is filled.
            Data.InsertOneAtEnd(new DummyItem());
            //Обновить
            ResetItems(Data.Count, false, false);
            // Продолжение получения следующих данных
            if (offset + 1 < _pk.total_cnt)
                _goParent.SendUpdate(offset + 1, NumberFormatting.CalcPageCount(_Params._itemPrefab));
        }
        /// <summary>
        /// The holder's type already matches this row, because CreateViewsHolder or IsRecyclable
        /// chose it by the model type.
        /// </summary>
        protected override void UpdateViewsHolder(ItemViewsHolder viewsHolder)
        {
            var model = Data[viewsHolder.ItemIndex];
            viewsHolder.BindItem(model);
        }
        /// <summary>
        /// It's important, because recycling batched item views won't call OnBeforeRecycleOrDisable()
        /// </summary>
        /// <param name="viewsHolder"></param>
        /// <param name="oldIndex"></param>
        /// <param name="wasInsert"></param>
        /// <param name="insertOrRemoveIndex"></param>
        protected override void OnItemIndexChangedDueInsertOrRemove(ItemViewsHolder viewsHolder, int oldIndex, bool wasInsert, int insertOrRemoveIndex)
        {
            base.OnItemIndexChangedDueInsertOrRemove(viewsHolder, oldIndex, wasInsert, insertOrRemoveIndex);
            viewsHolder.BindItem(Data[viewsHolder.ItemIndex]);
        }
        /// <summary>
        /// Đặt dữ liệu chính
        /// </summary>
        /// <param name="res"></param>
        public void SetMainData(ProfileMessages.P_Career_Main_RES res)
        {
            // The header always sits at index 0; the full reset afterwards rebinds the visible
            // rows so the new response is shown.
            var header = Data[0] as HeaderItem;
            if (header != null)
            {
                header.Res = res;
            }

            ResetItems(Data.Count, false, false);
        }
        /// <summary>
        /// Stops any ongoing scroll movement when the component is disabled.
        /// </summary>
        protected override void OnDisable()
        {
            base.StopMovement();
        }

        /// <summary>
        /// Returns the list to its two fixed rows with an empty header and requests game history
        /// from index 0; header data must then be supplied again through SetMainData. Does nothing
        /// until the scroll is initialized.
        /// </summary>
        public void ResetScroll()
        {
            if (!IsInitialized)
                return;

            if (Data != null && Data.Count > 2)
            {
                Data.RemoveItemsFromEnd(Data.Count - 2);
            }

            var header = Data[0] as HeaderItem;
            if (header != null)
            {
                header.Res = null;
            }
            ResetItems(Data.Count, false, false);

            _goParent.SendUpdate(0, NumberFormatting.CalcPageCount(_Params._itemPrefab));
        }

        /// <summary>
        /// A pooled holder is reused only for a row of the same model type, since each type has its
        /// own prefab.
        /// </summary>
        protected override bool IsRecyclable(ItemViewsHolder potentiallyRecyclable, int indexOfItemThatWillBecomeVisible, double sizeOfItemThatWillBecomeVisible)
        {
            var model = Data[indexOfItemThatWillBecomeVisible];
            return potentiallyRecyclable.AcceptsItemType(model.CachedType);
        }

        /// <summary>
        /// Heights are assigned only on a full RESET; inserts and removals through the data helper
        /// keep the base sizes until the next ResetItems. _heights[0] is the header, [1] the
        /// subtitle, [2] one game row.
        /// </summary>
        protected override void CollectItemsSizes(ItemCountChangeMode changeMode, int count, int indexIfInsertingOrRemoving, ItemsDescriptor itemsDesc)
        {
            base.CollectItemsSizes(changeMode, count, indexIfInsertingOrRemoving, itemsDesc);

            if (changeMode != ItemCountChangeMode.RESET)
                return;

            if (count == 0)
                return;

            var start = 0;
            var end = start + count;

            itemsDesc.BeginChangingItemsSizes(start);

            // Records that a no-data row came before the spacer, which selects the spacer's height
            // rule.
            bool prev = false;
            for (int n = start; n < end; n++)
            {
                var type = Data[n].CachedType;
                if (type == typeof(GameItem))
                {
                    itemsDesc[n] = _Params._heights[2];
                }
                else if (type == typeof(HeaderItem))
                {
                    itemsDesc[n] = _Params._heights[0];
                }
                else if (type == typeof(NoDataItem))
                {
                    var rec = transform as RectTransform;
                    // Fills the viewport below the header and subtitle, e.g. viewport 1000, header
                    // 200, subtitle 50 gives 750.
                    itemsDesc[n] = rec.rect.height - _Params._heights[0] - _Params._heights[1];
                    prev = true;
                }
                else if (type == typeof(DummyItem))
                {
                    var rec = transform as RectTransform;
                    if (prev)
                    {
                        // With a no-data row the spacer is one header height, so content totals
                        // viewport plus header: 200 + 50 + 750 + 200 = 1200.
                        itemsDesc[n] = _Params._heights[0];
                    }
                    else
                    {
                        // Data.Count - 3 is the game-row count (every row but header, subtitle and
                        // spacer). Example: viewport 1000, header 200, subtitle 50, row 100, five
                        // games: rt = 1000 - 200 - 50 - 500 = 250, spacer 450, content 1200. Once
                        // the games overflow, rt is negative and the spacer gets zero height.
                        float rt = rec.rect.height - _Params._heights[0] - _Params._heights[1] - (Data.Count - 3) * _Params._heights[2];
                        if (rt < 0)
                            itemsDesc[n] = 0;
                        else
                            itemsDesc[n] = rt + _Params._heights[0];
                    }
                }
                else
                {
                    // The only remaining type is the subtitle row.
                    itemsDesc[n] = _Params._heights[1];
                }
            }

            itemsDesc.EndChangingItemsSizes();
        }

        /// <summary>
        /// Template dữ liệu
        /// </summary>
        public abstract class ScrollItemBase
        {
            /// <summary>
            /// Runtime type of the concrete row, captured in the constructor; every type match in
            /// this class compares against it.
            /// </summary>
            public Type CachedType { get; private set; }

            public ScrollItemBase()
            {
                CachedType = this.GetType();
            }
        }
        /// <summary>
        /// Each concrete holder accepts exactly one model type; BindItem casts without checking,
        /// relying on that match.
        /// </summary>
        public abstract class ItemViewsHolder : BaseItemViewsHolder
        {
            public abstract bool AcceptsItemType(Type itemType);
            public abstract void BindItem(ScrollItemBase item);
        }
        public class HeaderItem : ScrollItemBase
        {
            /// <summary>
            /// Null until SetMainData sets it; ResetScroll sets it back to null.
            /// </summary>
            public ProfileMessages.P_Career_Main_RES Res;
        }

        public class HeaderViewsHolder : ItemViewsHolder
        {
            public override void BindItem(ScrollItemBase item)
            {
                root.GetComponent<LobbyCareerHeaderItem>().SetDisplay((item as HeaderItem).Res);
            }

            public override bool AcceptsItemType(Type itemType)
            {
                return itemType == typeof(HeaderItem);
            }
        }
        public class SubTitleItem : ScrollItemBase
        {
        }
        public class GameItem : ScrollItemBase
        {
            public short TimeZoneMinute;
            /// <summary>
            /// Rows are created empty and filled when their page arrives in SetDisp; TimeZoneMinute
            /// is copied from each response.
            /// </summary>
            public ClubPackets.P_Career_Game Data;
        }
        public class SubTitleViewsHolder : ItemViewsHolder
        {
            public override bool AcceptsItemType(Type itemType)
            {
                return itemType == typeof(SubTitleItem);
            }

            /// <summary>
            /// Static row content, so there is nothing to bind.
            /// </summary>
            public override void BindItem(ScrollItemBase item)
            {
            }
        }

        public class GameViewsHolder : ItemViewsHolder
        {
            public override void BindItem(ScrollItemBase item)
            {
                root.GetComponent<LobbyCareerItem>().SetDisp(item as GameItem);
            }

            public override bool AcceptsItemType(Type itemType)
            {
                return itemType == typeof(GameItem);
            }
        }
        public class NoDataItem : ScrollItemBase
        {
        }
        public class NoDataViewsHolder : ItemViewsHolder
        {
            public override bool AcceptsItemType(Type itemType)
            {
                return itemType == typeof(NoDataItem);
            }

            public override void BindItem(ScrollItemBase item)
            {
            }
        }

        /// <summary>
        /// Trailing spacer whose height CollectItemsSizes derives from the viewport and the row
        /// counts.
        /// </summary>
        public class DummyItem : ScrollItemBase
        {
        }

        public class DummyViewsHolder : ItemViewsHolder
        {
            public override bool AcceptsItemType(Type itemType)
            {
                return itemType == typeof(DummyItem);
            }

            public override void BindItem(ScrollItemBase item)
            {
            }
        }
        [Serializable]
        public class MyParams : BaseParams
        {
            public RectTransform _headerPrefab = null;
            public RectTransform _subTitle = null;
            public RectTransform _itemPrefab = null;
            public RectTransform _noDataPrefab = null;
            public RectTransform _dummyPrefab = null;
            /// <summary>
            /// Độ cao của phần tử
            /// </summary>
            public List<float> _heights=null;

            /// <summary>
            /// Checks the size of every row prefab during initialization.
            /// </summary>
            public override void InitIfNeeded(IOSA osa)
            {
                base.InitIfNeeded(osa);
                AssertValidWidthHeight(_headerPrefab);
                AssertValidWidthHeight(_subTitle);
                AssertValidWidthHeight(_itemPrefab);
                AssertValidWidthHeight(_noDataPrefab);
                AssertValidWidthHeight(_dummyPrefab);
            }
        }
    }
}
