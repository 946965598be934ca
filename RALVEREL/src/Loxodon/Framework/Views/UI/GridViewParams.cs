/*
 * Extends the OSA grid parameters with two public boolean settings that Unity serializes with
 * them.
 */
using System;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;

namespace Loxodon.Framework.Views.UI
{
    [Serializable]
    public class GridViewParams : GridParams
    {
        public bool contentPanelEndEdgeStationary;
        public bool keepVelocity;
    }
}
