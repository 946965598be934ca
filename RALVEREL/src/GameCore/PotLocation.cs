/*
 * Holds RectTransforms assigned in the Inspector and hands them out by index or as the full array.
 */
using UnityEngine;

namespace RALVEREL
{
    public class PotLocation : MonoBehaviour
    {
        [SerializeField] private RectTransform[] _rectTransforms;

        public RectTransform this[int index] => _rectTransforms[index];
        public RectTransform[] All => _rectTransforms;
    }
}
