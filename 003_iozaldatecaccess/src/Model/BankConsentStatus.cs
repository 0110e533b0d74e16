/*
 * Two values, PRESENT = 1 and NOTPRESENT = 2, so a zero default is neither.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum BankConsentStatus
{
    PRESENT = 1,

    NOTPRESENT = 2
}
