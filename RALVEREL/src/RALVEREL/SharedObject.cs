/*
 * Allows at most one owner at a time by storing the hash code of the owner's GameObject. SetMine
 * replaces any current owner, IsMine compares hashes, and TryThrowAway clears ownership only when
 * called by the current owner.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Assertions;
using RALVEREL.UI;


namespace RALVEREL {
    /// <summary>
    ///AnyOwner can own.
    /// </summary>
    public class SharedObject : MonoBehaviour {
        int? _owner = null;



        public bool IsTaken {
            get{ return _owner.HasValue; }
        }

        public virtual void SetMine<T>(T owner) where T : MonoBehaviour {
            _owner = owner.gameObject.GetHashCode ();
        }

        public virtual bool IsMine<T>(T owner) where T : MonoBehaviour {
            // With no owner, the comparison is false.
            return _owner == owner.gameObject.GetHashCode ();
        }

        public virtual bool TryThrowAway<T>(T owner) where T : MonoBehaviour{
            if (!IsMine (owner))
                return false;

            _owner = null;
            return true;
        }
    }
}
