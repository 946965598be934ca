namespace RALVEREL.Splash
{
    public abstract class BaseBeHitBehaviour : SplashItemBehaviour
    {
        private bool _useDim;

        /// <summary>
        /// Releases the dim only if this item claimed it, so the counts of start and end calls stay
        /// equal.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
            if (_dependency != null && _dependency.SplashSkipDim != null && _useDim)
            {
                _dependency.SplashSkipDim.OnUseEnd();
            }
        }

        public override void Play(SplashTransitionRequest item)
        {
            base.Play(item);
            // A new play has not claimed the dim yet, so skipping is blocked until EnableDim.
            _useDim = false;
        }

        /// <summary>
        /// 안 튕겨지기 때문에 누르면 바로 넘어가게
        /// </summary>
        /// <returns>스킵 성공 여부</returns>
        public override bool Skip()
        {
            // Skipping is allowed only after the pop finished and the dim was taken.
            if (_useDim)
            {
                Stop();
                StopSound();
                return true;
            }
            return false;
        }

        protected override void EnableDim()
        {
            if (_dependency != null && _dependency.SplashSkipDim != null)
            {
                _useDim = true;
                _dependency.SplashSkipDim.OnUseStart();
            }
        }
    }
}
