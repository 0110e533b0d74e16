/*
 * Lists two-letter country codes in the form of ISO 3166-1 alpha-2, one member per code, numbered
 * from AD = 1 to ZW = 250 in alphabetical order. These numbers are positions in this list and not
 * the standard's numeric country codes, so they must not be used where a numeric country code is
 * expected.
 */
using io.zaldatec.common.Client;
using System.Diagnostics.CodeAnalysis;

namespace io.zaldatec.access.Model;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum ISO3166Alpha2Codes
{
    /// <summary>
    /// Numbering starts at 1, so default(ISO3166Alpha2Codes), which is 0, names no country.
    /// </summary>
    AD = 1,

    AE = 2,

    AF = 3,

    AG = 4,

    AI = 5,

    AL = 6,

    AM = 7,

    AO = 8,

    AQ = 9,

    AR = 10,

    AS = 11,

    AT = 12,

    AU = 13,

    AW = 14,

    AX = 15,

    AZ = 16,

    BA = 17,

    BB = 18,

    BD = 19,

    BE = 20,

    BF = 21,

    BG = 22,

    BH = 23,

    BI = 24,

    BJ = 25,

    BL = 26,

    BM = 27,

    BN = 28,

    BO = 29,

    BQ = 30,

    BR = 31,

    BS = 32,

    BT = 33,

    BV = 34,

    BW = 35,

    BY = 36,

    BZ = 37,

    CA = 38,

    CC = 39,

    CD = 40,

    CF = 41,

    CG = 42,

    CH = 43,

    CI = 44,

    CK = 45,

    CL = 46,

    CM = 47,

    CN = 48,

    CO = 49,

    CR = 50,

    CU = 51,

    CV = 52,

    CW = 53,

    CX = 54,

    CY = 55,

    CZ = 56,

    /// <summary>
    /// Values are alphabetical positions, so DE is 57. Inserting a code in its alphabetical place
    /// and renumbering would change the numeric value of every later member, which breaks any value
    /// already stored as a number.
    /// </summary>
    DE = 57,

    DJ = 58,

    DK = 59,

    DM = 60,

    DO = 61,

    DZ = 62,

    EC = 63,

    EE = 64,

    EG = 65,

    EH = 66,

    ER = 67,

    ES = 68,

    ET = 69,

    FI = 70,

    FJ = 71,

    FK = 72,

    FM = 73,

    FO = 74,

    FR = 75,

    GA = 76,

    /// <summary>
    /// The United Kingdom appears as GB, the code the standard assigns, not UK.
    /// </summary>
    GB = 77,

    GD = 78,

    GE = 79,

    GF = 80,

    GG = 81,

    GH = 82,

    GI = 83,

    GL = 84,

    GM = 85,

    GN = 86,

    GP = 87,

    GQ = 88,

    GR = 89,

    GS = 90,

    GT = 91,

    GU = 92,

    GW = 93,

    GY = 94,

    HK = 95,

    HM = 96,

    HN = 97,

    HR = 98,

    HT = 99,

    HU = 100,

    ID = 101,

    IE = 102,

    IL = 103,

    IM = 104,

    IN = 105,

    IO = 106,

    IQ = 107,

    IR = 108,

    IS = 109,

    IT = 110,

    JE = 111,

    JM = 112,

    JO = 113,

    JP = 114,

    KE = 115,

    KG = 116,

    KH = 117,

    KI = 118,

    KM = 119,

    KN = 120,

    KP = 121,

    KR = 122,

    KW = 123,

    KY = 124,

    KZ = 125,

    LA = 126,

    LB = 127,

    LC = 128,

    LI = 129,

    LK = 130,

    LR = 131,

    LS = 132,

    LT = 133,

    LU = 134,

    LV = 135,

    LY = 136,

    MA = 137,

    MC = 138,

    MD = 139,

    ME = 140,

    MF = 141,

    MG = 142,

    MH = 143,

    MK = 144,

    ML = 145,

    MM = 146,

    MN = 147,

    MO = 148,

    MP = 149,

    MQ = 150,

    MR = 151,

    MS = 152,

    MT = 153,

    MU = 154,

    MV = 155,

    MW = 156,

    MX = 157,

    MY = 158,

    MZ = 159,

    NA = 160,

    NC = 161,

    NE = 162,

    NF = 163,

    NG = 164,

    NI = 165,

    NL = 166,

    NO = 167,

    NP = 168,

    NR = 169,

    NU = 170,

    NZ = 171,

    OM = 172,

    PA = 173,

    PE = 174,

    PF = 175,

    PG = 176,

    PH = 177,

    PK = 178,

    PL = 179,

    PM = 180,

    PN = 181,

    PR = 182,

    PS = 183,

    PT = 184,

    PW = 185,

    PY = 186,

    QA = 187,

    RE = 188,

    RO = 189,

    RS = 190,

    RU = 191,

    RW = 192,

    SA = 193,

    SB = 194,

    SC = 195,

    SD = 196,

    SE = 197,

    SG = 198,

    SH = 199,

    SI = 200,

    SJ = 201,

    SK = 202,

    SL = 203,

    SM = 204,

    SN = 205,

    SO = 206,

    SR = 207,

    SS = 208,

    ST = 209,

    SV = 210,

    SX = 211,

    SY = 212,

    SZ = 213,

    TC = 214,

    TD = 215,

    TF = 216,

    TG = 217,

    TH = 218,

    TJ = 219,

    TK = 220,

    TL = 221,

    TM = 222,

    TN = 223,

    TO = 224,

    TR = 225,

    TT = 226,

    TV = 227,

    TW = 228,

    TZ = 229,

    UA = 230,

    UG = 231,

    UM = 232,

    US = 233,

    UY = 234,

    UZ = 235,

    VA = 236,

    VC = 237,

    VE = 238,

    VG = 239,

    VI = 240,

    VN = 241,

    VU = 242,

    WF = 243,

    WS = 244,

    /// <summary>
    /// XK comes from the user-assigned X range of ISO 3166-1 rather than the officially assigned
    /// codes, yet it gets an ordinary value here like any other member.
    /// </summary>
    XK = 245,

    YE = 246,

    YT = 247,

    ZA = 248,

    ZM = 249,

    ZW = 250
}
