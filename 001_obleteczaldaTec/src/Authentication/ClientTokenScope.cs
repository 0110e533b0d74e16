/*
 * Names a token context by a string. Scopes with the same name share the cache key
 * "client:<name>", and revocation is turned off for all of them.
 */
using System;

namespace obletec.zaldaTec.Authentication
{
    public sealed class ClientTokenScope : TokenScope
    {
        public string Name { get; }

        public override string CacheKey => $"client:{Name}";

        public override bool SupportsRevoke => false; // z. B. deaktiviert

        public ClientTokenScope(string name)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
        }
    }
}
