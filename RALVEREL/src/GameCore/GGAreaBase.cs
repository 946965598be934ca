/*
 * Exposes a serialized title Text through a read-only property.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGAreaBase : UIMonoBehaviour
    {
        [SerializeField] Text _title;

        public Text TitleText
        {
            get { return _title; }
        }
    }
}
