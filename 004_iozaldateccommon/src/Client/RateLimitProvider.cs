using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Provides a token for a request as soon as the token's rate limit allows it.
    /// </summary>
    /// <typeparam name="TTokenBase">Type of the <see cref="TokenBase"/></typeparam>
    public class RateLimitProvider<TTokenBase> : TokenProvider<TTokenBase>
        where TTokenBase : TokenBase
    {
        /// <summary>
        /// Keyed by header; only the empty key is ever added, so only the default header resolves.
        /// </summary>
        internal Dictionary<string, Channel<TTokenBase>> AvailableTokens { get; } = [];

        /// <inheritdoc />
        public RateLimitProvider(TokenContainer<TTokenBase> container)
            : base(container.Tokens)
        {
            // start each token's timer with its own timeout or a default of 40 milliseconds.
            foreach (var t in _tokens)
                t.StartTimer(t.Timeout ?? TimeSpan.FromMilliseconds(40));

            // Capacity equals the token count, and DropWrite discards a write to a full channel
            // instead of waiting.
            var boundedChannelOptions = new BoundedChannelOptions(_tokens.Length)
            {
                FullMode = BoundedChannelFullMode.DropWrite
            };

            AvailableTokens.Add(string.Empty, Channel.CreateBounded<TTokenBase>(boundedChannelOptions));

            foreach (var tokens in AvailableTokens.Values)
            {
                for (var i = 0; i < _tokens.Length; i++)
                {
                    // Each time a token's timer frees it, the token is pushed into every channel;
                    // when a channel is full the push is dropped.
                    _tokens[i].TokenBecameAvailable += (object sender) =>
                    {
                        tokens.Writer.TryWrite((TTokenBase)sender);
                    };
                }
            }
        }

        /// <inheritdoc />
        public override async ValueTask<TTokenBase> GetAsync(string header = "", CancellationToken cancellation = default)
        {
            // Any header other than the empty string throws KeyNotFoundException.
            if (!AvailableTokens.TryGetValue(header, out var availableTokens))
                throw new KeyNotFoundException($"Could not locate a token for header '{header}'.");

            // Waits until a token is written; a token read here stays out until its event fires
            // again. Cancellation throws OperationCanceledException.
            return await availableTokens.Reader.ReadAsync(cancellation).ConfigureAwait(false);
        }
    }
}
