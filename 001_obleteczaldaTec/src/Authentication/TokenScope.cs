using System;

namespace obletec.zaldaTec.Authentication
{
    /// <summary>
    /// Token scoping is used to manage different contexts in which tokens may be used, 
    /// i.e. whether it is used for Admin Access or User Access, main or sub client etc.
    /// </summary>
    public abstract class TokenScope : IEquatable<TokenScope>
    {
        /// <summary>
        /// Shared instances used as the cache keys for the two built-in providers.
        /// </summary>
        public static readonly TokenScope DefaultClient = new ClientTokenScope("default");
        public static readonly TokenScope Admin = new ClientTokenScope("admin");

        public abstract string CacheKey { get; }
        public abstract bool SupportsRevoke { get; }

        public override bool Equals(object obj) => obj is TokenScope other && CacheKey == other.CacheKey;
        
        public bool Equals(TokenScope other) => other != null && CacheKey == other.CacheKey;
        
        public override int GetHashCode() => CacheKey.GetHashCode();
        
        public override string ToString() => CacheKey;
    }


}
