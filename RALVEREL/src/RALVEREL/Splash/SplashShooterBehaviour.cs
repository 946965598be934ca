/*
 * Drives a grid of table event handlers addressed by loader id and item id. Construct must run
 * first: it stores the grid and its bounds and attaches a fixed-update component. After that,
 * Play, Skip and Stop act on single cells, StopAll stops every filled cell, and each fixed update
 * is forwarded to every non-null handler.
 */
using UnityEngine;

namespace RALVEREL.Splash {
    public class SplashShooterBehaviour : MonoBehaviour, IManualUpdatable {
        private ITableEventHandler[,] _loaderMat;
        
        private int _loaderIdMax;
        private int _itemIdMax;
        
        public void Construct(ITableEventHandler[,] loaderMat) {
            _loaderMat  = loaderMat;
            
            _loaderIdMax = loaderMat.GetLength(0);
            _itemIdMax  = loaderMat.GetLength(1);

            // The component is only added if it is missing, so calling Construct again does not
            // attach a second one.
            if (gameObject.GetComponent<FixedUpdateLifeCycle>() == null) {
                gameObject.AddComponent<FixedUpdateLifeCycle>().Init(this);
            }
        }
        
        public void Play(int loaderId, int itemId, SplashTransitionRequest options) {
            // Unlike Skip, Play has no null check, so the target cell must hold a handler.
            _loaderMat[loaderId, itemId].Refresh(options);
        }

        public void Skip(int loaderId, int itemId) {
            if (_loaderMat[loaderId, itemId] != null) {
                _loaderMat[loaderId, itemId].Show();
            }
        }
        
        public void Stop(int loaderId, int itemId) {
            _loaderMat[loaderId, itemId].Reset();
            _loaderMat[loaderId, itemId].Hide();
        }
        
        public void StopAll() {
            // The loop bounds come from Construct. For example, a 3 by 4 grid visits 12 cells and
            // skips the empty ones.
            for (int loaderId = 0; loaderId < _loaderIdMax; loaderId++) {
                for (int itemId = 0; itemId < _itemIdMax; itemId++) {
                    if (_loaderMat[loaderId, itemId] != null) {
                        Stop(loaderId, itemId);
                    }
                }
            }
        }

        public void ManualFixedUpdate(float deltaTime) {
            for (int loaderId = 0; loaderId < _loaderIdMax; loaderId++) {
                for (int itemId = 0; itemId < _itemIdMax; itemId++) {
                    if (_loaderMat[loaderId, itemId] != null) {
                        _loaderMat[loaderId, itemId].ManualFixedUpdate(deltaTime);
                    }
                }
            }
        }
    }
}
