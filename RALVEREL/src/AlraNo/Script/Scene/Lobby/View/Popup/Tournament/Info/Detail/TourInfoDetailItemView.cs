/*
 * Binds one tournament detail panel model to a scroll item by handing the same model to its main,
 * sub and play sub-views, and one stage model to each stage view. The IsSatellite property changes
 * only the top padding of the play layout, so satellite items sit flush while others get a gap.
 */
using MPUIKIT;
using Loxodon.Framework.Views.UI;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail
{
    public class TourInfoDetailItemView : RALVEREL.LoxodonOSAScrollItemFitterView<TournamentDetailPanel>
    {
        [SerializeField] private TourInfoDetailMainView _mainView;
        [SerializeField] private TourInfoDetailSubView _subView;
        [SerializeField] private TourInfoDetailPlayView _playView;
        [SerializeField] private TourInfoDetailStageItemView[] _stageViews;
        [SerializeField] private MPImage _stageLineImage;
        [SerializeField] private RALVEREL.GameObjectWrapper _stageGo;
        [SerializeField] private VerticalLayoutGroup _playLayoutGroup;
        [SerializeField] private LoxodonOSAScroll _scroll;

        private bool _isSatellite = false;

        public bool IsSatellite
        {
            get { return _isSatellite; }
            set
            {
                _isSatellite = value;

                // RectOffset is read, changed and written back through the padding property so the
                // layout group picks up the new value.
                var padding = _playLayoutGroup.padding;
                // Satellite items get 0 top padding; all others get 41.
                padding.top = _isSatellite ? 0 : 41;
                _playLayoutGroup.padding = padding;
            }
        }

        protected override void ApplyDataContext(TournamentDetailPanel itemModel)
        {
            base.ApplyDataContext(itemModel);

            _mainView.SetViewModel(itemModel);
            _subView.SetViewModel(itemModel);
            _playView.SetViewModel(itemModel);
            // The loop follows the serialized stage view count, so StageModels must hold at least
            // that many entries; any beyond it are not shown.
            for (int i = 0; i < _stageViews.Length; i++)
            {
                _stageViews[i].SetViewModel(itemModel.StageModels[i]);
            }
        }
    }
}
