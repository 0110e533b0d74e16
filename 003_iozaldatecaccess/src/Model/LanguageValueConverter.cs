/*
 * Translates between Language values and their two-letter uppercase JSON/API strings through
 * chains of comparisons, with no lookup tables or reflection. FromString and FromStringOrDefault
 * test a string against the same 184 literals in the same alphabetical order and return the member
 * spelled like the first match. They differ only when nothing matches: one throws and the other
 * returns null. ToJsonValue walks the same 184 members and returns their literals. The class holds
 * no state, so calls may come in any order, but the three lists are kept by hand and must change
 * together.
 */
using System;
using System.Text.Json.Nodes;
using System.Web;

namespace io.zaldatec.access.Model {
	/// <summary>
	/// A converter for the Language enum.
	/// </summary>
	public static class LanguageValueConverter {
		/// <summary>
		/// Converts a string to the corresponding Language enum value.
		/// </summary>
		/// <param name="value">The input value. Must be 2 chars at maximum.</param>
		/// <returns>The corresponding Language value</returns>
		/// <exception cref="NotImplementedException">If no corresponding enum value could be found.</exception>
		public static Language FromString(string value) {
			// Each test calls string.Equals(string), which compares ordinally and
			// case-sensitively, so only the exact uppercase pair matches: "de", "De" and "DE "
			// fail every test. Because Equals is called on the argument itself, a null value
			// throws NullReferenceException on this first test instead of reaching the
			// NotImplementedException at the end of the method.
			if (value.Equals("AA")) {
				// A successful test returns at once and skips all later ones. No literal appears
				// twice in the chain, so the order of the tests only sets how many comparisons a
				// lookup costs: 1 for "AA", and 184 for "ZU" or for a value that matches nothing.
				// The order never changes which member is returned.
				return Language.AA;
			}		if (value.Equals("AB")) {
				return Language.AB;
			}		if (value.Equals("AE")) {
				return Language.AE;
			}		if (value.Equals("AF")) {
				return Language.AF;
			}		if (value.Equals("AK")) {
				return Language.AK;
			}		if (value.Equals("AM")) {
				return Language.AM;
			}		if (value.Equals("AN")) {
				return Language.AN;
			}		if (value.Equals("AR")) {
				return Language.AR;
			}		if (value.Equals("AS")) {
				return Language.AS;
			}		if (value.Equals("AV")) {
				return Language.AV;
			}		if (value.Equals("AY")) {
				return Language.AY;
			}		if (value.Equals("AZ")) {
				// Each branch pairs a literal with the member of the same spelling, and this
				// one-to-one naming is what lets ToJsonValue hand back text these tests accept.
				// The compiler does not check that a literal and its member name agree, so a
				// mistyped pairing only shows up as a wrong value at run time.
				return Language.AZ;
			}		if (value.Equals("BA")) {
				return Language.BA;
			}		if (value.Equals("BE")) {
				return Language.BE;
			}		if (value.Equals("BG")) {
				return Language.BG;
			}		if (value.Equals("BH")) {
				return Language.BH;
			}		if (value.Equals("BI")) {
				return Language.BI;
			}		if (value.Equals("BM")) {
				return Language.BM;
			}		if (value.Equals("BN")) {
				return Language.BN;
			}		if (value.Equals("BO")) {
				return Language.BO;
			}		if (value.Equals("BR")) {
				return Language.BR;
			}		if (value.Equals("BS")) {
				return Language.BS;
			}		if (value.Equals("CA")) {
				return Language.CA;
			}		if (value.Equals("CE")) {
				return Language.CE;
			}		if (value.Equals("CH")) {
				return Language.CH;
			}		if (value.Equals("CO")) {
				return Language.CO;
			}		if (value.Equals("CR")) {
				return Language.CR;
			}		if (value.Equals("CS")) {
				return Language.CS;
			}		if (value.Equals("CU")) {
				return Language.CU;
			}		if (value.Equals("CV")) {
				return Language.CV;
			}		if (value.Equals("CY")) {
				return Language.CY;
			}		if (value.Equals("DA")) {
				return Language.DA;
			}		if (value.Equals("DE")) {
				return Language.DE;
			}		if (value.Equals("DV")) {
				return Language.DV;
			}		if (value.Equals("DZ")) {
				return Language.DZ;
			}		if (value.Equals("EE")) {
				return Language.EE;
			}		if (value.Equals("EL")) {
				return Language.EL;
			}		if (value.Equals("EN")) {
				// Worked example: FromString("EN") fails the 37 tests for "AA" through "EL",
				// matches here on the 38th comparison and returns Language.EN. Nothing trims or
				// upper-cases the input first. A caller holding "en" has to upper-case it before
				// calling, and one holding "EN-US" has to cut it to two characters, or the chain
				// falls through to the throw.
				return Language.EN;
			}		if (value.Equals("EO")) {
				return Language.EO;
			}		if (value.Equals("ES")) {
				return Language.ES;
			}		if (value.Equals("ET")) {
				return Language.ET;
			}		if (value.Equals("EU")) {
				return Language.EU;
			}		if (value.Equals("FA")) {
				return Language.FA;
			}		if (value.Equals("FF")) {
				return Language.FF;
			}		if (value.Equals("FI")) {
				return Language.FI;
			}		if (value.Equals("FJ")) {
				return Language.FJ;
			}		if (value.Equals("FO")) {
				return Language.FO;
			}		if (value.Equals("FR")) {
				return Language.FR;
			}		if (value.Equals("FY")) {
				return Language.FY;
			}		if (value.Equals("GA")) {
				return Language.GA;
			}		if (value.Equals("GD")) {
				return Language.GD;
			}		if (value.Equals("GL")) {
				return Language.GL;
			}		if (value.Equals("GN")) {
				return Language.GN;
			}		if (value.Equals("GU")) {
				return Language.GU;
			}		if (value.Equals("GV")) {
				return Language.GV;
			}		if (value.Equals("HA")) {
				return Language.HA;
			}		if (value.Equals("HE")) {
				return Language.HE;
			}		if (value.Equals("HI")) {
				return Language.HI;
			}		if (value.Equals("HO")) {
				return Language.HO;
			}		if (value.Equals("HR")) {
				return Language.HR;
			}		if (value.Equals("HT")) {
				return Language.HT;
			}		if (value.Equals("HU")) {
				return Language.HU;
			}		if (value.Equals("HY")) {
				return Language.HY;
			}		if (value.Equals("HZ")) {
				return Language.HZ;
			}		if (value.Equals("IA")) {
				// Codes that look like common words or abbreviations, such as "ID", "IT" or "NO",
				// get no special handling. Only the exact two-character string selects the member,
				// the same as for every other literal.
				return Language.IA;
			}		if (value.Equals("ID")) {
				return Language.ID;
			}		if (value.Equals("IE")) {
				return Language.IE;
			}		if (value.Equals("IG")) {
				return Language.IG;
			}		if (value.Equals("II")) {
				return Language.II;
			}		if (value.Equals("IK")) {
				return Language.IK;
			}		if (value.Equals("IO")) {
				return Language.IO;
			}		if (value.Equals("IS")) {
				// Because the comparison is ordinal, the current culture has no effect on
				// matching. "IS" matches only these exact two characters, and no culture-specific
				// form of the letter i is treated as equal to it.
				return Language.IS;
			}		if (value.Equals("IT")) {
				return Language.IT;
			}		if (value.Equals("IU")) {
				return Language.IU;
			}		if (value.Equals("JA")) {
				return Language.JA;
			}		if (value.Equals("JV")) {
				return Language.JV;
			}		if (value.Equals("KA")) {
				return Language.KA;
			}		if (value.Equals("KG")) {
				return Language.KG;
			}		if (value.Equals("KI")) {
				return Language.KI;
			}		if (value.Equals("KJ")) {
				return Language.KJ;
			}		if (value.Equals("KK")) {
				return Language.KK;
			}		if (value.Equals("KL")) {
				return Language.KL;
			}		if (value.Equals("KM")) {
				return Language.KM;
			}		if (value.Equals("KN")) {
				return Language.KN;
			}		if (value.Equals("KO")) {
				return Language.KO;
			}		if (value.Equals("KR")) {
				return Language.KR;
			}		if (value.Equals("KS")) {
				return Language.KS;
			}		if (value.Equals("KU")) {
				return Language.KU;
			}		if (value.Equals("KV")) {
				return Language.KV;
			}		if (value.Equals("KW")) {
				return Language.KW;
			}		if (value.Equals("KY")) {
				return Language.KY;
			}		if (value.Equals("LA")) {
				return Language.LA;
			}		if (value.Equals("LB")) {
				return Language.LB;
			}		if (value.Equals("LG")) {
				return Language.LG;
			}		if (value.Equals("LI")) {
				return Language.LI;
			}		if (value.Equals("LN")) {
				return Language.LN;
			}		if (value.Equals("LO")) {
				// Inputs longer than two characters, such as "ENG" or "EN-US", equal none of the
				// literals and run through every test to the throw. The two-character limit in the
				// doc comment is not checked separately, so over-long input costs the full chain
				// rather than being rejected early.
				return Language.LO;
			}		if (value.Equals("LT")) {
				return Language.LT;
			}		if (value.Equals("LU")) {
				return Language.LU;
			}		if (value.Equals("LV")) {
				return Language.LV;
			}		if (value.Equals("MG")) {
				return Language.MG;
			}		if (value.Equals("MH")) {
				return Language.MH;
			}		if (value.Equals("MI")) {
				return Language.MI;
			}		if (value.Equals("MK")) {
				return Language.MK;
			}		if (value.Equals("ML")) {
				return Language.ML;
			}		if (value.Equals("MN")) {
				return Language.MN;
			}		if (value.Equals("MR")) {
				return Language.MR;
			}		if (value.Equals("MS")) {
				return Language.MS;
			}		if (value.Equals("MT")) {
				return Language.MT;
			}		if (value.Equals("MY")) {
				return Language.MY;
			}		if (value.Equals("NA")) {
				return Language.NA;
			}		if (value.Equals("NB")) {
				return Language.NB;
			}		if (value.Equals("ND")) {
				return Language.ND;
			}		if (value.Equals("NE")) {
				return Language.NE;
			}		if (value.Equals("NG")) {
				return Language.NG;
			}		if (value.Equals("NL")) {
				return Language.NL;
			}		if (value.Equals("NN")) {
				return Language.NN;
			}		if (value.Equals("NO")) {
				// Worked example: FromString("NO") fails 117 tests before matching here on the
				// 118th. Lookups for codes late in the alphabet take more comparisons than early
				// ones, but the returned member is the same either way.
				return Language.NO;
			}		if (value.Equals("NR")) {
				return Language.NR;
			}		if (value.Equals("NV")) {
				return Language.NV;
			}		if (value.Equals("NY")) {
				return Language.NY;
			}		if (value.Equals("OC")) {
				return Language.OC;
			}		if (value.Equals("OJ")) {
				return Language.OJ;
			}		if (value.Equals("OM")) {
				return Language.OM;
			}		if (value.Equals("OR")) {
				return Language.OR;
			}		if (value.Equals("OS")) {
				return Language.OS;
			}		if (value.Equals("PA")) {
				return Language.PA;
			}		if (value.Equals("PI")) {
				return Language.PI;
			}		if (value.Equals("PL")) {
				return Language.PL;
			}		if (value.Equals("PS")) {
				return Language.PS;
			}		if (value.Equals("PT")) {
				return Language.PT;
			}		if (value.Equals("QU")) {
				return Language.QU;
			}		if (value.Equals("RM")) {
				return Language.RM;
			}		if (value.Equals("RN")) {
				return Language.RN;
			}		if (value.Equals("RO")) {
				return Language.RO;
			}		if (value.Equals("RU")) {
				return Language.RU;
			}		if (value.Equals("RW")) {
				return Language.RW;
			}		if (value.Equals("SA")) {
				return Language.SA;
			}		if (value.Equals("SC")) {
				return Language.SC;
			}		if (value.Equals("SD")) {
				return Language.SD;
			}		if (value.Equals("SE")) {
				return Language.SE;
			}		if (value.Equals("SG")) {
				return Language.SG;
			}		if (value.Equals("SI")) {
				return Language.SI;
			}		if (value.Equals("SK")) {
				return Language.SK;
			}		if (value.Equals("SL")) {
				return Language.SL;
			}		if (value.Equals("SM")) {
				return Language.SM;
			}		if (value.Equals("SN")) {
				return Language.SN;
			}		if (value.Equals("SO")) {
				return Language.SO;
			}		if (value.Equals("SQ")) {
				// The chain tests only the codes written here. A two-letter uppercase string that
				// is not among them, such as "XX", is treated exactly like any other unknown input
				// and ends at the throw.
				return Language.SQ;
			}		if (value.Equals("SR")) {
				return Language.SR;
			}		if (value.Equals("SS")) {
				return Language.SS;
			}		if (value.Equals("ST")) {
				return Language.ST;
			}		if (value.Equals("SU")) {
				return Language.SU;
			}		if (value.Equals("SV")) {
				return Language.SV;
			}		if (value.Equals("SW")) {
				return Language.SW;
			}		if (value.Equals("TA")) {
				return Language.TA;
			}		if (value.Equals("TE")) {
				return Language.TE;
			}		if (value.Equals("TG")) {
				return Language.TG;
			}		if (value.Equals("TH")) {
				return Language.TH;
			}		if (value.Equals("TI")) {
				return Language.TI;
			}		if (value.Equals("TK")) {
				return Language.TK;
			}		if (value.Equals("TL")) {
				return Language.TL;
			}		if (value.Equals("TN")) {
				return Language.TN;
			}		if (value.Equals("TO")) {
				return Language.TO;
			}		if (value.Equals("TR")) {
				return Language.TR;
			}		if (value.Equals("TS")) {
				return Language.TS;
			}		if (value.Equals("TT")) {
				return Language.TT;
			}		if (value.Equals("TW")) {
				return Language.TW;
			}		if (value.Equals("TY")) {
				return Language.TY;
			}		if (value.Equals("UG")) {
				return Language.UG;
			}		if (value.Equals("UK")) {
				return Language.UK;
			}		if (value.Equals("UR")) {
				return Language.UR;
			}		if (value.Equals("UZ")) {
				return Language.UZ;
			}		if (value.Equals("VE")) {
				return Language.VE;
			}		if (value.Equals("VI")) {
				return Language.VI;
			}		if (value.Equals("VO")) {
				return Language.VO;
			}		if (value.Equals("WA")) {
				return Language.WA;
			}		if (value.Equals("WO")) {
				return Language.WO;
			}		if (value.Equals("XH")) {
				return Language.XH;
			}		if (value.Equals("YI")) {
				return Language.YI;
			}		if (value.Equals("YO")) {
				return Language.YO;
			}		if (value.Equals("ZA")) {
				return Language.ZA;
			}		if (value.Equals("ZH")) {
				return Language.ZH;
			}		if (value.Equals("ZU")) {
				// "ZU" is the 184th and last test. A value that passes it has been compared with
				// every literal, so an unknown input always costs the full 184 comparisons before
				// the exception is raised.
				return Language.ZU;
			}
			// Reached for the empty string and for lowercase, padded, longer or unknown codes. The
			// message quotes the raw input, so FromString("en") fails with text ending in 'en'.
			// NotImplementedException does not derive from ArgumentException, so callers catching
			// ArgumentException will not catch this. FromStringOrDefault gives null for the same
			// inputs instead.
			throw new System.NotImplementedException("Could not convert value to type Language: '" + value + "'");
		}

