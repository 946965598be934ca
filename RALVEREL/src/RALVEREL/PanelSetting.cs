using System;

namespace RALVEREL
{
    /// <summary>
    /// One entry of a panel group, set in the inspector: the panel shown for a step.
    /// </summary>
    [Serializable]
    public class PanelSetting<TPanel, TStep>
    {
        public TPanel Panel;
        public TStep Step;
    }
}
