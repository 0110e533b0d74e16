/*
 * Converts three-letter currency codes to members of the Currency enum and back, using chains of
 * if checks in alphabetical order. FromString and FromStringOrDefault read a string and differ
 * only when nothing matches: the first throws NotImplementedException, the second returns null.
 * ToJsonValue goes the other way and turns a member into the same three letters, so its output
 * read back by either parser gives the member it started from. The class holds no state. The three
 * lists of 192 codes are kept in step by hand, so a Currency member added to one list and not the
 * others will serialize but fail to parse, or the reverse.
 */
using System;

namespace io.zaldatec.common.Model
{
	/// <summary>
	/// Static class with no fields, so every method depends only on its argument and needs no setup
	/// or locking. Each method carries its own copy of the 192-entry code list, and no table is
	/// shared. Adding or removing a currency therefore means editing all three methods at the same
	/// alphabetical position, and the string literal must match the enum member name exactly.
	/// </summary>
	public static class CurrencyValueConverter
	{
		/// <summary>
		/// Parses a code by testing the input against each known code in turn and returning on the
		/// first match. string.Equals(string) compares ordinally and is case-sensitive, so inputs
		/// such as "usd", " USD" or "USD " all fail to match and reach the exception at the bottom.
		/// Any trimming or upper-casing must happen before the call. A null argument never reaches
		/// a comparison, because calling value.Equals on a null reference raises
		/// NullReferenceException instead.
		/// </summary>
		public static Currency FromString(string value)
		{
			// The checks run from top to bottom, so a code's position sets its cost. "AED" returns
			// after one comparison, while "ZWL" needs all 192. The codes are strictly sorted, so
			// none appears twice. The order therefore changes only how long a lookup takes, never
			// which member it returns.
			if (value.Equals("AED"))
				return Currency.AED;
			if (value.Equals("AFN"))
				return Currency.AFN;
			if (value.Equals("ALL"))
				return Currency.ALL;
			if (value.Equals("AMD"))
				return Currency.AMD;
			if (value.Equals("ANG"))
				return Currency.ANG;
			if (value.Equals("AOA"))
				return Currency.AOA;
			if (value.Equals("ARS"))
				return Currency.ARS;
			if (value.Equals("AUD"))
				return Currency.AUD;
			if (value.Equals("AWG"))
				return Currency.AWG;
			if (value.Equals("AZN"))
				return Currency.AZN;
			if (value.Equals("BAM"))
				return Currency.BAM;
			if (value.Equals("BBD"))
				return Currency.BBD;
			if (value.Equals("BDT"))
				return Currency.BDT;
			if (value.Equals("BGN"))
				return Currency.BGN;
			if (value.Equals("BHD"))
				return Currency.BHD;
			if (value.Equals("BIF"))
				return Currency.BIF;
			if (value.Equals("BMD"))
				return Currency.BMD;
			if (value.Equals("BND"))
				return Currency.BND;
			if (value.Equals("BOB"))
				return Currency.BOB;
			if (value.Equals("BOV"))
				return Currency.BOV;
			if (value.Equals("BRL"))
				return Currency.BRL;
			if (value.Equals("BSD"))
				return Currency.BSD;
			if (value.Equals("BTN"))
				return Currency.BTN;
			if (value.Equals("BWP"))
				return Currency.BWP;
			if (value.Equals("BYN"))
				return Currency.BYN;
			if (value.Equals("BZD"))
				return Currency.BZD;
			// Worked example: an input of "CAD" fails the 26 comparisons above this one, matches
			// here and returns Currency.CAD. An input of "Cad" would fail this check as well and
			// keep going until the throw, since no comparison here ignores case.
			if (value.Equals("CAD"))
				return Currency.CAD;
			if (value.Equals("CDF"))
				return Currency.CDF;
			if (value.Equals("CHE"))
				return Currency.CHE;
			if (value.Equals("CHF"))
				return Currency.CHF;
			if (value.Equals("CHN"))
				return Currency.CHN;
			if (value.Equals("CHW"))
				return Currency.CHW;
			if (value.Equals("CLF"))
				return Currency.CLF;
			if (value.Equals("CLP"))
				return Currency.CLP;
			if (value.Equals("CNY"))
				return Currency.CNY;
			if (value.Equals("COP"))
				return Currency.COP;
			if (value.Equals("COU"))
				return Currency.COU;
			if (value.Equals("CRC"))
				return Currency.CRC;
			if (value.Equals("CUC"))
				return Currency.CUC;
			if (value.Equals("CUP"))
				return Currency.CUP;
			if (value.Equals("CVE"))
				return Currency.CVE;
			if (value.Equals("CZK"))
				return Currency.CZK;
			if (value.Equals("DJF"))
				return Currency.DJF;
			if (value.Equals("DKK"))
				return Currency.DKK;
			if (value.Equals("DOP"))
				return Currency.DOP;
			if (value.Equals("DZD"))
				return Currency.DZD;
			if (value.Equals("EGP"))
				return Currency.EGP;
			if (value.Equals("ERN"))
				return Currency.ERN;
			if (value.Equals("ETB"))
				return Currency.ETB;
			if (value.Equals("EUR"))
				return Currency.EUR;
			if (value.Equals("FJD"))
				return Currency.FJD;
			if (value.Equals("FKP"))
				return Currency.FKP;
			if (value.Equals("GBP"))
				return Currency.GBP;
			if (value.Equals("GEL"))
				return Currency.GEL;
			if (value.Equals("GGP"))
				return Currency.GGP;
			if (value.Equals("GHS"))
				return Currency.GHS;
			if (value.Equals("GIP"))
				return Currency.GIP;
			if (value.Equals("GMD"))
				return Currency.GMD;
			if (value.Equals("GNF"))
				return Currency.GNF;
			if (value.Equals("GTQ"))
				return Currency.GTQ;
			if (value.Equals("GYD"))
				return Currency.GYD;
			if (value.Equals("HKD"))
				return Currency.HKD;
			if (value.Equals("HNL"))
				return Currency.HNL;
			// Each check compares the whole string, not a prefix. A longer input that starts with
			// valid letters, such as "HRKX", matches nothing and ends in the exception. An empty
			// string also matches none of the 192 entries.
			if (value.Equals("HRK"))
				return Currency.HRK;
			if (value.Equals("HTG"))
				return Currency.HTG;
			if (value.Equals("HUF"))
				return Currency.HUF;
			if (value.Equals("IDR"))
				return Currency.IDR;
			if (value.Equals("ILS"))
				return Currency.ILS;
			if (value.Equals("IMP"))
				return Currency.IMP;
			if (value.Equals("INR"))
				return Currency.INR;
			if (value.Equals("IQD"))
				return Currency.IQD;
			if (value.Equals("IRR"))
				return Currency.IRR;
			if (value.Equals("ISK"))
				return Currency.ISK;
			if (value.Equals("JEP"))
				return Currency.JEP;
			if (value.Equals("JMD"))
				return Currency.JMD;
			if (value.Equals("JOD"))
				return Currency.JOD;
			if (value.Equals("JPY"))
				return Currency.JPY;
			if (value.Equals("KES"))
				return Currency.KES;
			if (value.Equals("KGS"))
				return Currency.KGS;
			if (value.Equals("KHR"))
				return Currency.KHR;
			if (value.Equals("KID"))
				return Currency.KID;
			if (value.Equals("KMF"))
				return Currency.KMF;
			if (value.Equals("KPW"))
				return Currency.KPW;
			if (value.Equals("KRW"))
				return Currency.KRW;
			if (value.Equals("KWD"))
				return Currency.KWD;
			if (value.Equals("KYD"))
				return Currency.KYD;
			if (value.Equals("KZT"))
				return Currency.KZT;
			if (value.Equals("LAK"))
				return Currency.LAK;
			if (value.Equals("LBP"))
				return Currency.LBP;
			if (value.Equals("LKR"))
				return Currency.LKR;
			if (value.Equals("LRD"))
				return Currency.LRD;
			if (value.Equals("LSL"))
				return Currency.LSL;
			if (value.Equals("LYD"))
				return Currency.LYD;
			if (value.Equals("MAD"))
				return Currency.MAD;
			if (value.Equals("MDL"))
				return Currency.MDL;
			if (value.Equals("MGA"))
				return Currency.MGA;
			if (value.Equals("MKD"))
				return Currency.MKD;
			if (value.Equals("MMK"))
				return Currency.MMK;
			if (value.Equals("MNT"))
				return Currency.MNT;
			if (value.Equals("MOP"))
				return Currency.MOP;
			if (value.Equals("MRU"))
				return Currency.MRU;
			if (value.Equals("MUR"))
				return Currency.MUR;
			if (value.Equals("MVR"))
				return Currency.MVR;
			if (value.Equals("MWK"))
				return Currency.MWK;
			if (value.Equals("MXN"))
				return Currency.MXN;
			if (value.Equals("MXV"))
				return Currency.MXV;
			if (value.Equals("MYR"))
				return Currency.MYR;
			if (value.Equals("MZN"))
				return Currency.MZN;
			if (value.Equals("NAD"))
				return Currency.NAD;
			if (value.Equals("NGN"))
				return Currency.NGN;
			if (value.Equals("NIO"))
				return Currency.NIO;
			if (value.Equals("NIS"))
				return Currency.NIS;
			if (value.Equals("NOK"))
				return Currency.NOK;
			if (value.Equals("NPR"))
				return Currency.NPR;
			if (value.Equals("NTD"))
				return Currency.NTD;
			if (value.Equals("NZD"))
				return Currency.NZD;
			if (value.Equals("OMR"))
				return Currency.OMR;
			if (value.Equals("PAB"))
				return Currency.PAB;
			if (value.Equals("PEN"))
				return Currency.PEN;
			if (value.Equals("PGK"))
				return Currency.PGK;
			if (value.Equals("PHP"))
				return Currency.PHP;
			if (value.Equals("PKR"))
				return Currency.PKR;
			if (value.Equals("PLN"))
				return Currency.PLN;
			if (value.Equals("PRB"))
				return Currency.PRB;
			if (value.Equals("PYG"))
				return Currency.PYG;
			if (value.Equals("QAR"))
				return Currency.QAR;
			// This entry and its neighbours map each string to the enum member spelled the same
			// way. The parser never maps one string to a differently named member. That is what
			// lets ToJsonValue's output come back unchanged.
			if (value.Equals("RMB"))
				return Currency.RMB;
			if (value.Equals("RON"))
				return Currency.RON;
			if (value.Equals("RSD"))
				return Currency.RSD;
			if (value.Equals("RUB"))
				return Currency.RUB;
			if (value.Equals("RWF"))
				return Currency.RWF;
			if (value.Equals("SAR"))
				return Currency.SAR;
			if (value.Equals("SBD"))
				return Currency.SBD;
			if (value.Equals("SCR"))
				return Currency.SCR;
			if (value.Equals("SDG"))
				return Currency.SDG;
			if (value.Equals("SEK"))
				return Currency.SEK;
			if (value.Equals("SGD"))
				return Currency.SGD;
			if (value.Equals("SHP"))
				return Currency.SHP;
			if (value.Equals("SLL"))
				return Currency.SLL;
			if (value.Equals("SLS"))
				return Currency.SLS;
			if (value.Equals("SOS"))
				return Currency.SOS;
			if (value.Equals("SRD"))
				return Currency.SRD;
			if (value.Equals("SSP"))
				return Currency.SSP;
			if (value.Equals("STN"))
				return Currency.STN;
			if (value.Equals("SVC"))
				return Currency.SVC;
			if (value.Equals("SYP"))
				return Currency.SYP;
			if (value.Equals("SZL"))
				return Currency.SZL;
			if (value.Equals("THB"))
				return Currency.THB;
			if (value.Equals("TJS"))
				return Currency.TJS;
			if (value.Equals("TMT"))
				return Currency.TMT;
			if (value.Equals("TND"))
				return Currency.TND;
			if (value.Equals("TOP"))
				return Currency.TOP;
			if (value.Equals("TRY"))
				return Currency.TRY;
			if (value.Equals("TTD"))
				return Currency.TTD;
			if (value.Equals("TVD"))
				return Currency.TVD;
			if (value.Equals("TWD"))
				return Currency.TWD;
			if (value.Equals("TZS"))
				return Currency.TZS;
			if (value.Equals("UAH"))
				return Currency.UAH;
			if (value.Equals("UGX"))
				return Currency.UGX;
			if (value.Equals("USD"))
				return Currency.USD;
			if (value.Equals("USN"))
				return Currency.USN;
			if (value.Equals("UYI"))
				return Currency.UYI;
			if (value.Equals("UYU"))
				return Currency.UYU;
			if (value.Equals("UYW"))
				return Currency.UYW;
			if (value.Equals("UZS"))
				return Currency.UZS;
			if (value.Equals("VEF"))
				return Currency.VEF;
			if (value.Equals("VES"))
				return Currency.VES;
			if (value.Equals("VND"))
				return Currency.VND;
			if (value.Equals("VUV"))
				return Currency.VUV;
			if (value.Equals("WST"))
				return Currency.WST;
			if (value.Equals("XAF"))
				return Currency.XAF;
			if (value.Equals("XAG"))
				return Currency.XAG;
			if (value.Equals("XAU"))
				return Currency.XAU;
			if (value.Equals("XBA"))
				return Currency.XBA;
			if (value.Equals("XBB"))
				return Currency.XBB;
			if (value.Equals("XBC"))
				return Currency.XBC;
			if (value.Equals("XBD"))
				return Currency.XBD;
			if (value.Equals("XCD"))
				return Currency.XCD;
			if (value.Equals("XDR"))
				return Currency.XDR;
			if (value.Equals("XOF"))
				return Currency.XOF;
			if (value.Equals("XPD"))
				return Currency.XPD;
			if (value.Equals("XPF"))
				return Currency.XPF;
			if (value.Equals("XPT"))
				return Currency.XPT;
			if (value.Equals("XSU"))
				return Currency.XSU;
			if (value.Equals("XTS"))
				return Currency.XTS;
			if (value.Equals("XUA"))
				return Currency.XUA;
			// "XXX" is handled like any other entry and returns a real member. FromStringOrDefault
			// also returns Currency.XXX for it, so its null result never stands for this code.
			if (value.Equals("XXX"))
				return Currency.XXX;
			if (value.Equals("YER"))
				return Currency.YER;
			if (value.Equals("ZAR"))
				return Currency.ZAR;
			if (value.Equals("ZMW"))
				return Currency.ZMW;
			if (value.Equals("ZWB"))
				return Currency.ZWB;
			if (value.Equals("ZWL"))
				return Currency.ZWL;

			// Reached only when all 192 comparisons fail. The exception type is
			// NotImplementedException, not an argument or format exception, so callers that handle
			// bad input must catch this type or a base type. For an input of "usd" the message
			// reads: Could not convert value to type Currency: 'usd'.
			throw new NotImplementedException($"Could not convert value to type Currency: '{value}'");		
		}

