/*
 * Names nine account capabilities numbered 1 to 9, covering data download, SEPA money transfers
 * and basic or B2B direct debits, some with collective variants; zero matches no member.
 */
namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as access AccountCapability.
    /// </summary>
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
}
