/*
 * Names three interface properties numbered 1 to 3: redirect approach, decoupled approach and
 * detailed consent.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum BankInterfaceProperty
{
    REDIRECTAPPROACH = 1,

    DECOUPLEDAPPROACH = 2,

    DETAILEDCONSENT = 3
}
