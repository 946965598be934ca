/*
 * Holds the screen anchors a table needs: seats, the pot and the card-dealing start. Initialize
 * must run before any seat lookup. It loads the seat table for the game's card-count mode, picks
 * the group for the table size and scales that group to the canvas.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LocationContainer : MonoBehaviour
    {
        [SerializeField]
        private SeatLocationTable _seatLocationTable;
        [SerializeField]
        private PotLocation _potLocation;
        [SerializeField]
        private RectTransform _cardDealingStart;
        private SeatLocationGroup _seatSeatGroup;
        /// <summary>
        /// GetSeatLocation and FindSeatLocation do the same thing: both index the group selected by
        /// Initialize.
        /// </summary>
        public SeatLocation GetSeatLocation(int seatIndex) => _seatSeatGroup[seatIndex];
        public SeatLocation FindSeatLocation(int seatIndex) => _seatSeatGroup[seatIndex];
        public void Initialize(TableSize tableSize, GameVariant2 gameType, float canvasScale)
        {
            _seatLocationTable.Load(PokerGameExtensions.GetCardCountMode(gameType));

            // Every seat accessor reads from the group chosen here.
            _seatSeatGroup = _seatLocationTable.SelectGroup(tableSize);
            _seatSeatGroup.UpdateScale(canvasScale);
        }

        public RectTransform CardDealingStart => _cardDealingStart;

        public RectTransform GetCardDealingStart() => _cardDealingStart;

        /// <summary>
        /// First throws InvalidOperationException if no seat in the group is marked Mine.
        /// </summary>
        public SeatLocation GetMyLocation() => _seatSeatGroup.All.First(x => x.Mine);

        public SeatLocationGroup SeatGroup => _seatSeatGroup;
        public SeatLocation FindMySeat() => _seatSeatGroup.All.First(x => x.Mine);
        public PotLocation Pot => _potLocation;
    }
}
