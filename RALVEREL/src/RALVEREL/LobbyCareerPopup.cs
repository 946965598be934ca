/*
 * Shows a player's career statistics in a popup, filtered by a game category tab. Opening reads
 * the club number from the popup parameters and selects tab 0, which resets the scroll list and
 * requests the main career data. History rows are then fetched through SendUpdate with a row
 * range. Responses in ResDataInfo are dropped unless their game type matches the current tab, so
 * replies for a tab the user has left do not reach the list. Once the scroll reports it is
 * initialized, the sticker is set up with it.
 */
using tortenia;
using UnityEngine;
using static ProfileMessages;

namespace RALVEREL
{
    public class LobbyCareerPopup : FullPopupMonoBehaviour
    {
        [SerializeReference] private LobbyCareerScroll _scroll;
        [SerializeReference] private LobbyCareerSticker _sticker;

        /// <summary>
        /// Starts at -1 so the first call with tab 0 is not skipped as a repeat click.
        /// </summary>
        int click_play_sort_button = -1;

        private int _clubNo;
        private GameCategory2 _gameType;

        protected override void Start()
        {
            base.Start();

            _scroll.Initialized += OnScrollInitialized;
        }

        public override bool ShowPopup()
        {
            var trsRect = transform.GetComponent<RectTransform>();
            if (trsRect != null)
                UiTextHelpers.ResetOffsets(trsRect);

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            OnClickSortDateTab(0);
            return true;
        }

        public void OnClickSortDateTab(int buttonType)
        {
            if (click_play_sort_button == buttonType)
                return;

            click_play_sort_button = buttonType;

            // Tabs 1 to 5 pick a single category; 0 and any other number fall back to All2.
            if (click_play_sort_button == 1)
                _gameType = GameCategory2.NoLimitHoldem;
            else if (click_play_sort_button == 2)
                _gameType = GameCategory2.PotLimitOmaha;
            else if (click_play_sort_button == 3)
                _gameType = GameCategory2.ShortDeck;
            else if (click_play_sort_button == 4)
                _gameType = GameCategory2.SitAndGo;
            else if (click_play_sort_button == 5)
                _gameType = GameCategory2.Tournament2;
            else
                _gameType = GameCategory2.All2;

            _scroll.ResetScroll();
            SendCareerMainReq();
        }

        public void SendUpdate(int startRow, int endRow)
        {
            // A zero end row sends no request.
            if (endRow == 0)
                return;

            NetworkHub.Sender.GetCareerGameHistory(_clubNo, _gameType, startRow, endRow,
                FSMonoSingleton<DataManager>.Instance.alloc_sequential_key());
        }

        public override void ResDataInfo(pk_encoder packetData)
        {
            if (packetData is P_Career_Main_RES main_res)
            {
                if (main_res.game_ty != _gameType)
                    return;

                _scroll.SetMainData(main_res);
            }
            else if (packetData is P_Career_Game_History_RES history_res)
            {
                if (history_res.game_ty != _gameType)
                    return;

                _scroll.SetDisp(history_res);
            }
        }

        private void SendCareerMainReq()
        {
            NetworkHub.Sender.GetCareerMain(_clubNo, _gameType);
        }

        public override PopupType2 PopupType => PopupType2.Profile_Career;

        private void OnScrollInitialized()
        {
            _sticker.Init(_scroll);
        }
    }
}
