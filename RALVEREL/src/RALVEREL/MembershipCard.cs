/*
 * Chooses which of three card graphics is visible for a ticket tier. Every method compares the
 * given tier with a fixed tier for each graphic and turns that graphic on only on a match. Any
 * graphic that UnityExtensions.IsValid rejects is left untouched. The methods differ only in which
 * tier each graphic is matched against, so several graphics can show at once, or none.
 */
using UnityEngine;
using UnityEngine.UI;
namespace RALVEREL
{
    public class MembershipCard : MonoBehaviour
    {
        [SerializeField] private GameObject _get;
        [SerializeField] private GameObject _standard;
        [SerializeField] private GameObject _platinum;

        /// <summary>
        /// With standard, both the standard and platinum graphics show. With platinum, nothing
        /// shows.
        /// </summary>
        public void SetDispNoneStandard(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.none);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == TicketTier.standard);
        }
        /// <summary>
        /// With none, both get and standard show. Platinum shows only for the tier value cast from
        /// 5.
        /// </summary>
        public void SetDispWithPlatinumFive(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.none);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.none);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == (TicketTier)5);
        }
        /// <summary>
        /// With none, get and standard show. With standard, platinum shows on its own.
        /// </summary>
        public void SetDispNoneGetStandardPlatinum(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.none);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.none);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == TicketTier.standard);
        }
        /// <summary>
        /// With standard, get and standard show. With none, platinum shows on its own.
        /// </summary>
        public void SetDispStandardGetNonePlatinum(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == TicketTier.none);
        }
        /// <summary>
        /// With standard, only get shows. With none, both standard and platinum show.
        /// </summary>
        public void SetDispGetStandardOnly(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.none);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == TicketTier.none);
        }
        /// <summary>
        /// Each graphic matches a different tier here: none shows get, standard shows standard, and
        /// platinum shows platinum. Any other tier, such as diamond, hides all three.
        /// </summary>
        public void SetDisp(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.none);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == TicketTier.platinum);
        }
        /// <summary>
        /// The comparisons are the same as in SetDispNoneStandard, so both give identical results
        /// for every tier.
        /// </summary>
        public void SetDispWithStandardDual(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.none);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == TicketTier.standard);
        }
        /// <summary>
        /// With standard, get and standard show. With diamond, platinum shows on its own.
        /// </summary>
        public void SetDispDiamondPlatinum(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == TicketTier.diamond);
        }
        /// <summary>
        /// Platinum shows only for the tier value cast from 6. With standard, get and standard
        /// show.
        /// </summary>
        public void SetDispWithPlatinumSix(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == (TicketTier)6);
        }
        /// <summary>
        /// All three graphics follow one test: standard shows every one, and any other tier hides
        /// them all.
        /// </summary>
        public void SetDispAllStandard(TicketTier level)
        {
            if (UnityExtensions.IsValid(_get)) _get.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_standard)) _standard.SetActive(level == TicketTier.standard);
            if (UnityExtensions.IsValid(_platinum)) _platinum.SetActive(level == TicketTier.standard);
        }
    }
}
