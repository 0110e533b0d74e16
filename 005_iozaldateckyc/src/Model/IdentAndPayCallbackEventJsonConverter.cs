/*
 * Converts an IdentAndPayCallbackEvent to and from JSON by hand. Read scans the top level of one
 * object for processId, checkResult, customerReference and customerUserId, passing the nested
 * checkResult to JsonSerializer with the caller's options. It then requires processId and
 * checkResult and refuses JSON null in any of the four fields. Write always emits processId and
 * checkResult, emits the two customer strings only when their Options are set, and sends
 * checkResult back through JsonSerializer with the same options.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IdentAndPayCallbackEvent" />
    /// </summary>
    public class IdentAndPayCallbackEventJsonConverter : JsonConverter<IdentAndPayCallbackEvent>
    {
        /// <summary>
        /// Deserializes json to <see cref="IdentAndPayCallbackEvent" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IdentAndPayCallbackEvent Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Held as Option<Guid?> so a JSON null can be stored apart from an absent field. Both
            // are rejected after the loop, with different exception types.
            Option<Guid?> processId = default;
            Option<IdentAndPayResult> checkResult = default;
            Option<string> customerReference = default;
            Option<string> customerUserId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside checkResult never reach this test, because the Deserialize call
                // below consumes that whole value.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "processId":
                            // GetGuid needs a string token in Guid format. A number throws
                            // InvalidOperationException, and a malformed string throws
                            // FormatException.
                            processId = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                            break;
                        case "checkResult":
                            // Deserialize reads the whole nested value and leaves the reader on
                            // its last token, so the loop's next Read moves past checkResult. A
                            // JSON null yields null, which is caught after the loop.
                            checkResult = new Option<IdentAndPayResult>(JsonSerializer.Deserialize<IdentAndPayResult>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "customerReference":
                            customerReference = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "customerUserId":
                            customerUserId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullness, so an absent field gives ArgumentException and
            // a JSON null gives ArgumentNullException.
            if (processId.IsUnset)
                throw new ArgumentException("Property is required for class IdentAndPayCallbackEvent.", nameof(processId));

            if (checkResult.IsUnset)
                throw new ArgumentException("Property is required for class IdentAndPayCallbackEvent.", nameof(checkResult));

            if (processId.IsSet && processId.Value == null)
                throw new ArgumentNullException(nameof(processId), "Property is not nullable for class IdentAndPayCallbackEvent.");

            if (checkResult.IsSet && checkResult.Value == null)
                throw new ArgumentNullException(nameof(checkResult), "Property is not nullable for class IdentAndPayCallbackEvent.");

            if (customerReference.IsSet && customerReference.Value == null)
                throw new ArgumentNullException(nameof(customerReference), "Property is not nullable for class IdentAndPayCallbackEvent.");

            if (customerUserId.IsSet && customerUserId.Value == null)
                throw new ArgumentNullException(nameof(customerUserId), "Property is not nullable for class IdentAndPayCallbackEvent.");

            // Unwraps the Option and then the Guid?. The checks above have already thrown for
            // unset or null. The customer strings stay Options so WriteProperties knows whether to
            // emit them.
            return new IdentAndPayCallbackEvent(processId.Value!.Value!, checkResult.Value!, customerReference, customerUserId);
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayCallbackEvent" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayCallbackEvent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IdentAndPayCallbackEvent identAndPayCallbackEvent, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, identAndPayCallbackEvent, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="IdentAndPayCallbackEvent" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayCallbackEvent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IdentAndPayCallbackEvent identAndPayCallbackEvent, JsonSerializerOptions jsonSerializerOptions)
        {
            // ProcessId is a Guid value type and needs no null check, but CheckResult must not be
            // null.
            if (identAndPayCallbackEvent.CheckResult == null)
                throw new ArgumentNullException(nameof(identAndPayCallbackEvent.CheckResult), "Property is required for class IdentAndPayCallbackEvent.");

            if (identAndPayCallbackEvent.CustomerReferenceOption.IsSet && identAndPayCallbackEvent.CustomerReference == null)
                throw new ArgumentNullException(nameof(identAndPayCallbackEvent.CustomerReference), "Property is required for class IdentAndPayCallbackEvent.");

            if (identAndPayCallbackEvent.CustomerUserIdOption.IsSet && identAndPayCallbackEvent.CustomerUserId == null)
                throw new ArgumentNullException(nameof(identAndPayCallbackEvent.CustomerUserId), "Property is required for class IdentAndPayCallbackEvent.");

            writer.WriteString("processId", identAndPayCallbackEvent.ProcessId);

            writer.WritePropertyName("checkResult");
            // The same options are used, so a converter registered for IdentAndPayResult writes
            // the nested value. The property name just written positions the writer for it.
            JsonSerializer.Serialize(writer, identAndPayCallbackEvent.CheckResult, jsonSerializerOptions);
            // An event read without customerReference or customerUserId writes back without them.
            if (identAndPayCallbackEvent.CustomerReferenceOption.IsSet)
                writer.WriteString("customerReference", identAndPayCallbackEvent.CustomerReference);

            if (identAndPayCallbackEvent.CustomerUserIdOption.IsSet)
                writer.WriteString("customerUserId", identAndPayCallbackEvent.CustomerUserId);
        }
    }
}
