/*
 * Converts between the CountryCode enum and its two-letter uppercase text, in both directions,
 * through three static methods that keep no state. FromString and FromStringOrDefault run the same
 * 250 string checks in alphabetical order and return the first member whose text matches exactly.
 * They differ only once every check has failed: FromString throws NotImplementedException and
 * FromStringOrDefault returns null. ToJsonValue runs through the same 250 members in the same
 * order and returns the matching literal, throwing NotImplementedException for any value it does
 * not list. For each listed member, the text from ToJsonValue parses back to that same member in
 * either parsing method, so the three tables have to be edited together.
 */
using System;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model;

/// <summary>
/// Holds no fields, so each of the three methods depends only on its argument, and calls need no
/// particular order and share no state.
/// </summary>
public static class CountryCodeValueConverter
{
    /// <summary>
    /// Parses strictly: the input must equal one of the 250 literals character for character.
    /// string.Equals(string) is an ordinal, case-sensitive comparison that does no trimming and
    /// ignores culture. Because Equals is called on value itself, a null argument throws
    /// NullReferenceException at the first check, before any matching. The cost grows with the
    /// code's alphabetical position, and a match on the final entry takes 250 comparisons.
    /// </summary>
    public static CountryCode FromString(string value)
    {
        // The entries are sorted alphabetically by code. Their order cannot change a result,
        // because the literals are distinct and at most one of them can equal the input. The order
        // only decides how many comparisons run before a return: input "AD" returns here after
        // one.
        if (value.Equals("AD"))
        {
            return CountryCode.AD;
        }
        // Lowercase input such as "ae" matches neither this entry nor any entry below, because the
        // comparison is case-sensitive, so it reaches the throw at the end. Text from users or
        // other systems must already be uppercase to parse.
        if (value.Equals("AE"))
        {
            return CountryCode.AE;
        }
        if (value.Equals("AF"))
        {
            return CountryCode.AF;
        }
        if (value.Equals("AG"))
        {
            return CountryCode.AG;
        }
        if (value.Equals("AI"))
        {
            return CountryCode.AI;
        }
        if (value.Equals("AL"))
        {
            return CountryCode.AL;
        }
        if (value.Equals("AM"))
        {
            return CountryCode.AM;
        }
        if (value.Equals("AO"))
        {
            return CountryCode.AO;
        }
        if (value.Equals("AQ"))
        {
            return CountryCode.AQ;
        }
        if (value.Equals("AR"))
        {
            return CountryCode.AR;
        }
        // CountryCode.AS is a legal member name only because C# keywords such as as are lowercase.
        // DO, IN and IS further down depend on the same rule, so lowering these member names would
        // stop the file compiling.
        if (value.Equals("AS"))
        {
            return CountryCode.AS;
        }
        if (value.Equals("AT"))
        {
            return CountryCode.AT;
        }
        // Input "AU" fails the twelve checks from "AD" through "AT" and returns CountryCode.AU on
        // the thirteenth comparison.
        if (value.Equals("AU"))
        {
            return CountryCode.AU;
        }
        if (value.Equals("AW"))
        {
            return CountryCode.AW;
        }
        if (value.Equals("AX"))
        {
            return CountryCode.AX;
        }
        if (value.Equals("AZ"))
        {
            return CountryCode.AZ;
        }
        // A longer string such as "BAR" never reaches this branch: Equals needs equal length and
        // equal characters, so a code with extra letters before or after it does not match, and
        // "BAR" ends at the throw.
        if (value.Equals("BA"))
        {
            return CountryCode.BA;
        }
        if (value.Equals("BB"))
        {
            return CountryCode.BB;
        }
        if (value.Equals("BD"))
        {
            return CountryCode.BD;
        }
        if (value.Equals("BE"))
        {
            return CountryCode.BE;
        }
        if (value.Equals("BF"))
        {
            return CountryCode.BF;
        }
        if (value.Equals("BG"))
        {
            return CountryCode.BG;
        }
        if (value.Equals("BH"))
        {
            return CountryCode.BH;
        }
        if (value.Equals("BI"))
        {
            return CountryCode.BI;
        }
        if (value.Equals("BJ"))
        {
            return CountryCode.BJ;
        }
        if (value.Equals("BL"))
        {
            return CountryCode.BL;
        }
        if (value.Equals("BM"))
        {
            return CountryCode.BM;
        }
        if (value.Equals("BN"))
        {
            return CountryCode.BN;
        }
        if (value.Equals("BO"))
        {
            return CountryCode.BO;
        }
        if (value.Equals("BQ"))
        {
            return CountryCode.BQ;
        }
        // Surrounding whitespace is kept as part of the input, so " BR" or "BR\n" differs from
        // "BR" and falls through every check. The exception message puts the input between single
        // quotes, which makes stray spaces visible in it.
        if (value.Equals("BR"))
        {
            return CountryCode.BR;
        }
        if (value.Equals("BS"))
        {
            return CountryCode.BS;
        }
        if (value.Equals("BT"))
        {
            return CountryCode.BT;
        }
        if (value.Equals("BV"))
        {
            return CountryCode.BV;
        }
        if (value.Equals("BW"))
        {
            return CountryCode.BW;
        }
        if (value.Equals("BY"))
        {
            return CountryCode.BY;
        }
        if (value.Equals("BZ"))
        {
            return CountryCode.BZ;
        }
        // Input "CA" returns here on comparison 38, after the 16 codes that start with A and the
        // 21 that start with B.
        if (value.Equals("CA"))
        {
            return CountryCode.CA;
        }
        if (value.Equals("CC"))
        {
            return CountryCode.CC;
        }
        if (value.Equals("CD"))
        {
            return CountryCode.CD;
        }
        if (value.Equals("CF"))
        {
            return CountryCode.CF;
        }
        if (value.Equals("CG"))
        {
            return CountryCode.CG;
        }
        if (value.Equals("CH"))
        {
            return CountryCode.CH;
        }
        if (value.Equals("CI"))
        {
            return CountryCode.CI;
        }
        if (value.Equals("CK"))
        {
            return CountryCode.CK;
        }
        if (value.Equals("CL"))
        {
            return CountryCode.CL;
        }
        if (value.Equals("CM"))
        {
            return CountryCode.CM;
        }
        if (value.Equals("CN"))
        {
            return CountryCode.CN;
        }
        if (value.Equals("CO"))
        {
            return CountryCode.CO;
        }
        if (value.Equals("CR"))
        {
            return CountryCode.CR;
        }
        if (value.Equals("CU"))
        {
            return CountryCode.CU;
        }
        if (value.Equals("CV"))
        {
            return CountryCode.CV;
        }
        if (value.Equals("CW"))
        {
            return CountryCode.CW;
        }
        if (value.Equals("CX"))
        {
            return CountryCode.CX;
        }
        if (value.Equals("CY"))
        {
            return CountryCode.CY;
        }
        if (value.Equals("CZ"))
        {
            return CountryCode.CZ;
        }
        // Input "DE" fails 56 comparisons, one for each A, B and C code, and returns
        // CountryCode.DE on the 57th.
        if (value.Equals("DE"))
        {
            return CountryCode.DE;
        }
        if (value.Equals("DJ"))
        {
            return CountryCode.DJ;
        }
        if (value.Equals("DK"))
        {
            return CountryCode.DK;
        }
        if (value.Equals("DM"))
        {
            return CountryCode.DM;
        }
        // Each entry pairs a literal with the member of identical spelling, written out by hand.
        // Nothing derives one from the other, such as Enum.Parse would, so a new enum member does
        // not parse until an entry for it is added here.
        if (value.Equals("DO"))
        {
            return CountryCode.DO;
        }
        if (value.Equals("DZ"))
        {
            return CountryCode.DZ;
        }
        if (value.Equals("EC"))
        {
            return CountryCode.EC;
        }
        if (value.Equals("EE"))
        {
            return CountryCode.EE;
        }
        if (value.Equals("EG"))
        {
            return CountryCode.EG;
        }
        if (value.Equals("EH"))
        {
            return CountryCode.EH;
        }
        if (value.Equals("ER"))
        {
            return CountryCode.ER;
        }
        // Input "ES" returns on comparison 68. Codes that share a first letter, such as "EE", "EG"
        // and "ES", are told apart only by their second character, and the ordinal comparison
        // treats a one-letter difference as a complete mismatch.
        if (value.Equals("ES"))
        {
            return CountryCode.ES;
        }
        if (value.Equals("ET"))
        {
            return CountryCode.ET;
        }
        if (value.Equals("FI"))
        {
            return CountryCode.FI;
        }
        if (value.Equals("FJ"))
        {
            return CountryCode.FJ;
        }
        if (value.Equals("FK"))
        {
            return CountryCode.FK;
        }
        if (value.Equals("FM"))
        {
            return CountryCode.FM;
        }
        if (value.Equals("FO"))
        {
            return CountryCode.FO;
        }
        if (value.Equals("FR"))
        {
            return CountryCode.FR;
        }
        if (value.Equals("GA"))
        {
            return CountryCode.GA;
        }
        // Input "GB" is tested against the 76 codes from "AD" through "FR" and returns here on
        // comparison 77. "UK" is not among the literals, so that text reaches the throw.
        if (value.Equals("GB"))
        {
            return CountryCode.GB;
        }
        if (value.Equals("GD"))
        {
            return CountryCode.GD;
        }
        if (value.Equals("GE"))
        {
            return CountryCode.GE;
        }
        if (value.Equals("GF"))
        {
            return CountryCode.GF;
        }
        if (value.Equals("GG"))
        {
            return CountryCode.GG;
        }
        if (value.Equals("GH"))
        {
            return CountryCode.GH;
        }
        if (value.Equals("GI"))
        {
            return CountryCode.GI;
        }
        if (value.Equals("GL"))
        {
            return CountryCode.GL;
        }
        if (value.Equals("GM"))
        {
            return CountryCode.GM;
        }
        if (value.Equals("GN"))
        {
            return CountryCode.GN;
        }
        if (value.Equals("GP"))
        {
            return CountryCode.GP;
        }
        if (value.Equals("GQ"))
        {
            return CountryCode.GQ;
        }
        if (value.Equals("GR"))
        {
            return CountryCode.GR;
        }
        if (value.Equals("GS"))
        {
            return CountryCode.GS;
        }
        if (value.Equals("GT"))
        {
            return CountryCode.GT;
        }
        if (value.Equals("GU"))
        {
            return CountryCode.GU;
        }
        if (value.Equals("GW"))
        {
            return CountryCode.GW;
        }
        if (value.Equals("GY"))
        {
            return CountryCode.GY;
        }
        // Nothing checks the length of the input before comparing. A single letter such as "H", or
        // the empty string, just fails all 250 checks and ends at the throw, like any other
        // unmatched text.
        if (value.Equals("HK"))
        {
            return CountryCode.HK;
        }
        if (value.Equals("HM"))
        {
            return CountryCode.HM;
        }
        if (value.Equals("HN"))
        {
            return CountryCode.HN;
        }
        if (value.Equals("HR"))
        {
            return CountryCode.HR;
        }
        if (value.Equals("HT"))
        {
            return CountryCode.HT;
        }
        if (value.Equals("HU"))
        {
            return CountryCode.HU;
        }
        // Input "ID" returns on comparison 101, after exactly 100 codes, "AD" through "HU", have
        // been tested and have failed.
        if (value.Equals("ID"))
        {
            return CountryCode.ID;
        }
        if (value.Equals("IE"))
        {
            return CountryCode.IE;
        }
        if (value.Equals("IL"))
        {
            return CountryCode.IL;
        }
        if (value.Equals("IM"))
        {
            return CountryCode.IM;
        }
        // The string "IN" and the member IN are ordinary uppercase tokens. The method handles them
        // like every other entry, and the keyword rule noted at AS is the only reason the member
        // name compiles.
        if (value.Equals("IN"))
        {
            return CountryCode.IN;
        }
        if (value.Equals("IO"))
        {
            return CountryCode.IO;
        }
        if (value.Equals("IQ"))
        {
            return CountryCode.IQ;
        }
        if (value.Equals("IR"))
        {
            return CountryCode.IR;
        }
        if (value.Equals("IS"))
        {
            return CountryCode.IS;
        }
        if (value.Equals("IT"))
        {
            return CountryCode.IT;
        }
        if (value.Equals("JE"))
        {
            return CountryCode.JE;
        }
        if (value.Equals("JM"))
        {
            return CountryCode.JM;
        }
        if (value.Equals("JO"))
        {
            return CountryCode.JO;
        }
        // Input "JP" returns here on comparison 114.
        if (value.Equals("JP"))
        {
            return CountryCode.JP;
        }
        if (value.Equals("KE"))
        {
            return CountryCode.KE;
        }
        if (value.Equals("KG"))
        {
            return CountryCode.KG;
        }
        if (value.Equals("KH"))
        {
            return CountryCode.KH;
        }
        if (value.Equals("KI"))
        {
            return CountryCode.KI;
        }
        if (value.Equals("KM"))
        {
            return CountryCode.KM;
        }
        if (value.Equals("KN"))
        {
            return CountryCode.KN;
        }
        if (value.Equals("KP"))
        {
            return CountryCode.KP;
        }
        if (value.Equals("KR"))
        {
            return CountryCode.KR;
        }
        if (value.Equals("KW"))
        {
            return CountryCode.KW;
        }
        if (value.Equals("KY"))
        {
            return CountryCode.KY;
        }
        if (value.Equals("KZ"))
        {
            return CountryCode.KZ;
        }
        // The ordinal comparison looks only at UTF-16 code units. Letters that look the same but
        // are encoded differently, such as fullwidth forms, therefore do not match "LA" and fall
        // through to the throw.
        if (value.Equals("LA"))
        {
            return CountryCode.LA;
        }
        if (value.Equals("LB"))
        {
            return CountryCode.LB;
        }
        if (value.Equals("LC"))
        {
            return CountryCode.LC;
        }
        if (value.Equals("LI"))
        {
            return CountryCode.LI;
        }
        if (value.Equals("LK"))
        {
            return CountryCode.LK;
        }
        if (value.Equals("LR"))
        {
            return CountryCode.LR;
        }
        if (value.Equals("LS"))
        {
            return CountryCode.LS;
        }
        if (value.Equals("LT"))
        {
            return CountryCode.LT;
        }
        if (value.Equals("LU"))
        {
            return CountryCode.LU;
        }
        if (value.Equals("LV"))
        {
            return CountryCode.LV;
        }
        if (value.Equals("LY"))
        {
            return CountryCode.LY;
        }
        // MA opens the longest group in the table: the 23 codes from "MA" to "MZ" take comparisons
        // 137 through 159.
        if (value.Equals("MA"))
        {
            return CountryCode.MA;
        }
        if (value.Equals("MC"))
        {
            return CountryCode.MC;
        }
        if (value.Equals("MD"))
        {
            return CountryCode.MD;
        }
        if (value.Equals("ME"))
        {
            return CountryCode.ME;
        }
        if (value.Equals("MF"))
        {
            return CountryCode.MF;
        }
        if (value.Equals("MG"))
        {
            return CountryCode.MG;
        }
        if (value.Equals("MH"))
        {
            return CountryCode.MH;
        }
        if (value.Equals("MK"))
        {
            return CountryCode.MK;
        }
        if (value.Equals("ML"))
        {
            return CountryCode.ML;
        }
        if (value.Equals("MM"))
        {
            return CountryCode.MM;
        }
        if (value.Equals("MN"))
        {
            return CountryCode.MN;
        }
        if (value.Equals("MO"))
        {
            return CountryCode.MO;
        }
        if (value.Equals("MP"))
        {
            return CountryCode.MP;
        }
        if (value.Equals("MQ"))
        {
            return CountryCode.MQ;
        }
        if (value.Equals("MR"))
        {
            return CountryCode.MR;
        }
        if (value.Equals("MS"))
        {
            return CountryCode.MS;
        }
        if (value.Equals("MT"))
        {
            return CountryCode.MT;
        }
        if (value.Equals("MU"))
        {
            return CountryCode.MU;
        }
        if (value.Equals("MV"))
        {
            return CountryCode.MV;
        }
        if (value.Equals("MW"))
        {
            return CountryCode.MW;
        }
        if (value.Equals("MX"))
        {
            return CountryCode.MX;
        }
        if (value.Equals("MY"))
        {
            return CountryCode.MY;
        }
        if (value.Equals("MZ"))
        {
            return CountryCode.MZ;
        }
        // "NA" is an ordinary entry that returns CountryCode.NA. No literal in this method is read
        // as an absent value, so any text that reaches a return produces a real member.
        if (value.Equals("NA"))
        {
            return CountryCode.NA;
        }
        if (value.Equals("NC"))
        {
            return CountryCode.NC;
        }
        if (value.Equals("NE"))
        {
            return CountryCode.NE;
        }
        if (value.Equals("NF"))
        {
            return CountryCode.NF;
        }
        if (value.Equals("NG"))
        {
            return CountryCode.NG;
        }
        if (value.Equals("NI"))
        {
            return CountryCode.NI;
        }
        if (value.Equals("NL"))
        {
            return CountryCode.NL;
        }
        // Input "NO" returns CountryCode.NO on comparison 167. Like "NA", it is matched as plain
        // text, with no special handling.
        if (value.Equals("NO"))
        {
            return CountryCode.NO;
        }
        if (value.Equals("NP"))
        {
            return CountryCode.NP;
        }
        if (value.Equals("NR"))
        {
            return CountryCode.NR;
        }
        if (value.Equals("NU"))
        {
            return CountryCode.NU;
        }
        if (value.Equals("NZ"))
        {
            return CountryCode.NZ;
        }
        if (value.Equals("OM"))
        {
            return CountryCode.OM;
        }
        if (value.Equals("PA"))
        {
            return CountryCode.PA;
        }
        if (value.Equals("PE"))
        {
            return CountryCode.PE;
        }
        if (value.Equals("PF"))
        {
            return CountryCode.PF;
        }
        if (value.Equals("PG"))
        {
            return CountryCode.PG;
        }
        if (value.Equals("PH"))
        {
            return CountryCode.PH;
        }
        if (value.Equals("PK"))
        {
            return CountryCode.PK;
        }
        // Input "PL" returns here on comparison 179.
        if (value.Equals("PL"))
        {
            return CountryCode.PL;
        }
        if (value.Equals("PM"))
        {
            return CountryCode.PM;
        }
        if (value.Equals("PN"))
        {
            return CountryCode.PN;
        }
        if (value.Equals("PR"))
        {
            return CountryCode.PR;
        }
        if (value.Equals("PS"))
        {
            return CountryCode.PS;
        }
        if (value.Equals("PT"))
        {
            return CountryCode.PT;
        }
        if (value.Equals("PW"))
        {
            return CountryCode.PW;
        }
        if (value.Equals("PY"))
        {
            return CountryCode.PY;
        }
        // "QA" is the only code that starts with Q, so that group is this single entry, at
        // position 187.
        if (value.Equals("QA"))
        {
            return CountryCode.QA;
        }
        if (value.Equals("RE"))
        {
            return CountryCode.RE;
        }
        if (value.Equals("RO"))
        {
            return CountryCode.RO;
        }
        if (value.Equals("RS"))
        {
            return CountryCode.RS;
        }
        // Input "RU" returns on comparison 191, just before the S group starts at 193.
        if (value.Equals("RU"))
        {
            return CountryCode.RU;
        }
        if (value.Equals("RW"))
        {
            return CountryCode.RW;
        }
        if (value.Equals("SA"))
        {
            return CountryCode.SA;
        }
        if (value.Equals("SB"))
        {
            return CountryCode.SB;
        }
        if (value.Equals("SC"))
        {
            return CountryCode.SC;
        }
        if (value.Equals("SD"))
        {
            return CountryCode.SD;
        }
        // Input "SE" returns on comparison 197, inside the 21 S codes that run from position 193
        // ("SA") to 213 ("SZ").
        if (value.Equals("SE"))
        {
            return CountryCode.SE;
        }
        if (value.Equals("SG"))
        {
            return CountryCode.SG;
        }
        if (value.Equals("SH"))
        {
            return CountryCode.SH;
        }
        if (value.Equals("SI"))
        {
            return CountryCode.SI;
        }
        if (value.Equals("SJ"))
        {
            return CountryCode.SJ;
        }
        if (value.Equals("SK"))
        {
            return CountryCode.SK;
        }
        if (value.Equals("SL"))
        {
            return CountryCode.SL;
        }
        if (value.Equals("SM"))
        {
            return CountryCode.SM;
        }
        if (value.Equals("SN"))
        {
            return CountryCode.SN;
        }
        if (value.Equals("SO"))
        {
            return CountryCode.SO;
        }
        if (value.Equals("SR"))
        {
            return CountryCode.SR;
        }
        if (value.Equals("SS"))
        {
            return CountryCode.SS;
        }
        if (value.Equals("ST"))
        {
            return CountryCode.ST;
        }
        if (value.Equals("SV"))
        {
            return CountryCode.SV;
        }
        if (value.Equals("SX"))
        {
            return CountryCode.SX;
        }
        if (value.Equals("SY"))
        {
            return CountryCode.SY;
        }
        if (value.Equals("SZ"))
        {
            return CountryCode.SZ;
        }
        if (value.Equals("TC"))
        {
            return CountryCode.TC;
        }
        if (value.Equals("TD"))
        {
            return CountryCode.TD;
        }
        if (value.Equals("TF"))
        {
            return CountryCode.TF;
        }
        if (value.Equals("TG"))
        {
            return CountryCode.TG;
        }
        if (value.Equals("TH"))
        {
            return CountryCode.TH;
        }
        if (value.Equals("TJ"))
        {
            return CountryCode.TJ;
        }
        if (value.Equals("TK"))
        {
            return CountryCode.TK;
        }
        if (value.Equals("TL"))
        {
            return CountryCode.TL;
        }
        if (value.Equals("TM"))
        {
            return CountryCode.TM;
        }
        if (value.Equals("TN"))
        {
            return CountryCode.TN;
        }
        if (value.Equals("TO"))
        {
            return CountryCode.TO;
        }
        // Input "TR" returns here on comparison 225.
        if (value.Equals("TR"))
        {
            return CountryCode.TR;
        }
        if (value.Equals("TT"))
        {
            return CountryCode.TT;
        }
        if (value.Equals("TV"))
        {
            return CountryCode.TV;
        }
        if (value.Equals("TW"))
        {
            return CountryCode.TW;
        }
        if (value.Equals("TZ"))
        {
            return CountryCode.TZ;
        }
        if (value.Equals("UA"))
        {
            return CountryCode.UA;
        }
        if (value.Equals("UG"))
        {
            return CountryCode.UG;
        }
        if (value.Equals("UM"))
        {
            return CountryCode.UM;
        }
        // Input "US" returns on comparison 233. Codes late in the alphabet cost more comparisons
        // than early ones, because the walk is linear and has no index.
        if (value.Equals("US"))
        {
            return CountryCode.US;
        }
        if (value.Equals("UY"))
        {
            return CountryCode.UY;
        }
        if (value.Equals("UZ"))
        {
            return CountryCode.UZ;
        }
        if (value.Equals("VA"))
        {
            return CountryCode.VA;
        }
        if (value.Equals("VC"))
        {
            return CountryCode.VC;
        }
        if (value.Equals("VE"))
        {
            return CountryCode.VE;
        }
        if (value.Equals("VG"))
        {
            return CountryCode.VG;
        }
        if (value.Equals("VI"))
        {
            return CountryCode.VI;
        }
        if (value.Equals("VN"))
        {
            return CountryCode.VN;
        }
        if (value.Equals("VU"))
        {
            return CountryCode.VU;
        }
        if (value.Equals("WF"))
        {
            return CountryCode.WF;
        }
        if (value.Equals("WS"))
        {
            return CountryCode.WS;
        }
        // Only the 250 literals written here are accepted. "XK" is one of them, and a code absent
        // from this list must get its own entry before it parses.
        if (value.Equals("XK"))
        {
            return CountryCode.XK;
        }
        if (value.Equals("YE"))
        {
            return CountryCode.YE;
        }
        if (value.Equals("YT"))
        {
            return CountryCode.YT;
        }
        if (value.Equals("ZA"))
        {
            return CountryCode.ZA;
        }
        if (value.Equals("ZM"))
        {
            return CountryCode.ZM;
        }
        // Last entry: input "ZW" is compared 250 times before it returns. That is the worst case
        // for a match and the same number of comparisons as a miss.
        if (value.Equals("ZW"))
        {
            return CountryCode.ZW;
        }
        // Reached by every non-null input that equals none of the 250 literals, such as "", "zz",
        // "USA" or " US". The empty string gives a message ending in ''. nameof makes the message
        // name the type as CountryCode. Callers must catch NotImplementedException itself, because
        // a handler for FormatException, ArgumentException or JsonException does not see it.
        // FromStringOrDefault runs the same checks and returns null at this point instead.
        throw new NotImplementedException($"Could not convert value to type {nameof(CountryCode)}: '{value}'");
    }

