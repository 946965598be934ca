/*
 * Holds the inspector-assigned references for a club access-restriction panel: guide, reset and
 * restrict-all buttons for ring games and for tournaments, one restriction item per game type, a
 * free-role toggle beside the MTT item, and a confirm button. Other code reads these public fields
 * directly, and ItemList gathers the seven restriction items so callers can loop over them.
 */
namespace RALVEREL
{
    using System;

    using DG.Tweening;

    using UnityEngine;
    using UnityEngine.UI;

    using Loxodon.Framework.Views;


    
    public class LobbyClubRestrictAccessPanelViewHolder : MonoBehaviour
    {

        
        #region SerializeField

        // Ring
        [Header("Ring")]
        [SerializeField] public Button ButtonGuideRing;
        [SerializeField] public Button ButtonResetRing;
        [SerializeField] public Button ButtonRestrictAllRing;

        [Space]
        [SerializeField] public LobbyClubRestrictAccessItem NoLimitHoldem;
        [SerializeField] public LobbyClubRestrictAccessItem PotLimitOmaha;
        [SerializeField] public LobbyClubRestrictAccessItem PotLimitOmahaFive;
        [SerializeField] public LobbyClubRestrictAccessItem PotLimitOmahaSix;
        [SerializeField] public LobbyClubRestrictAccessItem ShortDeck;


        // Tournament
        [Header("Tournament")]
        [SerializeField] public Button ButtonGuideTour;
        [SerializeField] public Button ButtonResetTour;
        [SerializeField] public Button ButtonRestrictAllTour;

        [Space]
        [SerializeField] public LobbyClubRestrictAccessItem Mtt;
        [SerializeField] public ToggleEffect2 ToggleMttFreeRole;

        [SerializeField] public LobbyClubRestrictAccessItem Sng;


        // button confirm
        [Space]
        [SerializeField] public Button ButtonConfirm;
        #endregion 

        
        #region SerilaizedField Array
        /// <summary>
        /// Builds a new array on every read, so changing the returned array never changes the
        /// fields. The order is fixed: the five ring-game items first, then Mtt and Sng.
        /// </summary>
        public LobbyClubRestrictAccessItem[] ItemList
        {
            get
            {
                return new LobbyClubRestrictAccessItem[]
                {
                    NoLimitHoldem, PotLimitOmaha, PotLimitOmahaFive, PotLimitOmahaSix, ShortDeck, Mtt, Sng
                };
            }
        }
        #endregion
    }
}
