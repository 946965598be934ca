/*
 * Holds a serialized StoneColor and, when OnThemeChange runs, passes it to every ColorThemeChange
 * component under this object, inactive ones included.
 */
using RALVEREL;
using UnityEngine;

namespace AlraNo.Script.Core.UI.ColorTheme
{
    public class ColorThemePopup: UIMonoBehaviour
    {
        [SerializeField] StoneColor _theme;
        public StoneColor Theme => _theme;
        
        void OnThemeChange()
        {
            var themeChanges = GetComponentsInChildren<ColorThemeChange>(true);

            for (int i = 0; i < themeChanges.Length; i++)
            {
                themeChanges[i].Change(_theme);
            }
        }
    }
}
