// Stand-in for the Loxodon Framework (Loxodon.Framework.ViewModels): the view-model base with its messenger.
using System;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Observables;

namespace Loxodon.Framework.ViewModels
{
    public abstract class ViewModelBase : ObservableObject, IDisposable
    {
        private readonly IMessenger _messenger;

        protected ViewModelBase() : this(null)
        {
        }

        protected ViewModelBase(IMessenger messenger)
        {
            _messenger = messenger;
        }

        public IMessenger Messenger
        {
            get { return _messenger; }
        }

        ~ViewModelBase()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
