/*
 * Six order initiation states numbered one to six; NOTSUCCESSFUL is written in JSON as
 * NOT_SUCCESSFUL.
 */
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

/// <summary>
/// V2OrderInitiationStatus
/// </summary>
[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum V2OrderInitiationStatus
{
    OPEN = 1,

    PENDING = 2,

    SUCCESSFUL = 3,

    NOTSUCCESSFUL = 4,

    DISCARDED = 5,

    UNKNOWN = 6
}
