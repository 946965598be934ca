/*
 * Defines an editor-created asset that holds the UI's colors and gradient effects, grouped by game
 * type, download state, tournament status, theme element and similar keys. It has no behaviour of
 * its own: other code reads its public fields after the asset is assigned in the inspector. Most
 * groups are lists of small serializable entries that pair an enum value with a color or gradient,
 * so nothing here enforces one entry per key. A list can hold duplicates or leave a key out.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RALVEREL
{
    /// <summary>
    /// Adds a Create menu entry so the asset can be made in the editor, and the order value sets
    /// where that entry sits among the others.
    /// </summary>
    [CreateAssetMenu(fileName = "ColorTable", menuName = "ScriptableObjects/ColorTable", order = 100)]
    public class ColorTableObject : ScriptableObject
    {
        public Color win;
        public Color loss;
        public Color currency;

        /// <summary>
        /// Inserts 10 pixels of inspector spacing, which visually separates the hand-history colors
        /// from the result colors above.
        /// </summary>
        [Space(10)]
        public Color handHistoryPlus;
        public Color handHistoryMinus;
        public Color handHistoryDraw;
        
        /// <summary>
        /// Holds one button color per login provider; a provider without an entry has no color
        /// stored here.
        /// </summary>
        public SerializableDictionary<LoginProvider, Color> AccountLinkageButton;
        
        /// <summary>
        /// Pairs a table type with the gradient for its game label; entries are matched by _type.
        /// </summary>
        [System.Serializable]
        public class GameLabel
        {
            public TableTypeId _type;
            public MPUIKIT.GradientEffect _gradient;
        }
        
        public List<GameLabel> _gameLabels;

        [System.Serializable]
        public class GameState
        {
            public DownloadStatus _type;
            public MPUIKIT.GradientEffect _gradient;
        }
        
        public List<GameState> _gameStates;

        /// <summary>
        /// Holds a white and a black variant of one gradient, so callers can pick the variant that
        /// matches the active theme.
        /// </summary>
        [System.Serializable]
        public class ThemeGradient
        {
            public MPUIKIT.GradientEffect _white;
            public MPUIKIT.GradientEffect _black;
        }

        public SerializableDictionary<TournamentDetailPanel.TournamentStatus, ThemeGradient> _tourStatusTheme;
        public SerializableDictionary<BlindEndOfDayLine, ThemeGradient> _gradientTheme;
        
        /// <summary>
        /// Lists the timer sliders that get their own gradient through _etcStates.
        /// </summary>
        public enum EtcStateType
        {
            TimeSlider,
            TimeBankSlider,
        }

        [System.Serializable]
        public class EtcState
        {
            public EtcStateType _type;
            public MPUIKIT.GradientEffect _gradient;
        }
        public List<EtcState> _etcStates;
     
        /// <summary>
        /// Lists the miscellaneous elements that take a plain color through _etcColor rather than a
        /// gradient.
        /// </summary>
        public enum EtcColorType
        {
            CardDisable,
            MultiButtonNlh,
            MultiButtonPlo,
            MultiButtonSixPlus,
            MultiButtonFinalStage,
            MultiButtonPublic,
            MultiButtonPublicFinal,
            MultiButtonBounty
        }

        [System.Serializable]
        public class EtcColor
        {
            public EtcColorType _type;
            public Color _color;
        }
        public List<EtcColor> _etcColor;
        
        [System.Serializable]
        public class LabelTag
        {
            public Color _tag;
            public Color _innerText;
            public Color _line;
            public MPUIKIT.GradientEffect GradientEffect;
        }

        public List<LabelTag> _labelTags;
        
        /// <summary>
        /// The field initializers make a newly added entry start as pure white and pure black until
        /// it is edited.
        /// </summary>
        [System.Serializable]
        public class ThemeColor
        {
            public Color White = Color.white;
            public Color Black = Color.black;
        }
        
        /// <summary>
        /// Both theme tables map an element key to a white and black color pair, one keyed by
        /// UiThemeElement and the other by UiElementId.
        /// </summary>
        public SerializableDictionary<UiThemeElement, ThemeColor> _themePopup;
        public SerializableDictionary<UiElementId, ThemeColor> _themePopup2;

        private const string ThemeColorFile = "Assets/Resources/Color/ThemeColor.csv";
        private const string EnumPathFile   = "Assets/AlraNo/Script/Core/UI/ColorTheme/ColorPopup.cs";
    }
}
