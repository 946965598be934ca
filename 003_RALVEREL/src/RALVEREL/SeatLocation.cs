using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// Holds per-seat anchors for every seat-relative UI element and re-applies cached layouts for
    /// a given player count.
    /// </summary>
    public class SeatLocation : MonoBehaviour
    {
        [SerializeField]
        public bool Mine;
        [SerializeField]
        private LocationCacheGroup _locationCacheGroup;

        [SerializeField]
        [Header("Direction")]
        public HorizontalSide StraddleLabelDir;
        [SerializeField]
        public HorizontalSide StraddleBubbleDir;
        [SerializeField]
        public HandSide CallTimeExpandDirection;
        [SerializeField]
        public CornerPosition CallTimeBubbleDirection;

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
            _locationCacheGroup.Root.ApplyPCVariationPosition(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyPCVariationPosition(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyPCVariationPosition(seatCount, ChatEmoji);
            // Dealer mark, betting chip, straddle label and call time use ApplyMulti here, unlike
            // the other elements.
            _locationCacheGroup.DealerMark.ApplyMulti(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyMulti(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyDefaultPosition(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyDefault(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyPCVariationPosition(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyPCVariationPosition(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyMulti(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyMulti(seatCount, CallTime);
        }
        /// <summary>
        /// Same element list as the default update, but a different cached variant is chosen per
        /// element.
        /// </summary>
        public void UpdateUIVariationSeatLocation(DeckType seatCount)
        {
            _locationCacheGroup.Root.ApplyMulti(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyPCVariation(seatCount, PlayerSeat);
            // LoadAll restores every cached value for the chat emoji instead of a single
            // variation.
            _locationCacheGroup.ChatEmoji.LoadAll(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyDefaultPosition(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyUIVariationPosition(seatCount, BettingChip);
            _locationCacheGroup.GainChip.LoadAll(seatCount, GainChip);
            _locationCacheGroup.ToolTip.LoadAll(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyDefaultPosition(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.LoadAll(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyPCVariationPosition(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyMulti(seatCount, CallTime);
        }
        /// <summary>
        /// Root uses ApplyDefault here while the children use mixed variants, so the seat itself
        /// returns to its default spot.
        /// </summary>
        public void UpdatePCVariationSeatLocation(DeckType seatCount)
        {
            _locationCacheGroup.Root.ApplyDefault(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyUIVariationPosition(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyUIVariation(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyDefault(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyUIVariation(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyMulti(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyPCVariationPosition(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyDefaultPosition(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyPCVariationPosition(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyDefaultPosition(seatCount, StraddleLabel);
            // Call time is fully reloaded here, unlike the other two seat-location updates.
            _locationCacheGroup.CallTime.LoadAll(seatCount, CallTime);
        }



        /// <summary>
        /// The Positions methods cover the same elements as the SeatLocation methods above, with
        /// their own per-element choice of cached variant.
        /// </summary>
        public void UpdateDefaultPositions(DeckType seatCount)
        {
            _locationCacheGroup.Root.ApplyPCVariation(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyUIVariation(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyPCVariationPosition(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyPCVariationPosition(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyPCVariationPosition(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyDefault(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyPCVariationPosition(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyUIVariation(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyUIVariation(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyMulti(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyUIVariation(seatCount, CallTime);
        }
        public void UpdateUIVariationPositions(DeckType seatCount)
        {
            _locationCacheGroup.Root.ApplyDefault(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyMulti(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyDefault(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyPCVariation(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyUIVariation(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyMulti(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyMulti(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyMulti(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyUIVariation(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.LoadAll(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyDefault(seatCount, CallTime);
        }
        /// <summary>
        /// Root and smart HUD box both fall back to their defaults in this mode.
        /// </summary>
        public void UpdatePCVariationPositions(DeckType seatCount)
        {
            _locationCacheGroup.Root.ApplyDefault(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyPCVariationPosition(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyMulti(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyUIVariation(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.ApplyUIVariationPosition(seatCount, BettingChip);
            _locationCacheGroup.GainChip.LoadAll(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyUIVariation(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyDefault(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyDefault(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.ApplyPCVariationPosition(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyPCVariation(seatCount, CallTime);
        }



        /// <summary>
        /// Restores every element from all cached data for the given player count, with no variant
        /// picked.
        /// </summary>
        public void Load(DeckType seatCount)
        {
            _locationCacheGroup.Root.LoadAll(seatCount, transform);
            _locationCacheGroup.PlayerSeat.LoadAll(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.LoadAll(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.LoadAll(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.LoadAll(seatCount, BettingChip);
            _locationCacheGroup.GainChip.LoadAll(seatCount, GainChip);
            _locationCacheGroup.ToolTip.LoadAll(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.LoadAll(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.LoadAll(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.LoadAll(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.LoadAll(seatCount, CallTime);
        }

        /// <summary>
        /// Mixes full reloads for betting chip and straddle label with single-variant applies for
        /// the rest.
        /// </summary>
        public void MultiReset(DeckType seatCount)
        {
            _locationCacheGroup.Root.ApplyPCVariationPosition(seatCount, transform);
            _locationCacheGroup.PlayerSeat.ApplyDefault(seatCount, PlayerSeat);
            _locationCacheGroup.ChatEmoji.ApplyDefault(seatCount, ChatEmoji);
            _locationCacheGroup.DealerMark.ApplyPCVariationPosition(seatCount, DealerMark);
            _locationCacheGroup.BettingChip.LoadAll(seatCount, BettingChip);
            _locationCacheGroup.GainChip.ApplyDefault(seatCount, GainChip);
            _locationCacheGroup.ToolTip.ApplyUIVariationPosition(seatCount, ToolTip);
            _locationCacheGroup.SmartHUDBox.ApplyMulti(seatCount, SmartHUDBox);
            _locationCacheGroup.StraddleBubble.ApplyPCVariation(seatCount, StraddleBubble);
            _locationCacheGroup.StraddleLabel.LoadAll(seatCount, StraddleLabel);
            _locationCacheGroup.CallTime.ApplyPCVariation(seatCount, CallTime);
        }
    }
}
