/*
 * Connects a tournament detail panel's view model to its UI. The stack object's visibility follows
 * the model's multi-day-stack flag, and three buttons run model commands. Each sub-field view set
 * up in the inspector receives the model entry that matches its key. BindRowFields declares the
 * bindings, and ApplyDataContext wires up the sub-fields after the base class has applied the
 * context.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using System.Linq.Expressions;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail
{
public class TourInfoDetailSubView : ViewBase<TournamentDetailPanel>
{
   [SerializeField]
   private GameObjectWrapper _stackGo;
   [SerializeField]
   private SerializableDictionary<ShareField, FieldView> _field;
   [SerializeField]
   private Button _targetButton;
   [SerializeField]
   private Button _hitRunGuideButton;
   [SerializeField]
   private Button _bountyButton;

   protected override void BindRowFields(BindingSet<ViewBase<TournamentDetailPanel>, TournamentDetailPanel> set)
   {
      // OneWay means only the model's flag drives whether the GameObject is active. Nothing the
      // view does is pushed back to the model.
      set.Bind<GameObjectWrapper>(_stackGo).For<bool>(v => v.Active).To<ObsProperty<bool>>(vm => vm.IsMultiDayStack).OneWay();
      set.Bind<Button>(_targetButton).For<Button.ButtonClickedEvent>(v => v.onClick).To<Loxodon.Framework.Commands.SimpleCommand>(vm => vm.ShowTargetTourCommand);
      set.Bind<Button>(_hitRunGuideButton).For<Button.ButtonClickedEvent>(v => v.onClick).To<Loxodon.Framework.Commands.SimpleCommand>(vm => vm.ShowGuideHitRunCommand);
      set.Bind<Button>(_bountyButton).For<Button.ButtonClickedEvent>(v => v.onClick).To<Loxodon.Framework.Commands.SimpleCommand>(vm => vm.ShowGuideBountyCommand);
   }

   protected override void ApplyDataContext(TournamentDetailPanel vm)
   {
      base.ApplyDataContext(vm);

      // Each enum key is cast to int and used as an index into vm.SubField. For example, a key
      // whose value is 2 gets vm.SubField[2]. Keys mapped to a null view are skipped.
      foreach (ShareField type in _field.Keys)
      {
         if (_field[type] == null)
         {
            continue;
         }

         _field[type].SetViewModel(vm.SubField[(int)type]);
      }
   }
}
}
