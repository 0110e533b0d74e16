/*
 * Defines a two-letter CountryCode enum and two System.Text.Json converters that turn it into a
 * JSON string and back. The attribute on the enum binds CountryCodeJsonConverter to it. The
 * nullable converter has no attribute tying it to a type, so it takes effect only when it is
 * registered in options or named on a property. Both Read methods take the token's string and pass
 * it to CountryCodeValueConverter.FromStringOrDefault, and they throw JsonException when that
 * lookup yields null. Both Write methods emit the member name that ToString gives.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// ISO 3166-1 alpha-2 country codes, in the order of <see cref="CountryCodeValueConverter"/>; each member's name is its Json value.
    /// </summary>
    [JsonConverter(typeof(CountryCodeJsonConverter))]
    public enum CountryCode
    {
        /// <summary>
        /// AD is pinned to 1 and each later member takes the previous value plus one, so 0 names no
        /// member and default(CountryCode) prints as "0" through ToString. Inserting or reordering
        /// a member shifts the value of every member after it, which changes any numbers already
        /// stored.
        /// </summary>
        AD = 1,
        AE,
        AF,
        AG,
        AI,
        AL,
        AM,
        AO,
        AQ,
        AR,
        AS,
        AT,
        AU,
        AW,
        AX,
        AZ,
        BA,
        BB,
        BD,
        BE,
        BF,
        BG,
        BH,
        BI,
        BJ,
        BL,
        BM,
        BN,
        BO,
        BQ,
        BR,
        BS,
        BT,
        BV,
        BW,
        BY,
        BZ,
        CA,
        CC,
        CD,
        CF,
        CG,
        CH,
        CI,
        CK,
        CL,
        CM,
        CN,
        CO,
        CR,
        CU,
        CV,
        CW,
        CX,
        CY,
        CZ,
        DE,
        DJ,
        DK,
        DM,
        DO,
        DZ,
        EC,
        EE,
        EG,
        EH,
        ER,
        ES,
        ET,
        FI,
        FJ,
        FK,
        FM,
        FO,
        FR,
        GA,
        GB,
        GD,
        GE,
        GF,
        GG,
        GH,
        GI,
        GL,
        GM,
        GN,
        GP,
        GQ,
        GR,
        GS,
        GT,
        GU,
        GW,
        GY,
        HK,
        HM,
        HN,
        HR,
        HT,
        HU,
        ID,
        IE,
        IL,
        IM,
        IN,
        IO,
        IQ,
        IR,
        IS,
        IT,
        JE,
        JM,
        JO,
        JP,
        KE,
        KG,
        KH,
        KI,
        KM,
        KN,
        KP,
        KR,
        KW,
        KY,
        KZ,
        LA,
        LB,
        LC,
        LI,
        LK,
        LR,
        LS,
        LT,
        LU,
        LV,
        LY,
        MA,
        MC,
        MD,
        ME,
        MF,
        MG,
        MH,
        MK,
        ML,
        MM,
        MN,
        MO,
        MP,
        MQ,
        MR,
        MS,
        MT,
        MU,
        MV,
        MW,
        MX,
        MY,
        MZ,
        NA,
        NC,
        NE,
        NF,
        NG,
        NI,
        NL,
        NO,
        NP,
        NR,
        NU,
        NZ,
        OM,
        PA,
        PE,
        PF,
        PG,
        PH,
        PK,
        PL,
        PM,
        PN,
        PR,
        PS,
        PT,
        PW,
        PY,
        QA,
        RE,
        RO,
        RS,
        RU,
        RW,
        SA,
        SB,
        SC,
        SD,
        SE,
        SG,
        SH,
        SI,
        SJ,
        SK,
        SL,
        SM,
        SN,
        SO,
        SR,
        SS,
        ST,
        SV,
        SX,
        SY,
        SZ,
        TC,
        TD,
        TF,
        TG,
        TH,
        TJ,
        TK,
        TL,
        TM,
        TN,
        TO,
        TR,
        TT,
        TV,
        TW,
        TZ,
        UA,
        UG,
        UM,
        US,
        UY,
        UZ,
        VA,
        VC,
        VE,
        VG,
        VI,
        VN,
        VU,
        WF,
        WS,
        XK,
        YE,
        YT,
        ZA,
        ZM,
        /// <summary>
        /// ZW closes the list at 250, because AD is 1 and each of the 249 members after it is one
        /// higher.
        /// </summary>
        ZW
    }

    /// <summary>
    /// A Json converter for type <see cref="CountryCode" />
    /// </summary>
    
    public class CountryCodeJsonConverter : JsonConverter<CountryCode>
    {
        /// <summary>
        /// Returns a CountryCode from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CountryCode Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString returns null for a JSON null token and throws InvalidOperationException
            // for tokens that are not strings. A numeric code such as 5 therefore never reaches
            // the lookup.
            string rawValue = reader.GetString();

            // A null string skips the lookup. Any other text goes to FromStringOrDefault, and a
            // null result from it means no member matched.
            CountryCode? result = rawValue == null 
                ? null
                : CountryCodeValueConverter.FromStringOrDefault(rawValue);

            // A JSON null and an unmatched string both end here, so neither ever yields a value.
            if (result == null)
                throw new JsonException();

            return (CountryCode)result;
        }

        /// <summary>
        /// Writes the CountryCode as a JSON string.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="countryCode"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CountryCode countryCode, JsonSerializerOptions options)
        {
            // Enum ToString yields the member name, so CountryCode.DE is written as "DE"; a value
            // outside the list, such as 0, is written as its digits.
            writer.WriteStringValue(countryCode.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CountryCode" />
    /// </summary>
    
    public class CountryCodeNullableJsonConverter : JsonConverter<CountryCode?>
    {
        /// <summary>
        /// Returns a CountryCode from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override CountryCode? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // This is the same lookup as in the non-nullable converter: a null string or an
            // unmatched code throws. Read therefore never returns null, even though its return
            // type allows it.
            string rawValue = reader.GetString();

            CountryCode? result = rawValue == null 
                ? null
                : CountryCodeValueConverter.FromStringOrDefault(rawValue);

            if (result == null)
                throw new JsonException();

            return (CountryCode)result;
        }

        /// <summary>
        /// Writes the CountryCode as a JSON string.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="countryCode"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, CountryCode? countryCode, JsonSerializerOptions options)
        {
            // A value writes its member name. A null writes the four characters null as a quoted
            // JSON string value, not as a JSON null token.
            writer.WriteStringValue(countryCode?.ToString() ?? "null");
        }
    }
}
