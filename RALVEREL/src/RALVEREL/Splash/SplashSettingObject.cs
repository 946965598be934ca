/*
 * Asset, creatable from the editor's Create menu, holding a prefab reference and an array of
 * splash setting groups.
 */
using UnityEngine;

namespace RALVEREL.Splash
{
	[CreateAssetMenu(fileName = "SplashSetting", menuName = "ScriptableObjects/SplashSetting", order = 100)]
	public class SplashSettingObject : ScriptableObject
	{
		[SerializeField] public GameObject prefabAim;
		[SerializeField] public SplashSettingGroup[] settingGroups;
	}
}
