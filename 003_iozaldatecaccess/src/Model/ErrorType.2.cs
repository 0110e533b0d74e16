/*
 * Classifies errors as BUSINESS = 1 or TECHNICAL = 2; zero is neither.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum ErrorType
{
    BUSINESS = 1,

    TECHNICAL = 2
}