    /// <summary>
    /// Uses the same literals, the same order and the same ordinal, case-sensitive matching as
    /// FromString. So for non-null input the two methods agree whenever FromString returns, and
    /// this one returns null where FromString would throw. A null argument is not mapped to null:
    /// the first Equals call dereferences value and throws NullReferenceException, so a nullable
    /// string must be checked before the call.
    /// </summary>
    public static CountryCode? FromStringOrDefault(string value)
    {
        // Each return converts the enum member implicitly to CountryCode?, so a match yields a
        // nullable whose HasValue is true. Only the final statement yields one without a value.
        if (value.Equals("AD"))
        {
            return CountryCode.AD;
        }
        if (value.Equals("AE"))
        {
            return CountryCode.AE;
        }
        if (value.Equals("AF"))
        {
            return CountryCode.AF;
        }
        if (value.Equals("AG"))
        {
            return CountryCode.AG;
        }
        if (value.Equals("AI"))
        {
            return CountryCode.AI;
        }
        if (value.Equals("AL"))
        {
            return CountryCode.AL;
        }
        if (value.Equals("AM"))
        {
            return CountryCode.AM;
        }
        if (value.Equals("AO"))
        {
            return CountryCode.AO;
        }
        // Input "AQ" returns here on comparison 9. Lowercase "aq" ends in null rather than an
        // exception, so the result alone does not show whether the text had the wrong case or was
        // simply not in the table.
        if (value.Equals("AQ"))
        {
            return CountryCode.AQ;
        }
        if (value.Equals("AR"))
        {
            return CountryCode.AR;
        }
        if (value.Equals("AS"))
        {
            return CountryCode.AS;
        }
        if (value.Equals("AT"))
        {
            return CountryCode.AT;
        }
        if (value.Equals("AU"))
        {
            return CountryCode.AU;
        }
        if (value.Equals("AW"))
        {
            return CountryCode.AW;
        }
        if (value.Equals("AX"))
        {
            return CountryCode.AX;
        }
        if (value.Equals("AZ"))
        {
            return CountryCode.AZ;
        }
        if (value.Equals("BA"))
        {
            return CountryCode.BA;
        }
        if (value.Equals("BB"))
        {
            return CountryCode.BB;
        }
        if (value.Equals("BD"))
        {
            return CountryCode.BD;
        }
        if (value.Equals("BE"))
        {
            return CountryCode.BE;
        }
        if (value.Equals("BF"))
        {
            return CountryCode.BF;
        }
        if (value.Equals("BG"))
        {
            return CountryCode.BG;
        }
        if (value.Equals("BH"))
        {
            return CountryCode.BH;
        }
        if (value.Equals("BI"))
        {
            return CountryCode.BI;
        }
        if (value.Equals("BJ"))
        {
            return CountryCode.BJ;
        }
        if (value.Equals("BL"))
        {
            return CountryCode.BL;
        }
        if (value.Equals("BM"))
        {
            return CountryCode.BM;
        }
        if (value.Equals("BN"))
        {
            return CountryCode.BN;
        }
        if (value.Equals("BO"))
        {
            return CountryCode.BO;
        }
        if (value.Equals("BQ"))
        {
            return CountryCode.BQ;
        }
        if (value.Equals("BR"))
        {
            return CountryCode.BR;
        }
        if (value.Equals("BS"))
        {
            return CountryCode.BS;
        }
        if (value.Equals("BT"))
        {
            return CountryCode.BT;
        }
        if (value.Equals("BV"))
        {
            return CountryCode.BV;
        }
        if (value.Equals("BW"))
        {
            return CountryCode.BW;
        }
        if (value.Equals("BY"))
        {
            return CountryCode.BY;
        }
        if (value.Equals("BZ"))
        {
            return CountryCode.BZ;
        }
        if (value.Equals("CA"))
        {
            return CountryCode.CA;
        }
        if (value.Equals("CC"))
        {
            return CountryCode.CC;
        }
        if (value.Equals("CD"))
        {
            return CountryCode.CD;
        }
        if (value.Equals("CF"))
        {
            return CountryCode.CF;
        }
        if (value.Equals("CG"))
        {
            return CountryCode.CG;
        }
        // Input "CH" returns CountryCode.CH after 43 comparisons, the same count as in FromString,
        // because both tables share one order.
        if (value.Equals("CH"))
        {
            return CountryCode.CH;
        }
        if (value.Equals("CI"))
        {
            return CountryCode.CI;
        }
        if (value.Equals("CK"))
        {
            return CountryCode.CK;
        }
        if (value.Equals("CL"))
        {
            return CountryCode.CL;
        }
        if (value.Equals("CM"))
        {
            return CountryCode.CM;
        }
        if (value.Equals("CN"))
        {
            return CountryCode.CN;
        }
        if (value.Equals("CO"))
        {
            return CountryCode.CO;
        }
        if (value.Equals("CR"))
        {
            return CountryCode.CR;
        }
        if (value.Equals("CU"))
        {
            return CountryCode.CU;
        }
        if (value.Equals("CV"))
        {
            return CountryCode.CV;
        }
        if (value.Equals("CW"))
        {
            return CountryCode.CW;
        }
        if (value.Equals("CX"))
        {
            return CountryCode.CX;
        }
        if (value.Equals("CY"))
        {
            return CountryCode.CY;
        }
        if (value.Equals("CZ"))
        {
            return CountryCode.CZ;
        }
        if (value.Equals("DE"))
        {
            return CountryCode.DE;
        }
        if (value.Equals("DJ"))
        {
            return CountryCode.DJ;
        }
        // The two parsing methods each hold their own copy of the table, and neither calls the
        // other. An entry added to FromString alone parses there but comes back null here, and an
        // entry added only here does the opposite.
        if (value.Equals("DK"))
        {
            return CountryCode.DK;
        }
        if (value.Equals("DM"))
        {
            return CountryCode.DM;
        }
        if (value.Equals("DO"))
        {
            return CountryCode.DO;
        }
        if (value.Equals("DZ"))
        {
            return CountryCode.DZ;
        }
        if (value.Equals("EC"))
        {
            return CountryCode.EC;
        }
        if (value.Equals("EE"))
        {
            return CountryCode.EE;
        }
        if (value.Equals("EG"))
        {
            return CountryCode.EG;
        }
        if (value.Equals("EH"))
        {
            return CountryCode.EH;
        }
        if (value.Equals("ER"))
        {
            return CountryCode.ER;
        }
        if (value.Equals("ES"))
        {
            return CountryCode.ES;
        }
        if (value.Equals("ET"))
        {
            return CountryCode.ET;
        }
        // Input "FI" matches on comparison 70. Neighbours such as "FJ" and "FK" differ from it
        // only in the second letter, and each has its own branch.
        if (value.Equals("FI"))
        {
            return CountryCode.FI;
        }
        if (value.Equals("FJ"))
        {
            return CountryCode.FJ;
        }
        if (value.Equals("FK"))
        {
            return CountryCode.FK;
        }
        if (value.Equals("FM"))
        {
            return CountryCode.FM;
        }
        if (value.Equals("FO"))
        {
            return CountryCode.FO;
        }
        if (value.Equals("FR"))
        {
            return CountryCode.FR;
        }
        if (value.Equals("GA"))
        {
            return CountryCode.GA;
        }
        if (value.Equals("GB"))
        {
            return CountryCode.GB;
        }
        if (value.Equals("GD"))
        {
            return CountryCode.GD;
        }
        if (value.Equals("GE"))
        {
            return CountryCode.GE;
        }
        if (value.Equals("GF"))
        {
            return CountryCode.GF;
        }
        if (value.Equals("GG"))
        {
            return CountryCode.GG;
        }
        if (value.Equals("GH"))
        {
            return CountryCode.GH;
        }
        if (value.Equals("GI"))
        {
            return CountryCode.GI;
        }
        if (value.Equals("GL"))
        {
            return CountryCode.GL;
        }
        if (value.Equals("GM"))
        {
            return CountryCode.GM;
        }
        if (value.Equals("GN"))
        {
            return CountryCode.GN;
        }
        if (value.Equals("GP"))
        {
            return CountryCode.GP;
        }
        if (value.Equals("GQ"))
        {
            return CountryCode.GQ;
        }
        // A null result means only that the text equalled none of the 250 literals. It says
        // nothing about whether the text was empty, lowercase, padded or too long, so a caller
        // that needs the reason has to inspect the string itself.
        if (value.Equals("GR"))
        {
            return CountryCode.GR;
        }
        if (value.Equals("GS"))
        {
            return CountryCode.GS;
        }
        if (value.Equals("GT"))
        {
            return CountryCode.GT;
        }
        if (value.Equals("GU"))
        {
            return CountryCode.GU;
        }
        if (value.Equals("GW"))
        {
            return CountryCode.GW;
        }
        if (value.Equals("GY"))
        {
            return CountryCode.GY;
        }
        if (value.Equals("HK"))
        {
            return CountryCode.HK;
        }
        if (value.Equals("HM"))
        {
            return CountryCode.HM;
        }
        if (value.Equals("HN"))
        {
            return CountryCode.HN;
        }
        if (value.Equals("HR"))
        {
            return CountryCode.HR;
        }
        if (value.Equals("HT"))
        {
            return CountryCode.HT;
        }
        if (value.Equals("HU"))
        {
            return CountryCode.HU;
        }
        if (value.Equals("ID"))
        {
            return CountryCode.ID;
        }
        // Input "IE" returns here on comparison 102.
        if (value.Equals("IE"))
        {
            return CountryCode.IE;
        }
        if (value.Equals("IL"))
        {
            return CountryCode.IL;
        }
        if (value.Equals("IM"))
        {
            return CountryCode.IM;
        }
        if (value.Equals("IN"))
        {
            return CountryCode.IN;
        }
        if (value.Equals("IO"))
        {
            return CountryCode.IO;
        }
        if (value.Equals("IQ"))
        {
            return CountryCode.IQ;
        }
        if (value.Equals("IR"))
        {
            return CountryCode.IR;
        }
        if (value.Equals("IS"))
        {
            return CountryCode.IS;
        }
        if (value.Equals("IT"))
        {
            return CountryCode.IT;
        }
        if (value.Equals("JE"))
        {
            return CountryCode.JE;
        }
        if (value.Equals("JM"))
        {
            return CountryCode.JM;
        }
        if (value.Equals("JO"))
        {
            return CountryCode.JO;
        }
        if (value.Equals("JP"))
        {
            return CountryCode.JP;
        }
        // Callers read a match through HasValue, Value or a null check. Reading Value on the null
        // result throws InvalidOperationException, so an unknown code resurfaces as an exception
        // if a caller skips the check.
        if (value.Equals("KE"))
        {
            return CountryCode.KE;
        }
        if (value.Equals("KG"))
        {
            return CountryCode.KG;
        }
        if (value.Equals("KH"))
        {
            return CountryCode.KH;
        }
        if (value.Equals("KI"))
        {
            return CountryCode.KI;
        }
        if (value.Equals("KM"))
        {
            return CountryCode.KM;
        }
        if (value.Equals("KN"))
        {
            return CountryCode.KN;
        }
        if (value.Equals("KP"))
        {
            return CountryCode.KP;
        }
        if (value.Equals("KR"))
        {
            return CountryCode.KR;
        }
        if (value.Equals("KW"))
        {
            return CountryCode.KW;
        }
        if (value.Equals("KY"))
        {
            return CountryCode.KY;
        }
        if (value.Equals("KZ"))
        {
            return CountryCode.KZ;
        }
        if (value.Equals("LA"))
        {
            return CountryCode.LA;
        }
        if (value.Equals("LB"))
        {
            return CountryCode.LB;
        }
        if (value.Equals("LC"))
        {
            return CountryCode.LC;
        }
        if (value.Equals("LI"))
        {
            return CountryCode.LI;
        }
        if (value.Equals("LK"))
        {
            return CountryCode.LK;
        }
        if (value.Equals("LR"))
        {
            return CountryCode.LR;
        }
        if (value.Equals("LS"))
        {
            return CountryCode.LS;
        }
        // Input "LT" returns on comparison 133, a little past the middle of the 250 entries.
        if (value.Equals("LT"))
        {
            return CountryCode.LT;
        }
        if (value.Equals("LU"))
        {
            return CountryCode.LU;
        }
        if (value.Equals("LV"))
        {
            return CountryCode.LV;
        }
        if (value.Equals("LY"))
        {
            return CountryCode.LY;
        }
        if (value.Equals("MA"))
        {
            return CountryCode.MA;
        }
        if (value.Equals("MC"))
        {
            return CountryCode.MC;
        }
        if (value.Equals("MD"))
        {
            return CountryCode.MD;
        }
        if (value.Equals("ME"))
        {
            return CountryCode.ME;
        }
        if (value.Equals("MF"))
        {
            return CountryCode.MF;
        }
        if (value.Equals("MG"))
        {
            return CountryCode.MG;
        }
        if (value.Equals("MH"))
        {
            return CountryCode.MH;
        }
        if (value.Equals("MK"))
        {
            return CountryCode.MK;
        }
        if (value.Equals("ML"))
        {
            return CountryCode.ML;
        }
        if (value.Equals("MM"))
        {
            return CountryCode.MM;
        }
        if (value.Equals("MN"))
        {
            return CountryCode.MN;
        }
        if (value.Equals("MO"))
        {
            return CountryCode.MO;
        }
        if (value.Equals("MP"))
        {
            return CountryCode.MP;
        }
        if (value.Equals("MQ"))
        {
            return CountryCode.MQ;
        }
        if (value.Equals("MR"))
        {
            return CountryCode.MR;
        }
        if (value.Equals("MS"))
        {
            return CountryCode.MS;
        }
        if (value.Equals("MT"))
        {
            return CountryCode.MT;
        }
        if (value.Equals("MU"))
        {
            return CountryCode.MU;
        }
        if (value.Equals("MV"))
        {
            return CountryCode.MV;
        }
        if (value.Equals("MW"))
        {
            return CountryCode.MW;
        }
        if (value.Equals("MX"))
        {
            return CountryCode.MX;
        }
        if (value.Equals("MY"))
        {
            return CountryCode.MY;
        }
        if (value.Equals("MZ"))
        {
            return CountryCode.MZ;
        }
        if (value.Equals("NA"))
        {
            return CountryCode.NA;
        }
        if (value.Equals("NC"))
        {
            return CountryCode.NC;
        }
        if (value.Equals("NE"))
        {
            return CountryCode.NE;
        }
        if (value.Equals("NF"))
        {
            return CountryCode.NF;
        }
        if (value.Equals("NG"))
        {
            return CountryCode.NG;
        }
        if (value.Equals("NI"))
        {
            return CountryCode.NI;
        }
        if (value.Equals("NL"))
        {
            return CountryCode.NL;
        }
        if (value.Equals("NO"))
        {
            return CountryCode.NO;
        }
        if (value.Equals("NP"))
        {
            return CountryCode.NP;
        }
        if (value.Equals("NR"))
        {
            return CountryCode.NR;
        }
        if (value.Equals("NU"))
        {
            return CountryCode.NU;
        }
        // Input "NZ" needs 171 comparisons. Text with trailing characters, such as "NZ." or "NZ ",
        // matches nothing and ends in null.
        if (value.Equals("NZ"))
        {
            return CountryCode.NZ;
        }
        if (value.Equals("OM"))
        {
            return CountryCode.OM;
        }
        if (value.Equals("PA"))
        {
            return CountryCode.PA;
        }
        if (value.Equals("PE"))
        {
            return CountryCode.PE;
        }
        if (value.Equals("PF"))
        {
            return CountryCode.PF;
        }
        if (value.Equals("PG"))
        {
            return CountryCode.PG;
        }
        if (value.Equals("PH"))
        {
            return CountryCode.PH;
        }
        if (value.Equals("PK"))
        {
            return CountryCode.PK;
        }
        if (value.Equals("PL"))
        {
            return CountryCode.PL;
        }
        if (value.Equals("PM"))
        {
            return CountryCode.PM;
        }
        if (value.Equals("PN"))
        {
            return CountryCode.PN;
        }
        if (value.Equals("PR"))
        {
            return CountryCode.PR;
        }
        if (value.Equals("PS"))
        {
            return CountryCode.PS;
        }
        // Input "PT" returns here on comparison 184.
        if (value.Equals("PT"))
        {
            return CountryCode.PT;
        }
        if (value.Equals("PW"))
        {
            return CountryCode.PW;
        }
        if (value.Equals("PY"))
        {
            return CountryCode.PY;
        }
        if (value.Equals("QA"))
        {
            return CountryCode.QA;
        }
        if (value.Equals("RE"))
        {
            return CountryCode.RE;
        }
        if (value.Equals("RO"))
        {
            return CountryCode.RO;
        }
        if (value.Equals("RS"))
        {
            return CountryCode.RS;
        }
        if (value.Equals("RU"))
        {
            return CountryCode.RU;
        }
        if (value.Equals("RW"))
        {
            return CountryCode.RW;
        }
        if (value.Equals("SA"))
        {
            return CountryCode.SA;
        }
        if (value.Equals("SB"))
        {
            return CountryCode.SB;
        }
        if (value.Equals("SC"))
        {
            return CountryCode.SC;
        }
        if (value.Equals("SD"))
        {
            return CountryCode.SD;
        }
        if (value.Equals("SE"))
        {
            return CountryCode.SE;
        }
        // Input "SG" returns on comparison 198.
        if (value.Equals("SG"))
        {
            return CountryCode.SG;
        }
        if (value.Equals("SH"))
        {
            return CountryCode.SH;
        }
        if (value.Equals("SI"))
        {
            return CountryCode.SI;
        }
        if (value.Equals("SJ"))
        {
            return CountryCode.SJ;
        }
        if (value.Equals("SK"))
        {
            return CountryCode.SK;
        }
        if (value.Equals("SL"))
        {
            return CountryCode.SL;
        }
        if (value.Equals("SM"))
        {
            return CountryCode.SM;
        }
        if (value.Equals("SN"))
        {
            return CountryCode.SN;
        }
        if (value.Equals("SO"))
        {
            return CountryCode.SO;
        }
        if (value.Equals("SR"))
        {
            return CountryCode.SR;
        }
        if (value.Equals("SS"))
        {
            return CountryCode.SS;
        }
        if (value.Equals("ST"))
        {
            return CountryCode.ST;
        }
        if (value.Equals("SV"))
        {
            return CountryCode.SV;
        }
        if (value.Equals("SX"))
        {
            return CountryCode.SX;
        }
        if (value.Equals("SY"))
        {
            return CountryCode.SY;
        }
        if (value.Equals("SZ"))
        {
            return CountryCode.SZ;
        }
        if (value.Equals("TC"))
        {
            return CountryCode.TC;
        }
        if (value.Equals("TD"))
        {
            return CountryCode.TD;
        }
        if (value.Equals("TF"))
        {
            return CountryCode.TF;
        }
        if (value.Equals("TG"))
        {
            return CountryCode.TG;
        }
        // Input "TH" returns CountryCode.TH on comparison 218.
        if (value.Equals("TH"))
        {
            return CountryCode.TH;
        }
        if (value.Equals("TJ"))
        {
            return CountryCode.TJ;
        }
        if (value.Equals("TK"))
        {
            return CountryCode.TK;
        }
        if (value.Equals("TL"))
        {
            return CountryCode.TL;
        }
        if (value.Equals("TM"))
        {
            return CountryCode.TM;
        }
        if (value.Equals("TN"))
        {
            return CountryCode.TN;
        }
        if (value.Equals("TO"))
        {
            return CountryCode.TO;
        }
        if (value.Equals("TR"))
        {
            return CountryCode.TR;
        }
        if (value.Equals("TT"))
        {
            return CountryCode.TT;
        }
        if (value.Equals("TV"))
        {
            return CountryCode.TV;
        }
        if (value.Equals("TW"))
        {
            return CountryCode.TW;
        }
        if (value.Equals("TZ"))
        {
            return CountryCode.TZ;
        }
        // Input "UA" opens the U group at position 230. That group holds six codes, "UA" through
        // "UZ", and "UK" is not one of them.
        if (value.Equals("UA"))
        {
            return CountryCode.UA;
        }
        if (value.Equals("UG"))
        {
            return CountryCode.UG;
        }
        if (value.Equals("UM"))
        {
            return CountryCode.UM;
        }
        if (value.Equals("US"))
        {
            return CountryCode.US;
        }
        if (value.Equals("UY"))
        {
            return CountryCode.UY;
        }
        if (value.Equals("UZ"))
        {
            return CountryCode.UZ;
        }
        if (value.Equals("VA"))
        {
            return CountryCode.VA;
        }
        if (value.Equals("VC"))
        {
            return CountryCode.VC;
        }
        if (value.Equals("VE"))
        {
            return CountryCode.VE;
        }
        if (value.Equals("VG"))
        {
            return CountryCode.VG;
        }
        if (value.Equals("VI"))
        {
            return CountryCode.VI;
        }
        // Input "VN" returns here on comparison 241.
        if (value.Equals("VN"))
        {
            return CountryCode.VN;
        }
        if (value.Equals("VU"))
        {
            return CountryCode.VU;
        }
        if (value.Equals("WF"))
        {
            return CountryCode.WF;
        }
        if (value.Equals("WS"))
        {
            return CountryCode.WS;
        }
        if (value.Equals("XK"))
        {
            return CountryCode.XK;
        }
        if (value.Equals("YE"))
        {
            return CountryCode.YE;
        }
        if (value.Equals("YT"))
        {
            return CountryCode.YT;
        }
        // Input "ZA" returns on comparison 248, two entries before the end of the table.
        if (value.Equals("ZA"))
        {
            return CountryCode.ZA;
        }
        if (value.Equals("ZM"))
        {
            return CountryCode.ZM;
        }
        // Last entry: "ZW" is matched only after 249 failed comparisons, the same number of steps
        // an unknown code takes before reaching the null return below.
        if (value.Equals("ZW"))
        {
            return CountryCode.ZW;
        }
        // Reached once all 250 comparisons have failed, for example for "", "zz", "USA" or " US".
        // Returning null here lets callers handle an unknown code with a null check instead of
        // catching NotImplementedException.
        return null;
    }

