/*
 * Animates one seat's bet chips into a pot with DOTween. Initialize must run first, because Ready
 * and Play read the seat location it stores. Ready shows the object and places the chips at the
 * seat's betting spot. Play then slides them to the local origin, and the completion handler
 * raises onComplete with the display seat index and hides the object.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;


namespace RALVEREL
{
    public class AIIChip : UIMonoBehaviour
    {
        [SerializeField] private int _displaySeatIdx = 0;
        [SerializeField] private ChipPot _pot;

        [SerializeField] private float _playDuration = 0.3f;

        private SeatLocationGroup _group;
        private SeatLocation _location;

        private UnityEvent<int> m_Event = new UnityEvent<int>();
        public UnityEvent<int> onComplete { get { return m_Event; } set { m_Event = value; } }

        private void OnCompleteMovePot()
        {
            onComplete?.Invoke(_displaySeatIdx);
            SetActive(false);
        }

        private void Reset()
        {
            _pot = GetComponentInChildren<ChipPot>();
        }

        public void Play()
        {
            if (activeSelf == false) return;

            // Kills any running move first, so a repeated Play restarts from the betting spot
            // instead of stacking tweens.
            _pot.transform.DOKill();
            _pot.transform.position = _location.BettingChip.position;
            _pot.transform.DOLocalMove(UnityEngine.Vector3.zero, _playDuration).OnComplete(OnCompleteMovePot);
        }

        public void Ready(int seatIdx, long defaultBet, long half)
        {
            SetActive(true);
            _pot.transform.DOKill();
            _pot.transform.position = _location.BettingChip.position;
            _pot.DispChips(defaultBet, true, false, seatIdx, half);
        }

        /// <summary>
        /// Ends a running move at once, so the chips land in the pot and report as if played out.
        /// </summary>
        public void CompleteTween()
        {
            if (activeSelf == false) return;
            _pot.transform.DOKill(true);
        }

        public void Kill()
        {
            if (activeSelf == false) return;
            // Kills without completing the tween, so onComplete is not raised, unlike
            // CompleteTween.
            _pot.transform.DOKill();
            SetActive(false);
        }

        public void Initialize(SeatLocation location)
        {
            _location = location;
            // The chip object sits at the seat's gain spot, and the pot's local origin there is
            // where Play ends.
            transform.position = _location.GainChip.position;
        }
    }
}
