using System;

namespace Pro.Common.Components
{
    /// <summary>
    /// Calls OnDispose once: with true from Dispose, with false from the finalizer when the object
    /// was never disposed.
    /// </summary>
    public abstract class DisposableBase : IDisposable
    {
        private bool _disposed;

        ~DisposableBase() => Dispose(false);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposeObjects)
        {
            if (_disposed)
                return;
            _disposed = true;
            OnDispose(disposeObjects);
        }

        protected abstract void OnDispose(bool disposeObjects);
    }
}
