/*
 * Binds the serialized layout item holder's Items to the ClubTriggerHandler's Triggers in one
 * direction only, so the holder follows the handler's trigger list while changes made in the
 * holder never flow back.
 */
using UnityEngine;
using TMPro;

using UnityEngine.UI;
using Loxodon.Framework.Commands;
using Com.TheFallenGames.OSA.DataHelpers;

namespace RALVEREL
{
    public class BBJTriggerView : ViewBase<ClubTriggerHandler>
    {
        [SerializeField]
        private LoxodonLayoutItemHolder _layoutItemHolder;

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<ClubTriggerHandler>, ClubTriggerHandler> bindingSet)
        {
            bindingSet.Bind<LoxodonLayoutItemHolder>(this._layoutItemHolder).For(v => v.Items).To(vm => vm.Triggers).OneWay();
        }
    }
}
