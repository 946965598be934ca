/*
 * Keeps spare GameObjects cloned from one origin and hands out their T component. Acquire reuses a
 * pooled object when one exists and instantiates a new one only when the bag is empty. Every
 * return-style method just adds the object back, and both destroy methods empty the bag.
 */
using System.Collections.Concurrent;
using UnityEngine;

public class ObjectPool<T> where T : Component
{
    private GameObject _origin;

    private ConcurrentBag<GameObject> _goBag = new ConcurrentBag<GameObject>();

    public ObjectPool(GameObject origin)
    {
        _origin = origin;
    }

    public void DestroyPooledObjects()
    {
        while(_goBag.TryTake(out var go))
        {
            GameObject.Destroy(go);
        }
    }

    public void ReturnObject(GameObject go)
    {
        _goBag.Add(go);
    }

    public void RecycleObject(GameObject go)
    {
        _goBag.Add(go);
    }

    public void DestroyAllPooledObjects()
    {
        while (_goBag.TryTake(out var go))
        {
            GameObject.Destroy(go);
        }
    }

    public void PushObject(GameObject go)
    {
        _goBag.Add(go);
    }

    public void StoreObject(GameObject go)
    {
        _goBag.Add(go);
    }

    public void ReturnInstance(GameObject go)
    {
        _goBag.Add(go);
    }

    public void RecycleInstance(GameObject go)
    {
        _goBag.Add(go);
    }

    public void PushInstance(GameObject go)
    {
        _goBag.Add(go);
    }

    public void StoreInstance(GameObject go)
    {
        _goBag.Add(go);
    }

    public T Acquire(Transform parent)
    {
        GameObject go;
        // Only fresh clones are parented, scaled to one and moved to local zero. A reused object
        // keeps its previous parent and transform, and nothing here activates or deactivates it.
        // Adding the same object twice stores it twice.
        if(_goBag.TryTake(out go) == false)
        {
            go = GameObject.Instantiate(_origin);
            var tr = go.transform;
            tr.SetParent(parent);
            tr.localScale = Vector3.one;
            tr.localPosition = Vector3.zero;
        }
        return go.GetComponent<T>();
    }
}
