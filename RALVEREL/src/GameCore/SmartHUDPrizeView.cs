/*
 * View for a player stats HUD panel showing prize and detail sections. Serializable groups hold
 * scene references for club prizes, public prizes, SNG details and a line chart. Setting the table
 * type shows the whole view only when PokerGameExtensions.IsTournamentOrSng accepts it. Setting
 * the detail kind picks which detail group is visible. Binding a view model also passes its prize
 * guide to the guide button.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Views;
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDPrizeView : ViewBase<PlayerStatsViewModel>
    {
        [Serializable]
        public class ClubTotalPrize
        {
            public GameObjectWrapper Go;
            public Text Text;
        }

        /// <summary>
        /// Public prize section: one item per prize kind, alternate objects for LDollar,
        /// FinalStageTicket and Stage2Ticket, and an object for when there is no prize.
        /// </summary>
        [Serializable]
        public class PublicTotalPrize
        {
            public GameObjectWrapper Go;

            public SmartHUDPublicPrizeItem LDollar;
            public GameObjectWrapper LDollarElseObj;

            public SmartHUDPublicPrizeItem FinalStageTicket;
            public GameObjectWrapper FinalStageTicketElseObj;

            public SmartHUDPublicPrizeItem Stage2Ticket;
            public GameObjectWrapper Stage2TicketElseObj;

            public SmartHUDPublicPrizeItem Stage1Ticket;

            public GameObjectWrapper NoPrize;
        }

        /// <summary>
        /// Chart group with separate Y3 and Y5 objects and the chart that draws the data.
        /// </summary>
        [Serializable]
        public class ChartDetail
        {
            public GameObjectWrapper Go;
            public GameObjectWrapper GoY3;
            public GameObjectWrapper GoY5;
            public LerpLineChart LineChart;

            private SmartHudViewModels.TourViewModel.DetailKind _detailType;
            public SmartHudViewModels.TourViewModel.DetailKind DetailType
            {
                get
                {
                    return _detailType;
                }
                // The Y3 object is shown only for ChartY3 and the Y5 object only for ChartY5; any
                // other kind hides both.
                set
                {
                    _detailType = value;
                    GoY3.Active = _detailType == SmartHudViewModels.TourViewModel.DetailKind.ChartY3;
                    GoY5.Active = _detailType == SmartHudViewModels.TourViewModel.DetailKind.ChartY5;
                }
            }
        }

        [Serializable]
        public class SNGDetail
        {
            public GameObjectWrapper Go;
            public Text PlayedText;
            public Text ITMRateText;
        }

        [SerializeField]
        private ClubTotalPrize _club;
        [SerializeField]
        private PublicTotalPrize _public;

        [SerializeField]
        private SNGDetail _sngDetail;
        [SerializeField]
        private ChartDetail _chartDetail;

        [SerializeField]
        private SmartHUDPrizeGuideButton _prizeGuidButton;

        private TableTypeId _siNo;
        /// <summary>
        /// Setting this also sets the view's own active state, true for a tournament or SNG type
        /// and false otherwise.
        /// </summary>
        public TableTypeId YesNo 
        {
            get
            {
                return _siNo;
            }
            set 
            {
                _siNo = value;
                this.SetActive(PokerGameExtensions.IsTournamentOrSng(_siNo));
            }

        }

        private SmartHudViewModels.TourViewModel.DetailKind _detailType;
        public SmartHudViewModels.TourViewModel.DetailKind DetailType
        {
            get 
            {
                return _detailType;
            }
            // At most one group shows: SNG shows the SNG group, ChartY3 or ChartY5 shows the chart
            // group, and any other kind hides both. The chart group's own DetailType is not set
            // here, so its Y3 and Y5 objects need a separate assignment.
            set 
            {
                _detailType = value;
                _sngDetail.Go.Active = _detailType == SmartHudViewModels.TourViewModel.DetailKind.SNG;
                _chartDetail.Go.Active = _detailType == SmartHudViewModels.TourViewModel.DetailKind.ChartY3 || _detailType == SmartHudViewModels.TourViewModel.DetailKind.ChartY5;
            }
        }

        protected override void ApplyDataContext(PlayerStatsViewModel viewModel)
        {
            base.ApplyDataContext(viewModel);
            // Base binding runs first; the guide button then gets the view model's PrizeGuide.
            _prizeGuidButton.SetViewModel(viewModel.PrizeGuide);
        }
    }
}
