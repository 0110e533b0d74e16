/*
 * Models an error body with two required string fields, "error" and "error_description", and
 * converts it with a hand-written JSON converter. Read collects each top-level property into an
 * Option, then validates in two passes: first that both were present, then that neither was null.
 * Only after that does it call the constructor. Write opens an object, and WriteProperties checks
 * both fields before emitting them. Because the class is bound to this converter, the snake-case
 * literals in the converter, not the JsonPropertyName attributes, decide the wire names.
 */
using io.zaldatec.common.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// BadCredentialsError
    /// </summary>
    [JsonConverter(typeof(BadCredentialsErrorJsonConverter))]
    public class BadCredentialsError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BadCredentialsError" /> class.
        /// </summary>
        /// <param name="error">error (required).</param>
        /// <param name="errorDescription">error_description (required).</param>
        public BadCredentialsError(string error, string errorDescription)
        {
            // The constructor does not check for null; nulls are caught only by the converter, on
            // read and on write.
            Error = error;
            ErrorDescription = errorDescription;
        }

        /// <summary>
        /// Gets or sets the Error
        /// </summary>
        [JsonPropertyName("error")]
        public string Error { get; set; }

        /// <summary>
        /// Gets or sets the ErrorDescription
        /// </summary>
        [JsonPropertyName("error_description")]
        public string ErrorDescription { get; set; }
    }

    /// <summary>
    /// A Json Converter for type <see cref="BadCredentialsError" />
    /// </summary>
    public class BadCredentialsErrorJsonConverter : JsonConverter<BadCredentialsError> {
        /// <summary>
        ///  Deserializes json to <see cref="BadCredentialsError" />
        /// </summary>
        public override BadCredentialsError Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; this object's property names are one level below it, so
            // names inside nested values are skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything but an object or array start, such as a bare string body, is refused here
            // with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> error = default;
            Option<string> errorDescription = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves onto the value so that the GetString calls below read it instead of
                    // the name.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "error":
                            error = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "error_description":
                            // The JSON name is snake case while the C# property is
                            // ErrorDescription.
                            errorDescription = new Option<string>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // All presence checks run before any null checks. For {"error":null}, error is set but
            // holds null while errorDescription is unset, so the ArgumentException for
            // errorDescription is thrown first.
            if (!error.IsSet)
                throw new ArgumentException("Property is required for class BadCredentialsError.", nameof(error));

            if (!errorDescription.IsSet)
                throw new ArgumentException("Property is required for class BadCredentialsError.", nameof(errorDescription));

            // A JSON null gives a set Option with a null Value, which is caught here.
            if (error.IsSet && error.Value == null)
                throw new ArgumentNullException(nameof(error), "Property is not nullable for class BadCredentialsError.");

            if (errorDescription.IsSet && errorDescription.Value == null)
                throw new ArgumentNullException(nameof(errorDescription), "Property is not nullable for class BadCredentialsError.");

            return new BadCredentialsError(error.Value, errorDescription.Value);
        }

        /// <summary>
        /// Writes <see cref="BadCredentialsError" /> to json
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            BadCredentialsError badCredentialsError,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, badCredentialsError, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes a complex object of <see cref="BadCredentialsError" /> attribute properties to json.
        /// </summary>
        public void WriteProperties(
            Utf8JsonWriter writer,
            BadCredentialsError badCredentialsError,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before any field is written, so a failure leaves only the already
            // opened object and none of its fields.
            if (badCredentialsError.Error == null)
                throw new ArgumentNullException(nameof(badCredentialsError.Error), "Property is required for class BadCredentialsError.");

            if (badCredentialsError.ErrorDescription == null)
                throw new ArgumentNullException(nameof(badCredentialsError.ErrorDescription), "Property is required for class BadCredentialsError.");

            writer.WriteString("error", badCredentialsError.Error);

            // Output order is fixed, with error first and then error_description, whatever the
            // order was in the input.
            writer.WriteString("error_description", badCredentialsError.ErrorDescription);
        }
    }
}
