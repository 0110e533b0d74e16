/*
 * Lists the nine capability values an account interface can carry; numbering starts at 1, so
 * default(AccountCapability), which is 0, matches no member.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum AccountCapability
{
    DATADOWNLOAD = 1,

    IBANONLYSEPAMONEYTRANSFER = 2,

    IBANONLYSEPADIRECTDEBIT = 3,

    SEPAMONEYTRANSFER = 4,

    SEPACOLLECTIVEMONEYTRANSFER = 5,

    SEPABASICDIRECTDEBIT = 6,

    SEPABASICCOLLECTIVEDIRECTDEBIT = 7,

    SEPAB2BDIRECTDEBIT = 8,

    SEPAB2BCOLLECTIVEDIRECTDEBIT = 9
}
