/*
 * Drives an OSA vertical list with exactly 14 fixed rows: a title at index 0, an overview at index
 * 1, a header at index 2, and eleven benefit models at indexes 3–13. Start builds every model and
 * then calls the base start. OnInitialized binds the sticky header and calls ResetScroll, which
 * sets the item count and pushes each model's size into OSA. CreateViewsHolder and IsRecyclable
 * choose views holders from the model type returned by GetModelAt.
 */
using UnityEngine;
using Com.TheFallenGames.OSA.Core;
using System;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoMembershipListScroll : OSA<SlotCasinoMembershipParams, ItemViewsHolderBase>, IModelSizeProvider
	{
		[SerializeField]
		private SlotCasinoMembershipListStickyHeader _stickyHeader;

        #region ViewController : used for realtime updating
        /// <summary>
        /// This must equal 3 plus the length of _benefits (11). Otherwise benefit lookups for
        /// indexes past 13 would read outside the array.
        /// </summary>
        int _totalCount = 14;

        private string _membershipLocalizedStringKey;
		public string MembershipLocalizedStringKey { get => _membershipLocalizedStringKey; set => _membershipLocalizedStringKey = value; }

        PanelLayoutConfig _title;
        LocalizedKeyItem _membershipOverview;
        HeaderModel _header;

        ItemSizeProvider[] _benefits;
		/// <summary>
		/// This does nothing until OSA is initialized. After resetting to _totalCount items, it
		/// resizes every index in order, so each row gets its model's size.
		/// </summary>
		public void ResetScroll()
        {
			if (!IsInitialized)
				return;
			ResetItems(_totalCount, false, true);
            
            UpdateSizeForItem(0, _title);
            UpdateSizeForItem(1, _membershipOverview);
            UpdateSizeForItem(2, _header);
            
            // For i from 3 to 13, this reads _benefits[0] through _benefits[10].
            for (int i = 3; i < _totalCount; i++)
                UpdateSizeForItem(i, _benefits[i - 3]);
            
		}
        #endregion
		
		protected override void Update()
        {
            base.Update();
            if (!IsInitialized)
                return;
		}

        /// <summary>
        /// The sticky header is bound to this adapter before the first ResetScroll lays out the
        /// rows.
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();
            _stickyHeader.InitWithCustomItemViewsHolder<GameEventListener>(this);
            ResetScroll();
        }

        // ========================================
        // ================ Model ================
        // ========================================
        protected TypeCacheBase GetModelAt(int index)
        {
            // An index outside 0–13 yields null instead of a model.
            if (index < 0 || index >= _totalCount) return null;
			if(index == 0) return _title;
			if(index == 1) return _membershipOverview;
			if(index == 2) return _header;
			return _benefits[index - 3];
        }

		/// <summary>
		/// The size rule depends on the model's runtime type, checked in this order. Any other
		/// model gets a size of 0.
		/// </summary>
		public float GetModelCurrentSize(TypeCacheBase viewsHolderModel)
        {
            if (viewsHolderModel is PanelLayoutConfig title)
				return title.GetPanelHeight();

			if (viewsHolderModel is LocalizedKeyItem overview)
				return overview.GetPreferredHeight();

			if (viewsHolderModel is HeaderModel header)
				return header.GetSmallHeight();

			if (viewsHolderModel is ItemSizeProvider item)
				return item.GetMinItemSize();

			return 0f;
		}

		private void UpdateSizeForItem(int index, TypeCacheBase model)
        {
            // Our item model knows its current size, so we just tell the OSA to resize the target view holder and relayout around it (if it's visible)
            float cachedSize = GetModelCurrentSize(model);

            bool contentShrunk = false;
            
            var shouldAnimate = false;
            // Neither the shrink flag nor the animation flag is ever set. Resizes apply
            // immediately, and the end edge is frozen only if the params ask for it.
            RequestChangeItemSizeAndUpdateLayout(index, cachedSize, _Params.freezeItemEndEdgeWhenResizing, true, contentShrunk, shouldAnimate);

            // The scale is multiplied by 0.99 and then restored, so the visible row ends up at its
            // original scale.
            var vh = GetItemViewsHolderIfVisible(index);
            if (vh != null)
            {
                var preScale = vh.root.localScale;
                vh.root.localScale *= 0.99f;
                vh.root.localScale = preScale;
            }
        }

		/// <summary>
		/// Models are created before base.Start so they already exist when the base start-up runs.
		/// MembershipLocalizedStringKey has to be set before this point, because it is read only
		/// here.
		/// </summary>
		protected override void Start()
        {
            _title = new PanelLayoutConfig();
            _membershipOverview = new LocalizedKeyItem(_membershipLocalizedStringKey);
            _header = new HeaderModel();
            _benefits = new ItemSizeProvider[11];
            _benefits[0] = new DerivedStub();
            _benefits[1] = new BenefitEntry1();
            _benefits[2] = new PlaceholderSupportItem();
            _benefits[3] = new BenefitEntry3();
            _benefits[4] = new EmptySupportItem();
            _benefits[5] = new DefaultPanel();
            _benefits[6] = new PopupStub();
            _benefits[7] = new BenefitEntry7();
            _benefits[8] = new BenefitEntry8();
            _benefits[9] = new BenefitEntry9();
            _benefits[10] = new BenefitEntry10();
            base.Start();
        }

        // ========================================
        // ======= ViewsHolder Pattern stuff ======
        // ========================================

        protected override ItemViewsHolderBase CreateViewsHolder(int itemIndex)
        {
            // The model at this index decides which views holder class and prefab to use.
            System.Type itemType = GetModelAt(itemIndex).CachedType;

            if (itemType == typeof(PanelLayoutConfig))
            {
                var item = new SlotCasinoMembershipTitleItemViewsHolder();
                item.Init(_Params.Title.Origin, _Params.Content, itemIndex);
                return item;
            }

            if (itemType == typeof(LocalizedKeyItem))
            {
                var item = new MembershipOverviewViewsHolder();
                item.Init(_Params.MembershipOverview.Origin, _Params.Content, itemIndex);
                item.UpdateViewsHolder(_membershipOverview);
                return item;
            }

            if (itemType == typeof(HeaderModel))
            {
                var item = new GameEventListener();
                item.Init(_Params.Header.Origin, _Params.Content, itemIndex);
                return item;
            }

            // The `is` check also accepts subclasses of ItemSizeProvider, whose CachedType may
            // differ. The prefab is found by offset: index 5 uses Benefits[2].
            if (itemType == typeof(ItemSizeProvider) || GetModelAt(itemIndex) is ItemSizeProvider)
            {
                var item = new BenefitViewsHolder();
                item.InitializeTarget(_Params.Benefits[itemIndex - 3].Origin, _Params.Content, itemIndex, itemType);
                return item;
            }

            // A model type with no matching branch stops creation with an exception.
            throw new InvalidOperationException("Unrecognized model type: " + itemType.Name);
        }

        /// <summary>
        /// The views holder receives the current model for its index each time it is created or
        /// reused.
        /// </summary>
        protected override void UpdateViewsHolder(ItemViewsHolderBase newOrRecycled)
        {
            var model = GetModelAt(newOrRecycled.ItemIndex);
            newOrRecycled.OnItemEvent(model);
        }

        /// <summary>
        /// A views holder is reused only if it accepts the CachedType of the model about to be
        /// shown.
        /// </summary>
        protected override bool IsRecyclable(ItemViewsHolderBase potentiallyRecyclable, int indexOfItemThatWantsToBeInserted, double sizeOfItemThatWantsToBeInserted)
        {
            var newModel = GetModelAt(indexOfItemThatWantsToBeInserted);
            return potentiallyRecyclable.ResolveItemView(newModel.CachedType);
        }

        /// <summary>
        /// Only the header model is handed to the runnable, together with this adapter.
        /// </summary>
        public void UpdateModels(IListItem runnable)
        {
            runnable.Bind(_header, this);
        }
	}
}
