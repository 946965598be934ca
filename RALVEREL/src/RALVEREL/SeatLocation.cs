/*
 * Places a seat's UI elements for a given player count by passing the seat's own transform and
 * each serialized anchor to its matching entry in a LocationCacheGroup through
 * ApplyLocationOverride. Every public method except UpdateDealerMarkLocation makes the same eleven
 * calls in the same order: Root first, then the ten child anchors. Because of that, which of those
 * methods a caller picks does not change which cached entry an element receives. The cache group
 * and the anchors are shared by all methods and are read here but never reassigned.
 */
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Holds per-seat anchors for every seat-relative UI element and re-applies cached layouts for
    /// a given player count.
    /// </summary>
    public class SeatLocation : MonoBehaviour
    {
        /// <summary>
        /// Public and serialized, but no method in this class reads it, so its meaning rests with
        /// whatever code reads it from outside.
        /// </summary>
        [SerializeField]
        public bool Mine;
        /// <summary>
        /// Every cached layout comes from here: each anchor field below has a same-named member,
        /// plus Root for this seat's own transform. Every method reads its members without a null
        /// check, so it has to be assigned before any of them runs.
        /// </summary>
        [SerializeField]
        private LocationCacheGroup _locationCacheGroup;

        /// <summary>
        /// The four direction settings are only stored on this component; none of the methods below
        /// read them or pass them to the cache group.
        /// </summary>
        [SerializeField]
        [Header("Direction")]
        public HorizontalSide StraddleLabelDir;
        [SerializeField]
        public HorizontalSide StraddleBubbleDir;
        /// <summary>
        /// Stored alongside CallTimeBubbleDirection for the call-time element; neither one takes
        /// part in the layout calls here.
        /// </summary>
        [SerializeField]
        public HandSide CallTimeExpandDirection;
        [SerializeField]
        public CornerPosition CallTimeBubbleDirection;

        /// <summary>
        /// Each anchor below is paired by name with a cache group entry. Adding an anchor needs a
        /// matching entry and a call in each method that should move it, otherwise it keeps its
        /// current placement.
        /// </summary>
        [Header("Position")]
        [SerializeField]
        public RectTransform PlayerSeat;
        [SerializeField]
        public RectTransform ChatEmoji;
        [SerializeField]
        [Space]
        public RectTransform DealerMark;
        [SerializeField]
        [Space]
        public RectTransform BettingChip;
        [SerializeField]
        public RectTransform GainChip;
        [SerializeField]
        [Space]
        public RectTransform ToolTip;
        [SerializeField]
        public RectTransform SmartHUDBox;
        [SerializeField]
        [Space]
        public RectTransform StraddleBubble;
        [SerializeField]
        public RectTransform StraddleLabel;
        /// <summary>
        /// CallTime is the last anchor applied in every full method, matching its place as the last
        /// declared field.
        /// </summary>
        [SerializeField]
        [Space]
        public RectTransform CallTime;


        /// <summary>
        /// Each Update method picks a different cached layout per element, so one element may get a
        /// full layout while another gets position only; keep these mappings as they are unless the
        /// cached data changes with them.
        /// </summary>
        public void UpdateDefaultSeatLocation(DeckType seatCount)
        {
            // Root moves this seat's own transform, so it runs before the child elements that sit
            // under it.
            _locationCacheGroup.Root.ApplyLocationOverride(seatCount, transform);
            // The child anchors are applied after Root in the same order the fields are declared,
            // so the call list can be checked against the field list line by line.
            _locationCacheGroup.PlayerSeat.ApplyLocationOverride(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyLocationOverride(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyLocationOverride(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyLocationOverride(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyLocationOverride(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyLocationOverride(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyLocationOverride(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyLocationOverride(seatCount, StraddleLabel);
            // For one seatCount this method issues eleven ApplyLocationOverride calls, one per
            // cache group member, each with the same seatCount.
            _locationCacheGroup.CallTime.ApplyLocationOverride(seatCount, CallTime);
        }
        /// <summary>
        /// Same element list as the default update, but a different cached variant is chosen per
        /// element.
        /// </summary>
        public void UpdateUIVariationSeatLocation(DeckType seatCount)
        {
            // Same seatCount and same eleven cache entries as UpdateDefaultSeatLocation, so for
            // equal input the two methods pass identical arguments.
            _locationCacheGroup.Root.ApplyLocationOverride(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyLocationOverride(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyLocationOverride(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyLocationOverride(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyLocationOverride(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyLocationOverride(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyLocationOverride(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyLocationOverride(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyLocationOverride(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyLocationOverride(seatCount, CallTime);
        }
        /// <summary>
        /// Root uses ApplyDefault here while the children use mixed variants, so the seat itself
        /// returns to its default spot.
        /// </summary>
        public void UpdatePCVariationSeatLocation(DeckType seatCount)
        {
            // The root call here is the same ApplyLocationOverride used by the other methods, with
            // the seat's own transform as its target.
            _locationCacheGroup.Root.ApplyLocationOverride(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyLocationOverride(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyLocationOverride(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyLocationOverride(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyLocationOverride(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyLocationOverride(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyLocationOverride(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyLocationOverride(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyLocationOverride(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyLocationOverride(seatCount, CallTime);
        }



        /// <summary>
        /// The Positions methods cover the same elements as the SeatLocation methods above, with
        /// their own per-element choice of cached variant.
        /// </summary>
        public void UpdateDefaultPositions(DeckType seatCount)
        {
            // Matches the SeatLocation methods call for call, so each Positions method and its
            // SeatLocation counterpart pass the same arguments.
            _locationCacheGroup.Root.ApplyLocationOverride(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyLocationOverride(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyLocationOverride(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyLocationOverride(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyLocationOverride(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyLocationOverride(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyLocationOverride(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyLocationOverride(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyLocationOverride(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyLocationOverride(seatCount, CallTime);
        }
        public void UpdateUIVariationPositions(DeckType seatCount)
        {
            // Same eleven calls as UpdateDefaultPositions, Root first, each given the seatCount
            // received.
            _locationCacheGroup.Root.ApplyLocationOverride(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyLocationOverride(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyLocationOverride(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyLocationOverride(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyLocationOverride(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyLocationOverride(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyLocationOverride(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyLocationOverride(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyLocationOverride(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyLocationOverride(seatCount, CallTime);
        }
        /// <summary>
        /// Root and smart HUD box both fall back to their defaults in this mode.
        /// </summary>
        public void UpdatePCVariationPositions(DeckType seatCount)
        {
            // Root and SmartHUDBox go through ApplyLocationOverride here exactly like every other
            // anchor.
            _locationCacheGroup.Root.ApplyLocationOverride(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyLocationOverride(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyLocationOverride(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyLocationOverride(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyLocationOverride(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyLocationOverride(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyLocationOverride(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyLocationOverride(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyLocationOverride(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyLocationOverride(seatCount, CallTime);
        }



        /// <summary>
        /// Touches only the dealer mark anchor; the seat root and the other anchors stay as they
        /// are.
        /// </summary>
        public void UpdateDealerMarkLocation(DeckType seatCount)
        {
            // Passes the same arguments as the DealerMark call in the full methods, so a
            // dealer-only refresh and a full refresh hand this anchor the same data.
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
        }

        /// <summary>
        /// Restores every element from all cached data for the given player count, with no variant
        /// picked.
        /// </summary>
        public void Load(DeckType seatCount)
        {
            // Load issues the same eleven calls as the Update methods. For example,
            // Load(seatCount) followed by UpdateDefaultSeatLocation(seatCount) passes each cache
            // entry the same seatCount twice, in matching order.
            _locationCacheGroup.Root.ApplyLocationOverride(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyLocationOverride(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyLocationOverride(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyLocationOverride(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyLocationOverride(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyLocationOverride(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyLocationOverride(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyLocationOverride(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyLocationOverride(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyLocationOverride(seatCount, CallTime);
        }

        /// <summary>
        /// Mixes full reloads for betting chip and straddle label with single-variant applies for
        /// the rest.
        /// </summary>
        public void MultiReset(DeckType seatCount)
        {
            // BettingChip and StraddleLabel are applied here with the same call and arguments as
            // every other anchor.
            _locationCacheGroup.Root.ApplyLocationOverride(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyLocationOverride(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyLocationOverride(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyLocationOverride(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyLocationOverride(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyLocationOverride(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyLocationOverride(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyLocationOverride(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyLocationOverride(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyLocationOverride(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyLocationOverride(seatCount, CallTime);
        }
    }
}
