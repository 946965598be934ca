/*
 * Abstract base view for approving or rejecting buy-in requests. Loading the list and sending
 * decisions are left to subclasses. Entering the view resets the send index and reloads from post
 * 0. Each of the two all-buttons disables itself, then sends a decision with user number 0.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public abstract class InGameBuyInAuthorizationPanel : BaseView
    {
        [SerializeField] protected InGameBuyInAuthorizationScroll _scroll;
        [SerializeField] protected Button _approveAllButton;
        [SerializeField] protected Button _rejectAllButton;
        
        protected int _sendDataIdx = -1;
        protected int _recvDataIdx = 0; 
    
        protected long _gcKey;
        protected int _tourNo;
       
        
        public override void Init(int clubNo)
        {
            base.Init(clubNo);
            _clubNo = clubNo;
        }
        public override void Enter()
        {
            base.Enter();
            RefreshBuyInData();
        }
        /// <summary>
        /// Calls the one-argument Init first, then stores the key and tour number.
        /// </summary>
        public void Init(int clubNo, long gckKey, int tourNo)
        {
            Init(clubNo);
            _gcKey = gckKey;
            _tourNo = tourNo;
        }

        protected virtual void RefreshBuyInData()
        {
            // A null scroll data skips the reload entirely, including the index reset.
            if (null == _scroll.Data)
            {
                return;
            }
            _sendDataIdx = -1;
            ApplyBuyInList(0);
        }
        
        protected abstract void ApplyBuyInList(int post_no);

        protected virtual void Start()
        {
            _approveAllButton.onClick.AddListener(onClick_all_approve);
            _rejectAllButton.onClick.AddListener(onClick_all_reject);
        }

        private void onClick_all_approve()
        {
            // Disabled before sending so repeat taps cannot resend. Nothing shown here re-enables
            // it.
            _approveAllButton.interactable = false;
            SendBuyInDecision(true, 0);
        }
        
        private void onClick_all_reject()
        {
            _rejectAllButton.interactable = false;
            SendBuyInDecision(false, 0);
        }

        protected abstract void SendBuyInDecision(bool isApprove, long user_no);
    }
}
