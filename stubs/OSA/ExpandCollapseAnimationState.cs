// Stand-in for OSA, Optimized ScrollView Adapter (Com.TheFallenGames.OSA.Util.Animations): the state of an item's expand or collapse animation.
using Com.TheFallenGames.OSA.Core.Data.Animations;
using UnityEngine;

namespace Com.TheFallenGames.OSA.Util.Animations
{
    public class ExpandCollapseAnimationState
    {
        public float initialExpandedAmount;
        public float targetExpandedAmount = 1f;
        public float duration = .3f;
        public int itemIndex = -1;

        readonly bool _UseUnscaledTime;
        readonly AnimationFunctionType _Function;
        readonly float _StartTime;
        bool _ForcedFinish;

        public ExpandCollapseAnimationState(bool useUnscaledTime, AnimationFunctionType function = AnimationFunctionType.SLOW_OUT)
        {
            _UseUnscaledTime = useUnscaledTime;
            _Function = function;
            _StartTime = Now;
        }

        float Now => _UseUnscaledTime ? Time.unscaledTime : Time.time;

        float Progress01
        {
            get
            {
                if (_ForcedFinish || duration <= 0f)
                    return 1f;
                return Mathf.Clamp01((Now - _StartTime) / duration);
            }
        }

        public bool IsDone => Progress01 >= 1f;

        public bool IsExpanding => targetExpandedAmount > initialExpandedAmount;

        public float CurrentExpandedAmount
        {
            get
            {
                float t = Progress01;
                if (_Function == AnimationFunctionType.SLOW_OUT)
                    t = 1f - (1f - t) * (1f - t);
                return Mathf.Lerp(initialExpandedAmount, targetExpandedAmount, t);
            }
        }

        public float CurrentExpandedAmountInverse => 1f - CurrentExpandedAmount;

        public void ForceFinish()
        {
            _ForcedFinish = true;
        }
    }
}
