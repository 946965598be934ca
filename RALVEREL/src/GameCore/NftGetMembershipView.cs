/*
 * Empty view component that adds nothing to UIMonoBehaviour.
 */
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class NftGetMembershipView : UIMonoBehaviour
    {
    }
}
