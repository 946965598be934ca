/*
 * A scroll-list row that shows one candidate game and lets the user select it. BindRowFields wires
 * the select button to the view model's ClickCommand, the selection marker to IsSelect, and the
 * row's Data property to the view model's Data, all but the command one-way. Each data assignment,
 * whether through Data or one of the many Set methods, stores the value and redraws it through
 * _item.SetDisp using _clubNo. ApplyDataContext fills _clubNo from the view model's club, so a
 * draw made before that call uses 0. The Get methods all return the same stored field.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DateTime = System.DateTime;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;

namespace RALVEREL
{
    public class CandidateGameItemView : LoxodonOSAScrollItemFixedView<SelectableItemViewModel>
    {
        /// <summary>
        /// Visual row that does the drawing; every setter passes it the club number and the game's
        /// GameData.
        /// </summary>
        [SerializeField]
        private Lobby_Club_Game_List_Item _item;
        /// <summary>
        /// Shown or hidden through the IsSelect binding.
        /// </summary>
        [SerializeField]
        private GameObjectWrapper _selectGo;
        [SerializeField]
        private Button _selectButton;

        /// <summary>
        /// Club number passed to every draw; 0 until ApplyDataContext runs.
        /// </summary>
        private int _clubNo;
        private CandidateGameData _data;
        /// <summary>
        /// The field is assigned before GameData is read, so a null value is stored and then
        /// throws.
        /// </summary>
        public CandidateGameData Data { get { return this._data; } set => _item.SetDisp(_clubNo, (this._data = value).GameData); }

        public CandidateGameData GetItemData()
        {
            return this._data;
        }

        public CandidateGameData GetCurrentData()
        {
            return this._data;
        }

        public CandidateGameData GetBoundData()
        {
            return this._data;
        }

        /// <summary>
        /// Same effect as the Data setter, but value.GameData is read after the field is written.
        /// </summary>
        public void SetItemData(CandidateGameData value)
        {
            this._data = value;
            this._item.SetDisp(this._clubNo, value.GameData);
        }

        public void SetDisplayData(CandidateGameData value)
        {
            this._data = value;
            this._item.SetDisp(this._clubNo, value.GameData);
        }

        public void SetBoundData(CandidateGameData value)
        {
            this._data = value;
            this._item.SetDisp(this._clubNo, value.GameData);
        }

        public CandidateGameData GetSelectedData()
        {
            return this._data;
        }

        public CandidateGameData GetDisplayData()
        {
            return this._data;
        }

        public CandidateGameData GetGameData()
        {
            return this._data;
        }

        public void SetSelectedData(CandidateGameData value)
        {
            this._data = value;
            this._item.SetDisp(this._clubNo, value.GameData);
        }

        /// <summary>
        /// Stores the value and draws it through SetDisp, like SetSelectedData.
        /// </summary>
        public void SetAlternateDisplayData(CandidateGameData value)
        {
            this._data = value;
            this._item.SetDisp(this._clubNo, value.GameData);
        }

        public CandidateGameData GetStoredData()
        {
            return this._data;
        }

        public CandidateGameData GetCachedData()
        {
            return this._data;
        }

        public void SetStoredData(CandidateGameData value)
        {
            this._data = value;
            this._item.SetDisp(this._clubNo, value.GameData);
        }

        /// <summary>
        /// Base handling runs first, then the club number is copied for later draws.
        /// </summary>
        protected override void ApplyDataContext(SelectableItemViewModel viewModel)
        {
            base.ApplyDataContext(viewModel);
            this._clubNo = viewModel.Club.ClubNo;
        }

        protected override void BindRowFields(BindingSet<ViewBase<SelectableItemViewModel>, SelectableItemViewModel> bindingSet)
        {
            bindingSet.Bind(this._selectButton).For(v => v.onClick).To(vm => vm.ClickCommand);
            bindingSet.Bind(this._selectGo).For(v => v.Active).To(vm => vm.IsSelect).OneWay();
            // This binding drives the Data setter, so each view model Data change redraws the row.
            bindingSet.Bind(this).For(v => v.Data).To(vm => vm.Data).OneWay();
        }
    }
}
