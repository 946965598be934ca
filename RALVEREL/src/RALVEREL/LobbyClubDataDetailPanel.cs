/*
 * Abstract Unity panel that shows a paged list for one club table option, while subclasses build
 * the requests and handle the replies. Init stores the club, option and game type, styles the
 * game-type label, and then calls SendMain followed by Clear. Clear empties the scroll and asks
 * for the list again from index 0. When the scroll reports that its last visible index has reached
 * _recvDataIdx, OnPos asks for the next page from there. Picking an entry in the filter popup
 * updates the label and the selected index, then clears and reloads the list.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.ViewModels;
using System;
using UnityEngine;
using UnityEngine.UI;


using tortenia;
using System.Linq;

namespace RALVEREL {
    public abstract class LobbyClubDataDetailPanel : MonoBehaviour {
        [SerializeField]
        protected LobbyClubDataDetailScroll _scroll;
        /// <summary>
        /// The base class only reads this, in OnPos, as the index the next page is requested from;
        /// nothing here changes it.
        /// </summary>
        protected int _recvDataIdx = 0;

        /// <summary>
        /// Reset to -1 by Clear; the base class never reads it.
        /// </summary>
        protected int _sendDataIdx = -1;

        [SerializeField]
        protected UITextResize _gameTitleText;
        [SerializeField]
        protected Text _gameTypeText;

        [SerializeField]
        protected UIGameState _gameState;

        protected int _clubNo;
        protected int _tableOptionNo;
        protected TableTypeId _siNo;

        [SerializeField]
        protected Button _filterButton;
        [SerializeField]
        protected Text _filterText;
        protected FilterInfo _filter;
        private int _selectFilterIdx;

        protected virtual void Start() {
            _scroll.onChangeLastIndex += OnPos;
            _filterButton.onClick.AddListener(OnFilterSelect);
        }

        /// <summary>
        /// Callback from the filter popup: it shows the chosen entry's text and restarts the list
        /// under the new filter.
        /// </summary>
        private void OnFilter(int index) {
            _filterText.text = _filter.data[index].ToString();
            _selectFilterIdx = index;
            Clear();
        }

        public abstract void SendMain();
        public abstract void SendListUpdate(int lastIndex);
        public abstract void ResDataInfo(pk_encoder res_pk);

        public void Init(int clubNo, int tableOptionNo, TableTypeId game) {
            gameObject.SetActive(true);
            _clubNo = clubNo;
            _tableOptionNo = tableOptionNo;
            _siNo = game;

            _gameTypeText.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfileByDescriptor(_siNo, true, true).COMMON_TEXT, "#000000FF");
            _gameTypeText.text = PokerGameExtensions.GetTableTypeLabel(_siNo, false);
            // Rebuilds the label's layout at once so its new text is sized in this frame.
            LayoutRebuilder.ForceRebuildLayoutImmediate(_gameTypeText.rectTransform);

            // The main request is sent before Clear issues the first list request from index 0.
            SendMain();
            Clear();
        }

        /// <summary>
        /// Casts the selected entry's etc to string; falls back to "fee" when no filter is set or
        /// the index is past the end of data.
        /// </summary>
        protected string FilterType {
            get {
                if (_filter != null && _selectFilterIdx < _filter.data.Length)
                    return (string)_filter.data[_selectFilterIdx].etc;
                return "fee";
            }
        }

        private void OnFilterSelect() {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filter, _selectFilterIdx, OnFilter, ThemeMode.Dark);
        }

        private void OnPos(int idx) {
            // With _recvDataIdx at 20, a reported index of 20 requests from 20, while 19 requests
            // nothing.
            if (_recvDataIdx <= idx) {
                SendListUpdate(_recvDataIdx);
            }
        }

        private void Clear() {
            // With no scroll data, it returns before resetting, so no list request goes out.
            if (_scroll.Data == null)
                return;

            if(_scroll.IsInitialized) {
                _scroll.Data.RemoveItems(0, _scroll.Data.Count);
                _scroll.Refresh();
            }

            _sendDataIdx = -1;
            SendListUpdate(0);
        }
    }
}
