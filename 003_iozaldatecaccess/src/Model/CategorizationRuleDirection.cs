/*
 * Three rule directions, Income, Spending and Both, numbered 1 to 3; zero is no member.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum CategorizationRuleDirection
{
    Income = 1,

    Spending = 2,

    Both = 3
}
