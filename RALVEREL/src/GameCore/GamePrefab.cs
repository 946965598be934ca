/*
 * Holds GameObject prefab references as a ScriptableObject asset. The references are assigned in
 * the Inspector, and the asset is created through the editor's Create menu.
 */
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// The order value places this entry within the ScriptableObjects submenu of the Create menu.
    /// </summary>
    [CreateAssetMenu(fileName = "GamePrefab", menuName = "ScriptableObjects/GamePrefab", order = 100)]
    public class GamePrefab : ScriptableObject
    {
        [SerializeField]
        public GameObject PlayerSeat;

        [SerializeField]
        public GameObject ChatEmoji;

        /// <summary>
        /// Space only adds a gap in the Inspector to group the fields below it; it does not change
        /// the data.
        /// </summary>
        [Space]
        [SerializeField]
        public GameObject DealerMark;

        [Space]
        [SerializeField]
        public GameObject Chip;

        [SerializeField]
        public GameObject Pot;

        [Space]
        [SerializeField]
        public GameObject ToolTip;

        [SerializeField]
        public GameObject SmartHUDBox;

        [Space]
        [SerializeField]
        public GameObject RabitHunt;

        [Space]
        [SerializeField]
        public GameObject CallTime;

    }
}
