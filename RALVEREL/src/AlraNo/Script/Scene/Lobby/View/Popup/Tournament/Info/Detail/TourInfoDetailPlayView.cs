/*
 * A tournament detail view that binds each configured FieldView to the matching field model in the
 * panel's play model when its view model is applied. The tournament filter flag is the key on both
 * sides. Only keys set up on the serialized dictionary are visited, so the inspector setup decides
 * which fields get bound.
 */
using RALVEREL;
using Loxodon.Framework.Binding.Builder;
using System.Linq.Expressions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail
{
    public class TourInfoDetailPlayView : ViewBase<TournamentDetailPanel>
    {
        [SerializeField] SerializableDictionary<TournamentFilterFlags, FieldView> _field = default;
        [SerializeField] Text _currentBlindText = default;
        [SerializeField] Text _currentAnteText = default;
        [SerializeField] Text _nextBlindText = default;
        [SerializeField] Text _nextAnteText = default;
        [SerializeField] Text _lvText = default;
        [SerializeField] GameObjectWrapper _nextGo = default;
        [SerializeField] Text _blindTimeText = default;
        [SerializeField] UICountDownCircle _blindCircle = default;
        [SerializeField] Text _breakTimeText = default;
        [SerializeField] MPUIKIT.MPImage _outLineImage;
        [SerializeField] MPUIKIT.MPImage _underLineImage;
        [SerializeField] GameObjectsWrapper _endGo;
        [SerializeField] GameObjectsWrapper _lineGo;
        protected override void ApplyDataContext(TournamentDetailPanel viewModel)
        {
            base.ApplyDataContext(viewModel);

            foreach (var key in _field.Keys)
            {
                // Unity's implicit bool check on the component skips unassigned or destroyed
                // FieldView entries, so an empty slot in the inspector does not stop the remaining
                // fields from binding.
                if (_field[key])
                {
                    _field[key].SetViewModel(viewModel.PlayModel.Field[key]);
                }
            }
        }
    }
}
