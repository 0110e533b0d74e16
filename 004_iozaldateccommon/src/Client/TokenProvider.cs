/*
 * Base class for token providers: the constructor copies the given tokens into an array and
 * rejects an empty sequence, and each subclass decides in GetAsync which token a caller receives.
 */
using System.Collections.Generic;
using System.Linq;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Provides a specific instance of a <see cref="TokenBase" /> 
    /// </summary>
    public abstract class TokenProvider<TTokenBase>
        where TTokenBase : TokenBase
    {
        protected TTokenBase[] _tokens;

        public abstract System.Threading.Tasks.ValueTask<TTokenBase> GetAsync(string header = "", System.Threading.CancellationToken cancellationToken = default);

        /// <inheritdoc />
        public TokenProvider(IEnumerable<TTokenBase> tokens)
        {
            _tokens = tokens.ToArray();
            // Subclasses can rely on _tokens holding at least one element.
            if (_tokens.Length == 0)
                throw new System.ArgumentException("You did not provide any tokens.");
        }
    }
}
