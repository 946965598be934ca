/*
 * Hands the base GGSqueeze its shadow parent, which is assigned in the Unity inspector.
 */
using UnityEngine;

namespace AltaLor
{
    public class GGSqueezeBoard : GGSqueeze
    {
        [SerializeField]
        private RectTransform _shadowParent = null;

        protected override RectTransform ShadowParent { get { return _shadowParent; } }
    }
}
