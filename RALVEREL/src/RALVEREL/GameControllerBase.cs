/*
 * Abstract base for table-view controllers. Initialize first calls the subclass's Clear, then
 * caches the location container, prefab set and view model taken from the HoldemGameTable. Two
 * helpers clone a prefab under a parent, place it at a world position and reset its local scale
 * and rotation. SeatCount reads the seat ring's Max from the cached view model, so it depends on
 * Initialize having run.
 */
using UnityEngine;

namespace RALVEREL
{
    public abstract class GameControllerBase : MonoBehaviour, IGameTableView
    {
        #region Fields

        protected LocationContainer _locationContainer;
        protected GamePrefab        _gamePrefab;
        protected HoldemTableViewModel _tableInfo;

        #endregion

        #region Life Cycle

        public virtual void Initialize(HoldemGameTable hgt)
        {
            // Clear runs before the new table's references are stored, so at that point it still
            // sees the previous table's fields.
            Clear();

            _locationContainer = hgt.GetLocationContainer();
            _gamePrefab        = hgt.GetGamePrefab();
            _tableInfo         = hgt.ViewModel;
        }

        #endregion

        #region Create

        protected T InstantiateComponent<T>(GameObject originObj, Transform parentObj, Vector3 position) where T : Component
        {
            if (originObj == null)
                return null;

            var createObj = Instantiate(originObj, parentObj);
            if (createObj == null)
                return null;

            // The position is set in world space after parenting, while scale and rotation are
            // reset locally; the result is null if the clone has no component of type T.
            createObj.transform.position    = position;
            createObj.transform.localScale  = Vector3.one;
            createObj.transform.localRotation = Quaternion.identity;

            return createObj.GetComponent<T>();
        }
        
        protected GameObject InstantiateObject(GameObject originObj, Transform parentObj, Vector3 position)
        {
            if (originObj == null)
                return null;

            var createObj = Instantiate(originObj, parentObj);
            if (createObj == null)
                return null;

            createObj.transform.position    = position;
            createObj.transform.localScale  = Vector3.one;
            createObj.transform.localRotation = Quaternion.identity;

            return createObj;
        }
        #endregion
        
        #region Properties
        
        public int SeatCount => _tableInfo.SeatRingViewModel.Max;

        #endregion
        
        #region Interface

        public abstract void ClearStageEnd();
        public abstract void Refresh(bool isRefreshStage = false);
        public abstract void ClearAllAni();
        public abstract void Clear();

        #endregion
    }
}
