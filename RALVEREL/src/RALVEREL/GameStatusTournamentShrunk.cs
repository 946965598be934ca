/*
 * Shows a compact tournament status panel made of four title and content cells. Each cell's texts,
 * and its content colour, are bound one-way to the matching LT, LB, RT or RB entry under the view
 * model's Shrunks property.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GameStatusTournamentShrunk : ViewBase<TournamentInfoViewModel>
    {
        /// <summary>
        /// Pairs a cell's caption label with its value label so that each corner can be assigned as
        /// one serialized group.
        /// </summary>
        [System.Serializable]
        public class FieldView
        {
            public Text Title;
            public Text Content;
        }

        /// <summary>
        /// These four cells must all be assigned in the inspector, because BindRowFields
        /// dereferences each of them without a null check.
        /// </summary>
        [SerializeField] FieldView _lt = default;
        [SerializeField] FieldView _lb = default;
        [SerializeField] FieldView _rt = default;
        [SerializeField] FieldView _rb = default;

        /// <summary>
        /// Each corner gets three bindings: title text, content text and content colour. The title
        /// colour is never bound, so it keeps whatever the prefab sets. Because the bindings are
        /// one-way, view model changes reach the labels but label edits never flow back.
        /// </summary>
        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<TournamentInfoViewModel>, TournamentInfoViewModel> bindings)
        {
            bindings.Bind(_lt.Title).For(v => v.text).To(vm => vm.Shrunks.LT.Title).OneWay();
            bindings.Bind(_lt.Content).For(v => v.text).To(vm => vm.Shrunks.LT.Content).OneWay();
            bindings.Bind(_lt.Content).For(v => v.color).To(vm => vm.Shrunks.LT.ContentColor).OneWay();

            bindings.Bind(_lb.Title).For(v => v.text).To(vm => vm.Shrunks.LB.Title).OneWay();
            bindings.Bind(_lb.Content).For(v => v.text).To(vm => vm.Shrunks.LB.Content).OneWay();
            bindings.Bind(_lb.Content).For(v => v.color).To(vm => vm.Shrunks.LB.ContentColor).OneWay();

            bindings.Bind(_rt.Title).For(v => v.text).To(vm => vm.Shrunks.RT.Title).OneWay();
            bindings.Bind(_rt.Content).For(v => v.text).To(vm => vm.Shrunks.RT.Content).OneWay();
            bindings.Bind(_rt.Content).For(v => v.color).To(vm => vm.Shrunks.RT.ContentColor).OneWay();

            bindings.Bind(_rb.Title).For(v => v.text).To(vm => vm.Shrunks.RB.Title).OneWay();
            bindings.Bind(_rb.Content).For(v => v.text).To(vm => vm.Shrunks.RB.Content).OneWay();
            bindings.Bind(_rb.Content).For(v => v.color).To(vm => vm.Shrunks.RB.ContentColor).OneWay();
        }
    }
}
