using System;
using System.Threading;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// The base for all tokens. A token becomes available again each time its timeout passes,
    /// unless the server asked to slow down.
    /// </summary>
    public abstract class TokenBase
    {
        private DateTime _nextAvailable = DateTime.UtcNow;
        private Timer? _timer;

        /// <summary>
        /// The time between two uses of this token.
        /// </summary>
        public TimeSpan? Timeout { get; set; }

        /// <summary>
        /// Raised with the token as sender each time it becomes available.
        /// </summary>
        public delegate void TokenBecameAvailableEventHandler(object sender);

        /// <summary>
        /// Raised each time the token becomes available.
        /// </summary>
        public event TokenBecameAvailableEventHandler? TokenBecameAvailable;

        /// <summary>
        /// Starts raising <see cref="TokenBecameAvailable"/> once per timeout.
        /// </summary>
        public void StartTimer(TimeSpan timeout)
        {
            Timeout = timeout;
            _timer = new Timer(_ => OnTimer(), null, timeout, timeout);
        }

        /// <summary>
        /// Holds the token back for five seconds, after the server answered 429.
        /// </summary>
        public void BeginRateLimit()
        {
            _nextAvailable = DateTime.UtcNow.AddSeconds(5);
        }

        private void OnTimer()
        {
            if (DateTime.UtcNow >= _nextAvailable)
                TokenBecameAvailable?.Invoke(this);
        }
    }
}
