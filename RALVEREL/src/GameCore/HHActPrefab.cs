/*
 * ScriptableObject asset, created from the asset menu, holding pairs of table action types and
 * prefabs.
 */
using UnityEngine;

namespace RALVEREL
{
    [CreateAssetMenu(fileName = "HHActPrefab", menuName = "ScriptableObjects/HHActPrefab", order = 100)]
    public class HHActPrefab : ScriptableObject
    {
        [SerializeField]public  Pair<TableActionType,GameObject>[] Prefabs;
    }
}
