/*
 * Base for OSA virtualized scroll lists. It keeps a SimpleDataHelper of models, created in Awake,
 * and SetDisp resizes it to a total count reported by the caller. SetDisp then fills only one page
 * of those slots starting at s_idx and rebuilds the views. UpdateViewsHolder binds each new or
 * recycled view holder to its model. It also records the highest item index bound so far in
 * ViewLastIndex and reports each rise through onChangeLastIndex.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public abstract class BaseScroll<TModelData, TModel, TParams, TItemViewHolder> : Com.TheFallenGames.OSA.Core.OSA<TParams, TItemViewHolder> 
        where TModel : DataHolder<TModelData>, new() 
        where TParams : Com.TheFallenGames.OSA.CustomParams.BaseParamsWithPrefab
        where TItemViewHolder : ModelViewsHolder<TModel>, new()
    {
        /// <summary>
        /// Called with the new value each time ViewLastIndex is assigned through its property.
        /// </summary>
        public UnityAction<int> onChangeLastIndex;

        /// <summary>
        /// SetDisp writes this field directly, so resetting it to s_idx does not fire
        /// onChangeLastIndex.
        /// </summary>
        protected int _viewLastIndex;

        [SerializeField] private GameObject _noDataGo;

        /// <summary>
        ///     데이타를 갱신함
        /// </summary>
        /// <param name="total_cnt">전체 갯수</param>
        /// <param name="s_idx">시작 위치</param>
        /// <param name="arrData"></param>
        public virtual void SetDisp(int total_cnt, int s_idx, IList<TModelData> arrData)
        {
            _viewLastIndex = s_idx;

            // A zero total removes every model, and arrData is not read.
            if (total_cnt == 0)
            {
                Data.RemoveItems(0, Data.Count);
            }
            else
            {
                int count = Data.Count;
                // Example: with 20 models and total_cnt 50, 30 empty models are appended. With
                // total_cnt 10, the last 10 are removed.
                if (count < total_cnt)
                {
                    for (int i = count; i < total_cnt; i++)
                    {
                        Data.InsertOneAtEnd(new TModel());
                    }
                }
                else if (count > total_cnt)
                {
                    Data.RemoveItemsFromEnd(count - total_cnt);
                }

                // Writes the page into slots s_idx to s_idx + arrData.Count - 1, and other slots
                // keep their earlier or empty models. s_idx + arrData.Count must not exceed
                // total_cnt.
                for (int i = 0; i < arrData.Count; i++)
                {
                    Data[i + s_idx].Data = arrData[i];
                }
            }

            ResetItems(Data.Count, false, true);

            // Only a first page scrolls back to the top, so loading later pages keeps the current
            // position.
            if (s_idx == 0 && total_cnt > 0)
            {
                ScrollTo(0, 0, -1);
            }

            // The no-data object is optional and is shown only when the total is zero.
            if (UnityExtensions.IsValid(_noDataGo))
                _noDataGo.SetActive(total_cnt == 0);
        }

        protected override TItemViewHolder CreateViewsHolder(int itemIndex)
        {
            var instance = new TItemViewHolder();
            instance.Init(_Params.ItemPrefab, _Params.Content, itemIndex);

            return instance;
        }

        protected override void Awake()
        {
            base.Awake();

            // Initialize the data helper
            Data = new Com.TheFallenGames.OSA.DataHelpers.SimpleDataHelper<TModel>(this);
        }

        /// <summary>
        ///     item가 뿌리진 마지막 위치 
        /// </summary>
        public int ViewLastIndex
        {
            get => _viewLastIndex;
            set
            {
                _viewLastIndex = value;
                onChangeLastIndex?.Invoke(_viewLastIndex);
            }
        }

        // These are common data manipulation methods
        // The list containing the models is managed by this class, and the views by its views holder
        public Com.TheFallenGames.OSA.DataHelpers.SimpleDataHelper<TModel> Data { get; private set; }

        protected override void UpdateViewsHolder(TItemViewHolder newOrRecycled)
        {
            TModel model = Data[newOrRecycled.ItemIndex];

            newOrRecycled.Bind(model);

            // ViewLastIndex only grows here, and each higher index raises onChangeLastIndex once.
            if (ViewLastIndex < newOrRecycled.ItemIndex)
            {
                ViewLastIndex = newOrRecycled.ItemIndex;
            }
        }
    }
}
