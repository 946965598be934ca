/*
 * A view bound to PlayerStatsViewModel that holds a serialized UI Text reference.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDAvailableBalanceView : ViewBase<PlayerStatsViewModel>
    {
        #region Fields

        [SerializeField] private Text _text;

        #endregion
    }
}
