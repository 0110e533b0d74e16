/*
 * Lists currency codes as an int enum numbered from 0 in declaration order.
 */
namespace obletec.zaldaTec.Contracts.Enums
{
    /// <summary>
    /// Same members and values as io.zaldatec.common.Model.Currency (0-based, same order); 001 casts by number.
    /// </summary>
    public enum Currency
    {
        /// <summary>
        /// Only AED is numbered explicitly, and each following member is one more than the
        /// previous, so AFN is 1 and ALL is 2. Inserting or moving a code changes the number of
        /// every later code, so a numeric cast lands on a different currency. The default of a
        /// non-nullable Currency is 0, which is AED.
        /// </summary>
        AED = 0, AFN, ALL, AMD, ANG, AOA, ARS, AUD, AWG, AZN, BAM, BBD, BDT, BGN, BHD, BIF,
        BMD, BND, BOB, BOV, BRL, BSD, BTN, BWP, BYN, BZD, CAD, CDF, CHE, CHF, CHN, CHW,
        CLF, CLP, CNY, COP, COU, CRC, CUC, CUP, CVE, CZK, DJF, DKK, DOP, DZD, EGP, ERN,
        ETB, EUR, FJD, FKP, GBP, GEL, GGP, GHS, GIP, GMD, GNF, GTQ, GYD, HKD, HNL, HRK,
        HTG, HUF, IDR, ILS, IMP, INR, IQD, IRR, ISK, JEP, JMD, JOD, JPY, KES, KGS, KHR,
        KID, KMF, KPW, KRW, KWD, KYD, KZT, LAK, LBP, LKR, LRD, LSL, LYD, MAD, MDL, MGA,
        MKD, MMK, MNT, MOP, MRU, MUR, MVR, MWK, MXN, MXV, MYR, MZN, NAD, NGN, NIO, NIS,
        NOK, NPR, NTD, NZD, OMR, PAB, PEN, PGK, PHP, PKR, PLN, PRB, PYG, QAR, RMB, RON,
        RSD, RUB, RWF, SAR, SBD, SCR, SDG, SEK, SGD, SHP, SLL, SLS, SOS, SRD, SSP, STN,
        SVC, SYP, SZL, THB, TJS, TMT, TND, TOP, TRY, TTD, TVD, TWD, TZS, UAH, UGX, USD,
        USN, UYI, UYU, UYW, UZS, VEF, VES, VND, VUV, WST, XAF, XAG, XAU, XBA, XBB, XBC,
        XBD, XCD, XDR, XOF, XPD, XPF, XPT, XSU, XTS, XUA, XXX, YER, ZAR, ZMW, ZWB, ZWL
    }
}
