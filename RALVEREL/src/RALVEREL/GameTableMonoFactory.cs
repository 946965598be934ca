/*
 * Creates game table views inside a panel holder and passes on that holder's panel-change events.
 * Awake picks one holder by platform (the scroll holder off Windows, the single holder on Windows)
 * and deactivates the other. Every other method goes through that holder, so Awake must run first.
 * CreateTable accepts a view model only at the holder's next free index and picks the table type
 * and prefab set from the view model's type. CreateTableInternal then adds the prefab for the
 * current layout and binds the view and the view model both ways.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace RALVEREL
{
    public class GameTableMonoFactory : UIMonoBehaviour
    {
        /// <summary>
        /// One prefab per layout: Horizontal is used on the desktop game client, Vertical
        /// everywhere else.
        /// </summary>
        [Serializable]
        public class GameTablePrefabs
        {
            public GameObject Vertical;
            public GameObject Horizontal;
        }

        [SerializeField] private GameTablePrefabs _holdem;
        [SerializeField] private GameTablePrefabs _slotCasino;

        [SerializeField] private GameTableHolderScroll _holderScroll;
        [SerializeField] private GameTableHolderSingle _holderSingle;

        private IPanelStack _holder;

        public readonly UnityEvent<int> onPanelChanged = new();

        public bool CreateTable(IPooledTableView viewModel)
        {
            if (!_holder.CanAdd()) return false;


            // Tables must be created in order: with 3 children already in the holder, only a view
            // model whose GCIndex is 3 is accepted, and a null view model or any other index
            // returns false.
            int createIndex = _holder.ChildCount;
            if (viewModel == null || viewModel.GCIndex != createIndex)
                return false;

            switch (viewModel)
            {
                case HoldemTableViewModel holdemTableInfo:
                    return CreateTableInternal<HoldemTableViewModel, HoldemGameTable>(createIndex, holdemTableInfo, _holdem);
                case CasinoGameEntry slotCasinoTableInfo:
                    return CreateTableInternal<CasinoGameEntry, SlotCasinoGameTable>(createIndex, slotCasinoTableInfo, _slotCasino);
                // View model types not listed above create nothing, yet still report success.
                default:
                    return true;
            }
        }
    
        public void Destroy(int index)
        {
            _holder.Destroy(index);
        }

        public void GoTo(int index, bool immediately)
        {
            _holder.GoTo(index, immediately);
        }

        private bool CreateTableInternal<TTableInfo, TGameTable>(int index, TTableInfo viewModel, GameTablePrefabs prefabSet)
            where TTableInfo : IPooledTableView
            where TGameTable : ITableViewBindable
        {
            var newTable = _holder.AddToBack(index, AppEnvironment.IsDesktopGameClient() ? prefabSet.Horizontal : prefabSet.Vertical);

            if (!UnityExtensions.IsValid(newTable))
                return false;

            // The view receives its view model first, then the view model is bound to the view; a
            // failed bind makes the method return false.
            var newGameTable = newTable.transform.GetComponent<TGameTable>();
            // 생성된 테이블에 viewModel 할당
            newGameTable.SetTableViewModel(viewModel);
            
            // viewModel에 View 할당
            if (!viewModel.BindViewModel(newGameTable))
                return false;

            return true;
        }
        
        private void Awake()
        {
            if (!AppEnvironment.IsWindowsPlatform())
            {
                _holder = _holderScroll;
                _holderSingle.SetActivate(false);
            }
            else
            {
                _holder = _holderSingle;
                _holderScroll.SetActivate(false);
            }

            _holder.SetActivate(true);
            // Relays the holder's panel index to this component's own onPanelChanged listeners.
            _holder.onPanelChanged.AddListener(PanelChanged);
            
        }

        private void PanelChanged(int index)
        {
            onPanelChanged?.Invoke(index);
        }
    }
}
