/*
 * Drives a game-type dropdown panel from GameTypeListViewModel. The view model's ExpandRequest and
 * ShrinkRequest call handlers that either open the DropdownBody at a size chosen from the current
 * item or close it. After it expands, the panel moves to the request's Transform, and Update keeps
 * it there every frame while that transform is valid.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDGameTypeDropDown : PanelScrollBase<GameTypeListViewModel>
    {
        [SerializeField] private Vector2 _sizeClub;
        [SerializeField] private Vector2 _sizePublic;
        [SerializeField] private Button _buttonDim;
        [SerializeField] private DropdownBody _dropdownBody;

        private Vector2 _seletedSize;
        private GameTypeStageItem _current;
        /// <summary>
        /// Setting Current also picks the expand size, public or club, from IsPublic.Value, so a
        /// null item cannot be assigned.
        /// </summary>
        public GameTypeStageItem Current { get => _current; set { _current = value; _seletedSize = _current.IsPublic.Value ? _sizePublic : _sizeClub; } }

        private Transform _traceTarget;

        private void OnShrinkRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args) { _dropdownBody.Shrink(); }

        private void OnExpandRequest(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
        {
            // A request whose context is not a Transform is ignored, and the body stays as it was.
            Transform target = args.Context as Transform;
            if (target != null)
            {
                _dropdownBody.Expand(_seletedSize);
                _traceTarget = target;
                transform.position = _traceTarget.position;
            }
        }

        private void Update()
        {
            if (UnityExtensions.IsValid(_traceTarget))
            {
                transform.position = _traceTarget.position;
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<GameTypeListViewModel>, GameTypeListViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            // Current comes one way from the view model, and that also fixes the size used by the
            // next expand.
            bindingSet.Bind<RALVEREL.SmartHUDGameTypeDropDown>(this).For<GameTypeStageItem>((SmartHUDGameTypeDropDown v) => v.Current).To<GameTypeStageItem>((GameTypeListViewModel vm) => vm.Current).OneWay();
            // Tapping the dim button runs ClickDimCommand.
            bindingSet.Bind<UnityEngine.UI.Button>(_buttonDim).For<UnityEngine.UI.Button.ButtonClickedEvent>((Button v) => v.onClick).To<Loxodon.Framework.Commands.SimpleCommand>((GameTypeListViewModel vm) => vm.ClickDimCommand).OneWay();
            bindingSet.Bind<RALVEREL.SmartHUDGameTypeDropDown>(this).For((SmartHUDGameTypeDropDown v) => v.OnExpandRequest).To<Loxodon.Framework.Interactivity.InteractionRequest<UnityEngine.Transform>>((GameTypeListViewModel vm) => vm.ExpandRequest);
            bindingSet.Bind<RALVEREL.SmartHUDGameTypeDropDown>(this).For((SmartHUDGameTypeDropDown v) => v.OnShrinkRequest).To<Loxodon.Framework.Interactivity.InteractionRequest>((GameTypeListViewModel vm) => vm.ShrinkRequest);
        }
    }
}
