/*
 * Holds per-object gizmo settings: visibility flags, a texture, one color and a GizmoType
 * category. OnDrawGizmos is empty, so this component draws nothing itself. Each Set...Color method
 * overwrites the same _color field, so the last call wins. Each Get... method returns _Type
 * unchanged.
 */
using UnityEngine;

namespace RALVEREL
{
    public class DrawGizmos : MonoBehaviour
    {
        public bool _ShowGizmo = true;
        public bool _ShowName = true;
        public Texture _Texture;
        public GizmoType _Type;

        /// <summary>
        /// This stays blue until one of the color setters is called.
        /// </summary>
        private Color _color = Color.blue;

        void OnDrawGizmos()
        {
        }

        public void SetColor(Color color)
        {
            _color = color;
        }
        public void SetGizmoColor(Color color)
        {
            _color = color;
        }
        public GizmoType GetGizmoType()
        {
            return _Type;
        }
        public void SetTintColor(Color color)
        {
            _color = color;
        }
        public void SetHighlightColor(Color color)
        {
            _color = color;
        }
        public GizmoType GetKind()
        {
            return _Type;
        }
        public void SetBorderColor(Color color)
        {
            _color = color;
        }
        public void SetFillColor(Color color)
        {
            _color = color;
        }
        public void SetLineColor(Color color)
        {
            _color = color;
        }
        public GizmoType GetShapeType()
        {
            return _Type;
        }

        public GizmoType GetVisualType()
        {
            return _Type;
        }

        /// <summary>
        /// The order of declaration fixes each member's underlying integer, starting at zero with
        /// PlayerSeatSlot.
        /// </summary>
        public enum GizmoType
        {
            PlayerSeatSlot,
            ChipSlot,
            ChipAniTransform,
            ButtonSlot,
            Chips,
            Card,
        }
    }
}
