using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Linq;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// 
    /// </summary>
    public partial class ResponseMessage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResponseMessage" /> class.
        /// </summary>
        /// <param name="message">The response message. (required).</param>
        [JsonConstructor]
        
        public ResponseMessage(string message)
        {
            Message = message;
        }

        /// <summary>
        /// The response message.
        /// </summary>
        /// <value>The response message.</value>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ResponseMessage {\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No constraints are declared on Message, so validation always succeeds.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ResponseMessage" />
    /// </summary>
    public class ResponseMessageJsonConverter : JsonConverter<ResponseMessage>
    {
        /// <summary>
        /// Deserializes json to <see cref="ResponseMessage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public override ResponseMessage Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Only properties one level deeper are read, and the loop
            // ends at the closing token at this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start is rejected before reading. An array
            // start is scanned the same way as an object.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset means the property never appeared, so unknown properties alone leave it unset.
            Option<string?> message = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves to the value token. Nested tokens of unknown properties are deeper, so
                    // the depth test skips them.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "message":
                            // A JSON null stores a set option holding null, which fails the
                            // not-nullable check below. A non-string token makes GetString throw
                            // InvalidOperationException.
                            message = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing message gives ArgumentException, and a present null gives
            // ArgumentNullException.
            if (!message.IsSet)
                throw new ArgumentException("Property is required for class ResponseMessage.", nameof(message));

            if (message.IsSet && message.Value == null)
                throw new ArgumentNullException(nameof(message), "Property is not nullable for class ResponseMessage.");

            // Non-null here because of the two checks above.
            return new ResponseMessage(message.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ResponseMessage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="responseMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            ResponseMessage responseMessage,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, responseMessage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ResponseMessage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="responseMessage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            ResponseMessage responseMessage,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Message has a public setter and can become null after construction, so it is checked
            // before writing.
            if (responseMessage.Message == null)
                throw new ArgumentNullException(nameof(responseMessage.Message), "Property is required for class ResponseMessage.");

            writer.WriteString("message", responseMessage.Message);
        }
    }
}
