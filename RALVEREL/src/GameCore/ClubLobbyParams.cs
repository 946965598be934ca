/*
 * Layout parameters for an OSA scroll view with five row templates (club info, filter, create
 * game, game table, empty). Each template's Origin RectTransform is checked and its height cached
 * when InitIfNeeded runs, and the cached height is read back through the Prefab getters. The
 * expand-factor helpers scan expandableItemExpandFactor_filter for a maximum, each starting from a
 * different seed and some skipping index 0. The slot helpers place the five origins into
 * fixed-size arrays by index.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Com.TheFallenGames.OSA.Core;

namespace RALVEREL
{
    [Serializable]
    public class ClubLobbyParams : BaseParams
    {
        public Prefab ClubInfo;
        public Prefab Filter;
        public Prefab CreateGame;
        public Prefab GameTable;
        public Prefab Empty;
        /// <summary>
        /// Builds a new five-element array on every read, in declaration order; throws if any
        /// Prefab is null.
        /// </summary>
        public RectTransform[] AllRectTransforms { get { return new RectTransform[] { this.ClubInfo.Origin, this.Filter.Origin, this.CreateGame.Origin, this.GameTable.Origin, this.Empty.Origin }; } }
        /// <summary>
        /// Values scanned by all four GetMaxExpandFactor methods; a null array makes them throw.
        /// </summary>
        public float[] expandableItemExpandFactor_filter;
        public float expandableItemExpandFactor_game = 827f;
        /// <summary>
        /// Not serialized by Unity, so it starts false on each load regardless of inspector data.
        /// </summary>
        [NonSerialized]
        public bool freezeItemEndEdgeWhenResizing;
        /// <summary>
        /// Returns the larger of 1179 and every element, e.g. {500, 1300} gives 1300 and {500}
        /// gives 1179.
        /// </summary>
        public float GetMaxExpandFactorFrom1179()
        {
            float num = 1179f;
            for (int i = 0; i < this.expandableItemExpandFactor_filter.Length; i++)
            {
                if (num < this.expandableItemExpandFactor_filter[i])
                {
                    num = this.expandableItemExpandFactor_filter[i];
                }
            }
            return num;
        }

        /// <summary>
        /// The loop starts at index 1, so element 0 never counts: {2000, 100} gives 462, and an
        /// empty or one-element array also gives 462.
        /// </summary>
        public float GetMaxExpandFactorFrom462()
        {
            float num = 462f;
            for (int i = 1; i < this.expandableItemExpandFactor_filter.Length; i++)
            {
                if (num < this.expandableItemExpandFactor_filter[i])
                {
                    num = this.expandableItemExpandFactor_filter[i];
                }
            }
            return num;
        }

        /// <summary>
        /// Same scan from index 1 as the method above, seeded with 510.
        /// </summary>
        public float GetMaxExpandFactorFrom510()
        {
            float num = 510f;
            for (int i = 1; i < this.expandableItemExpandFactor_filter.Length; i++)
            {
                if (num < this.expandableItemExpandFactor_filter[i])
                {
                    num = this.expandableItemExpandFactor_filter[i];
                }
            }
            return num;
        }

        /// <summary>
        /// Seeded with 0, so an empty or all-negative array returns 0.
        /// </summary>
        public float GetMaxExpandFactor()
        {
            float num = 0f;
            for (int i = 0; i < this.expandableItemExpandFactor_filter.Length; i++)
            {
                if (num < this.expandableItemExpandFactor_filter[i])
                {
                    num = this.expandableItemExpandFactor_filter[i];
                }
            }
            return num;
        }

        public RectTransform[] GetSlotRectTransforms()
        {
            // Index 1 is written three times and ends as GameTable.Origin; 5 holds Empty, 8 holds
            // CreateGame, and the other six slots are null.
            RectTransform[] result = new RectTransform[] { null, this.ClubInfo.Origin, null, null, null, null, null, null, null };
            result[1] = this.Filter.Origin;
            result[8] = this.CreateGame.Origin;
            result[1] = this.GameTable.Origin;
            result[5] = this.Empty.Origin;
            return result;
        }

        public RectTransform[] GetSlotRectTransformsWide()
        {
            // Filter is overwritten by Empty at index 0; final layout is 0 Empty, 1 ClubInfo, 3
            // CreateGame, 7 GameTable, the rest null.
            RectTransform[] result = new RectTransform[] {
                null,
                this.ClubInfo.Origin,
                null,
                null,
                null,
                null,
                null,
                null
            };
            result[0] = this.Filter.Origin;
            result[3] = this.CreateGame.Origin;
            result[7] = this.GameTable.Origin;
            result[0] = this.Empty.Origin;
            return result;
        }

        public RectTransform[] GetSlotRectTransformsAlt()
        {
            // CreateGame replaces ClubInfo at index 1; result is 0 Filter, 1 CreateGame, 2 Empty,
            // 5 GameTable, with 3 and 4 null.
            RectTransform[] result = new RectTransform[6];
            result[1] = this.ClubInfo.Origin;
            result[0] = this.Filter.Origin;
            result[1] = this.CreateGame.Origin;
            result[5] = this.GameTable.Origin;
            result[2] = this.Empty.Origin;
            return result;
        }

        /// <summary>
        /// Base setup runs first; then each template is checked and its current rect height cached,
        /// so later size changes are not seen until a capture method runs again.
        /// </summary>
        public override void InitIfNeeded(IOSA osa)
        {
            base.InitIfNeeded(osa);
            base.AssertValidWidthHeight(this.ClubInfo.Origin);
            this.ClubInfo.UpdateHeightFromOrigin();
            base.AssertValidWidthHeight(this.Filter.Origin);
            this.Filter.UpdateHeightFromOrigin();
            base.AssertValidWidthHeight(this.CreateGame.Origin);
            this.CreateGame.UpdateHeightFromOrigin();
            base.AssertValidWidthHeight(this.GameTable.Origin);
            this.GameTable.UpdateHeightFromOrigin();
            base.AssertValidWidthHeight(this.Empty.Origin);
            this.Empty.UpdateHeightFromOrigin();
        }

        /// <summary>
        /// Template reference with one cached height; every capture method copies
        /// Origin.rect.height into tv, and every getter returns tv.
        /// </summary>
        [Serializable]
        public class Prefab
        {
            public RectTransform Origin;
            /// <summary>
            /// Private setter, so outside code can change the height only through the capture
            /// methods.
            /// </summary>
            public float Height { get { return this.tv; } private set { this.tv = value; } }
            public void CaptureHeightFromOrigin()
            {
                this.SetCapturedHeight(this.Origin.rect.height);
            }

            public void StoreOriginHeight()
            {
                this.SetStoredHeight(this.Origin.rect.height);
            }

            public void SnapshotOriginHeight()
            {
                this.SetRecordedHeight(this.Origin.rect.height);
            }

            public void UpdateHeightFromOrigin()
            {
                this.Height = this.Origin.rect.height;
            }

            public void CacheOriginHeight()
            {
                this.SetCapturedHeight(this.Origin.rect.height);
            }

            public float GetHeightCurrent()
            {
                return this.tv;
            }

            public float GetHeightRecorded()
            {
                return this.tv;
            }

            public float GetHeightSnapshot()
            {
                return this.tv;
            }

            public float GetHeightStored()
            {
                return this.tv;
            }

            /// <summary>
            /// Cached height, 0 until a capture method runs.
            /// </summary>
            private float tv;
            public void RecordOriginHeight()
            {
                this.SetRecordedHeight(this.Origin.rect.height);
            }

            private void SetStoredHeight(float value)
            {
                this.tv = value;
            }

            public void SaveOriginHeight()
            {
                this.SetStoredHeight(this.Origin.rect.height);
            }

            private void SetCapturedHeight(float value)
            {
                this.tv = value;
            }

            public void SyncHeightFromOrigin()
            {
                this.Height = this.Origin.rect.height;
            }

            private void SetRecordedHeight(float value)
            {
                this.tv = value;
            }

            public float GetHeightCached()
            {
                return this.tv;
            }

            public void RefreshOriginHeight()
            {
                this.SetRecordedHeight(this.Origin.rect.height);
            }

            public void ApplyOriginHeight()
            {
                this.SetCapturedHeight(this.Origin.rect.height);
            }
        }
    }
}
