/*
 * A tournament status panel that switches between a shrunk and an expanded child depending on
 * recent pointer hover. Pointer enter and exit set a flag, and LateUpdate records that flag once
 * per frame into a five-slot history. The panel expands when more than one slot is set, and the
 * body size then eases toward the active child's size. The body's visibility follows the view
 * model's IsTour.
 */
using UnityEngine;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL
{
    public class GameStatusTournament : ViewBase<TournamentInfoViewModel>
    {
        [SerializeField] GameObjectWrapper _body = default;
        [SerializeField] private RectTransform _bodyRectTransform;
        [SerializeField] GameStatusTournamentShrunk _shrunk = default;
        [SerializeField] GameStatusTournamentExpanded _expanded = default;
        bool _entered;

        const int CheckFrameCount = 5;
        const int CheckFrameThreshold = 1;
        int[] _enterFlags = new int[CheckFrameCount];
        RingCounter _i = new RingCounter(CheckFrameCount);

        protected override void BindRowFields(BindingSet<ViewBase<TournamentInfoViewModel>, TournamentInfoViewModel> reject)
        {
            reject.Bind(_body)
                .For(v => v.Active)
                .To(vm => vm.IsTour)
                .OneWay();
        }

        public void ResetEnteredState()
        {
            _entered = false;
        }

        void LateUpdate()
        {
            _enterFlags[_i.TakeNextIndex()] = _entered ? 1 : 0;

            // Hover must appear in at least two of the last five recorded frames to expand, so a
            // single-frame flicker keeps the panel shrunk. After the pointer leaves, the panel
            // stays expanded until fewer than two set slots remain.
            var wantExpend = CheckPopupStatus();
            _shrunk.Active = wantExpend == false;
            _expanded.Active = wantExpend;
            if (wantExpend)
            {
                UpdateHeight(_expanded.rectTransform);
            }
            else
            {
                UpdateHeight(_shrunk.rectTransform);
            }
        }

        public void OnMouseExit()
        {
            _entered = false;
        }

        protected override void ApplyDataContext(TournamentInfoViewModel viewModel)
        {
            base.ApplyDataContext(viewModel);
            _shrunk.SetViewModel(viewModel);
            _expanded.SetViewModel(viewModel);
        }


        void UpdateHeight(RectTransform rect)
        {
            var current = _bodyRectTransform.sizeDelta;
            var target = rect.sizeDelta;
            if (Mathf.Abs(current.x - target.x) > float.Epsilon || Mathf.Abs(current.y - target.y) > float.Epsilon)
            {
                // Moves halfway each frame. For example, a body width of 100 heading to a target
                // of 200 goes to 150, then 175, then 187.5, and so on. It stops only once both
                // axes match within float.Epsilon.
                _bodyRectTransform.sizeDelta = Vector2.Lerp(current, target, 0.5f);
            }
        }

        public void ClearEnteredState()
        {
            _entered = false;
        }

        public void OnMouseEnter()
        {
            _entered = true;
        }

        bool CheckPopupStatus()
        {
            var count = 0;
            for (int i = 0; i < CheckFrameCount; i++)
            {
                count += _enterFlags[i];
            }

            return count > CheckFrameThreshold;
        }

        void Awake()
        {
            for (int i = 0; i < CheckFrameCount; i++)
            {
                _enterFlags[i] = 0;
            }
        }
    }
}
