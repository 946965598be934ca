/*
 * Turns three typed card lists (held, community and ignored) into four draw labels when the button
 * is pressed. Input fields bind two-way to the view model's text properties, the button binds to
 * its command, and each result property binds one-way to a display area. The command parses the
 * current inputs, runs four draw evaluations in sequence and writes each label into its result
 * property, which refreshes the matching display.
 */
using System;
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Services;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace Localization {
    public class HandDrawCheckerPopup : FullPopup<HandDrawCheckerPopup.HandDrawCheckerViewModel> {
        [SerializeField] private GGInputArea _holdCards;
        [SerializeField] private GGInputArea _communityCards;
        [SerializeField] private GGInputArea _ignored;
        [SerializeField] private Button _button;
        [SerializeField] private GGDisplayArea _resultNlhPlo;
        [SerializeField] private GGDisplayArea _resultHiLoHigh;
        [SerializeField] private GGDisplayArea _resultHiLoLow;
        [SerializeField] private GGDisplayArea _resultShort;

        public override PopupType2 PopupType => PopupType2.HandDrawChecker;
        
        protected override void OnCreateBindings(BindingSet<PopupBase<HandDrawCheckerViewModel>, HandDrawCheckerViewModel> b)
        {
            base.OnCreateBindings(b);

            // Using onValueChanged as the update event pushes every edit into the view model, so
            // the command always reads the text as currently typed rather than a stale value.
            b.Bind(_holdCards.InputField).For(v => v.text, v => v.onValueChanged).To(vm => vm.HoldCards).TwoWay();
            b.Bind(_communityCards.InputField).For(v => v.text, v => v.onValueChanged).To(vm => vm.CommunityCards).TwoWay();
            b.Bind(_ignored.InputField).For(v => v.text, v => v.onValueChanged).To(vm => vm.IgnoreCards).TwoWay();
            // One-way from the view model: clicking the button executes TestCommand, which runs
            // ComputeEquities.
            b.Bind(_button).For(v => v.onClick).To(vm => vm.TestCommand).OneWay();
            b.Bind(_resultNlhPlo).For(v => v.text).To(vm => vm.ResultNlhPlo).OneWay();
            b.Bind(_resultHiLoHigh).For(v => v.text).To(vm => vm.ResultHiLoHigh).OneWay();
            b.Bind(_resultHiLoLow).For(v => v.text).To(vm => vm.ResultHiLoLow).OneWay();
            b.Bind(_resultShort).For(v => v.text).To(vm => vm.ResultShort).OneWay();
        }

        public class HandDrawCheckerViewModel : PanelViewModel
        {
            /// <summary>
            /// The three input properties start without a value, while the result properties below
            /// start as empty strings so their display areas are blank until the first run.
            /// </summary>
            public readonly ObsProperty<string> HoldCards = new ObsProperty<string>();
            public readonly ObsProperty<string> CommunityCards = new ObsProperty<string>();
            public readonly ObsProperty<string> IgnoreCards = new ObsProperty<string>();
            public readonly ObsProperty<string> ResultNlhPlo = new ObsProperty<string>(String.Empty);
            public readonly ObsProperty<string> ResultHiLoHigh = new ObsProperty<string>(String.Empty);
            public readonly ObsProperty<string> ResultHiLoLow = new ObsProperty<string>(String.Empty);
            public readonly ObsProperty<string> ResultShort = new ObsProperty<string>(String.Empty);

            public readonly SimpleCommand TestCommand;

            /// <summary>
            /// TestCommand is readonly, so it must be built here, where it can capture the instance
            /// method ComputeEquities.
            /// </summary>
            public HandDrawCheckerViewModel(IServiceContainer container) : base(container, -1L)
            {
                TestCommand = new SimpleCommand(ComputeEquities);
            }

            private void ComputeEquities()
            {
                // Only held cards are flagged IsHeld; the held, community and ignored lists are
                // then passed separately to every evaluator, so one parse serves all four results.
                var holdCards = CardExtensions.ParseCardIndices(HoldCards.Value).Select(x => new Card(x) { IsHeld = true }).ToList();
                var communityCards = CardExtensions.ParseCardIndices(CommunityCards.Value).Select(x => new Card(x)).ToList();
                var ignored = CardExtensions.ParseCardIndices(IgnoreCards.Value).Select(x => new Card(x)).ToList();
                
                // The parsed lists are logged so the parser's reading of each input can be checked
                // against the labels.
                Debug.Log(DrawHelpers.JoinCardsText(holdCards));
                Debug.Log(DrawHelpers.JoinCardsText(communityCards));
                Debug.Log(DrawHelpers.JoinCardsText(ignored));
                
                // Every evaluation starts from HandRank.CX_PKHAND_NONE; this one uses the Holdem
                // variant for the NLH/PLO label.
                ResultNlhPlo.Value = DrawHelpers.GetDrawLabel(DrawHelpers.EvaluateBestDraw(
                    HandRank.CX_PKHAND_NONE, holdCards, communityCards, GameVariant2.Holdem, ignored));
                // The hi-lo high result pairs EvaluateNoSpecialDraw (a DrawType) with the
                // special-draw label, and the low result below pairs EvaluateNoWrapDraw (a
                // LowDrawKind) with the wrap-draw label.
                ResultHiLoHigh.Value = DrawHelpers.GetSpecialDrawLabel(DrawHelpers.EvaluateNoSpecialDraw(
                    HandRank.CX_PKHAND_NONE, holdCards, communityCards, ignored));
                ResultHiLoLow.Value = DrawHelpers.GetWrapDrawLabel(DrawHelpers.EvaluateNoWrapDraw(
                    HandRank.CX_PKHAND_NONE, holdCards, communityCards, ignored));
                // The same lists and evaluator as the NLH/PLO result, so any difference between
                // the two labels comes only from the SixPlusHo variant.
                ResultShort.Value = DrawHelpers.GetDrawLabel(DrawHelpers.EvaluateBestDraw(
                    HandRank.CX_PKHAND_NONE, holdCards, communityCards, GameVariant2.SixPlusHo, ignored));
            }
        }
    }
}
