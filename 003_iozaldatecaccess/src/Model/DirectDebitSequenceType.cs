/*
 * Four direct debit sequence codes, OOFF, FRST, RCUR and FNAL, numbered 1 to 4.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum DirectDebitSequenceType
{
    OOFF = 1,

    FRST = 2,

    RCUR = 3,

    FNAL = 4
}
