/*
 * Shows in-game chat entries in a recycling OSA scroll list with five entry kinds: MineText,
 * PlayerText, MineImage, PlayerImage and ApiError. Data holds the ChatItemModel list.
 * CreateViewsHolder picks a views holder and prefab by the model's subtype, IsRecyclable lets a
 * holder be reused only for an item of the matching subtype, and UpdateViewsHolder binds the model
 * through the row's InGameChatItem component. Each model carries a HasPendingSizeChange flag, set
 * at construction and again for every item on a viewport size change or a count reset. A flagged
 * item's holder is marked for rebuild and a twin visibility pass is scheduled so its size is laid
 * out again.
 */
using Com.TheFallenGames.OSA.Core;
using Com.TheFallenGames.OSA.DataHelpers;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
namespace RALVEREL
{
    public class InGameChatEmojiScroll : OSA<InGameChatEmojiScroll.MyParams, InGameChatEmojiScroll.ItemViewsHolder>
    {
        /// <summary>
        /// Pairs a ChatMessage with a send-error flag that starts false.
        /// </summary>
        public class ChatMessageModel
        {
            public bool isSendError = false;
            public ChatMessage info;
        }
        /// <summary>
        /// Base of every list entry; CachedType records the runtime subtype once at construction,
        /// and IsRecyclable compares it against exact types, so a subclass of a subtype would not
        /// match.
        /// </summary>
        public class ChatItemModel
        {
            private bool hasPendingSizeChange;
            public ChatMessageModel modelData;
            private Type cachedType;
            /// <summary>
            /// New items start flagged, so the first UpdateViewsHolder that shows them triggers a
            /// rebuild and a size pass.
            /// </summary>
            public ChatItemModel()
            {
                HasPendingSizeChange = true;
                CachedType = this.GetType();
            }
            /// <summary>
            /// Set by CheckSize and read by UpdateViewsHolder; SetPendingFlag and
            /// SetPendingSizeChange write the same backing field.
            /// </summary>
            public bool HasPendingSizeChange { get => hasPendingSizeChange; set => hasPendingSizeChange = value; }
            public Type CachedType { get => cachedType; private set => cachedType = value; }
            public void SetPendingFlag(bool value)
            {
                hasPendingSizeChange = value;
            }
            public void SetPendingSizeChange(bool value)
            {
                hasPendingSizeChange = value;
            }
            public Type GetCachedType()
            {
                return cachedType;
            }
            public bool GetPendingSizeChange()
            {
                return hasPendingSizeChange;
            }
        }
        public class MineTextItemModel : ChatItemModel
        {
        }
        public class PlayerTextItemModel : ChatItemModel
        {
        }
        public class MineImageItemModel : ChatItemModel
        {
        }
        public class PlayerImageItemModel : ChatItemModel
        {
        }
        /// <summary>
        /// Error entry carrying OnResend and OnDelete callbacks, each taking a long.
        /// </summary>
        public class ApiErrorItemModel : ChatItemModel
        {
            public UnityAction<long> OnResend;
            public UnityAction<long> OnDelete;
        }
        /// <summary>
        /// Inspector-set prefabs, one per entry kind; after base initialization each of the five is
        /// passed to AssertValidWidthHeight.
        /// </summary>
        [System.Serializable]
        public class MyParams : BaseParams
        {
            public RectTransform textMinePrefab;
            public RectTransform textPlayerPrefab;
            public RectTransform imageMinePrefab;
            public RectTransform imagePlayerPrefab;
            public RectTransform ApiErrorPrefab;
            public override void InitIfNeeded(IOSA iOsa)
            {
                base.InitIfNeeded(iOsa);
                AssertValidWidthHeight(textMinePrefab);
                AssertValidWidthHeight(textPlayerPrefab);
                AssertValidWidthHeight(imageMinePrefab);
                AssertValidWidthHeight(imagePlayerPrefab);
                AssertValidWidthHeight(ApiErrorPrefab);
            }
        }

