/*
 * Exposes a button and plays the "Open" animator trigger. The trigger hash is cached in Awake, so
 * PlayOpen relies on Awake having already run.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class RabbitHunt : UIMonoBehaviour
    {
        [SerializeField] private Button _button;
        [SerializeField] private Animator _animator;

        private int _animHashOpen;

        public Button Button { get => _button; }

        private void Awake()
        {
            _animHashOpen = Animator.StringToHash("Open");
        }

        public void PlayOpen() { _animator.SetTrigger(_animHashOpen); }
    }
}