        /// <summary>
        /// Same lookup as FromString, entry for entry and in the same order, so for any string that
        /// FromString accepts, this returns the same member wrapped in Currency?. The only
        /// difference is on a miss, where this returns null instead of throwing. A null argument
        /// still throws NullReferenceException at the first value.Equals call, so a null return
        /// means "not a known code", not "no input".
        /// </summary>
        public static Currency? FromStringOrDefault(string value)
		{
			// Each return converts the Currency member implicitly to Currency?, so callers get a
			// value with HasValue set to true. They must read .Value or use a null check before
			// treating the result as a plain Currency.
			if (value.Equals("AED"))
				return Currency.AED;
			if (value.Equals("AFN"))
				return Currency.AFN;
			if (value.Equals("ALL"))
				return Currency.ALL;
			if (value.Equals("AMD"))
				return Currency.AMD;
			if (value.Equals("ANG"))
				return Currency.ANG;
			if (value.Equals("AOA"))
				return Currency.AOA;
			if (value.Equals("ARS"))
				return Currency.ARS;
			if (value.Equals("AUD"))
				return Currency.AUD;
			if (value.Equals("AWG"))
				return Currency.AWG;
			if (value.Equals("AZN"))
				return Currency.AZN;
			if (value.Equals("BAM"))
				return Currency.BAM;
			if (value.Equals("BBD"))
				return Currency.BBD;
			if (value.Equals("BDT"))
				return Currency.BDT;
			if (value.Equals("BGN"))
				return Currency.BGN;
			if (value.Equals("BHD"))
				return Currency.BHD;
			if (value.Equals("BIF"))
				return Currency.BIF;
			if (value.Equals("BMD"))
				return Currency.BMD;
			if (value.Equals("BND"))
				return Currency.BND;
			if (value.Equals("BOB"))
				return Currency.BOB;
			if (value.Equals("BOV"))
				return Currency.BOV;
			if (value.Equals("BRL"))
				return Currency.BRL;
			if (value.Equals("BSD"))
				return Currency.BSD;
			if (value.Equals("BTN"))
				return Currency.BTN;
			if (value.Equals("BWP"))
				return Currency.BWP;
			if (value.Equals("BYN"))
				return Currency.BYN;
			if (value.Equals("BZD"))
				return Currency.BZD;
			if (value.Equals("CAD"))
				return Currency.CAD;
			if (value.Equals("CDF"))
				return Currency.CDF;
			if (value.Equals("CHE"))
				return Currency.CHE;
			if (value.Equals("CHF"))
				return Currency.CHF;
			if (value.Equals("CHN"))
				return Currency.CHN;
			if (value.Equals("CHW"))
				return Currency.CHW;
			if (value.Equals("CLF"))
				return Currency.CLF;
			if (value.Equals("CLP"))
				return Currency.CLP;
			if (value.Equals("CNY"))
				return Currency.CNY;
			if (value.Equals("COP"))
				return Currency.COP;
			if (value.Equals("COU"))
				return Currency.COU;
			if (value.Equals("CRC"))
				return Currency.CRC;
			if (value.Equals("CUC"))
				return Currency.CUC;
			if (value.Equals("CUP"))
				return Currency.CUP;
			if (value.Equals("CVE"))
				return Currency.CVE;
			if (value.Equals("CZK"))
				return Currency.CZK;
			if (value.Equals("DJF"))
				return Currency.DJF;
			if (value.Equals("DKK"))
				return Currency.DKK;
			if (value.Equals("DOP"))
				return Currency.DOP;
			if (value.Equals("DZD"))
				return Currency.DZD;
			if (value.Equals("EGP"))
				return Currency.EGP;
			if (value.Equals("ERN"))
				return Currency.ERN;
			if (value.Equals("ETB"))
				return Currency.ETB;
			// As in FromString, the comparison is ordinal and case-sensitive, so "eur" or "Eur"
			// falls through to the null at the end. Code that wants a lenient parse has to
			// normalize the text itself before calling this method.
			if (value.Equals("EUR"))
				return Currency.EUR;
			if (value.Equals("FJD"))
				return Currency.FJD;
			if (value.Equals("FKP"))
				return Currency.FKP;
			if (value.Equals("GBP"))
				return Currency.GBP;
			if (value.Equals("GEL"))
				return Currency.GEL;
			if (value.Equals("GGP"))
				return Currency.GGP;
			if (value.Equals("GHS"))
				return Currency.GHS;
			if (value.Equals("GIP"))
				return Currency.GIP;
			if (value.Equals("GMD"))
				return Currency.GMD;
			if (value.Equals("GNF"))
				return Currency.GNF;
			if (value.Equals("GTQ"))
				return Currency.GTQ;
			if (value.Equals("GYD"))
				return Currency.GYD;
			if (value.Equals("HKD"))
				return Currency.HKD;
			if (value.Equals("HNL"))
				return Currency.HNL;
			if (value.Equals("HRK"))
				return Currency.HRK;
			if (value.Equals("HTG"))
				return Currency.HTG;
			if (value.Equals("HUF"))
				return Currency.HUF;
			if (value.Equals("IDR"))
				return Currency.IDR;
			if (value.Equals("ILS"))
				return Currency.ILS;
			if (value.Equals("IMP"))
				return Currency.IMP;
			if (value.Equals("INR"))
				return Currency.INR;
			if (value.Equals("IQD"))
				return Currency.IQD;
			if (value.Equals("IRR"))
				return Currency.IRR;
			if (value.Equals("ISK"))
				return Currency.ISK;
			if (value.Equals("JEP"))
				return Currency.JEP;
			if (value.Equals("JMD"))
				return Currency.JMD;
			if (value.Equals("JOD"))
				return Currency.JOD;
			if (value.Equals("JPY"))
				return Currency.JPY;
			if (value.Equals("KES"))
				return Currency.KES;
			if (value.Equals("KGS"))
				return Currency.KGS;
			if (value.Equals("KHR"))
				return Currency.KHR;
			if (value.Equals("KID"))
				return Currency.KID;
			if (value.Equals("KMF"))
				return Currency.KMF;
			if (value.Equals("KPW"))
				return Currency.KPW;
			if (value.Equals("KRW"))
				return Currency.KRW;
			if (value.Equals("KWD"))
				return Currency.KWD;
			if (value.Equals("KYD"))
				return Currency.KYD;
			if (value.Equals("KZT"))
				return Currency.KZT;
			if (value.Equals("LAK"))
				return Currency.LAK;
			if (value.Equals("LBP"))
				return Currency.LBP;
			if (value.Equals("LKR"))
				return Currency.LKR;
			if (value.Equals("LRD"))
				return Currency.LRD;
			if (value.Equals("LSL"))
				return Currency.LSL;
			if (value.Equals("LYD"))
				return Currency.LYD;
			if (value.Equals("MAD"))
				return Currency.MAD;
			if (value.Equals("MDL"))
				return Currency.MDL;
			if (value.Equals("MGA"))
				return Currency.MGA;
			if (value.Equals("MKD"))
				return Currency.MKD;
			if (value.Equals("MMK"))
				return Currency.MMK;
			if (value.Equals("MNT"))
				return Currency.MNT;
			if (value.Equals("MOP"))
				return Currency.MOP;
			// This list must stay identical to the one in FromString. If an entry exists here but
			// not there, the same input would give a member from one parser and an exception from
			// the other, and callers switching between the two would see different results.
			if (value.Equals("MRU"))
				return Currency.MRU;
			if (value.Equals("MUR"))
				return Currency.MUR;
			if (value.Equals("MVR"))
				return Currency.MVR;
			if (value.Equals("MWK"))
				return Currency.MWK;
			if (value.Equals("MXN"))
				return Currency.MXN;
			if (value.Equals("MXV"))
				return Currency.MXV;
			if (value.Equals("MYR"))
				return Currency.MYR;
			if (value.Equals("MZN"))
				return Currency.MZN;
			if (value.Equals("NAD"))
				return Currency.NAD;
			if (value.Equals("NGN"))
				return Currency.NGN;
			if (value.Equals("NIO"))
				return Currency.NIO;
			if (value.Equals("NIS"))
				return Currency.NIS;
			if (value.Equals("NOK"))
				return Currency.NOK;
			if (value.Equals("NPR"))
				return Currency.NPR;
			if (value.Equals("NTD"))
				return Currency.NTD;
			if (value.Equals("NZD"))
				return Currency.NZD;
			if (value.Equals("OMR"))
				return Currency.OMR;
			if (value.Equals("PAB"))
				return Currency.PAB;
			if (value.Equals("PEN"))
				return Currency.PEN;
			if (value.Equals("PGK"))
				return Currency.PGK;
			if (value.Equals("PHP"))
				return Currency.PHP;
			if (value.Equals("PKR"))
				return Currency.PKR;
			if (value.Equals("PLN"))
				return Currency.PLN;
			if (value.Equals("PRB"))
				return Currency.PRB;
			if (value.Equals("PYG"))
				return Currency.PYG;
			if (value.Equals("QAR"))
				return Currency.QAR;
			if (value.Equals("RMB"))
				return Currency.RMB;
			if (value.Equals("RON"))
				return Currency.RON;
			if (value.Equals("RSD"))
				return Currency.RSD;
			if (value.Equals("RUB"))
				return Currency.RUB;
			if (value.Equals("RWF"))
				return Currency.RWF;
			if (value.Equals("SAR"))
				return Currency.SAR;
			if (value.Equals("SBD"))
				return Currency.SBD;
			if (value.Equals("SCR"))
				return Currency.SCR;
			if (value.Equals("SDG"))
				return Currency.SDG;
			if (value.Equals("SEK"))
				return Currency.SEK;
			if (value.Equals("SGD"))
				return Currency.SGD;
			if (value.Equals("SHP"))
				return Currency.SHP;
			if (value.Equals("SLL"))
				return Currency.SLL;
			if (value.Equals("SLS"))
				return Currency.SLS;
			if (value.Equals("SOS"))
				return Currency.SOS;
			if (value.Equals("SRD"))
				return Currency.SRD;
			if (value.Equals("SSP"))
				return Currency.SSP;
			if (value.Equals("STN"))
				return Currency.STN;
			if (value.Equals("SVC"))
				return Currency.SVC;
			if (value.Equals("SYP"))
				return Currency.SYP;
			if (value.Equals("SZL"))
				return Currency.SZL;
			if (value.Equals("THB"))
				return Currency.THB;
			if (value.Equals("TJS"))
				return Currency.TJS;
			if (value.Equals("TMT"))
				return Currency.TMT;
			if (value.Equals("TND"))
				return Currency.TND;
			if (value.Equals("TOP"))
				return Currency.TOP;
			if (value.Equals("TRY"))
				return Currency.TRY;
			if (value.Equals("TTD"))
				return Currency.TTD;
			if (value.Equals("TVD"))
				return Currency.TVD;
			if (value.Equals("TWD"))
				return Currency.TWD;
			if (value.Equals("TZS"))
				return Currency.TZS;
			if (value.Equals("UAH"))
				return Currency.UAH;
			if (value.Equals("UGX"))
				return Currency.UGX;
			// Worked example: FromStringOrDefault("USD") fails the 159 earlier comparisons,
			// matches here and returns Currency.USD. FromStringOrDefault("US") matches nothing and
			// returns null without throwing.
			if (value.Equals("USD"))
				return Currency.USD;
			if (value.Equals("USN"))
				return Currency.USN;
			if (value.Equals("UYI"))
				return Currency.UYI;
			if (value.Equals("UYU"))
				return Currency.UYU;
			if (value.Equals("UYW"))
				return Currency.UYW;
			if (value.Equals("UZS"))
				return Currency.UZS;
			if (value.Equals("VEF"))
				return Currency.VEF;
			if (value.Equals("VES"))
				return Currency.VES;
			if (value.Equals("VND"))
				return Currency.VND;
			if (value.Equals("VUV"))
				return Currency.VUV;
			if (value.Equals("WST"))
				return Currency.WST;
			if (value.Equals("XAF"))
				return Currency.XAF;
			if (value.Equals("XAG"))
				return Currency.XAG;
			if (value.Equals("XAU"))
				return Currency.XAU;
			if (value.Equals("XBA"))
				return Currency.XBA;
			if (value.Equals("XBB"))
				return Currency.XBB;
			if (value.Equals("XBC"))
				return Currency.XBC;
			if (value.Equals("XBD"))
				return Currency.XBD;
			if (value.Equals("XCD"))
				return Currency.XCD;
			if (value.Equals("XDR"))
				return Currency.XDR;
			if (value.Equals("XOF"))
				return Currency.XOF;
			if (value.Equals("XPD"))
				return Currency.XPD;
			if (value.Equals("XPF"))
				return Currency.XPF;
			if (value.Equals("XPT"))
				return Currency.XPT;
			if (value.Equals("XSU"))
				return Currency.XSU;
			if (value.Equals("XTS"))
				return Currency.XTS;
			if (value.Equals("XUA"))
				return Currency.XUA;
			if (value.Equals("XXX"))
				return Currency.XXX;
			if (value.Equals("YER"))
				return Currency.YER;
			if (value.Equals("ZAR"))
				return Currency.ZAR;
			if (value.Equals("ZMW"))
				return Currency.ZMW;
			if (value.Equals("ZWB"))
				return Currency.ZWB;
			if (value.Equals("ZWL"))
				return Currency.ZWL;

			// Covers every string that is not null and matches none of the 192 codes, including
			// the empty string and codes with different casing or extra spaces. Because this
			// method returns where FromString throws, it suits optional fields where a missing or
			// unknown currency should not stop processing.
			return null;
		}

