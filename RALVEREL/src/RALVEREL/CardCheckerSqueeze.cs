/*
 * Holds one UICardSqueeze reference and adds no behaviour of its own.
 */
using UnityEngine;

namespace RALVEREL
{
    public class CardCheckerSqueeze : UIMonoBehaviour
    {
        public UICardSqueeze Squeeze;
    }
}
