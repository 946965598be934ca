// Stand-in for the Loxodon Framework (Loxodon.Framework.Views): the base of bound views.
using UnityEngine;

namespace Loxodon.Framework.Views
{
    public class UIView : MonoBehaviour
    {
    }
}
