/*
 * Six order initiation states numbered from one, so the default value zero matches no named state.
 */
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

/// <summary>
/// OrderInitiationStatus
/// </summary>
[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum OrderInitiationStatus
{
    OPEN = 1,

    PENDING = 2,

    SUCCESSFUL = 3,

    NOTSUCCESSFUL = 4,

    DISCARDED = 5,

    UNKNOWN = 6
}