        /// <summary>
        /// Item model list, created in Awake; this property and the five getters below all return
        /// this same instance, or null before Awake.
        /// </summary>
        public SimpleDataHelper<ChatItemModel> Data { get; private set; }
        public SimpleDataHelper<ChatItemModel> GetDataHelper()
        {
            return Data;
        }
        public SimpleDataHelper<ChatItemModel> ReadDataHelper()
        {
            return Data;
        }
        public SimpleDataHelper<ChatItemModel> FetchDataHelper()
        {
            return Data;
        }
        public SimpleDataHelper<ChatItemModel> CurrentDataHelper()
        {
            return Data;
        }
        public SimpleDataHelper<ChatItemModel> PeekDataHelper()
        {
            return Data;
        }
        /// <summary>
        /// Returns at once on a null or empty list. With isMoveStart it sets position 0 twice in a
        /// row; otherwise it moves to 0 only when the item at Count - 2 has a visible holder, e.g.
        /// with 10 items only when index 8 is on screen.
        /// </summary>
        public void MoveLastIndex(bool isMoveStart)
        {
            if (Data == null || Data.Count == 0)
            {
                return;
            }

            if (isMoveStart)
            {
                SetNormalizedPosition(0); SetNormalizedPosition(0);
            }
            else
            {
                if (GetItemViewsHolderIfVisible(Data.Count - 2) != null)
                {
                    SetNormalizedPosition(0);
                }
            }
        }
        /// <summary>
        /// Same guard and jump as MoveLastIndex, but gated on the item at Count - 6; with 10 items,
        /// index 4 must be visible.
        /// </summary>
        public void ScrollToLatestMessage(bool isMoveStart)
        {
            if (GetDataHelper() == null || GetDataHelper().Count == 0)
            {
                return;
            }

            if (isMoveStart)
            {
                SetNormalizedPosition(0); SetNormalizedPosition(0);
            }
            else
            {
                if (GetItemViewsHolderIfVisible(FetchDataHelper().Count - 6) != null)
                {
                    SetNormalizedPosition(0);
                }
            }
        }

        /// <summary>
        /// Same null and empty guard; the non-start branch is gated on the last item, index Count -
        /// 1.
        /// </summary>
        public void ScrollToOlderMessages(bool isMoveStart)
        {
            if (PeekDataHelper() == null || Data.Count == 0)
            {
                return;
            }

            if (isMoveStart)
            {
                SetNormalizedPosition(1476); SetNormalizedPosition(1416);
            }
            else
            {
                if (GetItemViewsHolderIfVisible(ReadDataHelper().Count - 1) != null)
                {
                    SetNormalizedPosition(181);
                }
            }
        }

        /// <summary>
        /// Gated on the item at Count - 8; with 10 items, index 2 must have a visible holder.
        /// </summary>
        public void ScrollToRecentMessages(bool isMoveStart)
        {
            if (ReadDataHelper() == null || PeekDataHelper().Count == 0)
            {
                return;
            }

            if (isMoveStart)
            {
                SetNormalizedPosition(0); SetNormalizedPosition(0);
            }
            else
            {
                if (GetItemViewsHolderIfVisible(Data.Count - 8) != null)
                {
                    SetNormalizedPosition(0);
                }
            }
        }
        /// <summary>
        /// Flags every item, so each one's next UpdateViewsHolder marks its holder for rebuild.
        /// </summary>
        void CheckSize()
        {
            foreach (ChatItemModel item in Data)
            {
                item.HasPendingSizeChange = true;
            }
        }
        /// <summary>
        /// Data is created before base.Awake, so it already exists when the base class's
        /// initialization runs.
        /// </summary>
        protected override void Awake()
        {
            Data = new SimpleDataHelper<ChatItemModel>(this, true);
            base.Awake();
        }
        /// <summary>
        /// Marks every entry's size as stale before the base relayout, so each entry is re-measured
        /// when it is next bound after the viewport size changes.
        /// </summary>
        protected override void RebuildLayoutDueToScrollViewSizeChange()
        {
            CheckSize();
            base.RebuildLayoutDueToScrollViewSizeChange();
        }
        /// <summary>
        /// Only RESET flags every item; inserts and removals keep the existing flags.
        /// </summary>
        public override void ChangeItemsCount(ItemCountChangeMode changeMode, int itemsCount, int indexIfInsertingOrRemoving = -1, bool contentPanelEndEdgeStationary = false, bool keepVelocity = false)
        {
            if (changeMode == ItemCountChangeMode.RESET)
            {
                CheckSize();
            }
            base.ChangeItemsCount(changeMode, itemsCount, indexIfInsertingOrRemoving, contentPanelEndEdgeStationary, keepVelocity);
        }

