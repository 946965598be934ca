/*
 * Treats a serialized list of GameObjects as one switch. Reading Active returns the activeSelf of
 * the first valid object in the list, or false if none is valid. Setting it calls SetActive only
 * on valid objects whose state differs from the new value.
 */
namespace RALVEREL {
    [System.Serializable]
    public class GameObjectsWrapper : SerializedObjectsWrapper<UnityEngine.GameObject> {
        public bool Active {
            get {
                foreach (var obj in _values) {
                    if (UnityExtensions.IsValid(obj)) {
                        return obj.activeSelf;
                    }
                }
                
                return false;
            }

            set {
                foreach (var obj in _values) {
                    if (UnityExtensions.IsValid(obj) && obj.activeSelf != value) {
                        obj.SetActive(value);
                    }
                }
            }
        }
    }
}
