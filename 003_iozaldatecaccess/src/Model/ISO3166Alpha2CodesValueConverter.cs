/*
 * Converts between two-letter code strings and ISO3166Alpha2Codes enum values, in both directions,
 * through three static methods that share no state. FromString and FromStringOrDefault walk the
 * same alphabetical chain of exact, case-sensitive string comparisons and return the member for
 * the first match. They differ only when nothing matches: the first throws NotImplementedException
 * and the second returns null. ToJsonValue runs the mirror chain over enum values and returns the
 * matching two-letter string, which either parser accepts again. No method caches results or
 * builds a lookup table, so each call tests the candidates one by one until one matches.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;

/// <summary>
/// The class has no fields, so each method's result depends only on its argument, and calls never
/// affect one another. The three chains have to list the same codes. A member present in only one
/// chain becomes readable but not writable, or the reverse, and that mismatch shows up as a
/// NotImplementedException at run time rather than as a compile error.
/// </summary>
public static class ISO3166Alpha2CodesValueConverter
{
    
    /// <summary>
    /// Compares value against each code with string.Equals(string), which is ordinal and
    /// case-sensitive, so "de", " DE" and "DE\n" never match and end in the exception. A null value
    /// throws NullReferenceException on the very first Equals call, before any code is tried.
    /// Example: "DE" fails the tests from "AD" through "CZ" and then returns ISO3166Alpha2Codes.DE.
    /// </summary>
    public static ISO3166Alpha2Codes FromString(string value) {
        // This is the first test and the fastest exit: "AD" returns after a single comparison. An
        // empty string, or any string that is not exactly two characters long, can equal none of
        // the codes, so it runs through every test to the final throw.
        if (value.Equals("AD")) {
            return ISO3166Alpha2Codes.AD;
        }
        if (value.Equals("AE")) {
            return ISO3166Alpha2Codes.AE;
        }
        if (value.Equals("AF")) {
            return ISO3166Alpha2Codes.AF;
        }
        // Both characters must match. A string that only shares the leading letter, such as "AX"
        // checked against this test, is not a partial hit; it simply moves on to the next
        // comparison.
        if (value.Equals("AG")) {
            return ISO3166Alpha2Codes.AG;
        }
        if (value.Equals("AI")) {
            return ISO3166Alpha2Codes.AI;
        }
        if (value.Equals("AL")) {
            return ISO3166Alpha2Codes.AL;
        }
        if (value.Equals("AM")) {
            return ISO3166Alpha2Codes.AM;
        }
        if (value.Equals("AO")) {
            return ISO3166Alpha2Codes.AO;
        }
        if (value.Equals("AQ")) {
            return ISO3166Alpha2Codes.AQ;
        }
        // Each test returns as soon as it matches, so the chain behaves like a switch with no
        // fall-through. At most one member is produced per call, and nothing after the matching
        // test is evaluated.
        if (value.Equals("AR")) {
            return ISO3166Alpha2Codes.AR;
        }
        // The comparison is against the upper-case literal "AS", not the C# keyword, and enum
        // member names are case-sensitive identifiers. So AS, IS, IN, DO and TO need no @ escape
        // as member names, and the lowercase string "as" fails this test.
        if (value.Equals("AS")) {
            return ISO3166Alpha2Codes.AS;
        }
        if (value.Equals("AT")) {
            return ISO3166Alpha2Codes.AT;
        }
        if (value.Equals("AU")) {
            return ISO3166Alpha2Codes.AU;
        }
        if (value.Equals("AW")) {
            return ISO3166Alpha2Codes.AW;
        }
        if (value.Equals("AX")) {
            return ISO3166Alpha2Codes.AX;
        }
        if (value.Equals("AZ")) {
            return ISO3166Alpha2Codes.AZ;
        }
        // The chain runs in alphabetical order of the code strings, which keeps it aligned block
        // for block with the other two methods. A new code belongs at its alphabetical place here
        // and at the matching places in FromStringOrDefault and ToJsonValue; otherwise the methods
        // stop agreeing on which codes exist.
        if (value.Equals("BA")) {
            return ISO3166Alpha2Codes.BA;
        }
        if (value.Equals("BB")) {
            return ISO3166Alpha2Codes.BB;
        }
        if (value.Equals("BD")) {
            return ISO3166Alpha2Codes.BD;
        }
        if (value.Equals("BE")) {
            return ISO3166Alpha2Codes.BE;
        }
        if (value.Equals("BF")) {
            return ISO3166Alpha2Codes.BF;
        }
        if (value.Equals("BG")) {
            return ISO3166Alpha2Codes.BG;
        }
        if (value.Equals("BH")) {
            return ISO3166Alpha2Codes.BH;
        }
        if (value.Equals("BI")) {
            return ISO3166Alpha2Codes.BI;
        }
        if (value.Equals("BJ")) {
            return ISO3166Alpha2Codes.BJ;
        }
        if (value.Equals("BL")) {
            return ISO3166Alpha2Codes.BL;
        }
        if (value.Equals("BM")) {
            return ISO3166Alpha2Codes.BM;
        }
        if (value.Equals("BN")) {
            return ISO3166Alpha2Codes.BN;
        }
        if (value.Equals("BO")) {
            return ISO3166Alpha2Codes.BO;
        }
        // The comparison is ordinal, so the current thread's culture plays no part. Under any
        // culture, "bq", or a string using a look-alike letter from another script, fails here and
        // continues down the chain.
        if (value.Equals("BQ")) {
            return ISO3166Alpha2Codes.BQ;
        }
        if (value.Equals("BR")) {
            return ISO3166Alpha2Codes.BR;
        }
        if (value.Equals("BS")) {
            return ISO3166Alpha2Codes.BS;
        }
        if (value.Equals("BT")) {
            return ISO3166Alpha2Codes.BT;
        }
        if (value.Equals("BV")) {
            return ISO3166Alpha2Codes.BV;
        }
        if (value.Equals("BW")) {
            return ISO3166Alpha2Codes.BW;
        }
        if (value.Equals("BY")) {
            return ISO3166Alpha2Codes.BY;
        }
        if (value.Equals("BZ")) {
            return ISO3166Alpha2Codes.BZ;
        }
        // Worked position: "CA" fails the 37 tests from "AD" through "BZ" and is returned by the
        // 38th. For any accepted code, the number of comparisons equals its place in this
        // alphabetical list. Unknown input pays for every comparison before the throw.
        if (value.Equals("CA")) {
            return ISO3166Alpha2Codes.CA;
        }
        if (value.Equals("CC")) {
            return ISO3166Alpha2Codes.CC;
        }
        if (value.Equals("CD")) {
            return ISO3166Alpha2Codes.CD;
        }
        if (value.Equals("CF")) {
            return ISO3166Alpha2Codes.CF;
        }
        if (value.Equals("CG")) {
            return ISO3166Alpha2Codes.CG;
        }
        if (value.Equals("CH")) {
            return ISO3166Alpha2Codes.CH;
        }
        if (value.Equals("CI")) {
            return ISO3166Alpha2Codes.CI;
        }
        if (value.Equals("CK")) {
            return ISO3166Alpha2Codes.CK;
        }
        if (value.Equals("CL")) {
            return ISO3166Alpha2Codes.CL;
        }
        if (value.Equals("CM")) {
            return ISO3166Alpha2Codes.CM;
        }
        // If the same code string were listed twice, only the earlier block could ever return, and
        // the later one could never be reached. A duplicate therefore shadows the later block
        // silently instead of causing a compile error or an exception.
        if (value.Equals("CN")) {
            return ISO3166Alpha2Codes.CN;
        }
        if (value.Equals("CO")) {
            return ISO3166Alpha2Codes.CO;
        }
        if (value.Equals("CR")) {
            return ISO3166Alpha2Codes.CR;
        }
        if (value.Equals("CU")) {
            return ISO3166Alpha2Codes.CU;
        }
        if (value.Equals("CV")) {
            return ISO3166Alpha2Codes.CV;
        }
        if (value.Equals("CW")) {
            return ISO3166Alpha2Codes.CW;
        }
        if (value.Equals("CX")) {
            return ISO3166Alpha2Codes.CX;
        }
        if (value.Equals("CY")) {
            return ISO3166Alpha2Codes.CY;
        }
        if (value.Equals("CZ")) {
            return ISO3166Alpha2Codes.CZ;
        }
        // Trace: FromString("DE") compares unequal 56 times, from "AD" through "CZ", then matches
        // here and returns ISO3166Alpha2Codes.DE without evaluating any later test.
        if (value.Equals("DE")) {
            return ISO3166Alpha2Codes.DE;
        }
        if (value.Equals("DJ")) {
            return ISO3166Alpha2Codes.DJ;
        }
        if (value.Equals("DK")) {
            return ISO3166Alpha2Codes.DK;
        }
        if (value.Equals("DM")) {
            return ISO3166Alpha2Codes.DM;
        }
        if (value.Equals("DO")) {
            return ISO3166Alpha2Codes.DO;
        }
        if (value.Equals("DZ")) {
            return ISO3166Alpha2Codes.DZ;
        }
        if (value.Equals("EC")) {
            return ISO3166Alpha2Codes.EC;
        }
        // Codes with a repeated letter need no special handling. Equals compares the whole string,
        // so "E" alone or "EEE" differs in length from "EE" and fails.
        if (value.Equals("EE")) {
            return ISO3166Alpha2Codes.EE;
        }
        if (value.Equals("EG")) {
            return ISO3166Alpha2Codes.EG;
        }
        if (value.Equals("EH")) {
            return ISO3166Alpha2Codes.EH;
        }
        if (value.Equals("ER")) {
            return ISO3166Alpha2Codes.ER;
        }
        if (value.Equals("ES")) {
            return ISO3166Alpha2Codes.ES;
        }
        if (value.Equals("ET")) {
            return ISO3166Alpha2Codes.ET;
        }
        if (value.Equals("FI")) {
            return ISO3166Alpha2Codes.FI;
        }
        if (value.Equals("FJ")) {
            return ISO3166Alpha2Codes.FJ;
        }
        if (value.Equals("FK")) {
            return ISO3166Alpha2Codes.FK;
        }
        if (value.Equals("FM")) {
            return ISO3166Alpha2Codes.FM;
        }
        if (value.Equals("FO")) {
            return ISO3166Alpha2Codes.FO;
        }
        // Leading or trailing whitespace is never trimmed in this method. A value such as "FR "
        // taken from a padded field fails this test and ends in the exception, so callers that may
        // hold padded input have to trim it before calling.
        if (value.Equals("FR")) {
            return ISO3166Alpha2Codes.FR;
        }
        if (value.Equals("GA")) {
            return ISO3166Alpha2Codes.GA;
        }
        // This is the 77th comparison. Lookup time grows with a code's alphabetical position, so
        // codes late in the alphabet take more comparisons than early ones, up to the full length
        // of the chain.
        if (value.Equals("GB")) {
            return ISO3166Alpha2Codes.GB;
        }
        if (value.Equals("GD")) {
            return ISO3166Alpha2Codes.GD;
        }
        if (value.Equals("GE")) {
            return ISO3166Alpha2Codes.GE;
        }
        if (value.Equals("GF")) {
            return ISO3166Alpha2Codes.GF;
        }
        if (value.Equals("GG")) {
            return ISO3166Alpha2Codes.GG;
        }
        if (value.Equals("GH")) {
            return ISO3166Alpha2Codes.GH;
        }
        if (value.Equals("GI")) {
            return ISO3166Alpha2Codes.GI;
        }
        if (value.Equals("GL")) {
            return ISO3166Alpha2Codes.GL;
        }
        if (value.Equals("GM")) {
            return ISO3166Alpha2Codes.GM;
        }
        if (value.Equals("GN")) {
            return ISO3166Alpha2Codes.GN;
        }
        if (value.Equals("GP")) {
            return ISO3166Alpha2Codes.GP;
        }
        if (value.Equals("GQ")) {
            return ISO3166Alpha2Codes.GQ;
        }
        // Every test follows the same pattern: one literal compared with value, one member
        // returned. When editing a block, the literal and the returned member must spell the same
        // code, or input for one code would produce another code's member.
        if (value.Equals("GR")) {
            return ISO3166Alpha2Codes.GR;
        }
        if (value.Equals("GS")) {
            return ISO3166Alpha2Codes.GS;
        }
        if (value.Equals("GT")) {
            return ISO3166Alpha2Codes.GT;
        }
        if (value.Equals("GU")) {
            return ISO3166Alpha2Codes.GU;
        }
        if (value.Equals("GW")) {
            return ISO3166Alpha2Codes.GW;
        }
        if (value.Equals("GY")) {
            return ISO3166Alpha2Codes.GY;
        }
        if (value.Equals("HK")) {
            return ISO3166Alpha2Codes.HK;
        }
        if (value.Equals("HM")) {
            return ISO3166Alpha2Codes.HM;
        }
        if (value.Equals("HN")) {
            return ISO3166Alpha2Codes.HN;
        }
        // No normalisation happens between the input and the literal, and the method never changes
        // case. A caller holding "hr" therefore gets an exception rather than
        // ISO3166Alpha2Codes.HR.
        if (value.Equals("HR")) {
            return ISO3166Alpha2Codes.HR;
        }
        if (value.Equals("HT")) {
            return ISO3166Alpha2Codes.HT;
        }
        if (value.Equals("HU")) {
            return ISO3166Alpha2Codes.HU;
        }
        // Each enum member here is spelled the same as the string it matches, so the mapping is an
        // identity on text. If a member is renamed, the literal it is tested against must stay
        // unchanged, because incoming strings are compared with the literal, not with the member
        // name.
        if (value.Equals("ID")) {
            return ISO3166Alpha2Codes.ID;
        }
        if (value.Equals("IE")) {
            return ISO3166Alpha2Codes.IE;
        }
        if (value.Equals("IL")) {
            return ISO3166Alpha2Codes.IL;
        }
        if (value.Equals("IM")) {
            return ISO3166Alpha2Codes.IM;
        }
        if (value.Equals("IN")) {
            return ISO3166Alpha2Codes.IN;
        }
        if (value.Equals("IO")) {
            return ISO3166Alpha2Codes.IO;
        }
        if (value.Equals("IQ")) {
            return ISO3166Alpha2Codes.IQ;
        }
        if (value.Equals("IR")) {
            return ISO3166Alpha2Codes.IR;
        }
        if (value.Equals("IS")) {
            return ISO3166Alpha2Codes.IS;
        }
        if (value.Equals("IT")) {
            return ISO3166Alpha2Codes.IT;
        }
        if (value.Equals("JE")) {
            return ISO3166Alpha2Codes.JE;
        }
        if (value.Equals("JM")) {
            return ISO3166Alpha2Codes.JM;
        }
        if (value.Equals("JO")) {
            return ISO3166Alpha2Codes.JO;
        }
        if (value.Equals("JP")) {
            return ISO3166Alpha2Codes.JP;
        }
        if (value.Equals("KE")) {
            return ISO3166Alpha2Codes.KE;
        }
        if (value.Equals("KG")) {
            return ISO3166Alpha2Codes.KG;
        }
        if (value.Equals("KH")) {
            return ISO3166Alpha2Codes.KH;
        }
        if (value.Equals("KI")) {
            return ISO3166Alpha2Codes.KI;
        }
        if (value.Equals("KM")) {
            return ISO3166Alpha2Codes.KM;
        }
        if (value.Equals("KN")) {
            return ISO3166Alpha2Codes.KN;
        }
        // Neighbouring codes such as "KP" and "KR" differ only in their second character. The test
        // is exact equality, not a prefix or range check, so the relative order of the two never
        // decides which one is returned.
        if (value.Equals("KP")) {
            return ISO3166Alpha2Codes.KP;
        }
        if (value.Equals("KR")) {
            return ISO3166Alpha2Codes.KR;
        }
        if (value.Equals("KW")) {
            return ISO3166Alpha2Codes.KW;
        }
        if (value.Equals("KY")) {
            return ISO3166Alpha2Codes.KY;
        }
        if (value.Equals("KZ")) {
            return ISO3166Alpha2Codes.KZ;
        }
        if (value.Equals("LA")) {
            return ISO3166Alpha2Codes.LA;
        }
        if (value.Equals("LB")) {
            return ISO3166Alpha2Codes.LB;
        }
        if (value.Equals("LC")) {
            return ISO3166Alpha2Codes.LC;
        }
        // Moving a block only changes how many comparisons earlier or later codes need; it never
        // changes a result, because no two blocks can match the same string unless a code were
        // duplicated.
        if (value.Equals("LI")) {
            return ISO3166Alpha2Codes.LI;
        }
        if (value.Equals("LK")) {
            return ISO3166Alpha2Codes.LK;
        }
        if (value.Equals("LR")) {
            return ISO3166Alpha2Codes.LR;
        }
        if (value.Equals("LS")) {
            return ISO3166Alpha2Codes.LS;
        }
        if (value.Equals("LT")) {
            return ISO3166Alpha2Codes.LT;
        }
        if (value.Equals("LU")) {
            return ISO3166Alpha2Codes.LU;
        }
        if (value.Equals("LV")) {
            return ISO3166Alpha2Codes.LV;
        }
        if (value.Equals("LY")) {
            return ISO3166Alpha2Codes.LY;
        }
        // The M group is the longest run of codes sharing a first letter in this chain, with 23
        // entries. An unlisted input beginning with "M", such as "MB", still fails each of these
        // and every later test before reaching the throw.
        if (value.Equals("MA")) {
            return ISO3166Alpha2Codes.MA;
        }
        if (value.Equals("MC")) {
            return ISO3166Alpha2Codes.MC;
        }
        if (value.Equals("MD")) {
            return ISO3166Alpha2Codes.MD;
        }
        if (value.Equals("ME")) {
            return ISO3166Alpha2Codes.ME;
        }
        if (value.Equals("MF")) {
            return ISO3166Alpha2Codes.MF;
        }
        if (value.Equals("MG")) {
            return ISO3166Alpha2Codes.MG;
        }
        if (value.Equals("MH")) {
            return ISO3166Alpha2Codes.MH;
        }
        if (value.Equals("MK")) {
            return ISO3166Alpha2Codes.MK;
        }
        if (value.Equals("ML")) {
            return ISO3166Alpha2Codes.ML;
        }
        if (value.Equals("MM")) {
            return ISO3166Alpha2Codes.MM;
        }
        if (value.Equals("MN")) {
            return ISO3166Alpha2Codes.MN;
        }
        if (value.Equals("MO")) {
            return ISO3166Alpha2Codes.MO;
        }
        if (value.Equals("MP")) {
            return ISO3166Alpha2Codes.MP;
        }
        if (value.Equals("MQ")) {
            return ISO3166Alpha2Codes.MQ;
        }
        if (value.Equals("MR")) {
            return ISO3166Alpha2Codes.MR;
        }
        if (value.Equals("MS")) {
            return ISO3166Alpha2Codes.MS;
        }
        if (value.Equals("MT")) {
            return ISO3166Alpha2Codes.MT;
        }
        if (value.Equals("MU")) {
            return ISO3166Alpha2Codes.MU;
        }
        if (value.Equals("MV")) {
            return ISO3166Alpha2Codes.MV;
        }
        if (value.Equals("MW")) {
            return ISO3166Alpha2Codes.MW;
        }
        // Trace: "MX" is rejected by the 156 earlier tests and returned on the 157th.
        if (value.Equals("MX")) {
            return ISO3166Alpha2Codes.MX;
        }
        if (value.Equals("MY")) {
            return ISO3166Alpha2Codes.MY;
        }
        if (value.Equals("MZ")) {
            return ISO3166Alpha2Codes.MZ;
        }
        // "NA" is treated only as a code here, so an input of exactly "NA" returns
        // ISO3166Alpha2Codes.NA. A caller that uses the same text to mean a missing value must
        // filter it out before calling, or it will be read as this member.
        if (value.Equals("NA")) {
            return ISO3166Alpha2Codes.NA;
        }
        if (value.Equals("NC")) {
            return ISO3166Alpha2Codes.NC;
        }
        if (value.Equals("NE")) {
            return ISO3166Alpha2Codes.NE;
        }
        if (value.Equals("NF")) {
            return ISO3166Alpha2Codes.NF;
        }
        if (value.Equals("NG")) {
            return ISO3166Alpha2Codes.NG;
        }
        if (value.Equals("NI")) {
            return ISO3166Alpha2Codes.NI;
        }
        // The string is compared in full on every test, and the method keeps no memory of earlier
        // calls. Converting "NL" a second time costs the same 166 comparisons as the first time.
        if (value.Equals("NL")) {
            return ISO3166Alpha2Codes.NL;
        }
        // As with "NA", an input of "NO" is converted to the member ISO3166Alpha2Codes.NO and is
        // never treated as a negative or boolean value.
        if (value.Equals("NO")) {
            return ISO3166Alpha2Codes.NO;
        }
        if (value.Equals("NP")) {
            return ISO3166Alpha2Codes.NP;
        }
        if (value.Equals("NR")) {
            return ISO3166Alpha2Codes.NR;
        }
        if (value.Equals("NU")) {
            return ISO3166Alpha2Codes.NU;
        }
        if (value.Equals("NZ")) {
            return ISO3166Alpha2Codes.NZ;
        }
        // "OM" is the only code here beginning with "O". Its test, like every other, neither
        // depends on nor affects the tests around it.
        if (value.Equals("OM")) {
            return ISO3166Alpha2Codes.OM;
        }
        if (value.Equals("PA")) {
            return ISO3166Alpha2Codes.PA;
        }
        if (value.Equals("PE")) {
            return ISO3166Alpha2Codes.PE;
        }
        if (value.Equals("PF")) {
            return ISO3166Alpha2Codes.PF;
        }
        if (value.Equals("PG")) {
            return ISO3166Alpha2Codes.PG;
        }
        if (value.Equals("PH")) {
            return ISO3166Alpha2Codes.PH;
        }
        if (value.Equals("PK")) {
            return ISO3166Alpha2Codes.PK;
        }
        if (value.Equals("PL")) {
            return ISO3166Alpha2Codes.PL;
        }
        if (value.Equals("PM")) {
            return ISO3166Alpha2Codes.PM;
        }
        if (value.Equals("PN")) {
            return ISO3166Alpha2Codes.PN;
        }
        if (value.Equals("PR")) {
            return ISO3166Alpha2Codes.PR;
        }
        if (value.Equals("PS")) {
            return ISO3166Alpha2Codes.PS;
        }
        if (value.Equals("PT")) {
            return ISO3166Alpha2Codes.PT;
        }
        if (value.Equals("PW")) {
            return ISO3166Alpha2Codes.PW;
        }
        if (value.Equals("PY")) {
            return ISO3166Alpha2Codes.PY;
        }
        // "QA" is likewise the only code beginning with "Q". An input such as "QB" fails here and
        // continues through the R to Z tests before reaching the throw.
        if (value.Equals("QA")) {
            return ISO3166Alpha2Codes.QA;
        }
        if (value.Equals("RE")) {
            return ISO3166Alpha2Codes.RE;
        }
        if (value.Equals("RO")) {
            return ISO3166Alpha2Codes.RO;
        }
        if (value.Equals("RS")) {
            return ISO3166Alpha2Codes.RS;
        }
        if (value.Equals("RU")) {
            return ISO3166Alpha2Codes.RU;
        }
        if (value.Equals("RW")) {
            return ISO3166Alpha2Codes.RW;
        }
        if (value.Equals("SA")) {
            return ISO3166Alpha2Codes.SA;
        }
        if (value.Equals("SB")) {
            return ISO3166Alpha2Codes.SB;
        }
        if (value.Equals("SC")) {
            return ISO3166Alpha2Codes.SC;
        }
        if (value.Equals("SD")) {
            return ISO3166Alpha2Codes.SD;
        }
        // Trace for a late code: "SE" passes through 196 unequal comparisons first. This linear
        // walk is the whole algorithm; there is no dictionary or hash table to keep in step with
        // the enum.
        if (value.Equals("SE")) {
            return ISO3166Alpha2Codes.SE;
        }
        if (value.Equals("SG")) {
            return ISO3166Alpha2Codes.SG;
        }
        if (value.Equals("SH")) {
            return ISO3166Alpha2Codes.SH;
        }
        if (value.Equals("SI")) {
            return ISO3166Alpha2Codes.SI;
        }
        if (value.Equals("SJ")) {
            return ISO3166Alpha2Codes.SJ;
        }
        if (value.Equals("SK")) {
            return ISO3166Alpha2Codes.SK;
        }
        if (value.Equals("SL")) {
            return ISO3166Alpha2Codes.SL;
        }
        if (value.Equals("SM")) {
            return ISO3166Alpha2Codes.SM;
        }
        if (value.Equals("SN")) {
            return ISO3166Alpha2Codes.SN;
        }
        if (value.Equals("SO")) {
            return ISO3166Alpha2Codes.SO;
        }
        if (value.Equals("SR")) {
            return ISO3166Alpha2Codes.SR;
        }
        // Doubled codes such as "SS" match only the exact two-character string. "S" or "SSS"
        // differ in length and fail here, as they do for "EE" above.
        if (value.Equals("SS")) {
            return ISO3166Alpha2Codes.SS;
        }
        if (value.Equals("ST")) {
            return ISO3166Alpha2Codes.ST;
        }
        if (value.Equals("SV")) {
            return ISO3166Alpha2Codes.SV;
        }
        if (value.Equals("SX")) {
            return ISO3166Alpha2Codes.SX;
        }
        if (value.Equals("SY")) {
            return ISO3166Alpha2Codes.SY;
        }
        if (value.Equals("SZ")) {
            return ISO3166Alpha2Codes.SZ;
        }
        if (value.Equals("TC")) {
            return ISO3166Alpha2Codes.TC;
        }
        if (value.Equals("TD")) {
            return ISO3166Alpha2Codes.TD;
        }
        if (value.Equals("TF")) {
            return ISO3166Alpha2Codes.TF;
        }
        if (value.Equals("TG")) {
            return ISO3166Alpha2Codes.TG;
        }
        if (value.Equals("TH")) {
            return ISO3166Alpha2Codes.TH;
        }
        if (value.Equals("TJ")) {
            return ISO3166Alpha2Codes.TJ;
        }
        if (value.Equals("TK")) {
            return ISO3166Alpha2Codes.TK;
        }
        // Adding a code between existing neighbours such as "TK" and "TL" shifts the comparison
        // count of every later code by one. No result changes, because each block tests an
        // independent literal.
        if (value.Equals("TL")) {
            return ISO3166Alpha2Codes.TL;
        }
        if (value.Equals("TM")) {
            return ISO3166Alpha2Codes.TM;
        }
        if (value.Equals("TN")) {
            return ISO3166Alpha2Codes.TN;
        }
        if (value.Equals("TO")) {
            return ISO3166Alpha2Codes.TO;
        }
        if (value.Equals("TR")) {
            return ISO3166Alpha2Codes.TR;
        }
        if (value.Equals("TT")) {
            return ISO3166Alpha2Codes.TT;
        }
        if (value.Equals("TV")) {
            return ISO3166Alpha2Codes.TV;
        }
        if (value.Equals("TW")) {
            return ISO3166Alpha2Codes.TW;
        }
        if (value.Equals("TZ")) {
            return ISO3166Alpha2Codes.TZ;
        }
        if (value.Equals("UA")) {
            return ISO3166Alpha2Codes.UA;
        }
        if (value.Equals("UG")) {
            return ISO3166Alpha2Codes.UG;
        }
        if (value.Equals("UM")) {
            return ISO3166Alpha2Codes.UM;
        }
        // Trace: "US" returns on the 233rd test. The lowercase "us" fails here and every remaining
        // test, then ends in the exception.
        if (value.Equals("US")) {
            return ISO3166Alpha2Codes.US;
        }
        if (value.Equals("UY")) {
            return ISO3166Alpha2Codes.UY;
        }
        if (value.Equals("UZ")) {
            return ISO3166Alpha2Codes.UZ;
        }
        if (value.Equals("VA")) {
            return ISO3166Alpha2Codes.VA;
        }
        if (value.Equals("VC")) {
            return ISO3166Alpha2Codes.VC;
        }
        if (value.Equals("VE")) {
            return ISO3166Alpha2Codes.VE;
        }
        if (value.Equals("VG")) {
            return ISO3166Alpha2Codes.VG;
        }
        if (value.Equals("VI")) {
            return ISO3166Alpha2Codes.VI;
        }
        if (value.Equals("VN")) {
            return ISO3166Alpha2Codes.VN;
        }
        if (value.Equals("VU")) {
            return ISO3166Alpha2Codes.VU;
        }
        if (value.Equals("WF")) {
            return ISO3166Alpha2Codes.WF;
        }
        if (value.Equals("WS")) {
            return ISO3166Alpha2Codes.WS;
        }
        // Codes are listed strictly by their letters, so this block falls between the W and Y
        // codes. Lookup uses only string equality, so this position affects the comparison count
        // alone.
        if (value.Equals("XK")) {
            return ISO3166Alpha2Codes.XK;
        }
        if (value.Equals("YE")) {
            return ISO3166Alpha2Codes.YE;
        }
        if (value.Equals("YT")) {
            return ISO3166Alpha2Codes.YT;
        }
        if (value.Equals("ZA")) {
            return ISO3166Alpha2Codes.ZA;
        }
        if (value.Equals("ZM")) {
            return ISO3166Alpha2Codes.ZM;
        }
        // This is the last accepted code, reached after 249 failed comparisons. Any input that
        // also fails this test has been compared against every listed code.
        if (value.Equals("ZW")) {
            return ISO3166Alpha2Codes.ZW;
        }
        // Reached only when no test matched, including for an empty string. The exception type is
        // NotImplementedException, so handlers that catch ArgumentException or FormatException
        // will not see it. The message quotes the input between single quotes, so "XX" produces
        // Could not convert value to type ISO3166Alpha2Codes: 'XX'.
        throw new NotImplementedException($"Could not convert value to type ISO3166Alpha2Codes: '{value}'");
    }
    /// <summary>
    /// Performs the same ordinal, case-sensitive walk as FromString, but returns null instead of
    /// throwing when no code matches, so callers can test for an unknown code without handling an
    /// exception. This does not cover null input: value.Equals on a null reference still throws
    /// NullReferenceException at the first test. Example: "de" returns null and "DE" returns
    /// ISO3166Alpha2Codes.DE.
    /// </summary>
    public static ISO3166Alpha2Codes? FromStringOrDefault(string value) {
        // The tests here must match FromString one for one. If the two lists drift, the same
        // string could be accepted by one method and rejected by the other, and callers that
        // switch between the strict and lenient forms would see different results for the same
        // input.
        if (value.Equals("AD")) {
            return ISO3166Alpha2Codes.AD;
        }
        if (value.Equals("AE")) {
            return ISO3166Alpha2Codes.AE;
        }
        if (value.Equals("AF")) {
            return ISO3166Alpha2Codes.AF;
        }
        if (value.Equals("AG")) {
            return ISO3166Alpha2Codes.AG;
        }
        if (value.Equals("AI")) {
            return ISO3166Alpha2Codes.AI;
        }
        if (value.Equals("AL")) {
            return ISO3166Alpha2Codes.AL;
        }
        if (value.Equals("AM")) {
            return ISO3166Alpha2Codes.AM;
        }
        // Each block converts the member to ISO3166Alpha2Codes? implicitly on return, so a matched
        // code always arrives as a value with HasValue true.
        if (value.Equals("AO")) {
            return ISO3166Alpha2Codes.AO;
        }
        if (value.Equals("AQ")) {
            return ISO3166Alpha2Codes.AQ;
        }
        if (value.Equals("AR")) {
            return ISO3166Alpha2Codes.AR;
        }
        if (value.Equals("AS")) {
            return ISO3166Alpha2Codes.AS;
        }
        if (value.Equals("AT")) {
            return ISO3166Alpha2Codes.AT;
        }
        if (value.Equals("AU")) {
            return ISO3166Alpha2Codes.AU;
        }
        if (value.Equals("AW")) {
            return ISO3166Alpha2Codes.AW;
        }
        if (value.Equals("AX")) {
            return ISO3166Alpha2Codes.AX;
        }
        if (value.Equals("AZ")) {
            return ISO3166Alpha2Codes.AZ;
        }
        // Returning a nullable enum lets the caller tell success from failure through HasValue
        // instead of through a sentinel member. No enum value has to be set aside to mean
        // "unknown".
        if (value.Equals("BA")) {
            return ISO3166Alpha2Codes.BA;
        }
        if (value.Equals("BB")) {
            return ISO3166Alpha2Codes.BB;
        }
        if (value.Equals("BD")) {
            return ISO3166Alpha2Codes.BD;
        }
        if (value.Equals("BE")) {
            return ISO3166Alpha2Codes.BE;
        }
        if (value.Equals("BF")) {
            return ISO3166Alpha2Codes.BF;
        }
        if (value.Equals("BG")) {
            return ISO3166Alpha2Codes.BG;
        }
        if (value.Equals("BH")) {
            return ISO3166Alpha2Codes.BH;
        }
        if (value.Equals("BI")) {
            return ISO3166Alpha2Codes.BI;
        }
        if (value.Equals("BJ")) {
            return ISO3166Alpha2Codes.BJ;
        }
        if (value.Equals("BL")) {
            return ISO3166Alpha2Codes.BL;
        }
        if (value.Equals("BM")) {
            return ISO3166Alpha2Codes.BM;
        }
        if (value.Equals("BN")) {
            return ISO3166Alpha2Codes.BN;
        }
        if (value.Equals("BO")) {
            return ISO3166Alpha2Codes.BO;
        }
        if (value.Equals("BQ")) {
            return ISO3166Alpha2Codes.BQ;
        }
        if (value.Equals("BR")) {
            return ISO3166Alpha2Codes.BR;
        }
        if (value.Equals("BS")) {
            return ISO3166Alpha2Codes.BS;
        }
        if (value.Equals("BT")) {
            return ISO3166Alpha2Codes.BT;
        }
        if (value.Equals("BV")) {
            return ISO3166Alpha2Codes.BV;
        }
        if (value.Equals("BW")) {
            return ISO3166Alpha2Codes.BW;
        }
        if (value.Equals("BY")) {
            return ISO3166Alpha2Codes.BY;
        }
        if (value.Equals("BZ")) {
            return ISO3166Alpha2Codes.BZ;
        }
        // Trace: "CA" is returned on the 38th comparison, the same position it holds in
        // FromString.
        if (value.Equals("CA")) {
            return ISO3166Alpha2Codes.CA;
        }
        if (value.Equals("CC")) {
            return ISO3166Alpha2Codes.CC;
        }
        if (value.Equals("CD")) {
            return ISO3166Alpha2Codes.CD;
        }
        if (value.Equals("CF")) {
            return ISO3166Alpha2Codes.CF;
        }
        if (value.Equals("CG")) {
            return ISO3166Alpha2Codes.CG;
        }
        if (value.Equals("CH")) {
            return ISO3166Alpha2Codes.CH;
        }
        if (value.Equals("CI")) {
            return ISO3166Alpha2Codes.CI;
        }
        if (value.Equals("CK")) {
            return ISO3166Alpha2Codes.CK;
        }
        if (value.Equals("CL")) {
            return ISO3166Alpha2Codes.CL;
        }
        if (value.Equals("CM")) {
            return ISO3166Alpha2Codes.CM;
        }
        if (value.Equals("CN")) {
            return ISO3166Alpha2Codes.CN;
        }
        if (value.Equals("CO")) {
            return ISO3166Alpha2Codes.CO;
        }
        if (value.Equals("CR")) {
            return ISO3166Alpha2Codes.CR;
        }
        if (value.Equals("CU")) {
            return ISO3166Alpha2Codes.CU;
        }
        if (value.Equals("CV")) {
            return ISO3166Alpha2Codes.CV;
        }
        if (value.Equals("CW")) {
            return ISO3166Alpha2Codes.CW;
        }
        if (value.Equals("CX")) {
            return ISO3166Alpha2Codes.CX;
        }
        if (value.Equals("CY")) {
            return ISO3166Alpha2Codes.CY;
        }
        if (value.Equals("CZ")) {
            return ISO3166Alpha2Codes.CZ;
        }
        // Trace: "DE" compares unequal 56 times and is returned by this 57th test, exactly as in
        // the throwing variant. The two methods differ only in what they do after the last test.
        if (value.Equals("DE")) {
            return ISO3166Alpha2Codes.DE;
        }
        if (value.Equals("DJ")) {
            return ISO3166Alpha2Codes.DJ;
        }
        if (value.Equals("DK")) {
            return ISO3166Alpha2Codes.DK;
        }
        if (value.Equals("DM")) {
            return ISO3166Alpha2Codes.DM;
        }
        if (value.Equals("DO")) {
            return ISO3166Alpha2Codes.DO;
        }
        if (value.Equals("DZ")) {
            return ISO3166Alpha2Codes.DZ;
        }
        if (value.Equals("EC")) {
            return ISO3166Alpha2Codes.EC;
        }
        if (value.Equals("EE")) {
            return ISO3166Alpha2Codes.EE;
        }
        if (value.Equals("EG")) {
            return ISO3166Alpha2Codes.EG;
        }
        if (value.Equals("EH")) {
            return ISO3166Alpha2Codes.EH;
        }
        if (value.Equals("ER")) {
            return ISO3166Alpha2Codes.ER;
        }
        if (value.Equals("ES")) {
            return ISO3166Alpha2Codes.ES;
        }
        if (value.Equals("ET")) {
            return ISO3166Alpha2Codes.ET;
        }
        if (value.Equals("FI")) {
            return ISO3166Alpha2Codes.FI;
        }
        if (value.Equals("FJ")) {
            return ISO3166Alpha2Codes.FJ;
        }
        if (value.Equals("FK")) {
            return ISO3166Alpha2Codes.FK;
        }
        if (value.Equals("FM")) {
            return ISO3166Alpha2Codes.FM;
        }
        if (value.Equals("FO")) {
            return ISO3166Alpha2Codes.FO;
        }
        // As in FromString, surrounding whitespace is not removed. "FR " yields null here rather
        // than ISO3166Alpha2Codes.FR.
        if (value.Equals("FR")) {
            return ISO3166Alpha2Codes.FR;
        }
        if (value.Equals("GA")) {
            return ISO3166Alpha2Codes.GA;
        }
        if (value.Equals("GB")) {
            return ISO3166Alpha2Codes.GB;
        }
        if (value.Equals("GD")) {
            return ISO3166Alpha2Codes.GD;
        }
        if (value.Equals("GE")) {
            return ISO3166Alpha2Codes.GE;
        }
        if (value.Equals("GF")) {
            return ISO3166Alpha2Codes.GF;
        }
        if (value.Equals("GG")) {
            return ISO3166Alpha2Codes.GG;
        }
        if (value.Equals("GH")) {
            return ISO3166Alpha2Codes.GH;
        }
        if (value.Equals("GI")) {
            return ISO3166Alpha2Codes.GI;
        }
        if (value.Equals("GL")) {
            return ISO3166Alpha2Codes.GL;
        }
        if (value.Equals("GM")) {
            return ISO3166Alpha2Codes.GM;
        }
        if (value.Equals("GN")) {
            return ISO3166Alpha2Codes.GN;
        }
        if (value.Equals("GP")) {
            return ISO3166Alpha2Codes.GP;
        }
        if (value.Equals("GQ")) {
            return ISO3166Alpha2Codes.GQ;
        }
        if (value.Equals("GR")) {
            return ISO3166Alpha2Codes.GR;
        }
        if (value.Equals("GS")) {
            return ISO3166Alpha2Codes.GS;
        }
        if (value.Equals("GT")) {
            return ISO3166Alpha2Codes.GT;
        }
        if (value.Equals("GU")) {
            return ISO3166Alpha2Codes.GU;
        }
        if (value.Equals("GW")) {
            return ISO3166Alpha2Codes.GW;
        }
        if (value.Equals("GY")) {
            return ISO3166Alpha2Codes.GY;
        }
        // An empty string fails here and everywhere else, and the method then returns null. To the
        // caller, empty input and unrecognised input look the same.
        if (value.Equals("HK")) {
            return ISO3166Alpha2Codes.HK;
        }
        if (value.Equals("HM")) {
            return ISO3166Alpha2Codes.HM;
        }
        if (value.Equals("HN")) {
            return ISO3166Alpha2Codes.HN;
        }
        if (value.Equals("HR")) {
            return ISO3166Alpha2Codes.HR;
        }
        if (value.Equals("HT")) {
            return ISO3166Alpha2Codes.HT;
        }
        if (value.Equals("HU")) {
            return ISO3166Alpha2Codes.HU;
        }
        if (value.Equals("ID")) {
            return ISO3166Alpha2Codes.ID;
        }
        if (value.Equals("IE")) {
            return ISO3166Alpha2Codes.IE;
        }
        if (value.Equals("IL")) {
            return ISO3166Alpha2Codes.IL;
        }
        if (value.Equals("IM")) {
            return ISO3166Alpha2Codes.IM;
        }
        if (value.Equals("IN")) {
            return ISO3166Alpha2Codes.IN;
        }
        if (value.Equals("IO")) {
            return ISO3166Alpha2Codes.IO;
        }
        if (value.Equals("IQ")) {
            return ISO3166Alpha2Codes.IQ;
        }
        if (value.Equals("IR")) {
            return ISO3166Alpha2Codes.IR;
        }
        if (value.Equals("IS")) {
            return ISO3166Alpha2Codes.IS;
        }
        if (value.Equals("IT")) {
            return ISO3166Alpha2Codes.IT;
        }
        if (value.Equals("JE")) {
            return ISO3166Alpha2Codes.JE;
        }
        if (value.Equals("JM")) {
            return ISO3166Alpha2Codes.JM;
        }
        if (value.Equals("JO")) {
            return ISO3166Alpha2Codes.JO;
        }
        // A lowercase or mixed-case input such as "Jp" fails this test and every later one, so the
        // method returns null rather than ISO3166Alpha2Codes.JP.
        if (value.Equals("JP")) {
            return ISO3166Alpha2Codes.JP;
        }
        if (value.Equals("KE")) {
            return ISO3166Alpha2Codes.KE;
        }
        if (value.Equals("KG")) {
            return ISO3166Alpha2Codes.KG;
        }
        if (value.Equals("KH")) {
            return ISO3166Alpha2Codes.KH;
        }
        if (value.Equals("KI")) {
            return ISO3166Alpha2Codes.KI;
        }
        if (value.Equals("KM")) {
            return ISO3166Alpha2Codes.KM;
        }
        if (value.Equals("KN")) {
            return ISO3166Alpha2Codes.KN;
        }
        if (value.Equals("KP")) {
            return ISO3166Alpha2Codes.KP;
        }
        if (value.Equals("KR")) {
            return ISO3166Alpha2Codes.KR;
        }
        if (value.Equals("KW")) {
            return ISO3166Alpha2Codes.KW;
        }
        if (value.Equals("KY")) {
            return ISO3166Alpha2Codes.KY;
        }
        if (value.Equals("KZ")) {
            return ISO3166Alpha2Codes.KZ;
        }
        if (value.Equals("LA")) {
            return ISO3166Alpha2Codes.LA;
        }
        if (value.Equals("LB")) {
            return ISO3166Alpha2Codes.LB;
        }
        if (value.Equals("LC")) {
            return ISO3166Alpha2Codes.LC;
        }
        if (value.Equals("LI")) {
            return ISO3166Alpha2Codes.LI;
        }
        if (value.Equals("LK")) {
            return ISO3166Alpha2Codes.LK;
        }
        if (value.Equals("LR")) {
            return ISO3166Alpha2Codes.LR;
        }
        if (value.Equals("LS")) {
            return ISO3166Alpha2Codes.LS;
        }
        if (value.Equals("LT")) {
            return ISO3166Alpha2Codes.LT;
        }
        if (value.Equals("LU")) {
            return ISO3166Alpha2Codes.LU;
        }
        if (value.Equals("LV")) {
            return ISO3166Alpha2Codes.LV;
        }
        if (value.Equals("LY")) {
            return ISO3166Alpha2Codes.LY;
        }
        // Because each match returns at once, an input beginning with "M" costs at most the
        // comparisons up to the end of this group when it matches. When it does not match, it also
        // pays for every test after the group before null comes back.
        if (value.Equals("MA")) {
            return ISO3166Alpha2Codes.MA;
        }
        if (value.Equals("MC")) {
            return ISO3166Alpha2Codes.MC;
        }
        if (value.Equals("MD")) {
            return ISO3166Alpha2Codes.MD;
        }
        if (value.Equals("ME")) {
            return ISO3166Alpha2Codes.ME;
        }
        if (value.Equals("MF")) {
            return ISO3166Alpha2Codes.MF;
        }
        if (value.Equals("MG")) {
            return ISO3166Alpha2Codes.MG;
        }
        if (value.Equals("MH")) {
            return ISO3166Alpha2Codes.MH;
        }
        if (value.Equals("MK")) {
            return ISO3166Alpha2Codes.MK;
        }
        if (value.Equals("ML")) {
            return ISO3166Alpha2Codes.ML;
        }
        if (value.Equals("MM")) {
            return ISO3166Alpha2Codes.MM;
        }
        if (value.Equals("MN")) {
            return ISO3166Alpha2Codes.MN;
        }
        if (value.Equals("MO")) {
            return ISO3166Alpha2Codes.MO;
        }
        if (value.Equals("MP")) {
            return ISO3166Alpha2Codes.MP;
        }
        if (value.Equals("MQ")) {
            return ISO3166Alpha2Codes.MQ;
        }
        if (value.Equals("MR")) {
            return ISO3166Alpha2Codes.MR;
        }
        if (value.Equals("MS")) {
            return ISO3166Alpha2Codes.MS;
        }
        if (value.Equals("MT")) {
            return ISO3166Alpha2Codes.MT;
        }
        if (value.Equals("MU")) {
            return ISO3166Alpha2Codes.MU;
        }
        if (value.Equals("MV")) {
            return ISO3166Alpha2Codes.MV;
        }
        if (value.Equals("MW")) {
            return ISO3166Alpha2Codes.MW;
        }
        if (value.Equals("MX")) {
            return ISO3166Alpha2Codes.MX;
        }
        if (value.Equals("MY")) {
            return ISO3166Alpha2Codes.MY;
        }
        if (value.Equals("MZ")) {
            return ISO3166Alpha2Codes.MZ;
        }
        // An input of exactly "NA" returns ISO3166Alpha2Codes.NA here rather than null. Callers
        // that use "NA" to mean a missing value get a member back, not the null this method uses
        // for "not found".
        if (value.Equals("NA")) {
            return ISO3166Alpha2Codes.NA;
        }
        if (value.Equals("NC")) {
            return ISO3166Alpha2Codes.NC;
        }
        if (value.Equals("NE")) {
            return ISO3166Alpha2Codes.NE;
        }
        if (value.Equals("NF")) {
            return ISO3166Alpha2Codes.NF;
        }
        if (value.Equals("NG")) {
            return ISO3166Alpha2Codes.NG;
        }
        if (value.Equals("NI")) {
            return ISO3166Alpha2Codes.NI;
        }
        // Trace: "NL" fails 165 tests and is returned on the 166th. It holds the same position as
        // in FromString, so the two methods do the same work for any given input.
        if (value.Equals("NL")) {
            return ISO3166Alpha2Codes.NL;
        }
        if (value.Equals("NO")) {
            return ISO3166Alpha2Codes.NO;
        }
        if (value.Equals("NP")) {
            return ISO3166Alpha2Codes.NP;
        }
        if (value.Equals("NR")) {
            return ISO3166Alpha2Codes.NR;
        }
        if (value.Equals("NU")) {
            return ISO3166Alpha2Codes.NU;
        }
        if (value.Equals("NZ")) {
            return ISO3166Alpha2Codes.NZ;
        }
        if (value.Equals("OM")) {
            return ISO3166Alpha2Codes.OM;
        }
        if (value.Equals("PA")) {
            return ISO3166Alpha2Codes.PA;
        }
        if (value.Equals("PE")) {
            return ISO3166Alpha2Codes.PE;
        }
        if (value.Equals("PF")) {
            return ISO3166Alpha2Codes.PF;
        }
        if (value.Equals("PG")) {
            return ISO3166Alpha2Codes.PG;
        }
        if (value.Equals("PH")) {
            return ISO3166Alpha2Codes.PH;
        }
        if (value.Equals("PK")) {
            return ISO3166Alpha2Codes.PK;
        }
        if (value.Equals("PL")) {
            return ISO3166Alpha2Codes.PL;
        }
        if (value.Equals("PM")) {
            return ISO3166Alpha2Codes.PM;
        }
        if (value.Equals("PN")) {
            return ISO3166Alpha2Codes.PN;
        }
        if (value.Equals("PR")) {
            return ISO3166Alpha2Codes.PR;
        }
        if (value.Equals("PS")) {
            return ISO3166Alpha2Codes.PS;
        }
        if (value.Equals("PT")) {
            return ISO3166Alpha2Codes.PT;
        }
        if (value.Equals("PW")) {
            return ISO3166Alpha2Codes.PW;
        }
        if (value.Equals("PY")) {
            return ISO3166Alpha2Codes.PY;
        }
        if (value.Equals("QA")) {
            return ISO3166Alpha2Codes.QA;
        }
        if (value.Equals("RE")) {
            return ISO3166Alpha2Codes.RE;
        }
        if (value.Equals("RO")) {
            return ISO3166Alpha2Codes.RO;
        }
        if (value.Equals("RS")) {
            return ISO3166Alpha2Codes.RS;
        }
        if (value.Equals("RU")) {
            return ISO3166Alpha2Codes.RU;
        }
        if (value.Equals("RW")) {
            return ISO3166Alpha2Codes.RW;
        }
        // Inserting a code means keeping this list, the FromString list and the ToJsonValue list
        // in the same order. Aligned lists keep the three methods easy to compare side by side.
        if (value.Equals("SA")) {
            return ISO3166Alpha2Codes.SA;
        }
        if (value.Equals("SB")) {
            return ISO3166Alpha2Codes.SB;
        }
        if (value.Equals("SC")) {
            return ISO3166Alpha2Codes.SC;
        }
        if (value.Equals("SD")) {
            return ISO3166Alpha2Codes.SD;
        }
        if (value.Equals("SE")) {
            return ISO3166Alpha2Codes.SE;
        }
        if (value.Equals("SG")) {
            return ISO3166Alpha2Codes.SG;
        }
        if (value.Equals("SH")) {
            return ISO3166Alpha2Codes.SH;
        }
        if (value.Equals("SI")) {
            return ISO3166Alpha2Codes.SI;
        }
        if (value.Equals("SJ")) {
            return ISO3166Alpha2Codes.SJ;
        }
        if (value.Equals("SK")) {
            return ISO3166Alpha2Codes.SK;
        }
        if (value.Equals("SL")) {
            return ISO3166Alpha2Codes.SL;
        }
        if (value.Equals("SM")) {
            return ISO3166Alpha2Codes.SM;
        }
        if (value.Equals("SN")) {
            return ISO3166Alpha2Codes.SN;
        }
        if (value.Equals("SO")) {
            return ISO3166Alpha2Codes.SO;
        }
        if (value.Equals("SR")) {
            return ISO3166Alpha2Codes.SR;
        }
        if (value.Equals("SS")) {
            return ISO3166Alpha2Codes.SS;
        }
        if (value.Equals("ST")) {
            return ISO3166Alpha2Codes.ST;
        }
        if (value.Equals("SV")) {
            return ISO3166Alpha2Codes.SV;
        }
        if (value.Equals("SX")) {
            return ISO3166Alpha2Codes.SX;
        }
        if (value.Equals("SY")) {
            return ISO3166Alpha2Codes.SY;
        }
        if (value.Equals("SZ")) {
            return ISO3166Alpha2Codes.SZ;
        }
        if (value.Equals("TC")) {
            return ISO3166Alpha2Codes.TC;
        }
        if (value.Equals("TD")) {
            return ISO3166Alpha2Codes.TD;
        }
        if (value.Equals("TF")) {
            return ISO3166Alpha2Codes.TF;
        }
        if (value.Equals("TG")) {
            return ISO3166Alpha2Codes.TG;
        }
        if (value.Equals("TH")) {
            return ISO3166Alpha2Codes.TH;
        }
        if (value.Equals("TJ")) {
            return ISO3166Alpha2Codes.TJ;
        }
        if (value.Equals("TK")) {
            return ISO3166Alpha2Codes.TK;
        }
        if (value.Equals("TL")) {
            return ISO3166Alpha2Codes.TL;
        }
        if (value.Equals("TM")) {
            return ISO3166Alpha2Codes.TM;
        }
        if (value.Equals("TN")) {
            return ISO3166Alpha2Codes.TN;
        }
        if (value.Equals("TO")) {
            return ISO3166Alpha2Codes.TO;
        }
        if (value.Equals("TR")) {
            return ISO3166Alpha2Codes.TR;
        }
        if (value.Equals("TT")) {
            return ISO3166Alpha2Codes.TT;
        }
        if (value.Equals("TV")) {
            return ISO3166Alpha2Codes.TV;
        }
        if (value.Equals("TW")) {
            return ISO3166Alpha2Codes.TW;
        }
        if (value.Equals("TZ")) {
            return ISO3166Alpha2Codes.TZ;
        }
        if (value.Equals("UA")) {
            return ISO3166Alpha2Codes.UA;
        }
        if (value.Equals("UG")) {
            return ISO3166Alpha2Codes.UG;
        }
        if (value.Equals("UM")) {
            return ISO3166Alpha2Codes.UM;
        }
        // Trace: "US" is returned on the 233rd test. "us" in lowercase runs through the remaining
        // tests and comes back as null.
        if (value.Equals("US")) {
            return ISO3166Alpha2Codes.US;
        }
        if (value.Equals("UY")) {
            return ISO3166Alpha2Codes.UY;
        }
        if (value.Equals("UZ")) {
            return ISO3166Alpha2Codes.UZ;
        }
        if (value.Equals("VA")) {
            return ISO3166Alpha2Codes.VA;
        }
        if (value.Equals("VC")) {
            return ISO3166Alpha2Codes.VC;
        }
        if (value.Equals("VE")) {
            return ISO3166Alpha2Codes.VE;
        }
        if (value.Equals("VG")) {
            return ISO3166Alpha2Codes.VG;
        }
        if (value.Equals("VI")) {
            return ISO3166Alpha2Codes.VI;
        }
        if (value.Equals("VN")) {
            return ISO3166Alpha2Codes.VN;
        }
        if (value.Equals("VU")) {
            return ISO3166Alpha2Codes.VU;
        }
        if (value.Equals("WF")) {
            return ISO3166Alpha2Codes.WF;
        }
        if (value.Equals("WS")) {
            return ISO3166Alpha2Codes.WS;
        }
        if (value.Equals("XK")) {
            return ISO3166Alpha2Codes.XK;
        }
        if (value.Equals("YE")) {
            return ISO3166Alpha2Codes.YE;
        }
        if (value.Equals("YT")) {
            return ISO3166Alpha2Codes.YT;
        }
        if (value.Equals("ZA")) {
            return ISO3166Alpha2Codes.ZA;
        }
        if (value.Equals("ZM")) {
            return ISO3166Alpha2Codes.ZM;
        }
        // This is the last test. An input that fails it has been compared with every code in the
        // chain and now falls through to the null return.
        if (value.Equals("ZW")) {
            return ISO3166Alpha2Codes.ZW;
        }
        // Reached after every test has failed. Null here always means the string is not one of the
        // listed codes; it never means the input was null, because null input has already thrown
        // at the first Equals call.
        return null;
    }
    /// <summary>
    /// Maps an enum value back to its two-letter string, comparing it with each member in the same
    /// alphabetical order the parsers use. Enum equality is a comparison of underlying integers, so
    /// case and culture play no part. For each member tested here, passing the returned string to
    /// FromString gives back the original value: ToJsonValue(ISO3166Alpha2Codes.FR) yields "FR",
    /// and FromString("FR") yields ISO3166Alpha2Codes.FR.
    /// </summary>
    public static string ToJsonValue(ISO3166Alpha2Codes value) {
        // default(ISO3166Alpha2Codes) is the underlying value zero. An uninitialised enum field
        // therefore produces the string of whichever member has that value or, if no member does,
        // the exception at the end.
        if (value == ISO3166Alpha2Codes.AD) {
            return "AD";
        }
        if (value == ISO3166Alpha2Codes.AE) {
            return "AE";
        }
        if (value == ISO3166Alpha2Codes.AF) {
            return "AF";
        }
        if (value == ISO3166Alpha2Codes.AG) {
            return "AG";
        }
        if (value == ISO3166Alpha2Codes.AI) {
            return "AI";
        }
        if (value == ISO3166Alpha2Codes.AL) {
            return "AL";
        }
        if (value == ISO3166Alpha2Codes.AM) {
            return "AM";
        }
        // Each block returns a fixed literal, so equal members always produce the same string
        // object text, and the output never depends on how the enum value was obtained.
        if (value == ISO3166Alpha2Codes.AO) {
            return "AO";
        }
        if (value == ISO3166Alpha2Codes.AQ) {
            return "AQ";
        }
        if (value == ISO3166Alpha2Codes.AR) {
            return "AR";
        }
        if (value == ISO3166Alpha2Codes.AS) {
            return "AS";
        }
        if (value == ISO3166Alpha2Codes.AT) {
            return "AT";
        }
        if (value == ISO3166Alpha2Codes.AU) {
            return "AU";
        }
        if (value == ISO3166Alpha2Codes.AW) {
            return "AW";
        }
        if (value == ISO3166Alpha2Codes.AX) {
            return "AX";
        }
        if (value == ISO3166Alpha2Codes.AZ) {
            return "AZ";
        }
        // The literals returned here must be spelled exactly as in FromString, because the parsers
        // compare by ordinal equality. A change of case on either side breaks the round trip for
        // that one code while all others keep working.
        if (value == ISO3166Alpha2Codes.BA) {
            return "BA";
        }
        if (value == ISO3166Alpha2Codes.BB) {
            return "BB";
        }
        if (value == ISO3166Alpha2Codes.BD) {
            return "BD";
        }
        if (value == ISO3166Alpha2Codes.BE) {
            return "BE";
        }
        if (value == ISO3166Alpha2Codes.BF) {
            return "BF";
        }
        if (value == ISO3166Alpha2Codes.BG) {
            return "BG";
        }
        if (value == ISO3166Alpha2Codes.BH) {
            return "BH";
        }
        if (value == ISO3166Alpha2Codes.BI) {
            return "BI";
        }
        if (value == ISO3166Alpha2Codes.BJ) {
            return "BJ";
        }
        if (value == ISO3166Alpha2Codes.BL) {
            return "BL";
        }
        if (value == ISO3166Alpha2Codes.BM) {
            return "BM";
        }
        if (value == ISO3166Alpha2Codes.BN) {
            return "BN";
        }
        if (value == ISO3166Alpha2Codes.BO) {
            return "BO";
        }
        if (value == ISO3166Alpha2Codes.BQ) {
            return "BQ";
        }
        if (value == ISO3166Alpha2Codes.BR) {
            return "BR";
        }
        if (value == ISO3166Alpha2Codes.BS) {
            return "BS";
        }
        if (value == ISO3166Alpha2Codes.BT) {
            return "BT";
        }
        if (value == ISO3166Alpha2Codes.BV) {
            return "BV";
        }
        if (value == ISO3166Alpha2Codes.BW) {
            return "BW";
        }
        if (value == ISO3166Alpha2Codes.BY) {
            return "BY";
        }
        if (value == ISO3166Alpha2Codes.BZ) {
            return "BZ";
        }
        // Trace: ISO3166Alpha2Codes.CA is compared with 37 earlier members and matched on the
        // 38th, mirroring the position of "CA" in the parsing chains.
        if (value == ISO3166Alpha2Codes.CA) {
            return "CA";
        }
        if (value == ISO3166Alpha2Codes.CC) {
            return "CC";
        }
        if (value == ISO3166Alpha2Codes.CD) {
            return "CD";
        }
        if (value == ISO3166Alpha2Codes.CF) {
            return "CF";
        }
        if (value == ISO3166Alpha2Codes.CG) {
            return "CG";
        }
        if (value == ISO3166Alpha2Codes.CH) {
            return "CH";
        }
        if (value == ISO3166Alpha2Codes.CI) {
            return "CI";
        }
        if (value == ISO3166Alpha2Codes.CK) {
            return "CK";
        }
        if (value == ISO3166Alpha2Codes.CL) {
            return "CL";
        }
        if (value == ISO3166Alpha2Codes.CM) {
            return "CM";
        }
        if (value == ISO3166Alpha2Codes.CN) {
            return "CN";
        }
        if (value == ISO3166Alpha2Codes.CO) {
            return "CO";
        }
        if (value == ISO3166Alpha2Codes.CR) {
            return "CR";
        }
        if (value == ISO3166Alpha2Codes.CU) {
            return "CU";
        }
        if (value == ISO3166Alpha2Codes.CV) {
            return "CV";
        }
        if (value == ISO3166Alpha2Codes.CW) {
            return "CW";
        }
        if (value == ISO3166Alpha2Codes.CX) {
            return "CX";
        }
        if (value == ISO3166Alpha2Codes.CY) {
            return "CY";
        }
        if (value == ISO3166Alpha2Codes.CZ) {
            return "CZ";
        }
        // Trace: ISO3166Alpha2Codes.DE is unequal to 56 members, from AD through CZ, then returns
        // "DE" here.
        if (value == ISO3166Alpha2Codes.DE) {
            return "DE";
        }
        if (value == ISO3166Alpha2Codes.DJ) {
            return "DJ";
        }
        if (value == ISO3166Alpha2Codes.DK) {
            return "DK";
        }
        if (value == ISO3166Alpha2Codes.DM) {
            return "DM";
        }
        if (value == ISO3166Alpha2Codes.DO) {
            return "DO";
        }
        if (value == ISO3166Alpha2Codes.DZ) {
            return "DZ";
        }
        if (value == ISO3166Alpha2Codes.EC) {
            return "EC";
        }
        if (value == ISO3166Alpha2Codes.EE) {
            return "EE";
        }
        if (value == ISO3166Alpha2Codes.EG) {
            return "EG";
        }
        if (value == ISO3166Alpha2Codes.EH) {
            return "EH";
        }
        if (value == ISO3166Alpha2Codes.ER) {
            return "ER";
        }
        if (value == ISO3166Alpha2Codes.ES) {
            return "ES";
        }
        if (value == ISO3166Alpha2Codes.ET) {
            return "ET";
        }
        if (value == ISO3166Alpha2Codes.FI) {
            return "FI";
        }
        if (value == ISO3166Alpha2Codes.FJ) {
            return "FJ";
        }
        if (value == ISO3166Alpha2Codes.FK) {
            return "FK";
        }
        if (value == ISO3166Alpha2Codes.FM) {
            return "FM";
        }
        if (value == ISO3166Alpha2Codes.FO) {
            return "FO";
        }
        // The result is always the two-letter form, with no padding and in upper case. Output from
        // this method never needs trimming or case changes before it is passed back to FromString.
        if (value == ISO3166Alpha2Codes.FR) {
            return "FR";
        }
        if (value == ISO3166Alpha2Codes.GA) {
            return "GA";
        }
        if (value == ISO3166Alpha2Codes.GB) {
            return "GB";
        }
        if (value == ISO3166Alpha2Codes.GD) {
            return "GD";
        }
        if (value == ISO3166Alpha2Codes.GE) {
            return "GE";
        }
        if (value == ISO3166Alpha2Codes.GF) {
            return "GF";
        }
        if (value == ISO3166Alpha2Codes.GG) {
            return "GG";
        }
        if (value == ISO3166Alpha2Codes.GH) {
            return "GH";
        }
        if (value == ISO3166Alpha2Codes.GI) {
            return "GI";
        }
        if (value == ISO3166Alpha2Codes.GL) {
            return "GL";
        }
        if (value == ISO3166Alpha2Codes.GM) {
            return "GM";
        }
        if (value == ISO3166Alpha2Codes.GN) {
            return "GN";
        }
        if (value == ISO3166Alpha2Codes.GP) {
            return "GP";
        }
        if (value == ISO3166Alpha2Codes.GQ) {
            return "GQ";
        }
        if (value == ISO3166Alpha2Codes.GR) {
            return "GR";
        }
        if (value == ISO3166Alpha2Codes.GS) {
            return "GS";
        }
        if (value == ISO3166Alpha2Codes.GT) {
            return "GT";
        }
        if (value == ISO3166Alpha2Codes.GU) {
            return "GU";
        }
        if (value == ISO3166Alpha2Codes.GW) {
            return "GW";
        }
        if (value == ISO3166Alpha2Codes.GY) {
            return "GY";
        }
        // If two members of the enum shared an underlying value, the first test that equals it
        // would win. The returned string would then be the earlier code's text, whichever member
        // name the caller wrote.
        if (value == ISO3166Alpha2Codes.HK) {
            return "HK";
        }
        if (value == ISO3166Alpha2Codes.HM) {
            return "HM";
        }
        if (value == ISO3166Alpha2Codes.HN) {
            return "HN";
        }
        if (value == ISO3166Alpha2Codes.HR) {
            return "HR";
        }
        if (value == ISO3166Alpha2Codes.HT) {
            return "HT";
        }
        if (value == ISO3166Alpha2Codes.HU) {
            return "HU";
        }
        if (value == ISO3166Alpha2Codes.ID) {
            return "ID";
        }
        if (value == ISO3166Alpha2Codes.IE) {
            return "IE";
        }
        if (value == ISO3166Alpha2Codes.IL) {
            return "IL";
        }
        if (value == ISO3166Alpha2Codes.IM) {
            return "IM";
        }
        if (value == ISO3166Alpha2Codes.IN) {
            return "IN";
        }
        if (value == ISO3166Alpha2Codes.IO) {
            return "IO";
        }
        if (value == ISO3166Alpha2Codes.IQ) {
            return "IQ";
        }
        if (value == ISO3166Alpha2Codes.IR) {
            return "IR";
        }
        if (value == ISO3166Alpha2Codes.IS) {
            return "IS";
        }
        if (value == ISO3166Alpha2Codes.IT) {
            return "IT";
        }
        if (value == ISO3166Alpha2Codes.JE) {
            return "JE";
        }
        if (value == ISO3166Alpha2Codes.JM) {
            return "JM";
        }
        if (value == ISO3166Alpha2Codes.JO) {
            return "JO";
        }
        // Unlike the parsers, this method takes a value type, so null cannot reach it. Failure is
        // only possible for an enum value that matches none of the tests.
        if (value == ISO3166Alpha2Codes.JP) {
            return "JP";
        }
        if (value == ISO3166Alpha2Codes.KE) {
            return "KE";
        }
        if (value == ISO3166Alpha2Codes.KG) {
            return "KG";
        }
        if (value == ISO3166Alpha2Codes.KH) {
            return "KH";
        }
        if (value == ISO3166Alpha2Codes.KI) {
            return "KI";
        }
        if (value == ISO3166Alpha2Codes.KM) {
            return "KM";
        }
        if (value == ISO3166Alpha2Codes.KN) {
            return "KN";
        }
        if (value == ISO3166Alpha2Codes.KP) {
            return "KP";
        }
        if (value == ISO3166Alpha2Codes.KR) {
            return "KR";
        }
        if (value == ISO3166Alpha2Codes.KW) {
            return "KW";
        }
        if (value == ISO3166Alpha2Codes.KY) {
            return "KY";
        }
        if (value == ISO3166Alpha2Codes.KZ) {
            return "KZ";
        }
        if (value == ISO3166Alpha2Codes.LA) {
            return "LA";
        }
        if (value == ISO3166Alpha2Codes.LB) {
            return "LB";
        }
        if (value == ISO3166Alpha2Codes.LC) {
            return "LC";
        }
        if (value == ISO3166Alpha2Codes.LI) {
            return "LI";
        }
        if (value == ISO3166Alpha2Codes.LK) {
            return "LK";
        }
        if (value == ISO3166Alpha2Codes.LR) {
            return "LR";
        }
        if (value == ISO3166Alpha2Codes.LS) {
            return "LS";
        }
        if (value == ISO3166Alpha2Codes.LT) {
            return "LT";
        }
        if (value == ISO3166Alpha2Codes.LU) {
            return "LU";
        }
        if (value == ISO3166Alpha2Codes.LV) {
            return "LV";
        }
        if (value == ISO3166Alpha2Codes.LY) {
            return "LY";
        }
        // Members in the M group are matched after every member from A through L has been compared
        // and rejected. The cost grows with alphabetical position, exactly as it does when
        // parsing.
        if (value == ISO3166Alpha2Codes.MA) {
            return "MA";
        }
        if (value == ISO3166Alpha2Codes.MC) {
            return "MC";
        }
        if (value == ISO3166Alpha2Codes.MD) {
            return "MD";
        }
        if (value == ISO3166Alpha2Codes.ME) {
            return "ME";
        }
        if (value == ISO3166Alpha2Codes.MF) {
            return "MF";
        }
        if (value == ISO3166Alpha2Codes.MG) {
            return "MG";
        }
        if (value == ISO3166Alpha2Codes.MH) {
            return "MH";
        }
        if (value == ISO3166Alpha2Codes.MK) {
            return "MK";
        }
        if (value == ISO3166Alpha2Codes.ML) {
            return "ML";
        }
        if (value == ISO3166Alpha2Codes.MM) {
            return "MM";
        }
        if (value == ISO3166Alpha2Codes.MN) {
            return "MN";
        }
        if (value == ISO3166Alpha2Codes.MO) {
            return "MO";
        }
        if (value == ISO3166Alpha2Codes.MP) {
            return "MP";
        }
        if (value == ISO3166Alpha2Codes.MQ) {
            return "MQ";
        }
        if (value == ISO3166Alpha2Codes.MR) {
            return "MR";
        }
        if (value == ISO3166Alpha2Codes.MS) {
            return "MS";
        }
        if (value == ISO3166Alpha2Codes.MT) {
            return "MT";
        }
        if (value == ISO3166Alpha2Codes.MU) {
            return "MU";
        }
        if (value == ISO3166Alpha2Codes.MV) {
            return "MV";
        }
        if (value == ISO3166Alpha2Codes.MW) {
            return "MW";
        }
        if (value == ISO3166Alpha2Codes.MX) {
            return "MX";
        }
        if (value == ISO3166Alpha2Codes.MY) {
            return "MY";
        }
        if (value == ISO3166Alpha2Codes.MZ) {
            return "MZ";
        }
        if (value == ISO3166Alpha2Codes.NA) {
            return "NA";
        }
        if (value == ISO3166Alpha2Codes.NC) {
            return "NC";
        }
        if (value == ISO3166Alpha2Codes.NE) {
            return "NE";
        }
        if (value == ISO3166Alpha2Codes.NF) {
            return "NF";
        }
        if (value == ISO3166Alpha2Codes.NG) {
            return "NG";
        }
        if (value == ISO3166Alpha2Codes.NI) {
            return "NI";
        }
        // Trace: ISO3166Alpha2Codes.NL is matched on the 166th comparison and returns "NL".
        // FromString("NL") then returns ISO3166Alpha2Codes.NL on its own 166th test, closing the
        // round trip.
        if (value == ISO3166Alpha2Codes.NL) {
            return "NL";
        }
        if (value == ISO3166Alpha2Codes.NO) {
            return "NO";
        }
        if (value == ISO3166Alpha2Codes.NP) {
            return "NP";
        }
        if (value == ISO3166Alpha2Codes.NR) {
            return "NR";
        }
        if (value == ISO3166Alpha2Codes.NU) {
            return "NU";
        }
        if (value == ISO3166Alpha2Codes.NZ) {
            return "NZ";
        }
        if (value == ISO3166Alpha2Codes.OM) {
            return "OM";
        }
        if (value == ISO3166Alpha2Codes.PA) {
            return "PA";
        }
        if (value == ISO3166Alpha2Codes.PE) {
            return "PE";
        }
        if (value == ISO3166Alpha2Codes.PF) {
            return "PF";
        }
        if (value == ISO3166Alpha2Codes.PG) {
            return "PG";
        }
        if (value == ISO3166Alpha2Codes.PH) {
            return "PH";
        }
        if (value == ISO3166Alpha2Codes.PK) {
            return "PK";
        }
        if (value == ISO3166Alpha2Codes.PL) {
            return "PL";
        }
        if (value == ISO3166Alpha2Codes.PM) {
            return "PM";
        }
        if (value == ISO3166Alpha2Codes.PN) {
            return "PN";
        }
        if (value == ISO3166Alpha2Codes.PR) {
            return "PR";
        }
        if (value == ISO3166Alpha2Codes.PS) {
            return "PS";
        }
        if (value == ISO3166Alpha2Codes.PT) {
            return "PT";
        }
        if (value == ISO3166Alpha2Codes.PW) {
            return "PW";
        }
        if (value == ISO3166Alpha2Codes.PY) {
            return "PY";
        }
        // A member added to the enum but not given a block here makes this method throw for that
        // member, even if both parsers accept its string.
        if (value == ISO3166Alpha2Codes.QA) {
            return "QA";
        }
        if (value == ISO3166Alpha2Codes.RE) {
            return "RE";
        }
        if (value == ISO3166Alpha2Codes.RO) {
            return "RO";
        }
        if (value == ISO3166Alpha2Codes.RS) {
            return "RS";
        }
        if (value == ISO3166Alpha2Codes.RU) {
            return "RU";
        }
        if (value == ISO3166Alpha2Codes.RW) {
            return "RW";
        }
        if (value == ISO3166Alpha2Codes.SA) {
            return "SA";
        }
        if (value == ISO3166Alpha2Codes.SB) {
            return "SB";
        }
        if (value == ISO3166Alpha2Codes.SC) {
            return "SC";
        }
        if (value == ISO3166Alpha2Codes.SD) {
            return "SD";
        }
        // Trace: ISO3166Alpha2Codes.SE fails 196 comparisons and returns "SE" on the 197th.
        if (value == ISO3166Alpha2Codes.SE) {
            return "SE";
        }
        if (value == ISO3166Alpha2Codes.SG) {
            return "SG";
        }
        if (value == ISO3166Alpha2Codes.SH) {
            return "SH";
        }
        if (value == ISO3166Alpha2Codes.SI) {
            return "SI";
        }
        if (value == ISO3166Alpha2Codes.SJ) {
            return "SJ";
        }
        if (value == ISO3166Alpha2Codes.SK) {
            return "SK";
        }
        if (value == ISO3166Alpha2Codes.SL) {
            return "SL";
        }
        if (value == ISO3166Alpha2Codes.SM) {
            return "SM";
        }
        if (value == ISO3166Alpha2Codes.SN) {
            return "SN";
        }
        if (value == ISO3166Alpha2Codes.SO) {
            return "SO";
        }
        if (value == ISO3166Alpha2Codes.SR) {
            return "SR";
        }
        if (value == ISO3166Alpha2Codes.SS) {
            return "SS";
        }
        if (value == ISO3166Alpha2Codes.ST) {
            return "ST";
        }
        if (value == ISO3166Alpha2Codes.SV) {
            return "SV";
        }
        if (value == ISO3166Alpha2Codes.SX) {
            return "SX";
        }
        if (value == ISO3166Alpha2Codes.SY) {
            return "SY";
        }
        if (value == ISO3166Alpha2Codes.SZ) {
            return "SZ";
        }
        if (value == ISO3166Alpha2Codes.TC) {
            return "TC";
        }
        if (value == ISO3166Alpha2Codes.TD) {
            return "TD";
        }
        if (value == ISO3166Alpha2Codes.TF) {
            return "TF";
        }
        if (value == ISO3166Alpha2Codes.TG) {
            return "TG";
        }
        if (value == ISO3166Alpha2Codes.TH) {
            return "TH";
        }
        if (value == ISO3166Alpha2Codes.TJ) {
            return "TJ";
        }
        if (value == ISO3166Alpha2Codes.TK) {
            return "TK";
        }
        if (value == ISO3166Alpha2Codes.TL) {
            return "TL";
        }
        if (value == ISO3166Alpha2Codes.TM) {
            return "TM";
        }
        if (value == ISO3166Alpha2Codes.TN) {
            return "TN";
        }
        if (value == ISO3166Alpha2Codes.TO) {
            return "TO";
        }
        if (value == ISO3166Alpha2Codes.TR) {
            return "TR";
        }
        if (value == ISO3166Alpha2Codes.TT) {
            return "TT";
        }
        if (value == ISO3166Alpha2Codes.TV) {
            return "TV";
        }
        if (value == ISO3166Alpha2Codes.TW) {
            return "TW";
        }
        if (value == ISO3166Alpha2Codes.TZ) {
            return "TZ";
        }
        if (value == ISO3166Alpha2Codes.UA) {
            return "UA";
        }
        if (value == ISO3166Alpha2Codes.UG) {
            return "UG";
        }
        if (value == ISO3166Alpha2Codes.UM) {
            return "UM";
        }
        // Trace: ISO3166Alpha2Codes.US returns "US" after 232 unequal comparisons.
        if (value == ISO3166Alpha2Codes.US) {
            return "US";
        }
        if (value == ISO3166Alpha2Codes.UY) {
            return "UY";
        }
        if (value == ISO3166Alpha2Codes.UZ) {
            return "UZ";
        }
        if (value == ISO3166Alpha2Codes.VA) {
            return "VA";
        }
        if (value == ISO3166Alpha2Codes.VC) {
            return "VC";
        }
        if (value == ISO3166Alpha2Codes.VE) {
            return "VE";
        }
        if (value == ISO3166Alpha2Codes.VG) {
            return "VG";
        }
        if (value == ISO3166Alpha2Codes.VI) {
            return "VI";
        }
        if (value == ISO3166Alpha2Codes.VN) {
            return "VN";
        }
        if (value == ISO3166Alpha2Codes.VU) {
            return "VU";
        }
        if (value == ISO3166Alpha2Codes.WF) {
            return "WF";
        }
        if (value == ISO3166Alpha2Codes.WS) {
            return "WS";
        }
        if (value == ISO3166Alpha2Codes.XK) {
            return "XK";
        }
        if (value == ISO3166Alpha2Codes.YE) {
            return "YE";
        }
        if (value == ISO3166Alpha2Codes.YT) {
            return "YT";
        }
        if (value == ISO3166Alpha2Codes.ZA) {
            return "ZA";
        }
        if (value == ISO3166Alpha2Codes.ZM) {
            return "ZM";
        }
        // This is the last member tested. Any value that reaches past it equals none of the
        // members listed in this chain.
        if (value == ISO3166Alpha2Codes.ZW) {
            return "ZW";
        }
        // Reached for any value that none of the tests equals, such as an integer cast to
        // ISO3166Alpha2Codes that names no member. The interpolation then formats the value as its
        // number, so a cast of 9999 that names no member produces Value could not be handled:
        // '9999'. As in FromString, the exception type is NotImplementedException.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }

}
