/*
 * Converts an IbanNameCheckResult to and from JSON by hand, where all three fields are optional.
 * Read collects nameMatch, matchedName and error from the top level of one object into Option
 * locals and builds the result from those Options, so the instance keeps which fields appeared.
 * WriteProperties writes back only fields whose Option is set. nameMatch travels as one of the
 * strings MTCH, CMTC, NMTC or NOAP, mapped through IbanNameCheckResultNameMatchEnumValueConverter
 * in both directions.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IbanNameCheckResult" />
    /// </summary>
    public class IbanNameCheckResultJsonConverter : JsonConverter<IbanNameCheckResult>
    {
        /// <summary>
        /// Deserializes json to <see cref="IbanNameCheckResult" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IbanNameCheckResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Same depth scheme as the request converter: stop at the matching end token, and take
            // only names at currentDepth + 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<IbanNameCheckResultNameMatchEnum?> nameMatch = default;
            Option<string> matchedName = default;
            Option<string> error = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "nameMatch":
                            // A JSON null hits continue, which leaves nameMatch unset, so it reads
                            // like an absent field. A string outside the four codes makes
                            // FromStringOrDefault return null, which is stored and then rejected
                            // after the loop. For example, "CMTC" gives CMTC, while "XYZ" ends in
                            // ArgumentNullException.
                            string? nameMatchRawValue = utf8JsonReader.GetString();if (nameMatchRawValue == null) continue;nameMatch = new Option<IbanNameCheckResultNameMatchEnum?>(IbanNameCheckResultNameMatchEnumValueConverter.FromStringOrDefault(nameMatchRawValue));
                            break;
                        case "matchedName":
                            // Unlike nameMatch, a JSON null here is stored and then rejected after
                            // the loop. Non-string values make GetString throw
                            // InvalidOperationException.
                            matchedName = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "error":
                            error = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A null value can only arrive here from an unknown code string, because a JSON null
            // never sets nameMatch.
            if (nameMatch.IsSet)
                if (nameMatch.Value == null)
                    throw new ArgumentNullException(nameof(nameMatch), "Property is not nullable for class IbanNameCheckResult.");

            if (matchedName.IsSet && matchedName.Value == null)
                throw new ArgumentNullException(nameof(matchedName), "Property is not nullable for class IbanNameCheckResult.");

            if (error.IsSet && error.Value == null)
                throw new ArgumentNullException(nameof(error), "Property is not nullable for class IbanNameCheckResult.");

            // No field is required, so {} yields a result with all three Options unset.
            return new IbanNameCheckResult(nameMatch, matchedName, error);
        }

        /// <summary>
        /// Serializes a <see cref="IbanNameCheckResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IbanNameCheckResult ibanNameCheckResult, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, ibanNameCheckResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="IbanNameCheckResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IbanNameCheckResult ibanNameCheckResult, JsonSerializerOptions jsonSerializerOptions)
        {
            // A set Option whose value reads null is refused before anything after the opening
            // brace is written.
            if (ibanNameCheckResult.MatchedNameOption.IsSet && ibanNameCheckResult.MatchedName == null)
                throw new ArgumentNullException(nameof(ibanNameCheckResult.MatchedName), "Property is required for class IbanNameCheckResult.");

            if (ibanNameCheckResult.ErrorOption.IsSet && ibanNameCheckResult.Error == null)
                throw new ArgumentNullException(nameof(ibanNameCheckResult.Error), "Property is required for class IbanNameCheckResult.");

            if (ibanNameCheckResult.NameMatchOption.IsSet)
            {
                // ToJsonValue turns the member back into its four-letter code. It throws
                // NotImplementedException for any value outside the four members, e.g.
                // (IbanNameCheckResultNameMatchEnum)0, since the members start at 1.
                var nameMatchRawValue = IbanNameCheckResultNameMatchEnumValueConverter.ToJsonValue(ibanNameCheckResult.NameMatch!.Value);
                writer.WriteString("nameMatch", nameMatchRawValue);
            }

            // Unset fields are left out entirely rather than written as null.
            if (ibanNameCheckResult.MatchedNameOption.IsSet)
                writer.WriteString("matchedName", ibanNameCheckResult.MatchedName);

            if (ibanNameCheckResult.ErrorOption.IsSet)
                writer.WriteString("error", ibanNameCheckResult.Error);
        }
    }
}