		/// <summary>
		/// Converts a string to the corresponding Language enum value, or null if no corresponding enum value could be
		/// found.
		/// </summary>
		/// <param name="value">The input value. Must be 2 chars at maximum.</param>
		/// <returns>The corresponding Language value or null</returns>
		public static Language? FromStringOrDefault(string value) {
			// Runs the same 184 ordinal, case-sensitive tests as FromString in the same order, so
			// both methods accept exactly the same strings and map them to the same members. A
			// null argument is not mapped to null: the first Equals call on it throws
			// NullReferenceException. Callers with possibly null input must check for null first.
			if (value.Equals("AA")) {
				// Any edit to this chain has to be mirrored in FromString, since nothing shares
				// the list between them. If only one is changed, a code can be accepted by one
				// method and rejected by the other, or mapped to different members.
				return Language.AA;
			}		if (value.Equals("AB")) {
				return Language.AB;
			}		if (value.Equals("AE")) {
				return Language.AE;
			}		if (value.Equals("AF")) {
				return Language.AF;
			}		if (value.Equals("AK")) {
				return Language.AK;
			}		if (value.Equals("AM")) {
				return Language.AM;
			}		if (value.Equals("AN")) {
				return Language.AN;
			}		if (value.Equals("AR")) {
				return Language.AR;
			}		if (value.Equals("AS")) {
				return Language.AS;
			}		if (value.Equals("AV")) {
				return Language.AV;
			}		if (value.Equals("AY")) {
				return Language.AY;
			}		if (value.Equals("AZ")) {
				return Language.AZ;
			}		if (value.Equals("BA")) {
				return Language.BA;
			}		if (value.Equals("BE")) {
				return Language.BE;
			}		if (value.Equals("BG")) {
				return Language.BG;
			}		if (value.Equals("BH")) {
				return Language.BH;
			}		if (value.Equals("BI")) {
				return Language.BI;
			}		if (value.Equals("BM")) {
				return Language.BM;
			}		if (value.Equals("BN")) {
				return Language.BN;
			}		if (value.Equals("BO")) {
				return Language.BO;
			}		if (value.Equals("BR")) {
				return Language.BR;
			}		if (value.Equals("BS")) {
				return Language.BS;
			}		if (value.Equals("CA")) {
				return Language.CA;
			}		if (value.Equals("CE")) {
				return Language.CE;
			}		if (value.Equals("CH")) {
				return Language.CH;
			}		if (value.Equals("CO")) {
				return Language.CO;
			}		if (value.Equals("CR")) {
				return Language.CR;
			}		if (value.Equals("CS")) {
				return Language.CS;
			}		if (value.Equals("CU")) {
				return Language.CU;
			}		if (value.Equals("CV")) {
				return Language.CV;
			}		if (value.Equals("CY")) {
				return Language.CY;
			}		if (value.Equals("DA")) {
				return Language.DA;
			}		if (value.Equals("DE")) {
				return Language.DE;
			}		if (value.Equals("DV")) {
				return Language.DV;
			}		if (value.Equals("DZ")) {
				return Language.DZ;
			}		if (value.Equals("EE")) {
				return Language.EE;
			}		if (value.Equals("EL")) {
				return Language.EL;
			}		if (value.Equals("EN")) {
				// Worked example: FromStringOrDefault("EN") returns Language.EN after 38
				// comparisons. FromStringOrDefault("en") runs all 184 tests without a match and
				// returns null, with no exception.
				return Language.EN;
			}		if (value.Equals("EO")) {
				return Language.EO;
			}		if (value.Equals("ES")) {
				return Language.ES;
			}		if (value.Equals("ET")) {
				return Language.ET;
			}		if (value.Equals("EU")) {
				return Language.EU;
			}		if (value.Equals("FA")) {
				return Language.FA;
			}		if (value.Equals("FF")) {
				return Language.FF;
			}		if (value.Equals("FI")) {
				return Language.FI;
			}		if (value.Equals("FJ")) {
				return Language.FJ;
			}		if (value.Equals("FO")) {
				return Language.FO;
			}		if (value.Equals("FR")) {
				return Language.FR;
			}		if (value.Equals("FY")) {
				return Language.FY;
			}		if (value.Equals("GA")) {
				return Language.GA;
			}		if (value.Equals("GD")) {
				return Language.GD;
			}		if (value.Equals("GL")) {
				return Language.GL;
			}		if (value.Equals("GN")) {
				return Language.GN;
			}		if (value.Equals("GU")) {
				return Language.GU;
			}		if (value.Equals("GV")) {
				return Language.GV;
			}		if (value.Equals("HA")) {
				return Language.HA;
			}		if (value.Equals("HE")) {
				return Language.HE;
			}		if (value.Equals("HI")) {
				return Language.HI;
			}		if (value.Equals("HO")) {
				return Language.HO;
			}		if (value.Equals("HR")) {
				return Language.HR;
			}		if (value.Equals("HT")) {
				return Language.HT;
			}		if (value.Equals("HU")) {
				return Language.HU;
			}		if (value.Equals("HY")) {
				return Language.HY;
			}		if (value.Equals("HZ")) {
				return Language.HZ;
			}		if (value.Equals("IA")) {
				return Language.IA;
			}		if (value.Equals("ID")) {
				return Language.ID;
			}		if (value.Equals("IE")) {
				return Language.IE;
			}		if (value.Equals("IG")) {
				return Language.IG;
			}		if (value.Equals("II")) {
				return Language.II;
			}		if (value.Equals("IK")) {
				return Language.IK;
			}		if (value.Equals("IO")) {
				return Language.IO;
			}		if (value.Equals("IS")) {
				// A null result does not say why the input failed: "", "is", "IS " and "XX" all
				// end at the same return null. Only FromString's exception message carries the
				// rejected text.
				return Language.IS;
			}		if (value.Equals("IT")) {
				return Language.IT;
			}		if (value.Equals("IU")) {
				return Language.IU;
			}		if (value.Equals("JA")) {
				return Language.JA;
			}		if (value.Equals("JV")) {
				return Language.JV;
			}		if (value.Equals("KA")) {
				return Language.KA;
			}		if (value.Equals("KG")) {
				return Language.KG;
			}		if (value.Equals("KI")) {
				return Language.KI;
			}		if (value.Equals("KJ")) {
				return Language.KJ;
			}		if (value.Equals("KK")) {
				return Language.KK;
			}		if (value.Equals("KL")) {
				return Language.KL;
			}		if (value.Equals("KM")) {
				return Language.KM;
			}		if (value.Equals("KN")) {
				return Language.KN;
			}		if (value.Equals("KO")) {
				return Language.KO;
			}		if (value.Equals("KR")) {
				return Language.KR;
			}		if (value.Equals("KS")) {
				return Language.KS;
			}		if (value.Equals("KU")) {
				return Language.KU;
			}		if (value.Equals("KV")) {
				return Language.KV;
			}		if (value.Equals("KW")) {
				return Language.KW;
			}		if (value.Equals("KY")) {
				return Language.KY;
			}		if (value.Equals("LA")) {
				return Language.LA;
			}		if (value.Equals("LB")) {
				return Language.LB;
			}		if (value.Equals("LG")) {
				return Language.LG;
			}		if (value.Equals("LI")) {
				return Language.LI;
			}		if (value.Equals("LN")) {
				return Language.LN;
			}		if (value.Equals("LO")) {
				return Language.LO;
			}		if (value.Equals("LT")) {
				return Language.LT;
			}		if (value.Equals("LU")) {
				return Language.LU;
			}		if (value.Equals("LV")) {
				return Language.LV;
			}		if (value.Equals("MG")) {
				// Worked example of the no-match path: FromStringOrDefault("M") has one character,
				// so it equals none of the literals. It runs past this test and every other one to
				// return null, since no length check short-circuits the chain.
				return Language.MG;
			}		if (value.Equals("MH")) {
				return Language.MH;
			}		if (value.Equals("MI")) {
				return Language.MI;
			}		if (value.Equals("MK")) {
				return Language.MK;
			}		if (value.Equals("ML")) {
				return Language.ML;
			}		if (value.Equals("MN")) {
				return Language.MN;
			}		if (value.Equals("MR")) {
				return Language.MR;
			}		if (value.Equals("MS")) {
				return Language.MS;
			}		if (value.Equals("MT")) {
				return Language.MT;
			}		if (value.Equals("MY")) {
				return Language.MY;
			}		if (value.Equals("NA")) {
				return Language.NA;
			}		if (value.Equals("NB")) {
				return Language.NB;
			}		if (value.Equals("ND")) {
				return Language.ND;
			}		if (value.Equals("NE")) {
				return Language.NE;
			}		if (value.Equals("NG")) {
				return Language.NG;
			}		if (value.Equals("NL")) {
				return Language.NL;
			}		if (value.Equals("NN")) {
				return Language.NN;
			}		if (value.Equals("NO")) {
				return Language.NO;
			}		if (value.Equals("NR")) {
				return Language.NR;
			}		if (value.Equals("NV")) {
				// The nullable result lets a caller write FromStringOrDefault(s) ?? fallback to
				// pick a default member for unknown codes in one expression, without exception
				// handling.
				return Language.NV;
			}		if (value.Equals("NY")) {
				return Language.NY;
			}		if (value.Equals("OC")) {
				return Language.OC;
			}		if (value.Equals("OJ")) {
				return Language.OJ;
			}		if (value.Equals("OM")) {
				return Language.OM;
			}		if (value.Equals("OR")) {
				return Language.OR;
			}		if (value.Equals("OS")) {
				return Language.OS;
			}		if (value.Equals("PA")) {
				return Language.PA;
			}		if (value.Equals("PI")) {
				return Language.PI;
			}		if (value.Equals("PL")) {
				return Language.PL;
			}		if (value.Equals("PS")) {
				return Language.PS;
			}		if (value.Equals("PT")) {
				return Language.PT;
			}		if (value.Equals("QU")) {
				return Language.QU;
			}		if (value.Equals("RM")) {
				return Language.RM;
			}		if (value.Equals("RN")) {
				return Language.RN;
			}		if (value.Equals("RO")) {
				return Language.RO;
			}		if (value.Equals("RU")) {
				return Language.RU;
			}		if (value.Equals("RW")) {
				return Language.RW;
			}		if (value.Equals("SA")) {
				return Language.SA;
			}		if (value.Equals("SC")) {
				return Language.SC;
			}		if (value.Equals("SD")) {
				return Language.SD;
			}		if (value.Equals("SE")) {
				return Language.SE;
			}		if (value.Equals("SG")) {
				return Language.SG;
			}		if (value.Equals("SI")) {
				return Language.SI;
			}		if (value.Equals("SK")) {
				return Language.SK;
			}		if (value.Equals("SL")) {
				return Language.SL;
			}		if (value.Equals("SM")) {
				return Language.SM;
			}		if (value.Equals("SN")) {
				return Language.SN;
			}		if (value.Equals("SO")) {
				return Language.SO;
			}		if (value.Equals("SQ")) {
				return Language.SQ;
			}		if (value.Equals("SR")) {
				return Language.SR;
			}		if (value.Equals("SS")) {
				return Language.SS;
			}		if (value.Equals("ST")) {
				// A non-null result passed on to ToJsonValue writes back the same two characters
				// that were parsed. For example, "ST" parses to Language.ST, and
				// ToJsonValue(Language.ST) returns "ST".
				return Language.ST;
			}		if (value.Equals("SU")) {
				return Language.SU;
			}		if (value.Equals("SV")) {
				return Language.SV;
			}		if (value.Equals("SW")) {
				return Language.SW;
			}		if (value.Equals("TA")) {
				return Language.TA;
			}		if (value.Equals("TE")) {
				return Language.TE;
			}		if (value.Equals("TG")) {
				return Language.TG;
			}		if (value.Equals("TH")) {
				return Language.TH;
			}		if (value.Equals("TI")) {
				return Language.TI;
			}		if (value.Equals("TK")) {
				return Language.TK;
			}		if (value.Equals("TL")) {
				return Language.TL;
			}		if (value.Equals("TN")) {
				return Language.TN;
			}		if (value.Equals("TO")) {
				return Language.TO;
			}		if (value.Equals("TR")) {
				return Language.TR;
			}		if (value.Equals("TS")) {
				return Language.TS;
			}		if (value.Equals("TT")) {
				return Language.TT;
			}		if (value.Equals("TW")) {
				return Language.TW;
			}		if (value.Equals("TY")) {
				return Language.TY;
			}		if (value.Equals("UG")) {
				return Language.UG;
			}		if (value.Equals("UK")) {
				return Language.UK;
			}		if (value.Equals("UR")) {
				return Language.UR;
			}		if (value.Equals("UZ")) {
				return Language.UZ;
			}		if (value.Equals("VE")) {
				return Language.VE;
			}		if (value.Equals("VI")) {
				return Language.VI;
			}		if (value.Equals("VO")) {
				return Language.VO;
			}		if (value.Equals("WA")) {
				return Language.WA;
			}		if (value.Equals("WO")) {
				return Language.WO;
			}		if (value.Equals("XH")) {
				return Language.XH;
			}		if (value.Equals("YI")) {
				return Language.YI;
			}		if (value.Equals("YO")) {
				return Language.YO;
			}		if (value.Equals("ZA")) {
				return Language.ZA;
			}		if (value.Equals("ZH")) {
				return Language.ZH;
			}		if (value.Equals("ZU")) {
				// The list ends at "ZU". Inputs that sort after it, such as "ZZ", and any other
				// unmatched text fall through to the null below after all 184 comparisons.
				return Language.ZU;
			}
			// This null is the only result for unmatched input, and no exception is thrown for an
			// empty or unknown string. That is the one behaviour that separates this method from
			// FromString.
			return null;
		}

