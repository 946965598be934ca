// Stand-in for TextMeshPro (TMPro): TMP_InputField; the game only declares a field of this type.
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable
    {
    }
}
