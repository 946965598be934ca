/*
 * Binds a player's per-street statistics from PlayerStatsViewModel to fill-bar images and one text
 * on a HUD sub-panel. The flop, turn and river groups are serializable containers, so their image
 * fields are assigned in the inspector under this view. BindRowFields maps each bar to the
 * matching node under Stats: section count is applied once, while digit and percent keep following
 * the view model. The river group also carries the hand-count text.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDSubStatsView : ViewBase<PlayerStatsViewModel>
    {
        [SerializeField]
        private FlopObj _flop;
        [SerializeField]
        private TurnObj _turn;
        [SerializeField]
        private RiverObj _river;

        /// <summary>
        /// Runs every binding through the set it receives from the base class; each bar needs all
        /// three bindings to display correctly. A null group or image field in the inspector breaks
        /// binding for that bar.
        /// </summary>
        protected override void BindRowFields(BindingSet<ViewBase<PlayerStatsViewModel>, PlayerStatsViewModel> set)
        {
            #region Flop

            // OneTime copies Sections only when the binding is made, so later changes to Sections
            // in the view model never reach the bar. Digit and Percent below are OneWay and update
            // whenever the source changes.
            set.Bind(_flop.CB).For(v => v.Sections).To(v => v.Stats.Flop.CB.Sections).OneTime();
            set.Bind(_flop.CB).For(v => v.Digit).To(v => v.Stats.Flop.CB.Digit).OneWay();
            // Percent drives TargetValue rather than setting the fill directly, so the image can
            // move toward the new value instead of jumping.
            set.Bind(_flop.CB).For(v => v.TargetValue).To(v => v.Stats.Flop.CB.Percent).OneWay();

            set.Bind(_flop.FCB).For(v => v.Sections).To(v => v.Stats.Flop.FCB.Sections).OneTime();
            set.Bind(_flop.FCB).For(v => v.Digit).To(v => v.Stats.Flop.FCB.Digit).OneWay();
            set.Bind(_flop.FCB).For(v => v.TargetValue).To(v => v.Stats.Flop.FCB.Percent).OneWay();

            set.Bind(_flop.CCB).For(v => v.Sections).To(v => v.Stats.Flop.CCB.Sections).OneTime();
            set.Bind(_flop.CCB).For(v => v.Digit).To(v => v.Stats.Flop.CCB.Digit).OneWay();
            set.Bind(_flop.CCB).For(v => v.TargetValue).To(v => v.Stats.Flop.CCB.Percent).OneWay();

            set.Bind(_flop.RCB).For(v => v.Sections).To(v => v.Stats.Flop.RCB.Sections).OneTime();
            set.Bind(_flop.RCB).For(v => v.Digit).To(v => v.Stats.Flop.RCB.Digit).OneWay();
            set.Bind(_flop.RCB).For(v => v.TargetValue).To(v => v.Stats.Flop.RCB.Percent).OneWay();
            #endregion

            #region Turn

            // Same three-binding pattern as the flop, reading from Stats.Turn; the turn group has
            // the same four bars as the flop.
            set.Bind(_turn.CB).For(v => v.Sections).To(v => v.Stats.Turn.CB.Sections).OneTime();
            set.Bind(_turn.CB).For(v => v.Digit).To(v => v.Stats.Turn.CB.Digit).OneWay();
            set.Bind(_turn.CB).For(v => v.TargetValue).To(v => v.Stats.Turn.CB.Percent).OneWay();

            set.Bind(_turn.FCB).For(v => v.Sections).To(v => v.Stats.Turn.FCB.Sections).OneTime();
            set.Bind(_turn.FCB).For(v => v.Digit).To(v => v.Stats.Turn.FCB.Digit).OneWay();
            set.Bind(_turn.FCB).For(v => v.TargetValue).To(v => v.Stats.Turn.FCB.Percent).OneWay();

            set.Bind(_turn.CCB).For(v => v.Sections).To(v => v.Stats.Turn.CCB.Sections).OneTime();
            set.Bind(_turn.CCB).For(v => v.Digit).To(v => v.Stats.Turn.CCB.Digit).OneWay();
            set.Bind(_turn.CCB).For(v => v.TargetValue).To(v => v.Stats.Turn.CCB.Percent).OneWay();

            set.Bind(_turn.RCB).For(v => v.Sections).To(v => v.Stats.Turn.RCB.Sections).OneTime();
            set.Bind(_turn.RCB).For(v => v.Digit).To(v => v.Stats.Turn.RCB.Digit).OneWay();
            set.Bind(_turn.RCB).For(v => v.TargetValue).To(v => v.Stats.Turn.RCB.Percent).OneWay();

            #endregion

            #region River

            // The river group has three bars (WT, WSD, TAF) instead of four, read from
            // Stats.River.
            set.Bind(_river.WT).For(v => v.Sections).To(v => v.Stats.River.WT.Sections).OneTime();
            set.Bind(_river.WT).For(v => v.Digit).To(v => v.Stats.River.WT.Digit).OneWay();
            set.Bind(_river.WT).For(v => v.TargetValue).To(v => v.Stats.River.WT.Percent).OneWay();

            set.Bind(_river.WSD).For(v => v.Sections).To(v => v.Stats.River.WSD.Sections).OneTime();
            set.Bind(_river.WSD).For(v => v.Digit).To(v => v.Stats.River.WSD.Digit).OneWay();
            set.Bind(_river.WSD).For(v => v.TargetValue).To(v => v.Stats.River.WSD.Percent).OneWay();

            set.Bind(_river.TAF).For(v => v.Sections).To(v => v.Stats.River.TAF.Sections).OneTime();
            set.Bind(_river.TAF).For(v => v.Digit).To(v => v.Stats.River.TAF.Digit).OneWay();
            set.Bind(_river.TAF).For(v => v.TargetValue).To(v => v.Stats.River.TAF.Percent).OneWay();

            // Hands comes from Stats itself, not from the River node, and goes straight into the
            // text component with OneWay updates.
            set.Bind(_river.HANDS).For(v => v.text).To(v => v.Stats.Hands).OneWay();
            #endregion
        }

        /// <summary>
        /// System.Serializable lets Unity show and save these nested fields inside the parent
        /// view's inspector; the classes have no behaviour.
        /// </summary>
        [System.Serializable]
        public class FlopObj
        {
            [SerializeField]
            public LerpFillMPImage CB;
            [SerializeField]
            public LerpFillMPImage FCB;
            [SerializeField]
            public LerpFillMPImage CCB;
            [SerializeField]
            public LerpFillMPImage RCB;
        }
        [System.Serializable]
        public class TurnObj
        {
            [SerializeField]
            public LerpFillMPImage CB;
            [SerializeField]
            public LerpFillMPImage FCB;
            [SerializeField]
            public LerpFillMPImage CCB;
            [SerializeField]
            public LerpFillMPImage RCB;
        }
        [System.Serializable]
        public class RiverObj
        {
            [SerializeField]
            public LerpFillMPImage WT;
            [SerializeField]
            public LerpFillMPImage WSD;
            [SerializeField]
            public LerpFillMPImage TAF;
            /// <summary>
            /// A plain Text rather than a fill bar, since it shows a count and not a percentage.
            /// </summary>
            [SerializeField]
            public Text HANDS;
        }

    }
}
