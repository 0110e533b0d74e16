/*
 * Two direct debit schemes: B2B = 1 and BASIC = 2.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum DirectDebitType
{
    B2B = 1,

    BASIC = 2
}
