/*
 * Lists five account states numbered 1 to 5, from updated through download in progress or failed
 * to deprecated; zero names no state.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum AccountStatus
{
    UPDATED = 1,

    UPDATEDFIXED = 2,

    DOWNLOADINPROGRESS = 3,

    DOWNLOADFAILED = 4,

    DEPRECATED = 5
}
