/*
 * Lists five standing-order frequencies numbered 1 to 5, so the enum's default value 0 matches no
 * member.
 */
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

/// <summary>
/// StandingOrderFrequency
/// </summary>
[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum StandingOrderFrequency
{
    MONTHLY = 1,

    EVERYTWOMONTHS = 2,

    QUARTERLY = 3,

    SEMIANNUAL = 4,

    ANNUAL = 5
}
