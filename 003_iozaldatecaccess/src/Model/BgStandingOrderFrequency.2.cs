/*
 * Orders nine standing order frequencies by growing interval, from DAILY = 1 to ANNUAL = 8, with
 * MONTHLYVARIABLE appended as 9 outside that order.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum BgStandingOrderFrequency
{
    DAILY = 1,

    WEEKLY = 2,

    EVERYTWOWEEKS = 3,

    MONTHLY = 4,

    EVERYTWOMONTHS = 5,

    QUARTERLY = 6,

    SEMIANNUAL = 7,

    ANNUAL = 8,

    MONTHLYVARIABLE = 9
}
