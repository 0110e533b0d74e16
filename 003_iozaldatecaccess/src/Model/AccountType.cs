/*
 * Names seven account kinds numbered 1 to 7, from checking and savings through loan and membership
 * to Bausparen; zero is no member.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum AccountType
{
    Checking = 1,

    Savings = 2,

    CreditCard = 3,

    Security = 4,

    Loan = 5,

    Membership = 6,

    Bausparen = 7
}
