/*
 * Exposes a serialized set of boards by index and shifts this element vertically by how many
 * boards are active.
 */
using System.Linq;
using UnityEngine;

namespace RALVEREL
{
    public class Boards : UIMonoBehaviour
    {
        [SerializeField] private Board[] _boards;

        [Header("Position")]
        [SerializeField] private float _posYDefault;
        [SerializeField] private float _posYDoubleBoard;

        public int Length => _boards.Length;

        public Board[] All => _boards;

        public Board this[int index] => _boards[index];

        public void UpdateBoardPosition()
        {
            // Exactly two active boards choose the double-board height; any other count, zero
            // included, uses the default.
            float posY = _boards.Count(x => x.gameObject.activeSelf) == 2 ? _posYDoubleBoard : _posYDefault;
            UiTextHelpers.SetAnchoredY(rectTransform, posY);
        }
    }
}
