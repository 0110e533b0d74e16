using System.Collections.Generic;
using System.Linq;

namespace io.zaldatec.common.Client
{
    /// <summary>
    /// Holds the tokens of one type.
    /// </summary>
    public class TokenContainer<TTokenBase>
        where TTokenBase : TokenBase
    {
        /// <summary>
        /// The tokens.
        /// </summary>
        public List<TTokenBase> Tokens { get; }

        /// <summary>
        /// Holds the tokens given.
        /// </summary>
        public TokenContainer(IEnumerable<TTokenBase> tokens)
        {
            Tokens = tokens.ToList();
        }
    }
}
