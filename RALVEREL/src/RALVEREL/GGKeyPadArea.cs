/*
 * A component for an area that exposes its inspector-assigned key pad field through a read-only
 * property.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DG.Tweening;

namespace RALVEREL
{
    public class GGKeyPadArea : GGAreaBase
    {
        [SerializeField]
        GGKeyPadField _keyPadField;

        public GGKeyPadField KeyPadField { get => _keyPadField; }
    } // public class GGKeyPadArea : GGAreaBase
} // namespace RALVEREL
