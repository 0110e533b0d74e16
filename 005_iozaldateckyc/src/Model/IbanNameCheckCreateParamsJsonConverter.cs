/*
 * Converts IbanNameCheckCreateParams to and from JSON. Read collects the checks array and the
 * optional customerReference from one object into Options, then requires checks to be present and
 * non-null. It also requires that customerReference, if given, is not null. The list and its
 * elements go through JsonSerializer with the caller's options, so element handling depends on how
 * those options resolve IbanNameCheckRequest. Write mirrors this, always emitting checks and
 * emitting customerReference only when its Option is set.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// A Json converter for type <see cref="IbanNameCheckCreateParams" />
    /// </summary>
    public class IbanNameCheckCreateParamsJsonConverter : JsonConverter<IbanNameCheckCreateParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="IbanNameCheckCreateParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override IbanNameCheckCreateParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. For a top-level object the direct member names report 1
            // and the names inside check entries report 2 or more, which keeps them out of the
            // switch.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array opening token is accepted; anything else throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Left unset until seen, so the checks after the loop can tell a missing checks array
            // from "checks": null.
            Option<List<IbanNameCheckRequest>?> checks = default;
            Option<string?> customerReference = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Matches only direct member names. Names within the checks array or within
                // unknown values sit deeper and are ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "checks":
                            // Deserialize reads the entire array and stops on its closing bracket,
                            // so the loop resumes with the next member. A JSON null yields a set
                            // Option holding null.
                            checks = new Option<List<IbanNameCheckRequest>?>(JsonSerializer.Deserialize<List<IbanNameCheckRequest>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "customerReference":
                            customerReference = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // checks must appear; an empty array passes both this test and the null test below.
            if (!checks.IsSet)
                throw new ArgumentException("Property is required for class IbanNameCheckCreateParams.", nameof(checks));

            if (checks.IsSet && checks.Value == null)
                throw new ArgumentNullException(nameof(checks), "Property is not nullable for class IbanNameCheckCreateParams.");

            // customerReference may be omitted, but if present it must be a string, not null.
            if (customerReference.IsSet && customerReference.Value == null)
                throw new ArgumentNullException(nameof(customerReference), "Property is not nullable for class IbanNameCheckCreateParams.");

            // Takes the list itself and keeps customerReference as an Option, so its absence
            // carries over to Write.
            return new IbanNameCheckCreateParams(checks.Value, customerReference);
        }

        /// <summary>
        /// Serializes a <see cref="IbanNameCheckCreateParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckCreateParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IbanNameCheckCreateParams ibanNameCheckCreateParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, ibanNameCheckCreateParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IbanNameCheckCreateParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanNameCheckCreateParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IbanNameCheckCreateParams ibanNameCheckCreateParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Throws before any member is written, but after Write has opened the object.
            if (ibanNameCheckCreateParams.Checks == null)
                throw new ArgumentNullException(nameof(ibanNameCheckCreateParams.Checks), "Property is required for class IbanNameCheckCreateParams.");

            if (ibanNameCheckCreateParams.CustomerReferenceOption.IsSet && ibanNameCheckCreateParams.CustomerReference == null)
                throw new ArgumentNullException(nameof(ibanNameCheckCreateParams.CustomerReference), "Property is required for class IbanNameCheckCreateParams.");

            // The property name must be written first, because Serialize writes only the value at
            // the writer's current position.
            writer.WritePropertyName("checks");
            JsonSerializer.Serialize(writer, ibanNameCheckCreateParams.Checks, jsonSerializerOptions);

            // Omitted when unset. The 100-character limit in Validate is not checked on this path.
            if (ibanNameCheckCreateParams.CustomerReferenceOption.IsSet)
                writer.WriteString("customerReference", ibanNameCheckCreateParams.CustomerReference);
        }
    }
}
