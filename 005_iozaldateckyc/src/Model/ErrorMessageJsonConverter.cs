/*
 * Converts ErrorMessage to and from JSON by hand. Read collects each known top-level member of one
 * object into an Option, so that a missing member can be told apart from an explicit null. It then
 * requires code and message to be present and non-null before it builds the instance. Write opens
 * an object and hands off to WriteProperties, which always emits code and message and emits each
 * optional member only when its Option is set. The static DatetimeFormat is shared by every
 * instance and controls only how datetime is written.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// Custom JSON serializer for ErrorMessage
    /// </summary>

    public class ErrorMessageJsonConverter : JsonConverter<ErrorMessage>
    {
        /// <summary>
        /// The format to use to serialize Datetime.
        /// </summary>
        public static string DatetimeFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// Deserializes json to <see cref="ErrorMessage"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>

        public override ErrorMessage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. For a top-level object this is 0, its own property names
            // report depth 1, and names inside nested values report 2 or more. The loop uses this
            // to pick out direct members and to find the matching closing token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be on the opening token of the value, so a bare string, number or
            // null is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays in its default, unset state until its property is read. IsSet later
            // separates an absent property from one that is present with a null value.
            Option<string> code = default;
            Option<string> message = default;
            Option<string?> date = default;
            Option<DateTime?> datetime = default;
            Option<string?> requestId = default;
            Option<string?> endpoint = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are matched. The value of an
                // unknown property is not skipped explicitly, but any names inside it sit deeper
                // and fall through this test. When the value opened as an array, its element
                // objects' members sit two levels down, so none of them is matched.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which the switch then
                    // reads.
                    utf8JsonReader.Read();

                    // A repeated name overwrites the earlier value, so the last occurrence wins.
                    switch (propertyName)
                    {
                        case "code":
                            // GetString returns null for a JSON null and throws
                            // InvalidOperationException for numbers, booleans or containers. The
                            // null-forgiving operator does not stop a null here; the check further
                            // down catches it.
                            code = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "message":
                            message = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "date":
                            date = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "datetime":
                            // Deserialize consumes the whole value and leaves the reader on its
                            // last token, so the next Read continues after it. Parsing follows the
                            // serializer options, not DatetimeFormat.
                            datetime = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestId":
                            requestId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "endpoint":
                            endpoint = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullability. A missing code gives ArgumentException,
            // while "code": null gives ArgumentNullException.
            if (!code.IsSet)
                throw new ArgumentException("Property is required for class ErrorMessage.", nameof(code));

            if (!message.IsSet)
                throw new ArgumentException("Property is required for class ErrorMessage.", nameof(message));

            if (code.IsSet && code.Value == null)
                throw new ArgumentNullException(nameof(code), "Property is not nullable for class ErrorMessage.");

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class ErrorMessage.");

            // Optional members are passed as Options, so the instance keeps absent and
            // explicit-null apart and Write can reproduce that difference.
            return new ErrorMessage(code.Value, message.Value, date, datetime, requestId, endpoint);
        }

        /// <summary>
        /// Serializes a <see cref="ErrorMessage"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="errorMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ErrorMessage errorMessage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, errorMessage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ErrorMessage"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="errorMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ErrorMessage errorMessage, JsonSerializerOptions jsonSerializerOptions)
        {
            // These throws happen after Write has already emitted the opening brace, which leaves
            // the writer with an unclosed object.
            if (errorMessage.Code == null)
                throw new ArgumentNullException(nameof(errorMessage.Code), "Property is required for class ErrorMessage.");

            if (errorMessage.Message == null)
                throw new ArgumentNullException(nameof(errorMessage.Message), "Property is required for class ErrorMessage.");

            writer.WriteString("code", errorMessage.Code);
            writer.WriteString("message", errorMessage.Message);

            // Each optional member has three cases: unset writes nothing, set to null writes a
            // JSON null, and set to a value writes that value.
            if (errorMessage.DateOption.IsSet)
                if (errorMessage.DateOption.Value != null)
                    writer.WriteString("date", errorMessage.Date);
                else
                    writer.WriteNull("date");

            if (errorMessage.DatetimeOption.IsSet)
                if (errorMessage.DatetimeOption.Value != null)
                    writer.WriteString("datetime", errorMessage.DatetimeOption.Value.Value.ToString(DatetimeFormat));
                else
                    writer.WriteNull("datetime");

            if (errorMessage.RequestIdOption.IsSet)
                if (errorMessage.RequestIdOption.Value != null)
                    writer.WriteString("requestId", errorMessage.RequestId);
                else
                    writer.WriteNull("requestId");

            if (errorMessage.EndpointOption.IsSet)
                if (errorMessage.EndpointOption.Value != null)
                    writer.WriteString("endpoint", errorMessage.Endpoint);
                else
                    writer.WriteNull("endpoint");
        }
    }
}
