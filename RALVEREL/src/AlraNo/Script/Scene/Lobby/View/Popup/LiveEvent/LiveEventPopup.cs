/*
 * A full-screen lobby popup for a live event, driven by a LiveTourViewModel. When the view model
 * changes, each of four panels receives its own sub view model, and the panel controller then
 * takes them as a list. Bindings connect the guide and back buttons to commands and push the
 * title, sub text and brand into the view one way. Setting Brand swaps the background sprite, and
 * Back() sends a back request through the back button so it reaches the same bound command.
 */
using System;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using AlraNo.Script.Core.UI;
using RALVEREL;

namespace AlraNo.Script.Scene.Lobby.View.Popup.LiveEvent
{
    public class LiveEventPopup : FullPopup<LiveTourViewModel>
    {
        [SerializeField]
        [Header("Panel")]
        private PanelController _panelController;

        [SerializeField]
        private LiveEventDetailPanel _detailPanel;
        [SerializeField]
        private LiveEventRegisterConfirmPanel _registerConfirmPanel;
        [SerializeField]
        private LiveEventRegisterCompletePanel _registerCompletePanel;
        [SerializeField]
        private LiveEventBRAVONORPlusPanel _bravonorPlusPanel;

        [SerializeField]
        [Header("UI")]
        private Button _guideButton;
        [SerializeField]
        private Button _backButton;
        [SerializeField]
        private Text _titleText;
        [SerializeField]
        private Text _subText;
        [SerializeField]
        private GameObjectWrapper _topUIGo;
        [SerializeField]
        private Image _backgroundImage;

        private string _brand;

        private readonly UnityEvent _clickBack = new UnityEvent();

        public override PopupType2 PopupType{
            get{
                return PopupType2.LiveEvent;
            }
        }

        /// <summary>
        /// Each panel gets its sub view model before the panel controller receives the list of all
        /// four together with PanelViewModel.
        /// </summary>
        protected override void onChangeViewModel(LiveTourViewModel viewModel){
            base.onChangeViewModel (viewModel);

            _detailPanel.SetViewModel (viewModel.DetailVM);
            _registerConfirmPanel.SetViewModel (viewModel.RegisterConfirmVM);
            _registerCompletePanel.SetViewModel (viewModel.RegisterCompleteVM);
            _bravonorPlusPanel.SetViewModel (viewModel.BRAVONORPlusVM);

            _panelController.SetBindingViewModel (new System.Collections.Generic.List<IUiPanel> () {
                _detailPanel,
                _registerConfirmPanel,
                _registerCompletePanel,
                _bravonorPlusPanel,
            }, viewModel.PanelViewModel);
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<LiveTourViewModel>, LiveTourViewModel> bindingSet)
        {
            base.OnCreateBindings (bindingSet);

            bindingSet.Bind (_guideButton)
                .For (v => v.onClick)
                .To (vm => vm.ShowGuideCommand);
            bindingSet.Bind (_titleText)
                .For (v => v.text)
                .To (vm => vm.Title)
                .OneWay ();
            bindingSet.Bind (_subText)
                .For (v => v.text)
                .To (vm => vm.SubText)
                .OneWay ();
            // Binds to this popup's own Brand property, so the setter below runs each time Brand2
            // changes.
            bindingSet.Bind (this)
                .For (v => v.Brand)
                .To (vm => vm.Brand2)
                .OneWay ()
                ;
            bindingSet.Bind (_backButton)
                .For (v => v.onClick)
                .To (vm => vm.BackPanelCommand);
        }

        public string Brand {
            get {
                return _brand;
            }
            set {
                _brand = value;
                Sprite wrk_brandSprite = null;
                if (!String.IsNullOrEmpty (_brand)) {
                    // The brand names both the bundle and the sprite: for brand "X" it loads
                    // sprite "BG_Detail_X" from bundle "X". A null or empty brand skips the load
                    // and leaves the sprite null.
                    wrk_brandSprite = Singleton2<AssetBundleManager>.Instance.LoadSprite (_brand,"BG_Detail_"+_brand);
                }
                // Unity's object-to-bool conversion is false for a null sprite, so a failed or
                // skipped load falls through to the default background.
                if (wrk_brandSprite) {
                    _backgroundImage.sprite = wrk_brandSprite;
                } else {
                    // When QueueSpriteForAddress returns true, the image is hidden here, and
                    // onDL_SpriteOnRelease shows it again when the loader invokes that callback.
                    if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress ("BG_Detail_default", _backgroundImage, new UnityAction (onDL_SpriteOnRelease), false)) {
                        _backgroundImage.gameObject.SetActive (false);
                    }
                }
            }
        }

        private void onDL_SpriteOnRelease() {
            _backgroundImage.gameObject.SetActive (true);
        }

        /// <summary>
        /// Invoking onClick runs the same listener the binding attached to BackPanelCommand, so
        /// code-driven back and a button tap take one path.
        /// </summary>
        public override void Back() {
            _backButton.onClick.Invoke ();
        }
    }
}
