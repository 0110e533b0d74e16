/*
 * Carries a required label and an optional value, with a System.Text.Json converter that reads and
 * writes it as a JSON object. The value is kept in an Option so the object can tell a value that
 * was never given from one given as null, and the Value setter always marks the option as set,
 * even when assigned null. Read walks the tokens of one object and picks up its top-level
 * properties, then checks the label before calling the constructor. Write emits the label every
 * time and the value only when it is set and not null.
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
    /// LoginCredentialResource
    /// </summary>
    [JsonConverter(typeof(LoginCredentialResourceJsonConverter))]
    public class LoginCredentialResource
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginCredentialResource" /> class.
        /// </summary>
        /// <param name="label">label (required).</param>
        /// <param name="value">value.</param>
        [JsonConstructor]
        public LoginCredentialResource(string label, Option<string?> value = default)
        {
            Label = label;
            // Leaving value at its default keeps ValueOption unset, which WriteProperties treats
            // the same as a null value and omits.
            ValueOption = value;
        }

        /// <summary>
        /// Gets or sets the Label
        /// </summary>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Used to track the state of Value
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ValueOption { get; private set; }

        /// <summary>
        /// Gets or sets the Value
        /// </summary>
        [JsonPropertyName("value")]
        public string? Value { get { return this.ValueOption; } set { this.ValueOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="LoginCredentialResource" />
    /// </summary>
    public class LoginCredentialResourceJsonConverter : JsonConverter<LoginCredentialResource>
    {
        /// <summary>
        /// Deserializes json to <see cref="LoginCredentialResource" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override LoginCredentialResource Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth lets the loop stop at the end token that closes this object
            // rather than at one that closes a nested object or array.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array is accepted as a start token, but any properties inside it sit deeper than
            // one level, so none are matched, label stays unset and the required check below
            // throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> label = default;
            Option<string?> value = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only properties one level below the start are read; tokens inside unknown
                // properties fail this test and are passed over by later loop passes.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the property name to its value token, which the switch below
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "label":
                            // A JSON null here gives a set option holding null, which the not-null
                            // check below rejects; a number or other non-string token makes
                            // GetString throw.
                            label = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "value":
                            // An explicit null leaves the option unset, so {"value": null} and a
                            // missing value produce the same object.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                value = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing label raises ArgumentException, while a label given as null raises
            // ArgumentNullException; neither is a JsonException.
            if (!label.IsSet)
                throw new ArgumentException("Property is required for class LoginCredentialResource.", nameof(label));

            if (label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class LoginCredentialResource.");

            return new LoginCredentialResource(label.Value!, value);
        }

        /// <summary>
        /// Serializes a <see cref="LoginCredentialResource" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="loginCredentialResource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, LoginCredentialResource loginCredentialResource, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, loginCredentialResource, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="LoginCredentialResource" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="loginCredentialResource"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, LoginCredentialResource loginCredentialResource, JsonSerializerOptions jsonSerializerOptions)
        {
            // Label is declared non-nullable, but its public setter can still be given null, so
            // this check throws before any property is written.
            if (loginCredentialResource.Label == null)
                throw new ArgumentNullException(nameof(loginCredentialResource.Label), "Property is required for class LoginCredentialResource.");

            writer.WriteString("label", loginCredentialResource.Label);

            // Only a set, non-null value is written; a value assigned null is left out rather than
            // written as null.
            if (loginCredentialResource.ValueOption.IsSet && loginCredentialResource.ValueOption.Value != null)
                writer.WriteString("value", loginCredentialResource.Value);
        }
    }
}
