/*
 * Holds a serializable local pose, namely position, scale and rotation, that can be compared with
 * a LocationCache or a Transform and copied onto a Transform. Despite their different suffixes,
 * all Matches methods compute the same test and each Differs method is its exact negation.
 * Likewise every Apply method writes the three fields to the target's local position, scale and
 * rotation, and these are protected virtual, so only this class or a subclass can call or override
 * them.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class LocationData
    {
        /// <summary>
        /// The defaults give the identity pose of origin, unit scale and no rotation, so a fresh
        /// instance matches an untouched child Transform.
        /// </summary>
        [SerializeField] public Vector3 _localPosition = Vector3.zero;
        [SerializeField] public Vector3 _localScale = Vector3.one;
        [SerializeField] public Quaternion _localRotation = Quaternion.identity;

        /// <summary>
        /// Vector3 equality in Unity is approximate: a position of (1, 0, 0) against (1.000001, 0,
        /// 0) differs by 1e-6, whose square 1e-12 is below the 1e-10 threshold, so the two count as
        /// equal.
        /// </summary>
        public bool MatchesCache(LocationCache cache)
        {
            // Rotations are compared as Euler angles, which Unity reports in the range 0 to 360,
            // so a rotation of -0.01 degrees about x reads as about 359.99 and compares unequal to
            // no rotation even though the two nearly coincide.
            return _localPosition == cache._localPosition && _localScale == cache._localScale &&
                   _localRotation.eulerAngles == cache._localRotation.eulerAngles;
        }

        public bool MatchesTransformStrict(Transform target)
        {
            // Rotation is converted to Euler angles only when position and scale already match.
            if (_localPosition == target.localPosition && _localScale == target.localScale)
                return _localRotation.eulerAngles == target.localRotation.eulerAngles;

            return false;
        }

        public bool DiffersFromCache(LocationCache cache)
        {
            // True when any one of the three parts differs, which gives the same result as
            // negating MatchesCache.
            return !(_localPosition == cache._localPosition) || !(_localScale == cache._localScale) ||
                   _localRotation.eulerAngles != cache._localRotation.eulerAngles;
        }

        protected virtual void ApplyPose(Transform target)
        {
            target.localPosition = _localPosition;
            target.localScale = _localScale;
            // Setting local values places the pose relative to the target's parent.
            target.localRotation = _localRotation;
        }

        protected virtual void ApplyPoseTo(Transform target)
        {
            target.localPosition = _localPosition;
            target.localScale = _localScale;
            target.localRotation = _localRotation;
        }


        public bool DiffersFromTransform(Transform target)
        {
            // A position or scale mismatch returns true at once without looking at rotation.
            if (_localPosition == target.localPosition && _localScale == target.localScale)
                return _localRotation.eulerAngles != target.localRotation.eulerAngles;

            return true;
        }

        public bool MatchesTransformLoose(Transform target)
        {
            if (_localPosition == target.localPosition && _localScale == target.localScale)
                return _localRotation.eulerAngles == target.localRotation.eulerAngles;

            return false;
        }


        protected virtual void ApplyPoseInstant(Transform target)
        {
            target.localPosition = _localPosition;
            target.localScale = _localScale;
            target.localRotation = _localRotation;
        }

        public bool MatchesTransformExact(Transform target)
        {
            if (_localPosition == target.localPosition && _localScale == target.localScale)
                return _localRotation.eulerAngles == target.localRotation.eulerAngles;

            return false;
        }

        protected virtual void ApplyPoseSmooth(Transform target)
        {
            target.localPosition = _localPosition;
            target.localScale = _localScale;
            target.localRotation = _localRotation;
        }

        public bool MatchesCacheAlt(LocationCache cache)
        {
            return _localPosition == cache._localPosition && _localScale == cache._localScale &&
                   _localRotation.eulerAngles == cache._localRotation.eulerAngles;
        }

        protected virtual void ApplyPoseLocal(Transform target)
        {
            target.localPosition = _localPosition;
            target.localScale = _localScale;
            target.localRotation = _localRotation;
        }

        public bool DiffersFromTransformLoose(Transform target)
        {
            if (_localPosition == target.localPosition && _localScale == target.localScale)
                return _localRotation.eulerAngles != target.localRotation.eulerAngles;

            return true;
        }

        public bool DiffersFromCacheLoose(LocationCache cache)
        {
            return !(_localPosition == cache._localPosition) || !(_localScale == cache._localScale) ||
                   _localRotation.eulerAngles != cache._localRotation.eulerAngles;
        }

        public bool DiffersFromTransformStrict(Transform target)
        {
            if (_localPosition == target.localPosition && _localScale == target.localScale)
                return _localRotation.eulerAngles != target.localRotation.eulerAngles;

            return true;
        }

        public bool DiffersFromCacheStrict(LocationCache cache)
        {
            return !(_localPosition == cache._localPosition) || !(_localScale == cache._localScale) ||
                   _localRotation.eulerAngles != cache._localRotation.eulerAngles;
        }

        public bool DiffersFromTransformAlt(Transform target)
        {
            if (_localPosition == target.localPosition && _localScale == target.localScale)
                return _localRotation.eulerAngles != target.localRotation.eulerAngles;

            return true;
        }

        /// <summary>
        /// Same test as MatchesTransformStrict, MatchesTransformLoose and MatchesTransformExact.
        /// </summary>
        public bool MatchesTransform(Transform target)
        {
            if (_localPosition == target.localPosition && _localScale == target.localScale)
                return _localRotation.eulerAngles == target.localRotation.eulerAngles;

            return false;
        }

        protected virtual void ApplyPoseWorld(Transform target)
        {
            // Also writes local values, like the other Apply methods.
            target.localPosition = _localPosition;
            target.localScale = _localScale;
            target.localRotation = _localRotation;
        }
    }
}
