/*
 * Adds two serializable flags to the OSA prefab-based parameters used by list views.
 */
using Com.TheFallenGames.OSA.CustomParams;

namespace Loxodon.Framework.Views.UI
{
    [System.Serializable]
    public class ListViewParams : BaseParamsWithPrefab
    {
        public bool contentPanelEndEdgeStationary;
        public bool keepVelocity;
    }
}
