// Replacement for System.Threading.PeriodicTimer (.NET 6+), which net48 lacks: ticks on a fixed
// period; a tick that comes while nobody waits is kept (only one), as the real one does.
namespace System.Threading
{
    public sealed class PeriodicTimer : IDisposable
    {
        private readonly Timer _timer;
        private readonly object _lock = new object();
        private TaskCompletionSource<bool> _waiter;
        private bool _pendingTick, _disposed;

        public PeriodicTimer(TimeSpan period)
        {
            _timer = new Timer(_ => Tick(), null, period, period);
        }

        private void Tick()
        {
            TaskCompletionSource<bool> waiter;
            lock (_lock)
            {
                waiter = _waiter;
                _waiter = null;
                if (waiter == null) _pendingTick = true;
            }
            waiter?.TrySetResult(true);
        }

        /// <summary>True at the next tick, false once disposed; cancelled by the token.</summary>
        public Task<bool> WaitForNextTickAsync(CancellationToken cancellationToken = default)
        {
            lock (_lock)
            {
                if (_disposed) return Task.FromResult(false);
                if (_pendingTick) { _pendingTick = false; return Task.FromResult(true); }
                _waiter = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                if (cancellationToken.CanBeCanceled)
                {
                    var waiter = _waiter;
                    cancellationToken.Register(() => waiter.TrySetCanceled(cancellationToken));
                }
                return _waiter.Task;
            }
        }

        public void Dispose()
        {
            TaskCompletionSource<bool> waiter;
            lock (_lock)
            {
                _disposed = true;
                waiter = _waiter;
                _waiter = null;
            }
            _timer.Dispose();
            waiter?.TrySetResult(false);
        }
    }
}
