// Stand-in for Coffee UI Soft Mask (Coffee.UISoftMask): SoftMask, a mask component; masking and rendering do nothing here.
using UnityEngine.EventSystems;

namespace Coffee.UISoftMask
{
    public class SoftMask : UIBehaviour
    {
    }
}
