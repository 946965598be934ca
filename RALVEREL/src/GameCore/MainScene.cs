/*
 * Main scene that, after the base Awake, binds the serialized MainView to a new
 * SimplePanelViewModel built from the shared service container.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace RALVEREL
{
    public class MainScene : SceneBase
    {
        protected override AppScene SceneType => AppScene.Main;

        [SerializeField] private MainView _mainView;
        protected override void Awake()
        {
            base.Awake();
            _mainView.SetViewModel(new SimplePanelViewModel(ContextHelper.GetServiceContainer(), -1L));
        }
    }
}
