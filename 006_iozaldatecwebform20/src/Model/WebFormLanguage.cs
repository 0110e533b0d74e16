using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{ 
    /// <summary>
    /// The required language of the web form, with the following properties: - &#x60;selector&#x60;: the type of language the web form should show, to change it within the web form - &#x60;locked&#x60;: if the ISO 639-1 language code which should be used If you configure web form to use some specific settings and also use Auto-detection of the language by passing &#x60;General/AUTO&#x60; as &#x60;interfaceLanguage&#x60; parameter, when creating a new web form, then &#x60;AUTO&#x60; will override those settings. 
    /// </summary>
    public class WebFormLanguage : IValidatableObject
    {
        /// <summary>
        /// Defines Selector
        /// </summary>
        public enum SelectorEnum
        {
            /// <summary>
            /// Enum RENDER for value: RENDER
            /// </summary>
            RENDER = 1,

            /// <summary>
            /// Enum HIDDEN for value: HIDDEN
            /// </summary>
            HIDDEN = 2
        }

        /// <summary>
        /// Returns a SelectorEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static SelectorEnum SelectorEnumFromString(string value)
        {
            // Case-sensitive match; "render" is not accepted, and a null value throws
            // NullReferenceException.
            if (value.Equals("RENDER"))
                return SelectorEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return SelectorEnum.HIDDEN;

            // Throws NotImplementedException for unknown text; the JSON reader uses the OrDefault
            // variant instead.
            throw new NotImplementedException($"Could not convert value to type SelectorEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="SelectorEnum?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static SelectorEnum? SelectorEnumFromStringOrDefault(string value)
        {
            // Unknown text gives null here, so the JSON reader stores an unrecognised selector as
            // a set null value instead of failing.
            if (value.Equals("RENDER"))
                return SelectorEnum.RENDER;

            if (value.Equals("HIDDEN"))
                return SelectorEnum.HIDDEN;

            return null;
        }

        /// <summary>
        /// Converts the SelectorEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SelectorEnumToJsonValue(SelectorEnum? value)
        {
            // Null is passed through so WriteProperties can emit a JSON null for the property.
            if (value == null)
                return null;

            if (value == SelectorEnum.RENDER)
                return "RENDER";

            if (value == SelectorEnum.HIDDEN)
                return "HIDDEN";

            // Reached only for integer values cast outside RENDER and HIDDEN.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets SelectorOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<SelectorEnum?> SelectorOption { get; private set; }

        /// <summary>
        /// Gets or Sets Selector
        /// </summary>
        [JsonPropertyName("selector")]
        public SelectorEnum? Selector { get { return this.SelectorOption; } set { this.SelectorOption = new Option<SelectorEnum?>(value); } }
        /// <summary>
        /// Defines Locked
        /// </summary>
        public enum LockedEnum
        {
            /// <summary>
            /// Enum CS for value: CS
            /// </summary>
            CS = 1,

            /// <summary>
            /// Enum DE for value: DE
            /// </summary>
            DE = 2,

            /// <summary>
            /// Enum EN for value: EN
            /// </summary>
            EN = 3,

            /// <summary>
            /// Enum ES for value: ES
            /// </summary>
            ES = 4,

            /// <summary>
            /// Enum FR for value: FR
            /// </summary>
            FR = 5,

            /// <summary>
            /// Enum IT for value: IT
            /// </summary>
            IT = 6,

            /// <summary>
            /// Enum NL for value: NL
            /// </summary>
            NL = 7,

            /// <summary>
            /// Enum PL for value: PL
            /// </summary>
            PL = 8,

            /// <summary>
            /// Enum RO for value: RO
            /// </summary>
            RO = 9,

            /// <summary>
            /// Enum SK for value: SK
            /// </summary>
            SK = 10,

            /// <summary>
            /// Enum TR for value: TR
            /// </summary>
            TR = 11
        }

        /// <summary>
        /// Returns a LockedEnum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static LockedEnum LockedEnumFromString(string value)
        {
            // The codes are upper case; lower-case ISO 639-1 text such as "de" does not match and
            // throws below.
            if (value.Equals("CS"))
                return LockedEnum.CS;

            if (value.Equals("DE"))
                return LockedEnum.DE;

            if (value.Equals("EN"))
                return LockedEnum.EN;

            if (value.Equals("ES"))
                return LockedEnum.ES;

            if (value.Equals("FR"))
                return LockedEnum.FR;

            if (value.Equals("IT"))
                return LockedEnum.IT;

            if (value.Equals("NL"))
                return LockedEnum.NL;

            if (value.Equals("PL"))
                return LockedEnum.PL;

            if (value.Equals("RO"))
                return LockedEnum.RO;

            if (value.Equals("SK"))
                return LockedEnum.SK;

            if (value.Equals("TR"))
                return LockedEnum.TR;

            // Same exception type as the selector parser; callers that need a soft failure use
            // LockedEnumFromStringOrDefault.
            throw new NotImplementedException($"Could not convert value to type LockedEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="LockedEnum?"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static LockedEnum? LockedEnumFromStringOrDefault(string value)
        {
            // Any new language must be added here, in LockedEnumFromString and in
            // LockedEnumToJsonValue, or reading and writing diverge.
            if (value.Equals("CS"))
                return LockedEnum.CS;

            if (value.Equals("DE"))
                return LockedEnum.DE;

            if (value.Equals("EN"))
                return LockedEnum.EN;

            if (value.Equals("ES"))
                return LockedEnum.ES;

            if (value.Equals("FR"))
                return LockedEnum.FR;

            if (value.Equals("IT"))
                return LockedEnum.IT;

            if (value.Equals("NL"))
                return LockedEnum.NL;

            if (value.Equals("PL"))
                return LockedEnum.PL;

            if (value.Equals("RO"))
                return LockedEnum.RO;

            if (value.Equals("SK"))
                return LockedEnum.SK;

            if (value.Equals("TR"))
                return LockedEnum.TR;

            // Unknown codes become null, which the reader stores as a set null value and writes
            // back as JSON null.
            return null;
        }

        /// <summary>
        /// Converts the LockedEnum to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string LockedEnumToJsonValue(LockedEnum? value)
        {
            // A null value maps to null so the writer emits an explicit JSON null for the key.
            if (value == null)
                return null;

            if (value == LockedEnum.CS)
                return "CS";

            if (value == LockedEnum.DE)
                return "DE";

            if (value == LockedEnum.EN)
                return "EN";

            if (value == LockedEnum.ES)
                return "ES";

            if (value == LockedEnum.FR)
                return "FR";

            if (value == LockedEnum.IT)
                return "IT";

            if (value == LockedEnum.NL)
                return "NL";

            if (value == LockedEnum.PL)
                return "PL";

            if (value == LockedEnum.RO)
                return "RO";

            if (value == LockedEnum.SK)
                return "SK";

            if (value == LockedEnum.TR)
                return "TR";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets LockedOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<LockedEnum?> LockedOption { get; private set; }

        /// <summary>
        /// Gets or Sets Locked
        /// </summary>
        [JsonPropertyName("locked")]
        public LockedEnum? Locked { get { return this.LockedOption; } set { this.LockedOption = new Option<LockedEnum?>(value); } }

        /// <summary>
        /// Initializes a new instance of the <see cref="WebFormLanguage" /> class.
        /// </summary>
        /// <param name="selector"></param>
        /// <param name="locked"></param>
        [JsonConstructor]
        public WebFormLanguage(Option<SelectorEnum?> selector = default, Option<LockedEnum?> locked = default)
        {
            // The options keep whether each field was given at all, separate from whether its
            // value is null.
            SelectorOption = selector;
            LockedOption = locked;
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WebFormLanguage {\n");
            sb.Append("  Selector: ").Append(Selector).Append("\n");
            sb.Append("  Locked: ").Append(Locked).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Both fields are optional and enum-typed, so no length or range checks apply.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type WebFormLanguage
    /// </summary>
    public class WebFormLanguageJsonConverter : JsonConverter<WebFormLanguage>
    {
        /// <summary>
        /// Deserializes json to <see cref="WebFormLanguage"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override WebFormLanguage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the start token is kept so only this object's own end token stops the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<WebFormLanguage.SelectorEnum?> selector = default;
            Option<WebFormLanguage.LockedEnum?> locked = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the value; a non-string, non-null value makes GetString throw.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "selector":
                            string? selectorRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves the option unset, while an unknown text sets it
                            // to null; both end as a null Selector.
                            if (selectorRawValue != null)
                                selector = new Option<WebFormLanguage.SelectorEnum?>(WebFormLanguage.SelectorEnumFromStringOrDefault(selectorRawValue));
                            break;
                        case "locked":
                            string? lockedRawValue = utf8JsonReader.GetString();
                            if (lockedRawValue != null)
                                locked = new Option<WebFormLanguage.LockedEnum?>(WebFormLanguage.LockedEnumFromStringOrDefault(lockedRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Nothing is required here, so an empty object yields an instance with both fields
            // unset.
            return new WebFormLanguage(selector, locked);
        }

        /// <summary>
        /// Serializes a <see cref="WebFormLanguage"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="language"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, WebFormLanguage language, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, language, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="WebFormLanguage"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="language"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="NotImplementedException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, WebFormLanguage language, JsonSerializerOptions jsonSerializerOptions)
        {
            // Unset and null options both reach this point as null, so the output always carries
            // both keys, written as null.
            var selectorRawValue = WebFormLanguage.SelectorEnumToJsonValue(language.SelectorOption.Value);
            if (selectorRawValue != null)
                writer.WriteString("selector", selectorRawValue);
            else
                writer.WriteNull("selector");
            // Same handling as selector: a missing locked value is written as an explicit JSON
            // null rather than left out.
            var lockedRawValue = WebFormLanguage.LockedEnumToJsonValue(language.LockedOption.Value);
            if (lockedRawValue != null)
                writer.WriteString("locked", lockedRawValue);
            else
                writer.WriteNull("locked");
        }
    }
}
