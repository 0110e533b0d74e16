/*
 * Four license levels numbered 1 to 4: UNLICENSED, AISP, PISP and FULLYLICENSED.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum MandatorLicense
{
    UNLICENSED = 1,

    AISP = 2,

    PISP = 3,

    FULLYLICENSED = 4
}
