/*
 * Shows a scrolling list of satellite tournament entries on the OSA virtualized scroll view and
 * pages their data in from the server as the user scrolls. SetDisp merges each received slice into
 * _lists, refreshes changed rows that are visible, and grows or shrinks the list to the reported
 * total. Rows outside the received slice are kept as placeholders with null data. Update records
 * the index of the first visible item. Once per second, while scroll checking is on, SendUpdate
 * compares that index with the last requested window and may ask the parent SatellitePanel for a
 * new one. InitScroll or RefreshPageCount must set the page size before requests go out.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    using Com.TheFallenGames.OSA.Core;
    using Com.TheFallenGames.OSA.CustomParams;
    using System;

    /// <summary>
    /// Uses BaseParamsWithPrefab, so every row is built from the single Params.ItemPrefab.
    /// </summary>
    public class SatelliteScroll : OSA<BaseParamsWithPrefab, SatelliteItemViewsHolder>
    {
        /// <summary>
        /// SendUpdate sends its requests through SendOnlineSatelliteList on this object, so it must
        /// be assigned before any request.
        /// </summary>
        [SerializeField] SatellitePanel _parrent = null;
        /// <summary>
        /// Optional; when set, it is active only while the reported total is zero.
        /// </summary>
        [SerializeField] GameObject _no_data_obj = null;
        /// <summary>
        /// Page size computed from the item prefab; a full request window is three times this
        /// value.
        /// </summary>
        int _c_cl_page_count;
        /// <summary>
        /// Item index of the first visible row, refreshed every Update, or 0 when nothing is
        /// visible.
        /// </summary>
        int _view_index;
        /// <summary>
        /// Start index and count of the last requested window. SetDisp may lower the count to the
        /// number of items actually received.
        /// </summary>
        int _sended_view_index;
        int _sended_page_cnt;
        List<OpenTourInfoItem> _lists = new List<OpenTourInfoItem>();
        /// <summary>
        /// Gates the per-second SendCheck; while false, only forced or direct SendUpdate calls send
        /// requests.
        /// </summary>
        bool _check_scroll;
        /// <summary>
        /// Identifies the view whose data is shown; a different value passed to SetDisp clears the
        /// list.
        /// </summary>
        int _view_uid;

        /// <summary>
        /// Initialization should be done before OSA's.
        /// Will be called automatically on all platforms, during the <see cref="MonoBehaviour.Awake"/> phase.
        /// If you need some initialization logic done when the component is created, override this method rather than <see cref="Awake"/>
        /// See also: https://forum.unity.com/threads/how-do-monobehaviours-work.58212/page-2#post-4778220
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();
            // SetDisp only touches OSA once IsInitialized is true, so items that arrived before
            // initialization are shown here.
            ResetItems(_lists.Count, false, true);
        }

        public int GetListCount()
        {
            return _lists.Count;
        }
        protected override void OnEnable()
        {
            base.OnEnable();
            //１秒単位で更新処理をする
            TimeEvents.onSecond.AddListener(SendCheck);
        }
        public void SetScrollCheckState(bool b)
        {
            _check_scroll = b;
        }
        void Clear()
        {
            _view_index = 0;
            _sended_view_index = 0;
            // A full three-page window is recorded here. A later non-forced SendUpdate therefore
            // skips while the top row is still above the window's middle third.
            _sended_page_cnt = _c_cl_page_count * 3;
            //アイテムの削除
            _lists.Clear();

            // OSA item calls are only valid after initialization; before that, OnInitialized picks
            // up the count.
            if (IsInitialized)
                ResetItems(0, false, true);
        }

        protected override void Update()
        {
            base.Update();

            if (!IsInitialized)
                return;

            if (VisibleItemsCount > 0)
            {
                // get anchor widget
                SatelliteItemViewsHolder vhHolder = GetItemViewsHolder(0);
                // Position 0 among the visible holders is the topmost visible row, so this is the
                // first visible item index.
                _view_index = vhHolder.ItemIndex;
            }
            else
                _view_index = 0;
        }

        protected override void Start()
        {
            // Sets the gallery effect amount to zero before the base Start runs.
            Params.effects.Gallery.OverallAmount = 0;
            base.Start();
        }
        OpenTourInfoItem CreateNewListItemForTheSecondViewsHolderType(int n_cnt, int i, ref List<ClubPackets._s_open_tour_info> list)
        {
            // Example: view_st_idx 20 with 10 received items covers indexes 20 to 29, so n_cnt 25
            // takes list[5] and n_cnt 30 gets a placeholder.
            if (i <= n_cnt && n_cnt < i + list.Count)
            {
                return new OpenTourInfoItem(list[n_cnt - i]);
            }
            else
            {
                return new OpenTourInfoItem(null);
            }
        }
        public void RefreshPageCount()
        {
            // Same calculation as InitScroll.
            _c_cl_page_count = NumberFormatting.CalcPageCount(base.Params.ItemPrefab);
        }

        public void SetCheckScroll(bool b)
        {
            _check_scroll = b;
        }
        /// <summary>
        /// サテライトのトーナメント情報をセットする
        /// </summary>
        public void SetDisp(int n_view_uid, int n_tour_cnt, int view_st_idx, List<ClubPackets._s_open_tour_info> list)
        {
            // A new uid turns scroll checking back on and drops all rows before the slice is
            // merged.
            if (_view_uid != n_view_uid)
            {
                _check_scroll = true;
                _view_uid = n_view_uid;
                Clear();
            }

            if (_no_data_obj != null)
            {
                _no_data_obj.SetActive(n_tour_cnt == 0);
            }


            for (int i = 0; i < list.Count; i++)
            {
                int n_cnt = view_st_idx + i;

                // Items past the current list length are not updated here; the growth step below
                // creates them.
                if (n_cnt >= _lists.Count)
                    break;

                var n_tmp = list[i];
                // Compares the new data with the stored entry; only entries that differ are
                // replaced and redrawn.
                bool b = n_tmp.IsSameAs(ref _lists[n_cnt]._data, false);
                if (!b)
                {
                    _lists[n_cnt]._data = n_tmp;
                    if (IsInitialized)
                    {
                        SatelliteItemViewsHolder n_visible = GetItemViewsHolderIfVisible(n_cnt);
                        if (n_visible != null)
                        {
                            n_visible.UpdateDisplay(_lists[n_cnt]);
                        }
                    }
                }
            }

            if (n_tour_cnt > _lists.Count)
            {
                // Example: 0 stored, total 50, slice at 0 with 30 items gives items 0 to 29 with
                // data and 30 to 49 as placeholders.
                int n_add_cnt = n_tour_cnt - _lists.Count;
                int n_add_st_idx = _lists.Count;
                var n_add = new OpenTourInfoItem[n_add_cnt];
                for (int i = 0; i < n_add_cnt; i++)
                {
                    n_add[i] = CreateNewListItemForTheSecondViewsHolderType(n_add_st_idx + i, view_st_idx, ref list);
                }
                _lists.InsertRange(_lists.Count, n_add);
                if (IsInitialized)
                {
                    // Appends at the end when OSA supports insertion; otherwise it rebuilds with
                    // the new count.
                    if (InsertAtIndexSupported)
                    {
                        InsertItems(GetItemsCount(), n_add.Length, false, true);
                    }
                    else
                    {
                        ResetItems(_lists.Count, false, true);
                    }
                }
            }
            else if (n_tour_cnt < _lists.Count)
            {
                int n_remove_cnt = _lists.Count - n_tour_cnt;
                // Trims from the tail. Example: 50 stored and total 40 removes indexes 40 to 49.
                int n_remove_st_idx = _lists.Count - n_remove_cnt;
                _lists.RemoveRange(n_remove_st_idx, n_remove_cnt);

                if (IsInitialized)
                {
                    if (RemoveFromIndexSupported)
                    {
                        // Assumes OSA's item count matched _lists before the trim.
                        RemoveItems(GetItemsCount() - n_remove_cnt, n_remove_cnt, false, true);
                    }
                    else
                    {
                        ResetItems(_lists.Count, false, true);
                    }
                }
            }
            //データ更新時の表示を調整

            if (_sended_page_cnt > list.Count && n_tour_cnt > (view_st_idx + list.Count))
            {
                // The server returned fewer items than requested while more exist past the slice,
                // so the received count is recorded. The next SendUpdate then measures its middle
                // third from this count.
                _sended_page_cnt = list.Count;
            }
        }

        protected CachedTypeBase3 GetItemAtChecked(int index)
        {
            if (index < 1 || index >= _lists.Count)
                return null;

            return _lists[index];
        }
        protected override void UpdateViewsHolder(SatelliteItemViewsHolder newOrRecycled)
        {
            // Setup the UI from the data model
            CachedTypeBase3 m = GetItemAt(newOrRecycled.ItemIndex);
            // GetItemAt returns null for an index outside _lists, and that null is passed on to
            // UpdateDisplay.
            newOrRecycled.UpdateDisplay(m);
        }

        /// <summary>
        /// トーナメント情報の取得
        /// </summary>
        public void SendUpdate(bool force, bool isAuto)
        {
            // A forced request turns off scroll checking and asks for the first three pages from
            // index 0.
            if (force)
            {
                //強制的に取るときはスクロールを切っておくぜ
                _check_scroll = false;

                //強制更新は初期ページ
                _sended_view_index = 0;
                _sended_page_cnt = _c_cl_page_count * 3;
                _parrent.SendOnlineSatelliteList(_sended_view_index, _sended_page_cnt, isAuto);
            }
            else
            {
                int n_st_idx = _view_index;
                int n_pg_cnt = _c_cl_page_count;
                // The window is adjusted by NumberFormatting.AdjustLoadPageRange, and those
                // adjusted values are compared with the last request.
                NumberFormatting.AdjustLoadPageRange(ref n_st_idx, ref n_pg_cnt);

                //前回と同じ内容はスキップ
                if (_sended_view_index == n_st_idx && n_pg_cnt == _sended_page_cnt)
                    return;

                // The middle third of the last window starts one third of the count past its
                // start; a count of 0 uses the start itself.
                int n_last_st_idx = _sended_view_index;
                if (_sended_page_cnt != 0)
                {
                    n_last_st_idx = _sended_view_index + _sended_page_cnt / 3;
                }

                //ここから1/3表示ページのときに送る
                int n_last_ed_idx = n_last_st_idx + _c_cl_page_count;
                // Example: page size 10, last window 0 with 30 items gives a middle third from 10
                // to 20, so a top row at 15 sends nothing while 25 sends a new request.
                if (_view_index >= n_last_st_idx && _view_index <= n_last_ed_idx)
                {
                    return;
                }
                else
                {
                    // A row above the middle third is skipped only when the last request was a
                    // full three-page window.
                    if (_view_index < n_last_st_idx && _sended_page_cnt == (_c_cl_page_count * 3))
                        return;
                }

                //上記以外は送信
                _sended_view_index = n_st_idx;
                // The request just sent becomes the reference window for the next check.
                _sended_page_cnt = n_pg_cnt;
                _parrent.SendOnlineSatelliteList(_sended_view_index, _sended_page_cnt, isAuto);
            }
        }
        //１秒単位で実行するよ
        void SendCheck()
        {
            // Runs from the TimeEvents.onSecond hook that OnEnable adds and OnDisable removes.
            if (!_check_scroll)
                return;

            SendUpdate(false, true);
        }

        public void InitScroll()
        {
            // Must run before requests; with page size 0, a forced request asks for 0 items.
            _c_cl_page_count = NumberFormatting.CalcPageCount(Params.ItemPrefab);
        }
        protected override void OnDisable()
        {
            //急速中にOnDisableされたときの対策で初期値をそれぞれ適当につめてる
            StopMovement();
            // Removing the listener stops per-second requests while disabled.
            TimeEvents.onSecond.RemoveListener(SendCheck);
            _sended_view_index = 0;
            // A zero count means the next non-forced check measures from the recorded start alone.
            _sended_page_cnt = 0;
            base.OnDisable();
        }

        public int GetItemCnt()
        {
            return _lists.Count;
        }
        protected override SatelliteItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            // An index outside _lists makes m null, so reading CachedType would throw.
            CachedTypeBase3 m = GetItemAt(itemIndex);
            _ = m.CachedType;
            SatelliteItemViewsHolder instance = new SatelliteItemViewsHolder();
            instance.Init(Params.ItemPrefab, Params.Content, itemIndex, true, true);
            // Gives the holder a reference back to this scroll.
            instance._parent = this;
            return instance;
        }

        protected CachedTypeBase3 GetItemAt(int index)
        {
            // Returns null instead of throwing for out-of-range indexes; UpdateViewsHolder relies
            // on this.
            if (index < 0 || index >= _lists.Count)
                return null;

            return _lists[index];
        }
    }
}
