/*
 * Holds the inspector references for one management list entry: its title text, button and arrow
 * object.
 */
using tortenia;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.ViewModels;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ManagementItem : UIMonoBehaviour
    {
        [SerializeField] public Text TitleText;
        [SerializeField] public Button Button;
        [SerializeField] public GameObject ArrowObj;
    }
}