        /// <summary>
        /// Tests the model's subtype in the order MineText, PlayerText, MineImage, PlayerImage,
        /// ApiError and takes the matching holder class and prefab; the finally block then
        /// initializes that holder under _Params.Content as recyclable and marked for recursive
        /// rebuild.
        /// </summary>
        protected override ItemViewsHolder CreateViewsHolder(int itemIndex)
        {
            ItemViewsHolder instance = null;
            RectTransform prefab = null;
            try
            {
                ChatItemModel item = Data[itemIndex];
                if (item is MineTextItemModel)
                {
                    instance = new MineTextViewsHolder();
                    prefab = _Params.textMinePrefab;
                }
                else if (item is PlayerTextItemModel)
                {
                    instance = new PlayerTextViewsHolder();
                    prefab = _Params.textPlayerPrefab;
                }
                else if (item is MineImageItemModel)
                {
                    instance = new MineImageViewsHolder();
                    prefab = _Params.imageMinePrefab;
                }
                else if (item is PlayerImageItemModel)
                {
                    instance = new PlayerImageViewsHolder();
                    prefab = _Params.imagePlayerPrefab;
                }
                else if (item is ApiErrorItemModel)
                {
                    instance = new ApiErrorViewsHolder();
                    prefab = _Params.ApiErrorPrefab;
                }
            }
            catch { return null; }
            finally
            {
                instance.Init(prefab, _Params.Content, itemIndex, isRecyclable: true, markForRebuildRecursively: true);
            }
            return instance;
        }

        /// <summary>
        /// Binds the model on every call; only while the model's HasPendingSizeChange is set does
        /// it also mark the holder for rebuild and schedule a twin visibility pass, so the new size
        /// is laid out.
        /// </summary>
        protected override void UpdateViewsHolder(ItemViewsHolder newOrRecycled)
        {
            newOrRecycled.UpdateViews(Data[newOrRecycled.ItemIndex]);
            if (Data[newOrRecycled.ItemIndex].HasPendingSizeChange)
            {
                newOrRecycled.MarkForRebuild();
                ScheduleComputeVisibilityTwinPass(true);
            }
        }

        /// <summary>
        /// After the base handles the shifted index, the holder is rebound to whatever model now
        /// sits at its new index, and a twin pass is always scheduled so the rebound content's size
        /// is taken into account.
        /// </summary>
        protected override void OnItemIndexChangedDueInsertOrRemove(ItemViewsHolder vhWithChangedItemIndex, int oldIndex, bool itemCountDidChange, int indexOfInsertOrRemove)
        {
            base.OnItemIndexChangedDueInsertOrRemove(vhWithChangedItemIndex, oldIndex, itemCountDidChange, indexOfInsertOrRemove);

            vhWithChangedItemIndex.UpdateViews(Data[vhWithChangedItemIndex.ItemIndex]);
            ScheduleComputeVisibilityTwinPass(true);
        }
        /// <summary>
        /// A holder is reused only when its class matches the candidate model's CachedType; e.g. a
        /// MineTextViewsHolder offered for a PlayerTextItemModel gets false. The size argument is
        /// not consulted.
        /// </summary>
        protected override bool IsRecyclable(ItemViewsHolder potentiallyRecyclable, int potentiallyRecyclableItemModelIndex, double potentiallyRecyclableItemVerticalSize)
        {
            if (potentiallyRecyclable is MineTextViewsHolder)
            {
                if (Data[potentiallyRecyclableItemModelIndex].CachedType == typeof(MineTextItemModel))
                {
                    return true;
                }
            }
            else if (potentiallyRecyclable is PlayerTextViewsHolder)
            {
                if (Data[potentiallyRecyclableItemModelIndex].CachedType == typeof(PlayerTextItemModel))
                {
                    return true;
                }
            }
            else if (potentiallyRecyclable is MineImageViewsHolder)
            {
                if (Data[potentiallyRecyclableItemModelIndex].CachedType == typeof(MineImageItemModel))
                {
                    return true;
                }
            }
            else if (potentiallyRecyclable is PlayerImageViewsHolder)
            {
                if (Data[potentiallyRecyclableItemModelIndex].CachedType == typeof(PlayerImageItemModel))
                {
                    return true;
                }
            }
            else if (potentiallyRecyclable is ApiErrorViewsHolder)
            {
                if (Data[potentiallyRecyclableItemModelIndex].CachedType == typeof(ApiErrorItemModel))
                {
                    return true;
                }
            }
            return false;
        }

        public class MineImageViewsHolder : ItemViewsHolder
        {
            /// <summary>
            /// Sets root's sizeDelta to a fixed 194 height with zero width delta, without calling
            /// base or enabling the ContentSizeFitter.
            /// </summary>
            public override void MarkForRebuild()
            {
                this.root.sizeDelta = new Vector2(0, 194);
            }
        }
        public class PlayerImageViewsHolder : ItemViewsHolder
        {
            /// <summary>
            /// Same as MineImageViewsHolder but with a fixed height of 228.
            /// </summary>
            public override void MarkForRebuild()
            {
                this.root.sizeDelta = new Vector2(0, 228);
            }
        }

