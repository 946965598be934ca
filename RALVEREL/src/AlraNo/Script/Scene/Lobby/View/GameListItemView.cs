using RALVEREL;
using static ClubPackets;
using Loxodon.Framework.Binding.Builder;
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.UI;

namespace AlraNo.Script.Scene.Lobby.View {
    /// <summary>
    /// Binds a club game row; redraws happen when GameData or ClubNo is assigned.
    /// </summary>
    public class GameListItemView : LoxodonOSAScrollItemFixedView<ClubGameViewModel> {
        [SerializeField]
        private Lobby_Club_Game_List_Item _view;
        private int _clubNo;
        private _s_club_game_data _gameData;

        public _s_club_game_data GameData {
            get => _gameData;
            set {
                _gameData = value;

                // A null game leaves the row showing its previous data. Changing ClubNo
                // also redraws the current game.
                if (_gameData != null) {
                    _view.SetDisp(ClubNo, _gameData);
                }
            }
        }

        public int ClubNo {
            get => _clubNo;
            set {
                _clubNo = value;
                if (_gameData != null) {
                    _view.SetDisp(_clubNo, _gameData);
                }
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<ClubGameViewModel>, ClubGameViewModel> bindingSet) {
            bindingSet.Bind(this)
                .For(v => v.GameData)
                .To(vm => vm.Game)
                .OneWay();

            bindingSet.Bind(this)
                .For(v => v.ClubNo)
                .To(vm => vm.Data.clubNo)
                .OneWay();
        }
    }
}
