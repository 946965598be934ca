/*
 * Holds the seat locations for one table size and applies a single operation to all of them in one
 * pass. The operations are scaling their local positions, loading them for a deck alignment, or
 * moving their dealer marks for that alignment.
 */
using UnityEngine;

namespace RALVEREL
{
    public class SeatLocationGroup : UIMonoBehaviour
    {
        [SerializeField]
        public TableSize RingType;

        [SerializeField] SeatLocation[] _settings = null;
        
        public int Length { get { return _settings.Length; } }

        public SeatLocation[] All { get { return _settings; } }

        /// <summary>
        /// Indexes straight into the serialized array, so tseat_num must be 0 to Length - 1.
        /// </summary>
        public SeatLocation this[int tseat_num] { get { return _settings[tseat_num]; } }

        public void UpdateScale(float scale)
        {
            foreach (var locationinfo in _settings)
            {
                // Scaling multiplies the current position, so repeated calls compound, and z is
                // forced to 0.
                locationinfo.transform.localPosition = new Vector3(locationinfo.transform.localPosition.x * scale, locationinfo.transform.localPosition.y * scale, 0);
            }
        }

        public void Load(DeckType lineAllignment)
        {
            foreach (var locationinfo in _settings)
            {
                locationinfo.Load(lineAllignment);
            }
        }

        public void SaveSeats(DeckType lineAllignment)
        {
            foreach (var locationinfo in _settings)
            {
                // Moves each seat's dealer mark to its place for the given alignment.
                locationinfo.UpdateDealerMarkLocation(lineAllignment);
            }
        }
    }

}