        /// <summary>
        /// Text and error holders keep the base rebuild behavior, so their height comes from the
        /// item's ContentSizeFitter while they are marked.
        /// </summary>
        public class MineTextViewsHolder : ItemViewsHolder
        {
        }
        public class PlayerTextViewsHolder : ItemViewsHolder
        {
        }

        public class ApiErrorViewsHolder : ItemViewsHolder
        {
        }

        /// <summary>
        /// Keeps the ContentSizeFitter of the bound InGameChatItem; it is enabled in MarkForRebuild
        /// and disabled in UnmarkForRebuild, so it runs only while a rebuild is pending.
        /// </summary>
        public class ItemViewsHolder : BaseItemViewsHolder
        {
            private ContentSizeFitter CSF;
            /// <summary>
            /// Each Bind, Refresh and Update method returns on a null model; otherwise it hands the
            /// model to a different InGameChatItem method (here OnRelease) and stores that item's
            /// SizeFitter. Only UpdateViews is called from the adapter in this file.
            /// </summary>
            public void BindPlayerItemDisplay(ChatItemModel model)
            {
                if (model == null)
                {
                    return;
                }
                InGameChatItem inGameChatItem = root.GetComponent<InGameChatItem>();
                inGameChatItem.OnRelease(model);
                CSF = inGameChatItem.SizeFitter;
            }
            /// <summary>
            /// Base runs first, then the fitter is switched on; CSF stays null until a bind method
            /// has run.
            /// </summary>
            public override void MarkForRebuild()
            {
                base.MarkForRebuild();
                if (CSF != null)
                {
                    CSF.enabled = true;
                }
            }
            public void BindMineItemFitter(ChatItemModel model)
            {
                if (model == null)
                {
                    return;
                }
                InGameChatItem inGameChatItem = root.GetComponent<InGameChatItem>();
                inGameChatItem.OnSelect(model);
                CSF = inGameChatItem.SizeFitter;
            }
            public void BindPlayerItemFitter(ChatItemModel model)
            {
                if (model == null)
                {
                    return;
                }
                InGameChatItem inGameChatItem = root.GetComponent<InGameChatItem>();
                inGameChatItem.OnReset(model);
                SetSizeFitter(inGameChatItem.SizeFitter);
            }
            /// <summary>
            /// The fitter is switched off before the base unmark runs.
            /// </summary>
            public override void UnmarkForRebuild()
            {
                if (CSF != null)
                {
                    CSF.enabled = false;
                }
                base.UnmarkForRebuild();
            }
            public void BindMineItemSizing(ChatItemModel model)
            {
                if (model == null)
                {
                    return;
                }
                InGameChatItem inGameChatItem = root.GetComponent<InGameChatItem>();
                inGameChatItem.OnSelect(model);
                ContentSizeFitter fitter = inGameChatItem.SizeFitter;
                StoreSizeFitter(fitter);
            }
            public void BindPlayerItemSizing(ChatItemModel model)
            {
                if (model == null)
                {
                    return;
                }
                InGameChatItem inGameChatItem = root.GetComponent<InGameChatItem>();
                inGameChatItem.OnBegin(model);
                SetSizeFitter(inGameChatItem.SizeFitter);
            }
            public void RefreshItemView(ChatItemModel model)
            {
                if (model == null)
                {
                    return;
                }
                InGameChatItem inGameChatItem = root.GetComponent<InGameChatItem>();
                inGameChatItem.SetDisp(model);
                CSF = inGameChatItem.SizeFitter;
            }
            /// <summary>
            /// Called by UpdateViewsHolder and after index shifts; SetDisp fills the row from the
            /// model, and the fitter reference is read again on each call.
            /// </summary>
            public void UpdateViews(ChatItemModel model)
            {
                if (model == null)
                {
                    return;
                }
                InGameChatItem inGameChatItem = root.GetComponent<InGameChatItem>();
                inGameChatItem.SetDisp(model);
                CSF = inGameChatItem.SizeFitter;
            }
            /// <summary>
            /// StoreSizeFitter and SetSizeFitter both only assign CSF.
            /// </summary>
            private void StoreSizeFitter(ContentSizeFitter fitter)
            {
                CSF = fitter;
            }
            private void SetSizeFitter(ContentSizeFitter fitter)
            {
                CSF = fitter;
            }
        }
    }
}
