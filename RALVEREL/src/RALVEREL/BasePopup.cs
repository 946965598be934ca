/*
 * Abstract popup base that adds no members to BasePopupMonoBehaviour.
 */
using UnityEngine;



namespace RALVEREL
{
    public abstract class BasePopup : BasePopupMonoBehaviour
    {
        
    }
}
