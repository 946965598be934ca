using LiveTourPackets;
using MPUIKit;
using Shared;
using UnityEngine;
using UnityEngine.UI;

namespace GameCore
{
    /// <summary>
    /// View with no members of its own; all behaviour comes from UIMonoBehaviour.
    /// </summary>
    public class NftExplorerView : UIMonoBehaviour
    {
    }

}