    /// <summary>
    /// Turns a member back into its two-letter text, reversing FromString for each of the 250
    /// listed members: ToJsonValue(CountryCode.DE) returns "DE", and FromString("DE") returns
    /// CountryCode.DE. The result is the bare code, with no quotes or other JSON escaping added.
    /// The parameter is a non-nullable CountryCode, so a CountryCode? must be unwrapped before the
    /// call, and the method has no null case of its own.
    /// </summary>
    public static string ToJsonValue(CountryCode value)
    {
        // == on an enum compares the underlying numeric values. A CountryCode made by casting an
        // integer returns "AD" here only if that integer equals the value of AD.
        if (value == CountryCode.AD)
        {
            return "AD";
        }
        if (value == CountryCode.AE)
        {
            return "AE";
        }
        if (value == CountryCode.AF)
        {
            return "AF";
        }
        if (value == CountryCode.AG)
        {
            return "AG";
        }
        if (value == CountryCode.AI)
        {
            return "AI";
        }
        if (value == CountryCode.AL)
        {
            return "AL";
        }
        if (value == CountryCode.AM)
        {
            return "AM";
        }
        if (value == CountryCode.AO)
        {
            return "AO";
        }
        if (value == CountryCode.AQ)
        {
            return "AQ";
        }
        if (value == CountryCode.AR)
        {
            return "AR";
        }
        // The member AS is written out as the literal "AS". Keywords are lowercase, so the member
        // name causes no clash, and the returned text matches what the parsing methods accept.
        if (value == CountryCode.AS)
        {
            return "AS";
        }
        if (value == CountryCode.AT)
        {
            return "AT";
        }
        if (value == CountryCode.AU)
        {
            return "AU";
        }
        if (value == CountryCode.AW)
        {
            return "AW";
        }
        if (value == CountryCode.AX)
        {
            return "AX";
        }
        if (value == CountryCode.AZ)
        {
            return "AZ";
        }
        if (value == CountryCode.BA)
        {
            return "BA";
        }
        if (value == CountryCode.BB)
        {
            return "BB";
        }
        if (value == CountryCode.BD)
        {
            return "BD";
        }
        if (value == CountryCode.BE)
        {
            return "BE";
        }
        if (value == CountryCode.BF)
        {
            return "BF";
        }
        if (value == CountryCode.BG)
        {
            return "BG";
        }
        if (value == CountryCode.BH)
        {
            return "BH";
        }
        if (value == CountryCode.BI)
        {
            return "BI";
        }
        if (value == CountryCode.BJ)
        {
            return "BJ";
        }
        if (value == CountryCode.BL)
        {
            return "BL";
        }
        if (value == CountryCode.BM)
        {
            return "BM";
        }
        if (value == CountryCode.BN)
        {
            return "BN";
        }
        if (value == CountryCode.BO)
        {
            return "BO";
        }
        if (value == CountryCode.BQ)
        {
            return "BQ";
        }
        // CountryCode.BR reaches this return on comparison 31, the same position its text holds in
        // both parsing tables. All three tables share one order, so an entry missing from one of
        // them shows up when the tables are compared side by side.
        if (value == CountryCode.BR)
        {
            return "BR";
        }
        if (value == CountryCode.BS)
        {
            return "BS";
        }
        if (value == CountryCode.BT)
        {
            return "BT";
        }
        if (value == CountryCode.BV)
        {
            return "BV";
        }
        if (value == CountryCode.BW)
        {
            return "BW";
        }
        if (value == CountryCode.BY)
        {
            return "BY";
        }
        if (value == CountryCode.BZ)
        {
            return "BZ";
        }
        // The text comes from a written literal, not from ToString or nameof. Renaming the enum
        // member leaves the output unchanged but breaks compilation here until this comparison is
        // updated to the new name.
        if (value == CountryCode.CA)
        {
            return "CA";
        }
        if (value == CountryCode.CC)
        {
            return "CC";
        }
        if (value == CountryCode.CD)
        {
            return "CD";
        }
        if (value == CountryCode.CF)
        {
            return "CF";
        }
        if (value == CountryCode.CG)
        {
            return "CG";
        }
        if (value == CountryCode.CH)
        {
            return "CH";
        }
        if (value == CountryCode.CI)
        {
            return "CI";
        }
        if (value == CountryCode.CK)
        {
            return "CK";
        }
        if (value == CountryCode.CL)
        {
            return "CL";
        }
        if (value == CountryCode.CM)
        {
            return "CM";
        }
        if (value == CountryCode.CN)
        {
            return "CN";
        }
        if (value == CountryCode.CO)
        {
            return "CO";
        }
        if (value == CountryCode.CR)
        {
            return "CR";
        }
        if (value == CountryCode.CU)
        {
            return "CU";
        }
        if (value == CountryCode.CV)
        {
            return "CV";
        }
        if (value == CountryCode.CW)
        {
            return "CW";
        }
        if (value == CountryCode.CX)
        {
            return "CX";
        }
        if (value == CountryCode.CY)
        {
            return "CY";
        }
        if (value == CountryCode.CZ)
        {
            return "CZ";
        }
        // CountryCode.DE fails 56 comparisons and returns "DE" on the 57th.
        if (value == CountryCode.DE)
        {
            return "DE";
        }
        if (value == CountryCode.DJ)
        {
            return "DJ";
        }
        if (value == CountryCode.DK)
        {
            return "DK";
        }
        if (value == CountryCode.DM)
        {
            return "DM";
        }
        if (value == CountryCode.DO)
        {
            return "DO";
        }
        if (value == CountryCode.DZ)
        {
            return "DZ";
        }
        if (value == CountryCode.EC)
        {
            return "EC";
        }
        if (value == CountryCode.EE)
        {
            return "EE";
        }
        if (value == CountryCode.EG)
        {
            return "EG";
        }
        if (value == CountryCode.EH)
        {
            return "EH";
        }
        if (value == CountryCode.ER)
        {
            return "ER";
        }
        if (value == CountryCode.ES)
        {
            return "ES";
        }
        if (value == CountryCode.ET)
        {
            return "ET";
        }
        if (value == CountryCode.FI)
        {
            return "FI";
        }
        if (value == CountryCode.FJ)
        {
            return "FJ";
        }
        if (value == CountryCode.FK)
        {
            return "FK";
        }
        if (value == CountryCode.FM)
        {
            return "FM";
        }
        if (value == CountryCode.FO)
        {
            return "FO";
        }
        if (value == CountryCode.FR)
        {
            return "FR";
        }
        if (value == CountryCode.GA)
        {
            return "GA";
        }
        // The output is uppercase, which is the form FromString and FromStringOrDefault require.
        // So "GB" passed straight back to either method returns CountryCode.GB.
        if (value == CountryCode.GB)
        {
            return "GB";
        }
        if (value == CountryCode.GD)
        {
            return "GD";
        }
        if (value == CountryCode.GE)
        {
            return "GE";
        }
        if (value == CountryCode.GF)
        {
            return "GF";
        }
        if (value == CountryCode.GG)
        {
            return "GG";
        }
        if (value == CountryCode.GH)
        {
            return "GH";
        }
        if (value == CountryCode.GI)
        {
            return "GI";
        }
        if (value == CountryCode.GL)
        {
            return "GL";
        }
        if (value == CountryCode.GM)
        {
            return "GM";
        }
        if (value == CountryCode.GN)
        {
            return "GN";
        }
        if (value == CountryCode.GP)
        {
            return "GP";
        }
        if (value == CountryCode.GQ)
        {
            return "GQ";
        }
        if (value == CountryCode.GR)
        {
            return "GR";
        }
        if (value == CountryCode.GS)
        {
            return "GS";
        }
        if (value == CountryCode.GT)
        {
            return "GT";
        }
        if (value == CountryCode.GU)
        {
            return "GU";
        }
        if (value == CountryCode.GW)
        {
            return "GW";
        }
        if (value == CountryCode.GY)
        {
            return "GY";
        }
        // The result depends only on the numeric value of the argument, with no culture or
        // formatting settings involved, so the same member produces the same text in any
        // environment.
        if (value == CountryCode.HK)
        {
            return "HK";
        }
        if (value == CountryCode.HM)
        {
            return "HM";
        }
        if (value == CountryCode.HN)
        {
            return "HN";
        }
        if (value == CountryCode.HR)
        {
            return "HR";
        }
        if (value == CountryCode.HT)
        {
            return "HT";
        }
        if (value == CountryCode.HU)
        {
            return "HU";
        }
        if (value == CountryCode.ID)
        {
            return "ID";
        }
        if (value == CountryCode.IE)
        {
            return "IE";
        }
        if (value == CountryCode.IL)
        {
            return "IL";
        }
        if (value == CountryCode.IM)
        {
            return "IM";
        }
        if (value == CountryCode.IN)
        {
            return "IN";
        }
        if (value == CountryCode.IO)
        {
            return "IO";
        }
        if (value == CountryCode.IQ)
        {
            return "IQ";
        }
        if (value == CountryCode.IR)
        {
            return "IR";
        }
        if (value == CountryCode.IS)
        {
            return "IS";
        }
        if (value == CountryCode.IT)
        {
            return "IT";
        }
        if (value == CountryCode.JE)
        {
            return "JE";
        }
        if (value == CountryCode.JM)
        {
            return "JM";
        }
        if (value == CountryCode.JO)
        {
            return "JO";
        }
        // CountryCode.JP returns "JP" on comparison 114.
        if (value == CountryCode.JP)
        {
            return "JP";
        }
        if (value == CountryCode.KE)
        {
            return "KE";
        }
        if (value == CountryCode.KG)
        {
            return "KG";
        }
        if (value == CountryCode.KH)
        {
            return "KH";
        }
        if (value == CountryCode.KI)
        {
            return "KI";
        }
        if (value == CountryCode.KM)
        {
            return "KM";
        }
        if (value == CountryCode.KN)
        {
            return "KN";
        }
        if (value == CountryCode.KP)
        {
            return "KP";
        }
        if (value == CountryCode.KR)
        {
            return "KR";
        }
        if (value == CountryCode.KW)
        {
            return "KW";
        }
        if (value == CountryCode.KY)
        {
            return "KY";
        }
        if (value == CountryCode.KZ)
        {
            return "KZ";
        }
        // Each check is an integer comparison, cheaper than the string Equals calls in the parsing
        // methods, but the walk is still linear: LA is found on comparison 126.
        if (value == CountryCode.LA)
        {
            return "LA";
        }
        if (value == CountryCode.LB)
        {
            return "LB";
        }
        if (value == CountryCode.LC)
        {
            return "LC";
        }
        if (value == CountryCode.LI)
        {
            return "LI";
        }
        if (value == CountryCode.LK)
        {
            return "LK";
        }
        if (value == CountryCode.LR)
        {
            return "LR";
        }
        if (value == CountryCode.LS)
        {
            return "LS";
        }
        if (value == CountryCode.LT)
        {
            return "LT";
        }
        if (value == CountryCode.LU)
        {
            return "LU";
        }
        if (value == CountryCode.LV)
        {
            return "LV";
        }
        if (value == CountryCode.LY)
        {
            return "LY";
        }
        if (value == CountryCode.MA)
        {
            return "MA";
        }
        if (value == CountryCode.MC)
        {
            return "MC";
        }
        if (value == CountryCode.MD)
        {
            return "MD";
        }
        if (value == CountryCode.ME)
        {
            return "ME";
        }
        if (value == CountryCode.MF)
        {
            return "MF";
        }
        if (value == CountryCode.MG)
        {
            return "MG";
        }
        if (value == CountryCode.MH)
        {
            return "MH";
        }
        if (value == CountryCode.MK)
        {
            return "MK";
        }
        if (value == CountryCode.ML)
        {
            return "ML";
        }
        if (value == CountryCode.MM)
        {
            return "MM";
        }
        if (value == CountryCode.MN)
        {
            return "MN";
        }
        if (value == CountryCode.MO)
        {
            return "MO";
        }
        if (value == CountryCode.MP)
        {
            return "MP";
        }
        if (value == CountryCode.MQ)
        {
            return "MQ";
        }
        if (value == CountryCode.MR)
        {
            return "MR";
        }
        if (value == CountryCode.MS)
        {
            return "MS";
        }
        if (value == CountryCode.MT)
        {
            return "MT";
        }
        if (value == CountryCode.MU)
        {
            return "MU";
        }
        if (value == CountryCode.MV)
        {
            return "MV";
        }
        if (value == CountryCode.MW)
        {
            return "MW";
        }
        // CountryCode.MX returns "MX" on comparison 157, inside the 23-entry M group that takes
        // positions 137 through 159.
        if (value == CountryCode.MX)
        {
            return "MX";
        }
        if (value == CountryCode.MY)
        {
            return "MY";
        }
        if (value == CountryCode.MZ)
        {
            return "MZ";
        }
        if (value == CountryCode.NA)
        {
            return "NA";
        }
        if (value == CountryCode.NC)
        {
            return "NC";
        }
        if (value == CountryCode.NE)
        {
            return "NE";
        }
        if (value == CountryCode.NF)
        {
            return "NF";
        }
        if (value == CountryCode.NG)
        {
            return "NG";
        }
        if (value == CountryCode.NI)
        {
            return "NI";
        }
        if (value == CountryCode.NL)
        {
            return "NL";
        }
        // CountryCode.NO yields the text "NO". Every return in this method is a two-letter
        // uppercase literal, so the result is never empty when the method returns.
        if (value == CountryCode.NO)
        {
            return "NO";
        }
        if (value == CountryCode.NP)
        {
            return "NP";
        }
        if (value == CountryCode.NR)
        {
            return "NR";
        }
        if (value == CountryCode.NU)
        {
            return "NU";
        }
        if (value == CountryCode.NZ)
        {
            return "NZ";
        }
        if (value == CountryCode.OM)
        {
            return "OM";
        }
        if (value == CountryCode.PA)
        {
            return "PA";
        }
        if (value == CountryCode.PE)
        {
            return "PE";
        }
        if (value == CountryCode.PF)
        {
            return "PF";
        }
        if (value == CountryCode.PG)
        {
            return "PG";
        }
        if (value == CountryCode.PH)
        {
            return "PH";
        }
        if (value == CountryCode.PK)
        {
            return "PK";
        }
        if (value == CountryCode.PL)
        {
            return "PL";
        }
        if (value == CountryCode.PM)
        {
            return "PM";
        }
        if (value == CountryCode.PN)
        {
            return "PN";
        }
        if (value == CountryCode.PR)
        {
            return "PR";
        }
        if (value == CountryCode.PS)
        {
            return "PS";
        }
        if (value == CountryCode.PT)
        {
            return "PT";
        }
        if (value == CountryCode.PW)
        {
            return "PW";
        }
        if (value == CountryCode.PY)
        {
            return "PY";
        }
        // QA is the only member starting with Q in this table, and it returns "QA" on comparison
        // 187.
        if (value == CountryCode.QA)
        {
            return "QA";
        }
        if (value == CountryCode.RE)
        {
            return "RE";
        }
        if (value == CountryCode.RO)
        {
            return "RO";
        }
        if (value == CountryCode.RS)
        {
            return "RS";
        }
        // CountryCode.RU returns "RU" on comparison 191.
        if (value == CountryCode.RU)
        {
            return "RU";
        }
        if (value == CountryCode.RW)
        {
            return "RW";
        }
        if (value == CountryCode.SA)
        {
            return "SA";
        }
        if (value == CountryCode.SB)
        {
            return "SB";
        }
        if (value == CountryCode.SC)
        {
            return "SC";
        }
        if (value == CountryCode.SD)
        {
            return "SD";
        }
        // CountryCode.SE returns "SE" on comparison 197, inside the 21 S members that take
        // positions 193 through 213.
        if (value == CountryCode.SE)
        {
            return "SE";
        }
        if (value == CountryCode.SG)
        {
            return "SG";
        }
        if (value == CountryCode.SH)
        {
            return "SH";
        }
        if (value == CountryCode.SI)
        {
            return "SI";
        }
        if (value == CountryCode.SJ)
        {
            return "SJ";
        }
        if (value == CountryCode.SK)
        {
            return "SK";
        }
        if (value == CountryCode.SL)
        {
            return "SL";
        }
        if (value == CountryCode.SM)
        {
            return "SM";
        }
        if (value == CountryCode.SN)
        {
            return "SN";
        }
        if (value == CountryCode.SO)
        {
            return "SO";
        }
        if (value == CountryCode.SR)
        {
            return "SR";
        }
        if (value == CountryCode.SS)
        {
            return "SS";
        }
        if (value == CountryCode.ST)
        {
            return "ST";
        }
        if (value == CountryCode.SV)
        {
            return "SV";
        }
        if (value == CountryCode.SX)
        {
            return "SX";
        }
        if (value == CountryCode.SY)
        {
            return "SY";
        }
        if (value == CountryCode.SZ)
        {
            return "SZ";
        }
        if (value == CountryCode.TC)
        {
            return "TC";
        }
        if (value == CountryCode.TD)
        {
            return "TD";
        }
        if (value == CountryCode.TF)
        {
            return "TF";
        }
        if (value == CountryCode.TG)
        {
            return "TG";
        }
        if (value == CountryCode.TH)
        {
            return "TH";
        }
        if (value == CountryCode.TJ)
        {
            return "TJ";
        }
        if (value == CountryCode.TK)
        {
            return "TK";
        }
        if (value == CountryCode.TL)
        {
            return "TL";
        }
        if (value == CountryCode.TM)
        {
            return "TM";
        }
        if (value == CountryCode.TN)
        {
            return "TN";
        }
        if (value == CountryCode.TO)
        {
            return "TO";
        }
        // CountryCode.TR returns "TR" on comparison 225.
        if (value == CountryCode.TR)
        {
            return "TR";
        }
        if (value == CountryCode.TT)
        {
            return "TT";
        }
        if (value == CountryCode.TV)
        {
            return "TV";
        }
        if (value == CountryCode.TW)
        {
            return "TW";
        }
        if (value == CountryCode.TZ)
        {
            return "TZ";
        }
        if (value == CountryCode.UA)
        {
            return "UA";
        }
        if (value == CountryCode.UG)
        {
            return "UG";
        }
        if (value == CountryCode.UM)
        {
            return "UM";
        }
        // CountryCode.US returns "US" on comparison 233. Like every other literal here, it is a
        // compile-time constant, so repeated calls return the same interned string instance.
        if (value == CountryCode.US)
        {
            return "US";
        }
        if (value == CountryCode.UY)
        {
            return "UY";
        }
        if (value == CountryCode.UZ)
        {
            return "UZ";
        }
        // CountryCode.VA returns "VA" on comparison 236, shortly before the final groups from W to
        // Z.
        if (value == CountryCode.VA)
        {
            return "VA";
        }
        if (value == CountryCode.VC)
        {
            return "VC";
        }
        if (value == CountryCode.VE)
        {
            return "VE";
        }
        if (value == CountryCode.VG)
        {
            return "VG";
        }
        if (value == CountryCode.VI)
        {
            return "VI";
        }
        if (value == CountryCode.VN)
        {
            return "VN";
        }
        if (value == CountryCode.VU)
        {
            return "VU";
        }
        if (value == CountryCode.WF)
        {
            return "WF";
        }
        if (value == CountryCode.WS)
        {
            return "WS";
        }
        // CountryCode.XK returns "XK". The parsing tables also list "XK", so this member makes a
        // full round trip just like the others.
        if (value == CountryCode.XK)
        {
            return "XK";
        }
        if (value == CountryCode.YE)
        {
            return "YE";
        }
        if (value == CountryCode.YT)
        {
            return "YT";
        }
        if (value == CountryCode.ZA)
        {
            return "ZA";
        }
        if (value == CountryCode.ZM)
        {
            return "ZM";
        }
        // The last member checked: CountryCode.ZW takes all 250 comparisons before returning "ZW".
        if (value == CountryCode.ZW)
        {
            return "ZW";
        }
        // Reached only by a CountryCode whose numeric value equals none of the 250 members tested
        // above, for example one cast from an integer that no member uses. The interpolation
        // formats the value with the enum's ToString, which prints the number for an undefined
        // value. A member added to the enum without an entry here also lands on this throw, and
        // its name appears between the quotes.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
