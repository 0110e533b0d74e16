/*
 * Names three banking interfaces numbered 1 to 3: WEBSCRAPER, FINTSSERVER and XS2A.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum BankingInterface
{
    WEBSCRAPER = 1,

    FINTSSERVER = 2,

    XS2A = 3
}
