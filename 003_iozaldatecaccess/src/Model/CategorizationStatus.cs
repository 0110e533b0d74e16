/*
 * Three categorization states, PENDING, INPROGRESS and READY, numbered 1 to 3 in that order.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum CategorizationStatus
{
    PENDING = 1,

    INPROGRESS = 2,

    READY = 3
}
