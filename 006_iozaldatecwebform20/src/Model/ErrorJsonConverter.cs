/*
 * Converts Error to and from JSON and requires all four properties in both directions. Read
 * collects code, description, timestamp and endpoint into Options, then rejects the result if any
 * is missing or null before unwrapping them for the constructor. Write checks the two string
 * properties and writes all four as JSON strings. The code travels in its underscore form through
 * Error's string-to-enum helpers, and the timestamp is written with the static TimestampFormat,
 * which every converter instance shares and which can be replaced at run time.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Error" />
    /// </summary>
    public class ErrorJsonConverter : JsonConverter<Error>
    {
        /// <summary>
        /// The format to use to serialize Timestamp
        /// </summary>
        public static string TimestampFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="Error" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Error Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start token is rejected with a JsonException
            // before any token is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // The nullable type arguments let a present but unusable value be held as
            // set-with-null, so it is reported separately from a missing one.
            Option<Error.CodeEnum?> code = default;
            Option<string> description = default;
            Option<DateTime?> timestamp = default;
            Option<string> endpoint = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth- 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "code":
                            // GetString throws InvalidOperationException if the code value is
                            // neither a string nor a null token.
                            string codeRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves code unset, so it later fails as missing rather
                            // than as null; continue here moves on to the next token just as break
                            // would.
                            if (codeRawValue == null)
                                continue;

                            // An unrecognised string such as "TEAPOT" maps to null but still
                            // counts as set, so it later fails as not nullable.
                            code = new Option<Error.CodeEnum?>(Error.CodeEnumFromStringOrDefault(codeRawValue));
                            break;
                        case "description":
                            description = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "timestamp":
                            // A null timestamp is left unset; other values are parsed by
                            // JsonSerializer as DateTime under the given options, not with
                            // TimestampFormat.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                timestamp = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "endpoint":
                            endpoint = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null check, so
            // {"code":"LOCKED","description":null} fails on the missing timestamp before the null
            // description is noticed.
            if (!code.IsSet)
                throw new ArgumentException("Property is required for class Error.", nameof(code));

            if (!description.IsSet)
                throw new ArgumentException("Property is required for class Error.", nameof(description));

            if (!timestamp.IsSet)
                throw new ArgumentException("Property is required for class Error.", nameof(timestamp));

            if (!endpoint.IsSet)
                throw new ArgumentException("Property is required for class Error.", nameof(endpoint));

            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class Error.");

            if (description.IsSet && description.Value == null)
                throw new ArgumentNullException(nameof(description), "Property is not nullable for class Error.");

            if (timestamp.IsSet && timestamp.Value == null)
                throw new ArgumentNullException(nameof(timestamp), "Property is not nullable for class Error.");

            if (endpoint.IsSet && endpoint.Value == null)
                throw new ArgumentNullException(nameof(endpoint), "Property is not nullable for class Error.");

            // The checks above ensure that both the Option and the inner Nullable hold values for
            // code and timestamp before each is unwrapped twice.
            return new Error(code.Value.Value, description.Value, timestamp.Value.Value, endpoint.Value);
        }

        /// <summary>
        /// Serializes a <see cref="Error" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="error"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Error error,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, error, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Error" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="error"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            Error error,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any property is written, but Write has already emitted the
            // opening brace by the time either one throws.
            if (error.Description == null)
                throw new ArgumentNullException(nameof(error.Description), "Property is required for class Error.");

            if (error.Endpoint == null)
                throw new ArgumentNullException(nameof(error.Endpoint), "Property is required for class Error.");

            // CodeEnumToJsonValue throws NotImplementedException for a Code outside the fourteen
            // named members, such as the unnamed default value 0.
            var codeRawValue = Error.CodeEnumToJsonValue(error.Code);
            writer.WriteString("code", codeRawValue);
            writer.WriteString("description", error.Description);
            // The format quotes its separators and gives seven fractional digits; K appends Z for
            // a UTC value, the local offset for a local one, and nothing for an unspecified Kind.
            writer.WriteString("timestamp", error.Timestamp.ToString(TimestampFormat));
            writer.WriteString("endpoint", error.Endpoint);
        }
    }
}
