/*
 * Base for MonoBehaviours driven by a unit handed over through Init. Enabled is true only after
 * Init and before disposal. Disposal happens on object destruction or when a ThirdWalletProvider
 * message arrives on the app messenger, and it disposes the subscriber before calling the
 * OnDispose hook.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    public abstract class LifeCycleRunnerBase<TUnit> : MonoBehaviour where TUnit : IValidatable
    {
        private bool _init = false;
        protected bool Enabled => _init && !_disposed;
        private bool _disposed = false;

        protected TUnit _unit;
        private MessageSubscriber _appSubscriber;
        /// <summary>
        /// The _disposed guard turns any later call, such as destruction after the message, into a
        /// no-op, so OnDispose runs at most once.
        /// </summary>
        void _Dispose()
        {
            if (_disposed)
            {
                return;
            }

            // The subscriber is created in Awake, so disposal relies on Awake having run.
            _appSubscriber.Dispose();

            OnDispose();
            _disposed = true;
        }
        
        protected virtual void OnDispose()
        {
        }
        
        protected void OnDestroy()
        {
            _Dispose();
        }
        
        void Awake()
        {
            _appSubscriber = new MessageSubscriber(AppEnvironment.Messenger);
            _appSubscriber.Subscribe<WalletProviders.ThirdWalletProvider>(_OnCloseApp);
        }

        void _OnCloseApp(WalletProviders.ThirdWalletProvider no)
        {
            _Dispose();
        }

        public void Init(TUnit unit)
        {
            _unit = unit;
            _init = true;
        }
    }
}
