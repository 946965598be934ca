/*
 * Declares a view component that adds nothing to its UIMonoBehaviour base.
 */
using static LiveTourPackets;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class NftExplorerView : UIMonoBehaviour
    {
    }

}
