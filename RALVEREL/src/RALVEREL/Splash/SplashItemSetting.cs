/*
 * Holds a prefab and two sprites set in the Unity inspector, and turns the prefab into request
 * handlers that spawn copies of it into a shared viewport. Each CreateFactory method builds a new
 * PrefabFactory, which at once clones the prefab into a hidden, inactive template. Handle later
 * clones that template under the viewport, resets its transform and passes the container to its
 * IAudioPlayer component.
 */
using System;
using UnityEngine;

namespace RALVEREL.Splash
{
    [Serializable]
    public class SplashItemSetting
    {
        [SerializeField]
        public GameObject prefab;

        [SerializeField]
        public Sprite listIcon;

        [SerializeField]
        public Sprite handHistoryIcon;

        /// <summary>
        /// All fifteen CreateFactory methods behave the same, and each call makes a new template,
        /// so two calls leave two hidden copies in the scene.
        /// </summary>
        public IRequestHandler CreateFactory01()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory02()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory03()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory04()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory05()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory06()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory07()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory08()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory09()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory10()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory11()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory12()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory13()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory14()
        {
            return new PrefabFactory(prefab);
        }

        public IRequestHandler CreateFactory15()
        {
            return new PrefabFactory(prefab);
        }

        private class PrefabFactory : IRequestHandler
        {
            /// <summary>
            /// Scene copy used as the template for every Handle call, so later edits to the prefab
            /// asset do not reach it.
            /// </summary>
            private GameObject _origin;

            public PrefabFactory(GameObject p)
            {
                _origin = UnityEngine.Object.Instantiate(p);
                _origin.hideFlags = HideFlags.HideInHierarchy;
                // Kept inactive so the template's scripts do not run while it waits in the scene.
                _origin.SetActive(value: false);
            }

            public IAudioPlayer Handle(SharedUiHandles container)
            {
                // The clone copies the template's inactive state, so it also starts inactive.
                GameObject gameObject = UnityEngine.Object.Instantiate(_origin);
                Transform transform = gameObject.transform;
                // SetParent keeps the world position by default, so the next lines reset the
                // transform.
                transform.SetParent(container.Viewport.transform);
                transform.localPosition = Vector3.zero;
                // eulerAngles is world-space, so rotation is zeroed in world terms rather than
                // relative to the viewport.
                transform.eulerAngles = Vector3.zero;
                transform.localScale = Vector3.one;
                IAudioPlayer component = gameObject.GetComponent<IAudioPlayer>();
                component.Construct(container);
                return component;
            }
        }
    }
}
