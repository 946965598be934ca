/*
 * Wraps a serialized array of GameObjects, giving indexed access and a way to switch all of them
 * on or off together.
 */
namespace RALVEREL
{
    using UnityEngine;

    [System.Serializable]
    public class GameObjectGroup
    {
	[SerializeField] private GameObject[] _gameObjects;

	public GameObject this[int index] => _gameObjects[index];

	public void SetAllActiveForEach(bool active)
	{
	    foreach(var item in _gameObjects)
	    {
		// Objects already in the requested state are skipped, so SetActive is called only on the
		// ones that change.
		if(item.activeSelf != active)
		{
		    item.SetActive(active);
		}
	    }
	}
    }
}