		/// <summary>
		/// Converts the given Language value to its JSON/API string representation.
		/// </summary>
		/// <param name="value">The value. Must be a defined enum value of type Language, otherwise a NotImplementedException will be thrown.</param>
		/// <exception cref="NotImplementedException">If the input enum value could not be handled.</exception>
		/// <returns>The string representation of the Language value, matching exactly the JSON/API representation of
		/// it.</returns>
		public static string ToJsonValue(Language value) {
			// Compares the argument with each member through ==, in the same alphabetical order as
			// the parsers, and returns the literal spelled like that member. Every returned
			// literal is two uppercase letters, exactly the form FromString and
			// FromStringOrDefault accept, so no case conversion is needed when writing JSON.
			if (value == Language.AA) {
				// Round-trip rule: for each of the 184 codes listed, FromString(ToJsonValue(x))
				// returns x and ToJsonValue(FromString(s)) returns s. This holds because every
				// branch here pairs a member with the same literal the parsers use for it.
				return "AA";
			}		if (value == Language.AB) {
				return "AB";
			}		if (value == Language.AE) {
				return "AE";
			}		if (value == Language.AF) {
				return "AF";
			}		if (value == Language.AK) {
				return "AK";
			}		if (value == Language.AM) {
				return "AM";
			}		if (value == Language.AN) {
				return "AN";
			}		if (value == Language.AR) {
				return "AR";
			}		if (value == Language.AS) {
				return "AS";
			}		if (value == Language.AV) {
				return "AV";
			}		if (value == Language.AY) {
				return "AY";
			}		if (value == Language.AZ) {
				return "AZ";
			}		if (value == Language.BA) {
				return "BA";
			}		if (value == Language.BE) {
				return "BE";
			}		if (value == Language.BG) {
				return "BG";
			}		if (value == Language.BH) {
				return "BH";
			}		if (value == Language.BI) {
				return "BI";
			}		if (value == Language.BM) {
				return "BM";
			}		if (value == Language.BN) {
				return "BN";
			}		if (value == Language.BO) {
				return "BO";
			}		if (value == Language.BR) {
				return "BR";
			}		if (value == Language.BS) {
				return "BS";
			}		if (value == Language.CA) {
				return "CA";
			}		if (value == Language.CE) {
				return "CE";
			}		if (value == Language.CH) {
				return "CH";
			}		if (value == Language.CO) {
				return "CO";
			}		if (value == Language.CR) {
				return "CR";
			}		if (value == Language.CS) {
				return "CS";
			}		if (value == Language.CU) {
				return "CU";
			}		if (value == Language.CV) {
				return "CV";
			}		if (value == Language.CY) {
				return "CY";
			}		if (value == Language.DA) {
				return "DA";
			}		if (value == Language.DE) {
				return "DE";
			}		if (value == Language.DV) {
				return "DV";
			}		if (value == Language.DZ) {
				return "DZ";
			}		if (value == Language.EE) {
				return "EE";
			}		if (value == Language.EL) {
				return "EL";
			}		if (value == Language.EN) {
				// Worked example: ToJsonValue(Language.EN) fails the 37 comparisons for
				// Language.AA through Language.EL and returns "EN" on the 38th.
				return "EN";
			}		if (value == Language.EO) {
				return "EO";
			}		if (value == Language.ES) {
				return "ES";
			}		if (value == Language.ET) {
				return "ET";
			}		if (value == Language.EU) {
				return "EU";
			}		if (value == Language.FA) {
				return "FA";
			}		if (value == Language.FF) {
				return "FF";
			}		if (value == Language.FI) {
				return "FI";
			}		if (value == Language.FJ) {
				return "FJ";
			}		if (value == Language.FO) {
				return "FO";
			}		if (value == Language.FR) {
				return "FR";
			}		if (value == Language.FY) {
				return "FY";
			}		if (value == Language.GA) {
				return "GA";
			}		if (value == Language.GD) {
				return "GD";
			}		if (value == Language.GL) {
				return "GL";
			}		if (value == Language.GN) {
				return "GN";
			}		if (value == Language.GU) {
				return "GU";
			}		if (value == Language.GV) {
				return "GV";
			}		if (value == Language.HA) {
				return "HA";
			}		if (value == Language.HE) {
				return "HE";
			}		if (value == Language.HI) {
				return "HI";
			}		if (value == Language.HO) {
				return "HO";
			}		if (value == Language.HR) {
				return "HR";
			}		if (value == Language.HT) {
				return "HT";
			}		if (value == Language.HU) {
				return "HU";
			}		if (value == Language.HY) {
				return "HY";
			}		if (value == Language.HZ) {
				return "HZ";
			}		if (value == Language.IA) {
				return "IA";
			}		if (value == Language.ID) {
				return "ID";
			}		if (value == Language.IE) {
				return "IE";
			}		if (value == Language.IG) {
				return "IG";
			}		if (value == Language.II) {
				return "II";
			}		if (value == Language.IK) {
				return "IK";
			}		if (value == Language.IO) {
				return "IO";
			}		if (value == Language.IS) {
				return "IS";
			}		if (value == Language.IT) {
				return "IT";
			}		if (value == Language.IU) {
				return "IU";
			}		if (value == Language.JA) {
				return "JA";
			}		if (value == Language.JV) {
				return "JV";
			}		if (value == Language.KA) {
				// A Language member without a branch here makes this method throw for it, even
				// when the parsers have a test that produces that member. Parsing such a code
				// would succeed while writing it back fails, which is why the three chains have to
				// grow together.
				return "KA";
			}		if (value == Language.KG) {
				return "KG";
			}		if (value == Language.KI) {
				return "KI";
			}		if (value == Language.KJ) {
				return "KJ";
			}		if (value == Language.KK) {
				return "KK";
			}		if (value == Language.KL) {
				return "KL";
			}		if (value == Language.KM) {
				return "KM";
			}		if (value == Language.KN) {
				return "KN";
			}		if (value == Language.KO) {
				return "KO";
			}		if (value == Language.KR) {
				return "KR";
			}		if (value == Language.KS) {
				return "KS";
			}		if (value == Language.KU) {
				return "KU";
			}		if (value == Language.KV) {
				return "KV";
			}		if (value == Language.KW) {
				return "KW";
			}		if (value == Language.KY) {
				return "KY";
			}		if (value == Language.LA) {
				return "LA";
			}		if (value == Language.LB) {
				return "LB";
			}		if (value == Language.LG) {
				return "LG";
			}		if (value == Language.LI) {
				return "LI";
			}		if (value == Language.LN) {
				return "LN";
			}		if (value == Language.LO) {
				return "LO";
			}		if (value == Language.LT) {
				return "LT";
			}		if (value == Language.LU) {
				return "LU";
			}		if (value == Language.LV) {
				return "LV";
			}		if (value == Language.MG) {
				return "MG";
			}		if (value == Language.MH) {
				return "MH";
			}		if (value == Language.MI) {
				return "MI";
			}		if (value == Language.MK) {
				return "MK";
			}		if (value == Language.ML) {
				return "ML";
			}		if (value == Language.MN) {
				return "MN";
			}		if (value == Language.MR) {
				return "MR";
			}		if (value == Language.MS) {
				return "MS";
			}		if (value == Language.MT) {
				return "MT";
			}		if (value == Language.MY) {
				return "MY";
			}		if (value == Language.NA) {
				return "NA";
			}		if (value == Language.NB) {
				return "NB";
			}		if (value == Language.ND) {
				return "ND";
			}		if (value == Language.NE) {
				return "NE";
			}		if (value == Language.NG) {
				return "NG";
			}		if (value == Language.NL) {
				return "NL";
			}		if (value == Language.NN) {
				return "NN";
			}		if (value == Language.NO) {
				return "NO";
			}		if (value == Language.NR) {
				return "NR";
			}		if (value == Language.NV) {
				return "NV";
			}		if (value == Language.NY) {
				return "NY";
			}		if (value == Language.OC) {
				return "OC";
			}		if (value == Language.OJ) {
				return "OJ";
			}		if (value == Language.OM) {
				return "OM";
			}		if (value == Language.OR) {
				return "OR";
			}		if (value == Language.OS) {
				return "OS";
			}		if (value == Language.PA) {
				return "PA";
			}		if (value == Language.PI) {
				return "PI";
			}		if (value == Language.PL) {
				return "PL";
			}		if (value == Language.PS) {
				return "PS";
			}		if (value == Language.PT) {
				return "PT";
			}		if (value == Language.QU) {
				return "QU";
			}		if (value == Language.RM) {
				return "RM";
			}		if (value == Language.RN) {
				return "RN";
			}		if (value == Language.RO) {
				return "RO";
			}		if (value == Language.RU) {
				return "RU";
			}		if (value == Language.RW) {
				return "RW";
			}		if (value == Language.SA) {
				return "SA";
			}		if (value == Language.SC) {
				return "SC";
			}		if (value == Language.SD) {
				return "SD";
			}		if (value == Language.SE) {
				return "SE";
			}		if (value == Language.SG) {
				return "SG";
			}		if (value == Language.SI) {
				return "SI";
			}		if (value == Language.SK) {
				return "SK";
			}		if (value == Language.SL) {
				return "SL";
			}		if (value == Language.SM) {
				return "SM";
			}		if (value == Language.SN) {
				return "SN";
			}		if (value == Language.SO) {
				return "SO";
			}		if (value == Language.SQ) {
				return "SQ";
			}		if (value == Language.SR) {
				return "SR";
			}		if (value == Language.SS) {
				return "SS";
			}		if (value == Language.ST) {
				return "ST";
			}		if (value == Language.SU) {
				return "SU";
			}		if (value == Language.SV) {
				return "SV";
			}		if (value == Language.SW) {
				return "SW";
			}		if (value == Language.TA) {
				return "TA";
			}		if (value == Language.TE) {
				return "TE";
			}		if (value == Language.TG) {
				return "TG";
			}		if (value == Language.TH) {
				return "TH";
			}		if (value == Language.TI) {
				return "TI";
			}		if (value == Language.TK) {
				return "TK";
			}		if (value == Language.TL) {
				return "TL";
			}		if (value == Language.TN) {
				return "TN";
			}		if (value == Language.TO) {
				return "TO";
			}		if (value == Language.TR) {
				return "TR";
			}		if (value == Language.TS) {
				return "TS";
			}		if (value == Language.TT) {
				return "TT";
			}		if (value == Language.TW) {
				return "TW";
			}		if (value == Language.TY) {
				return "TY";
			}		if (value == Language.UG) {
				return "UG";
			}		if (value == Language.UK) {
				return "UK";
			}		if (value == Language.UR) {
				return "UR";
			}		if (value == Language.UZ) {
				return "UZ";
			}		if (value == Language.VE) {
				return "VE";
			}		if (value == Language.VI) {
				return "VI";
			}		if (value == Language.VO) {
				return "VO";
			}		if (value == Language.WA) {
				return "WA";
			}		if (value == Language.WO) {
				return "WO";
			}		if (value == Language.XH) {
				return "XH";
			}		if (value == Language.YI) {
				return "YI";
			}		if (value == Language.YO) {
				return "YO";
			}		if (value == Language.ZA) {
				return "ZA";
			}		if (value == Language.ZH) {
				return "ZH";
			}		if (value == Language.ZU) {
				// "ZU" is the 184th branch. A value that gets past it matches none of the listed
				// members and goes to the throw below.
				return "ZU";
			}
			// Reached for any value that no branch covers. The message interpolates the value's
			// string form between single quotes. As with FromString, the type is
			// NotImplementedException, so serialisation code that must survive such values has to
			// catch it explicitly.
			throw new System.NotImplementedException($"Value could not be handled: '{value}'");
		}
	}
}