		/// <summary>
		/// Turns a Currency member into its three-letter code by comparing it against each member
		/// in turn. The result is the bare letters without surrounding quotes. Any JSON quoting is
		/// left to whatever writes the string out. Every string returned here is one that
		/// FromString and FromStringOrDefault accept and map back to the same member.
		/// </summary>
		public static string ToJsonValue(Currency value)
		{
			// The enum comparisons check underlying values, so a value cast from an integer
			// matches the member with that number. The checks follow the same alphabetical order
			// as the parsers, so members near the end of the alphabet take the most comparisons to
			// resolve.
			if (value == Currency.AED)
				return "AED";
			if (value == Currency.AFN)
				return "AFN";
			if (value == Currency.ALL)
				return "ALL";
			if (value == Currency.AMD)
				return "AMD";
			if (value == Currency.ANG)
				return "ANG";
			if (value == Currency.AOA)
				return "AOA";
			if (value == Currency.ARS)
				return "ARS";
			if (value == Currency.AUD)
				return "AUD";
			if (value == Currency.AWG)
				return "AWG";
			if (value == Currency.AZN)
				return "AZN";
			if (value == Currency.BAM)
				return "BAM";
			if (value == Currency.BBD)
				return "BBD";
			if (value == Currency.BDT)
				return "BDT";
			if (value == Currency.BGN)
				return "BGN";
			if (value == Currency.BHD)
				return "BHD";
			if (value == Currency.BIF)
				return "BIF";
			if (value == Currency.BMD)
				return "BMD";
			if (value == Currency.BND)
				return "BND";
			if (value == Currency.BOB)
				return "BOB";
			if (value == Currency.BOV)
				return "BOV";
			if (value == Currency.BRL)
				return "BRL";
			if (value == Currency.BSD)
				return "BSD";
			if (value == Currency.BTN)
				return "BTN";
			if (value == Currency.BWP)
				return "BWP";
			if (value == Currency.BYN)
				return "BYN";
			if (value == Currency.BZD)
				return "BZD";
			if (value == Currency.CAD)
				return "CAD";
			if (value == Currency.CDF)
				return "CDF";
			if (value == Currency.CHE)
				return "CHE";
			if (value == Currency.CHF)
				return "CHF";
			if (value == Currency.CHN)
				return "CHN";
			if (value == Currency.CHW)
				return "CHW";
			if (value == Currency.CLF)
				return "CLF";
			if (value == Currency.CLP)
				return "CLP";
			if (value == Currency.CNY)
				return "CNY";
			if (value == Currency.COP)
				return "COP";
			if (value == Currency.COU)
				return "COU";
			if (value == Currency.CRC)
				return "CRC";
			if (value == Currency.CUC)
				return "CUC";
			if (value == Currency.CUP)
				return "CUP";
			if (value == Currency.CVE)
				return "CVE";
			if (value == Currency.CZK)
				return "CZK";
			if (value == Currency.DJF)
				return "DJF";
			if (value == Currency.DKK)
				return "DKK";
			if (value == Currency.DOP)
				return "DOP";
			if (value == Currency.DZD)
				return "DZD";
			if (value == Currency.EGP)
				return "EGP";
			if (value == Currency.ERN)
				return "ERN";
			if (value == Currency.ETB)
				return "ETB";
			if (value == Currency.EUR)
				return "EUR";
			if (value == Currency.FJD)
				return "FJD";
			if (value == Currency.FKP)
				return "FKP";
			if (value == Currency.GBP)
				return "GBP";
			if (value == Currency.GEL)
				return "GEL";
			if (value == Currency.GGP)
				return "GGP";
			if (value == Currency.GHS)
				return "GHS";
			if (value == Currency.GIP)
				return "GIP";
			if (value == Currency.GMD)
				return "GMD";
			if (value == Currency.GNF)
				return "GNF";
			if (value == Currency.GTQ)
				return "GTQ";
			if (value == Currency.GYD)
				return "GYD";
			if (value == Currency.HKD)
				return "HKD";
			if (value == Currency.HNL)
				return "HNL";
			if (value == Currency.HRK)
				return "HRK";
			if (value == Currency.HTG)
				return "HTG";
			if (value == Currency.HUF)
				return "HUF";
			if (value == Currency.IDR)
				return "IDR";
			if (value == Currency.ILS)
				return "ILS";
			if (value == Currency.IMP)
				return "IMP";
			if (value == Currency.INR)
				return "INR";
			if (value == Currency.IQD)
				return "IQD";
			if (value == Currency.IRR)
				return "IRR";
			if (value == Currency.ISK)
				return "ISK";
			if (value == Currency.JEP)
				return "JEP";
			if (value == Currency.JMD)
				return "JMD";
			if (value == Currency.JOD)
				return "JOD";
			// The returned literal has to match the string the parsers test for this member. If
			// the two spellings differed, a value written by this method could no longer be read
			// back by FromString.
			if (value == Currency.JPY)
				return "JPY";
			if (value == Currency.KES)
				return "KES";
			if (value == Currency.KGS)
				return "KGS";
			if (value == Currency.KHR)
				return "KHR";
			if (value == Currency.KID)
				return "KID";
			if (value == Currency.KMF)
				return "KMF";
			if (value == Currency.KPW)
				return "KPW";
			if (value == Currency.KRW)
				return "KRW";
			if (value == Currency.KWD)
				return "KWD";
			if (value == Currency.KYD)
				return "KYD";
			if (value == Currency.KZT)
				return "KZT";
			if (value == Currency.LAK)
				return "LAK";
			if (value == Currency.LBP)
				return "LBP";
			if (value == Currency.LKR)
				return "LKR";
			if (value == Currency.LRD)
				return "LRD";
			if (value == Currency.LSL)
				return "LSL";
			if (value == Currency.LYD)
				return "LYD";
			if (value == Currency.MAD)
				return "MAD";
			if (value == Currency.MDL)
				return "MDL";
			if (value == Currency.MGA)
				return "MGA";
			if (value == Currency.MKD)
				return "MKD";
			if (value == Currency.MMK)
				return "MMK";
			if (value == Currency.MNT)
				return "MNT";
			if (value == Currency.MOP)
				return "MOP";
			if (value == Currency.MRU)
				return "MRU";
			if (value == Currency.MUR)
				return "MUR";
			if (value == Currency.MVR)
				return "MVR";
			if (value == Currency.MWK)
				return "MWK";
			if (value == Currency.MXN)
				return "MXN";
			if (value == Currency.MXV)
				return "MXV";
			if (value == Currency.MYR)
				return "MYR";
			if (value == Currency.MZN)
				return "MZN";
			if (value == Currency.NAD)
				return "NAD";
			if (value == Currency.NGN)
				return "NGN";
			if (value == Currency.NIO)
				return "NIO";
			// Each branch returns a new reference to the same string literal, so callers may
			// compare results with ordinal equality. They should not depend on the result being
			// any particular string instance.
			if (value == Currency.NIS)
				return "NIS";
			if (value == Currency.NOK)
				return "NOK";
			if (value == Currency.NPR)
				return "NPR";
			if (value == Currency.NTD)
				return "NTD";
			if (value == Currency.NZD)
				return "NZD";
			if (value == Currency.OMR)
				return "OMR";
			if (value == Currency.PAB)
				return "PAB";
			if (value == Currency.PEN)
				return "PEN";
			if (value == Currency.PGK)
				return "PGK";
			if (value == Currency.PHP)
				return "PHP";
			if (value == Currency.PKR)
				return "PKR";
			if (value == Currency.PLN)
				return "PLN";
			if (value == Currency.PRB)
				return "PRB";
			if (value == Currency.PYG)
				return "PYG";
			if (value == Currency.QAR)
				return "QAR";
			if (value == Currency.RMB)
				return "RMB";
			if (value == Currency.RON)
				return "RON";
			if (value == Currency.RSD)
				return "RSD";
			if (value == Currency.RUB)
				return "RUB";
			if (value == Currency.RWF)
				return "RWF";
			if (value == Currency.SAR)
				return "SAR";
			if (value == Currency.SBD)
				return "SBD";
			if (value == Currency.SCR)
				return "SCR";
			if (value == Currency.SDG)
				return "SDG";
			if (value == Currency.SEK)
				return "SEK";
			if (value == Currency.SGD)
				return "SGD";
			if (value == Currency.SHP)
				return "SHP";
			if (value == Currency.SLL)
				return "SLL";
			if (value == Currency.SLS)
				return "SLS";
			if (value == Currency.SOS)
				return "SOS";
			if (value == Currency.SRD)
				return "SRD";
			if (value == Currency.SSP)
				return "SSP";
			if (value == Currency.STN)
				return "STN";
			if (value == Currency.SVC)
				return "SVC";
			if (value == Currency.SYP)
				return "SYP";
			if (value == Currency.SZL)
				return "SZL";
			if (value == Currency.THB)
				return "THB";
			if (value == Currency.TJS)
				return "TJS";
			if (value == Currency.TMT)
				return "TMT";
			if (value == Currency.TND)
				return "TND";
			if (value == Currency.TOP)
				return "TOP";
			if (value == Currency.TRY)
				return "TRY";
			if (value == Currency.TTD)
				return "TTD";
			if (value == Currency.TVD)
				return "TVD";
			if (value == Currency.TWD)
				return "TWD";
			if (value == Currency.TZS)
				return "TZS";
			if (value == Currency.UAH)
				return "UAH";
			if (value == Currency.UGX)
				return "UGX";
			// Round-trip example: ToJsonValue(Currency.USD) returns "USD". Passing that to
			// FromString fails the earlier comparisons, matches the USD check and returns
			// Currency.USD, which brings the value back to where it started.
			if (value == Currency.USD)
				return "USD";
			if (value == Currency.USN)
				return "USN";
			if (value == Currency.UYI)
				return "UYI";
			if (value == Currency.UYU)
				return "UYU";
			if (value == Currency.UYW)
				return "UYW";
			if (value == Currency.UZS)
				return "UZS";
			if (value == Currency.VEF)
				return "VEF";
			if (value == Currency.VES)
				return "VES";
			if (value == Currency.VND)
				return "VND";
			if (value == Currency.VUV)
				return "VUV";
			if (value == Currency.WST)
				return "WST";
			if (value == Currency.XAF)
				return "XAF";
			if (value == Currency.XAG)
				return "XAG";
			if (value == Currency.XAU)
				return "XAU";
			if (value == Currency.XBA)
				return "XBA";
			if (value == Currency.XBB)
				return "XBB";
			if (value == Currency.XBC)
				return "XBC";
			if (value == Currency.XBD)
				return "XBD";
			if (value == Currency.XCD)
				return "XCD";
			if (value == Currency.XDR)
				return "XDR";
			if (value == Currency.XOF)
				return "XOF";
			if (value == Currency.XPD)
				return "XPD";
			if (value == Currency.XPF)
				return "XPF";
			if (value == Currency.XPT)
				return "XPT";
			if (value == Currency.XSU)
				return "XSU";
			if (value == Currency.XTS)
				return "XTS";
			if (value == Currency.XUA)
				return "XUA";
			// Currency.XXX is written out like any other member, so it survives a write and
			// read-back through this class without becoming null or throwing.
			if (value == Currency.XXX)
				return "XXX";
			if (value == Currency.YER)
				return "YER";
			if (value == Currency.ZAR)
				return "ZAR";
			if (value == Currency.ZMW)
				return "ZMW";
			if (value == Currency.ZWB)
				return "ZWB";
			if (value == Currency.ZWL)
				return "ZWL";

			// Reached only for a Currency value that none of the 192 checks matched, such as an
			// integer cast to Currency that has no member. The message embeds the value's enum
			// ToString, which for an undefined value such as (Currency)9999 shows the number. The
			// message reads: Value could not be handled: '9999'. As in FromString, the type is
			// NotImplementedException, so handlers must catch that type.
			throw new NotImplementedException($"Value could not be handled: '{value}'");
		}
	}
}
