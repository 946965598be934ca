// Stand-in for OSA, Optimized ScrollView Adapter (Com.TheFallenGames.OSA.Core): the items' sizes along the scroll axis.
using System.Collections.Generic;

namespace Com.TheFallenGames.OSA.Core
{
    public class ItemsDescriptor
    {
        public int itemsCount;
        public int realIndexOfFirstItemInView;
        public double defaultSize;

        readonly List<double> _Sizes = new List<double>();

        public ItemsDescriptor(double defaultSize)
        {
            this.defaultSize = defaultSize;
        }

        public double this[int itemIndex]
        {
            get { return _Sizes[itemIndex]; }
            set { _Sizes[itemIndex] = value; }
        }

        /// <summary>Sum of the sizes, without spacing.</summary>
        public double TotalSize
        {
            get
            {
                double total = 0d;
                foreach (double s in _Sizes)
                    total += s;
                return total;
            }
        }

        /// <summary>
        /// Resizes the list for a count change: a reset gives every item the default size, an insert adds
        /// default-sized items at the index, a remove drops the items at the index.
        /// </summary>
        public void ReinitializeSizes(ItemCountChangeMode changeMode, int count, int indexIfInsertingOrRemoving = -1, double? newDefaultSize = null)
        {
            if (newDefaultSize != null)
                defaultSize = newDefaultSize.Value;

            switch (changeMode)
            {
                case ItemCountChangeMode.RESET:
                    _Sizes.Clear();
                    for (int i = 0; i < count; i++)
                        _Sizes.Add(defaultSize);
                    break;
                case ItemCountChangeMode.INSERT:
                    for (int i = 0; i < count; i++)
                        _Sizes.Insert(indexIfInsertingOrRemoving, defaultSize);
                    break;
                case ItemCountChangeMode.REMOVE:
                    _Sizes.RemoveRange(indexIfInsertingOrRemoving, count);
                    break;
            }
            itemsCount = _Sizes.Count;
        }

        /// <summary>
        /// Keeps the real index of the item first in view pointing at the same item across a count change.
        /// </summary>
        public void ReinitializeRealIndexOfFirstItemInView(int oldItemsCount, ItemCountChangeMode changeMode, int count, int indexIfInsertingOrRemoving, int firstItemInViewIndex, bool loopItems)
        {
            int first = firstItemInViewIndex < 0 ? 0 : firstItemInViewIndex;
            if (changeMode == ItemCountChangeMode.INSERT && indexIfInsertingOrRemoving <= first)
                first += count;
            else if (changeMode == ItemCountChangeMode.REMOVE && indexIfInsertingOrRemoving < first)
                first = System.Math.Max(indexIfInsertingOrRemoving, first - count);
            else if (changeMode == ItemCountChangeMode.RESET)
                first = 0;
            realIndexOfFirstItemInView = itemsCount == 0 ? 0 : System.Math.Min(first, itemsCount - 1);
        }

        // Positions are summed from the sizes when read, so a batch of size changes needs no bookkeeping.
        public void BeginChangingItemsSizes(int indexOfFirstItemThatWillChangeSize)
        {
        }

        public void EndChangingItemsSizes()
        {
        }

        public double GetItemStart(int itemIndex, double spacing)
        {
            double start = 0d;
            for (int i = 0; i < itemIndex; i++)
                start += _Sizes[i] + spacing;
            return start;
        }
    }
}
