/*
 * Converts an update outcome to and from JSON. The class holds a required status and timestamp
 * plus an optional error message and error type, and the attached converter does all reading and
 * writing. Each optional value sits in an Option wrapper so a value never supplied can be told
 * apart from one supplied as null, and the plain properties read from and write into those
 * wrappers. Read gathers local Options, enforces the required pair, then calls the constructor.
 * Write always emits the required pair and emits each optional value only when it is set and
 * non-null.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// UpdateResult
    /// </summary>
    [JsonConverter(typeof(UpdateResultJsonConverter))]
    public class UpdateResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateResult" /> class.
        /// </summary>
        /// <param name="result">result (required).</param>
        /// <param name="timestamp">timestamp (required).</param>
        /// <param name="errorMessage">errorMessage.</param>
        /// <param name="errorType">errorType.</param>
        [JsonConstructor]
        public UpdateResult(UpdateResultStatus result, DateTime timestamp, Option<string?> errorMessage = default, Option<ErrorType?> errorType = default)
        {
            // The optional values are stored as given, so an Option left unset here stays unset
            // and WriteProperties later leaves it out of the JSON.
            Result = result;
            Timestamp = timestamp;
            ErrorMessageOption = errorMessage;
            ErrorTypeOption = errorType;
        }

        /// <summary>
        /// Gets or sets the Result
        /// </summary>
        [JsonPropertyName("result")]
        public UpdateResultStatus Result { get; set; }

        /// <summary>
        /// Gets or sets the Timestamp
        /// </summary>
        [JsonPropertyName("timestamp")]
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Used to track the state of ErrorMessage
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ErrorMessageOption { get; private set; }

        /// <summary>
        /// Gets or sets the ErrorMessage
        /// </summary>
        [JsonPropertyName("errorMessage")]
        public string? ErrorMessage { get { return this.ErrorMessageOption; } set { this.ErrorMessageOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of ErrorType
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ErrorType?> ErrorTypeOption { get; private set; }

        /// <summary>
        /// Gets or sets the ErrorType
        /// </summary>
        [JsonPropertyName("errorType")]
        public ErrorType? ErrorType { get { return this.ErrorTypeOption; } set { this.ErrorTypeOption = new Option<ErrorType?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="UpdateResult" />
    /// </summary>
    public class UpdateResultJsonConverter : JsonConverter<UpdateResult>
    {
        /// <summary>
        /// Deserializes json to <see cref="UpdateResult" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UpdateResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is remembered so the loop can tell this object's own
            // end and its direct property names from tokens of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts unset, and a property that is missing or given as JSON null leaves
            // it unset; the required checks after the loop rely on this.
            Option<UpdateResultStatus?> result = default;
            Option<DateTime?> timestamp = default;
            Option<string?> errorMessage = default;
            Option<ErrorType?> errorType = default;

            while (utf8JsonReader.Read())
            {
                // Only the closing token at the starting depth ends the loop; closing tokens of
                // nested values sit deeper and are read past.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but property names never sit directly inside an
                // array, so such input matches nothing and the required checks then throw.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names are matched only one level below the start. For example, with the start at
                // depth 0, a name at depth 2 inside an unknown property's value is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value token, which each case below reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "result":
                            // Deserialize consumes the whole value and leaves the reader on its
                            // last token, so the next Read continues with the following property.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                result = new Option<UpdateResultStatus?>(JsonSerializer.Deserialize<UpdateResultStatus>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "timestamp":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                timestamp = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "errorMessage":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                errorMessage = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "errorType":
                            // GetString returns null for a JSON null, so a null errorType is
                            // skipped without a separate token check; the text is turned into an
                            // ErrorType by FromStringOrDefault.
                            if (utf8JsonReader.GetString() is string errorTypeRawValue)
                                errorType = new Option<ErrorType?>(ErrorTypeValueConverter.FromStringOrDefault(errorTypeRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing required property raises ArgumentException, and because a JSON null never
            // sets result or timestamp above, {"result":null} also ends here.
            if (!result.IsSet)
                throw new ArgumentException("Property is required for class UpdateResult.", nameof(result));

            if (!timestamp.IsSet)
                throw new ArgumentException("Property is required for class UpdateResult.", nameof(timestamp));

            if (result.Value == null)
                throw new ArgumentNullException(nameof(result), "Property is not nullable for class UpdateResult.");

            if (timestamp.Value == null)
                throw new ArgumentNullException(nameof(timestamp), "Property is not nullable for class UpdateResult.");

            // Each required value is unwrapped twice, first Option's Value and then the nullable's
            // Value, while the optional Options pass through as read so unset stays apart from
            // set.
            return new UpdateResult(result.Value!.Value!, timestamp.Value!.Value!, errorMessage, errorType);
        }

        /// <summary>
        /// Serializes a <see cref="UpdateResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UpdateResult updateResult, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, updateResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="UpdateResult" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UpdateResult updateResult, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WritePropertyName("result");
            // The required pair is always written, and their conversion is left to the supplied
            // options.
            JsonSerializer.Serialize(writer, updateResult.Result, jsonSerializerOptions);

            writer.WritePropertyName("timestamp");
            JsonSerializer.Serialize(writer, updateResult.Timestamp, jsonSerializerOptions);

            // An error message that is unset, or was set to null through the property setter, is
            // left out rather than written as null.
            if (updateResult.ErrorMessageOption.IsSet && updateResult.ErrorMessageOption.Value != null)
                writer.WriteString("errorMessage", updateResult.ErrorMessage);

            // The error type is written as the text from ToJsonValue rather than through the
            // serializer options.
            if (updateResult.ErrorTypeOption.IsSet && updateResult.ErrorTypeOption.Value != null)
                writer.WriteString("errorType", ErrorTypeValueConverter.ToJsonValue(updateResult.ErrorTypeOption.Value!.Value));
        }
    }
}
