/*
 * Holds a password-change token and converts it to and from a JSON object with one required string
 * property, passwordChangeToken. The converter attached to the class reads only the object's
 * direct properties, rejects a token that is missing or null, and writes the token back as a JSON
 * string.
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
    /// PasswordChangingResource
    /// </summary>
    [JsonConverter(typeof(PasswordChangingResourceJsonConverter))]
    public class PasswordChangingResource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PasswordChangingResource" /> class.
        /// </summary>
        /// <param name="passwordChangeToken">passwordChangeToken (required).</param>
        [JsonConstructor]
        public PasswordChangingResource(string passwordChangeToken)
        {
            PasswordChangeToken = passwordChangeToken;
        }

        /// <summary>
        /// Gets or sets the PasswordChangeToken
        /// </summary>
        [JsonPropertyName("passwordChangeToken")]
        public string PasswordChangeToken { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="PasswordChangingResource" />
    /// </summary>
    public class PasswordChangingResourceJsonConverter : JsonConverter<PasswordChangingResource>
    {
        /// <summary>
        /// Deserializes json to <see cref="PasswordChangingResource" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PasswordChangingResource Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Remembered so that only direct properties are matched and only the closing token at
            // this same depth ends the loop; nested values sit deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A bare value such as a string, number or null is rejected here before any property
            // is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> passwordChangeToken = default;

            while (utf8JsonReader.Read())
            {
                // An unknown property whose value is an object is walked token by token by this
                // loop; its EndObject sits one level deeper, so it does not stop reading.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names exactly one level below the start are matched. Trace: in
                // [{"passwordChangeToken":"t"}] the name is at depth 2, not 1, so it is ignored
                // and the missing-property check below throws.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "passwordChangeToken":
                            // There is no null-token test here. GetString returns null for a JSON
                            // null, so the Option becomes set with a null value and the second
                            // check below catches it. A number token makes GetString throw
                            // InvalidOperationException.
                            passwordChangeToken = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Absence and null are reported separately: a missing property gives
            // ArgumentException, and an explicit null gives ArgumentNullException.
            if (!passwordChangeToken.IsSet)
                throw new ArgumentException("Property is required for class PasswordChangingResource.", nameof(passwordChangeToken));

            if (passwordChangeToken.Value == null)
                throw new ArgumentNullException(nameof(passwordChangeToken), "Property is not nullable for class PasswordChangingResource.");

            return new PasswordChangingResource(passwordChangeToken.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PasswordChangingResource" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="passwordChangingResource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PasswordChangingResource passwordChangingResource, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Write opens and closes the object. WriteProperties is public, so its single field
            // can also be written into an object the caller has already started.
            WriteProperties(writer, passwordChangingResource, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PasswordChangingResource" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="passwordChangingResource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PasswordChangingResource passwordChangingResource, JsonSerializerOptions jsonSerializerOptions)
        {
            // If the token was set to null in code, serialization throws instead of writing a JSON
            // null that Read would reject.
            if (passwordChangingResource.PasswordChangeToken == null)
                throw new ArgumentNullException(nameof(passwordChangingResource.PasswordChangeToken), "Property is required for class PasswordChangingResource.");

            writer.WriteString("passwordChangeToken", passwordChangingResource.PasswordChangeToken);
        }
    }
}
