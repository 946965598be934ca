/*
 * Creates one HUD box view per seat and shows, refills or hides the box at a seat index.
 * Initialize keeps the table's view model, then for each seat applies the layout style to that
 * seat's SmartHUDBox anchor, instantiates the box prefab there under _parent and stores it
 * inactive. The show methods fetch a view model for a profile from the table's
 * SmartHudBoxContainer, load it from the event data, bind it and show the view. Clear destroys
 * every box, so Initialize must run again before any index-based call.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class SmartHUDBoxController : GameControllerBase
    {
        #region Control Methods
        /// <summary>
        /// Loads the view model through SetPlayerInfoUnknownCountry, as UpdateOpponentBox, Show and
        /// ShowPlayerBox also do; the seat, player-update and dealer methods use SetPlayerInfo. The
        /// index must be below the number of boxes created, or the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void ShowNewBox(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfoUnknownCountry(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        /// <summary>
        /// Calls SetShown on the view rather than Show and leaves its view model unchanged.
        /// </summary>
        public void ResetBox(int index)
        {
            _boxes[index].SetShown();
        }

        public void UpdateOpponentBox(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfoUnknownCountry(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        /// <summary>
        /// HideBox, HideBoxAt, HideSeatBox, Hide and HideDealerBox all just hide the box at the
        /// given index.
        /// </summary>
        public void HideBox(int index)
        {
            _boxes[index].Hide();
        }
        /// <summary>
        /// Refresh, ClearAllAni and ClearStageEnd are empty overrides for this controller.
        /// </summary>
        public override void Refresh(bool isPractice = false)
        {
        }
        public void HideBoxAt(int index)
        {
            _boxes[index].Hide();
        }

        public void HideSeatBox(int index)
        {
            _boxes[index].Hide();
        }

        public void ShowSeatBox(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfo(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        public void Hide(int index)
        {
            _boxes[index].Hide();
        }

        public void RefreshSeatBox(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfo(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        public void Show(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfoUnknownCountry(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        public void ShowPlayerBox(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfoUnknownCountry(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        public void UpdatePlayerBox(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfo(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        public void ShowDealerBox(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfo(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        public void RefreshDealerBox(int index, PlayerProfile profile, ITextFormatter eventData)
        {
            var boxVM = _tableVm.SmartHudBoxContainer.GetBoxVM(profile);
            boxVM.SetPlayerInfo(eventData);
            _boxes[index].SetViewModel(boxVM);
            _boxes[index].Show();
        }

        public void HideDealerBox(int index)
        {
            _boxes[index].Hide();
        }
        #endregion

        #region Initializing

        public override void Initialize(HoldemGameTable table)
        {
            _tableVm = table.ViewModel;

            base.Initialize(table);

            for (int i = 0, max = SeatCount; i < max; i++)
            {
                SeatLocation locationInfo = _locationContainer.GetSeatLocation(i);
                // The layout style is applied to the anchor before its position is read for the
                // new box.
                LayoutManager.ApplyLayoutStyle(locationInfo.SmartHUDBox, true);
                var box = InstantiateComponent<SmartHUDOpponentBoxView>(_gamePrefab.SmartHUDBox, _parent,
                    locationInfo.SmartHUDBox.position);
                box.SetActive(false);

                // Boxes are added in seat order, so _boxes[i] belongs to seat i.
                _boxes.Add(box);
            }
        }


        #endregion

        #region Internal Methods

        public override void Clear()
        {
            foreach (var box in _boxes)
            {
                // Destroys each box's whole GameObject, then empties the list, so later index
                // calls throw rather than reach destroyed views.
                Destroy(box.gameObject);
            }
            _boxes.Clear();
        }
        #endregion

        #region Properties

        [SerializeField]
        private Transform _parent;

        private List<SmartHUDOpponentBoxView> _boxes = new List<SmartHUDOpponentBoxView>();


        #endregion

        private HoldemTableViewModel _tableVm;


        public override void ClearAllAni()
        {
        }

        public override void ClearStageEnd()
        {
        }


    }
}
