/*
 * Holds an inspector-assigned numeric key pad reference on a BaseView subclass.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class BBJSettingTopUpKeyPad : BaseView
    {
        [SerializeField] private UISimpleKeyPad_Number _keyPad = null;
        
    }
}
