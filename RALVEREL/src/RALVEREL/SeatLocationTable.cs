/*
 * Keeps one SeatLocationGroup per TableSize and shows only the one matching the chosen ring type.
 */
using System.Linq;
using UnityEngine;

namespace RALVEREL
{
    public class SeatLocationTable : MonoBehaviour
    {
        [SerializeField] public SeatLocationGroup[] Groups;
        public SeatLocationGroup SelectGroup(TableSize ringType)
        {
            foreach (var item in Groups)
            {
                item.gameObject.SetActive(ringType == item.RingType);
            }
            // Groups are toggled first; First then throws InvalidOperationException if no group
            // has this RingType.
            return Groups.First(x => x.RingType == ringType);
        }
        public void Load(DeckType deckType)
        {
            foreach (var item in Groups)
            {
                item.Load(deckType);
            }
        }
    }
}
