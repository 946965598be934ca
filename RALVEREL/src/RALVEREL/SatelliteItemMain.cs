/*
 * Shows one open-tournament entry through one of two item views: the normal view for normal
 * tournaments and the venue view otherwise. Only the chosen view is activated, given the tour data
 * and redrawn, while the other is hidden. A null tour leaves both views as they were.
 */
using UnityEngine;
using tortenia;
namespace RALVEREL
{
    public class SatelliteItemMain : MonoBehaviour
    {
        [SerializeField]
        private SatelliteItem _normal;

        [SerializeField]
        private SatelliteItem _venue;

        public void SetDisp(int index, ClubPackets._s_open_tour_info tourInfo)
        {
            var isNormalTournament = CurrencyFactory.IsNormalTournament(tourInfo);
            if (tourInfo == null)
            {
                return;
            }

            // Exactly one of the two views is active after these two lines.
            _normal.SetActive(isNormalTournament);
            _venue.SetActive(!isNormalTournament);
            if (isNormalTournament)
            {
                _normal.SetData(tourInfo);
                _normal.SetDisp();
            }
            else
            {
                _venue.SetData(tourInfo);
                _venue.SetDisp();
            }
        }
    }
}
