/*
 * Restarts a coin particle effect each time the component is enabled, sizing the emitters to the
 * rect first; disabling or waking the component only deactivates the particle root.
 */
using UnityEngine;

namespace RALVEREL.Coins
{
    public class CoinDrop : MonoBehaviour
    {
        [SerializeField] private RectTransform _rectTransform;
        [SerializeField] private GameObject _particleRoot;
        [SerializeField] private ParticleSystem[] _particles;

        private void OnEnable()
        {
            float radius = _rectTransform.rect.width * 0.5f;
            // Deactivating first means TryStartParticle always finds the root off and switches it
            // back on.
            OnDisable();
            foreach (var particle in _particles)
            {
                var shape = particle.shape;
                // Systems whose shape module is off keep their radius; a rect 200 wide gives
                // radius 100.
                if (shape.enabled)
                {
                    shape.radius = radius;
                }
            }

            TryStartParticle();
        }

        private void OnDisable()
        {
            OnStopParticle();
        }

        private void OnStopParticle()
        {
            if (_particleRoot && _particleRoot.activeSelf)
            {
                _particleRoot.SetActive(false);
            }
        }

        private void Awake()
        {
            OnStopParticle();
        }

        private void TryStartParticle()
        {
            if (_particleRoot && !_particleRoot.activeSelf)
            {
                _particleRoot.SetActive(true);
            }
        }
    }
}
