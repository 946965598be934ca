/*
 * Splash view bound one-way to a SplashScenePresenter. Presenter values for State, ImageLoaded,
 * Sprite and the invisible dim arrive through the property setters here, which toggle the base and
 * cover canvases and restyle the splash image. Once a presenter is applied as data context, it is
 * told to load the splash image.
 */
using System.Linq.Expressions;
using DG.Tweening;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;
using MPUIKIT;
using UnityEngine.Events;

namespace RALVEREL {
    public class AppSplash : ViewBase<SplashScenePresenter> {
        [SerializeField]
        [Header("Base")]
        Canvas _baseCanvas;

        [SerializeField]
        Image _splashImage;

        [SerializeField]
        Sprite _defaultSprite;

        [SerializeField]
        [Header("Cover")]
        Canvas _coverCanvas;

        [SerializeField]
        [Header("SceneLoad")]
        Canvas _sceneLoadCanvas;

        [SerializeField]
        GameObjectWrapper _invisibleDim;

        ViewState _state;

        bool _imageLoaded;

        Sprite _sprite;

        public ViewState State {
            get {
                return _state;
            }
            set {
                _state = value;
                // The base canvas shows only for Splash and the cover canvas only for Loading, so
                // at most one is visible, and any other state hides both.
                UnityExtensions.SetActiveIfChanged(_baseCanvas.gameObject, _state == ViewState.Splash);
                UnityExtensions.SetActiveIfChanged(_coverCanvas.gameObject, _state == ViewState.Loading);
            }
        }

        public bool ImageLoaded {
            get {
                return _imageLoaded;
            }
            set {
                _imageLoaded = value;
                // Until an image is loaded, the splash image stays enabled but is drawn fully
                // transparent.
                _splashImage.color = _imageLoaded ? Color.white : Color.clear;
            }
        }

        public Sprite Sprite {
            get {
                return _sprite;
            }
            set {
                _sprite = value;
                // A null sprite shows _defaultSprite, while the property itself still returns
                // null.
                _splashImage.sprite = _sprite ?? _defaultSprite;
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<SplashScenePresenter>, SplashScenePresenter> bindingSet) {
            bindingSet.Bind<GameObjectWrapper>(_invisibleDim).For(v => v.Active).To(vm => vm.DisplayInvisibleDim).OneWay();
            bindingSet.Bind(this).For(v => v.State).To(vm => vm.State).OneWay();
            bindingSet.Bind(this).For(v => v.ImageLoaded).To(vm => vm.ImageLoaded).OneWay();
            bindingSet.Bind(this).For(v => v.Sprite).To(vm => vm.Sprite).OneWay();
        }

        protected override void ApplyDataContext(SplashScenePresenter viewModel) {
            // The base setup runs before the load request, so the new presenter is in place when
            // loading starts.
            base.ApplyDataContext(viewModel);
            viewModel.LoadSplashImage();
        }
    }
}
