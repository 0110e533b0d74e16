/*
 * Converts ErrorMessageUnauthorized to and from JSON. Read gathers the error and error_description
 * members of one object into Options and passes them to the constructor as they are, so either may
 * be absent. Write opens an object and lets WriteProperties emit each member only when its Option
 * is set. In both directions a member that is present with a null value is rejected.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ErrorMessageUnauthorized" />
    /// </summary>
    public class ErrorMessageUnauthorizedJsonConverter : JsonConverter<ErrorMessageUnauthorized>
    {
        /// <summary>
        /// Deserializes json to <see cref="ErrorMessageUnauthorized" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ErrorMessageUnauthorized Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; the object's own names report one more than this, which
            // the checks below rely on.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array opening token is accepted; any other starting token throws
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> error = default;
            Option<string?> errorDescription = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names deeper than one level, such as those inside an unknown nested value, fail
                // this test and are passed over. After an opening array nothing matches, and the
                // result has both members unset.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value so GetString reads it rather than the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "error":
                            // A JSON null sets the Option with a null value, which is rejected
                            // below. A non-string token makes GetString throw
                            // InvalidOperationException.
                            error = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "error_description":
                            errorDescription = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Both members are optional, so there is no presence check: {} gives an instance with
            // both unset, but "error": null throws here.
            if (error.IsSet && error.Value == null)
                throw new ArgumentNullException(nameof(error), "Property is not nullable for class ErrorMessageUnauthorized.");

            if (errorDescription.IsSet && errorDescription.Value == null)
                throw new ArgumentNullException(nameof(errorDescription), "Property is not nullable for class ErrorMessageUnauthorized.");

            // The Options are passed whole, so an absent member stays unset on the instance and is
            // left out again on Write.
            return new ErrorMessageUnauthorized(error, errorDescription);
        }

        /// <summary>
        /// Serializes a <see cref="ErrorMessageUnauthorized" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="errorMessageUnauthorized"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ErrorMessageUnauthorized errorMessageUnauthorized, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, errorMessageUnauthorized, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ErrorMessageUnauthorized" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="errorMessageUnauthorized"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ErrorMessageUnauthorized errorMessageUnauthorized, JsonSerializerOptions jsonSerializerOptions)
        {
            // Assigning null through the Error setter marks the Option as set with a null value,
            // so this check rejects it; a member that was never assigned is simply skipped.
            if (errorMessageUnauthorized.ErrorOption.IsSet && errorMessageUnauthorized.Error == null)
                throw new ArgumentNullException(nameof(errorMessageUnauthorized.Error), "Property is required for class ErrorMessageUnauthorized.");

            if (errorMessageUnauthorized.ErrorDescriptionOption.IsSet && errorMessageUnauthorized.ErrorDescription == null)
                throw new ArgumentNullException(nameof(errorMessageUnauthorized.ErrorDescription), "Property is required for class ErrorMessageUnauthorized.");

            // Written only when set, so a round trip keeps absent members absent.
            if (errorMessageUnauthorized.ErrorOption.IsSet)
                writer.WriteString("error", errorMessageUnauthorized.Error);

            if (errorMessageUnauthorized.ErrorDescriptionOption.IsSet)
                writer.WriteString("error_description", errorMessageUnauthorized.ErrorDescription);
        }
    }
}
