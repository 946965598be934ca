/*
 * Represents one tab in a tab group. The tab stores its own tabType and the currently selected tab
 * key, and it is on exactly when the two strings are equal. Changing either side recomputes the on
 * state, which shows or hides the check object and drives the animator's Is_On bool. In Awake, any
 * Button or Animator reference left empty in the inspector is filled from the same GameObject.
 */
using DG.Tweening;
using Loxodon.Log;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UITab : UIMonoBehaviour
    {
        #region member
        
        [SerializeField] protected GameObject checkGo;
        [SerializeField] protected Animator animator;
        /// <summary>
        /// Compared with string equality against _selectTab, so a null tabType matches a null
        /// selection.
        /// </summary>
        [SerializeField] public string tabType;
        [SerializeField] protected bool isOn;
        public Button button;
        private string _selectTab;

        #endregion
        
        #region class property
        
        /// <summary>
        /// Hashing the parameter name once avoids a string lookup on every SetBool call.
        /// </summary>
        private static readonly int On = Animator.StringToHash("Is_On");
        
        #endregion

        #region Instance Function

        public void SetTabType(string type)
        {
            tabType = type;
            // Recomputed at once, so reassigning the type can switch the tab on or off without
            // changing the selection.
            IsOn = _selectTab == type;
        }

        public void ChangeTabType(string type)
        {
            tabType = type;
            IsOn = _selectTab == type;
        }

        public void AssignTabType(string type)
        {
            tabType = type;
            SetIsOn(_selectTab == type);
        }
        
        private void Awake()
        {
            if (!button) button = GetComponent<Button>();
            if (!animator) animator = GetComponent<Animator>();
        }
        
        protected virtual void OnEnable()
        {
            if (animator) animator.SetBool(On, isOn);
        }
        
        protected virtual void RefreshAnimator()
        {
            if (animator) animator.SetBool(On, isOn);
        }
        
        private void CacheComponents()
        {
            if (!button) button = GetComponent<Button>();
            if (!animator) animator = GetComponent<Animator>();
        }
        
        protected virtual void RefreshAnimatorState()
        {
            if (animator) animator.SetBool(On, isOn);
        }
        
        protected virtual void UpdateAnimator()
        {
            if (animator) animator.SetBool(On, isOn);
        }
        
        private void FindComponents()
        {
            if (!button) button = GetComponent<Button>();
            if (!animator) animator = GetComponent<Animator>();
        }
        
        #endregion

        #region property

        public string SelectTab
        {
            get => _selectTab;
            set
            {
                _selectTab = value;

                // Example: with tabType "B", assigning "A" turns the tab off and assigning "B"
                // turns it on.
                IsOn = _selectTab == tabType;
            }
        }

        public string GetSelectTab() => _selectTab;

        public string PeekSelectTab() => _selectTab;

        public string QuerySelectTab() => _selectTab;

        public string FetchSelectTab() => _selectTab;

        public string ReadSelectTab() => _selectTab;

        public void SetSelectTab(string value)
        {
            _selectTab = value;

            IsOn = _selectTab == tabType;
        }

        public virtual bool IsOn
        {
            get => isOn;
            set
            {
                isOn = value;
                // checkGo is optional; when it is missing, only the animator reflects the state.
                if (UnityExtensions.IsValid(checkGo)) 
                    checkGo.SetActive(isOn);
                // SetBool is skipped while the animator's GameObject is inactive, and OnEnable
                // reapplies the stored value once the object becomes active.
                if (UnityExtensions.IsValid(animator) && animator.gameObject.activeInHierarchy) 
                    animator.SetBool(On, isOn);
            }
        }

        /// <summary>
        /// Has the same effect as the IsOn setter, but since both are virtual, an override of one
        /// is not applied through the other.
        /// </summary>
        public virtual void SetIsOn(bool value)
        {
            isOn = value;
            if (UnityExtensions.IsValid(checkGo)) 
                checkGo.SetActive(isOn);
            if (UnityExtensions.IsValid(animator) && animator.gameObject.activeInHierarchy) 
                animator.SetBool(On, isOn);
        }

        public virtual bool GetIsOn() => isOn;

        public virtual bool ReadIsOn() => isOn;
        
        #endregion

        public void ApplyTabType(string type)
        {
            tabType = type;
            IsOn = _selectTab == type;
        }
    }
}
