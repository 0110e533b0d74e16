/*
 * Reads and writes SwitchApiVersionParams as a JSON object holding a single apiVersion string.
 * Read scans the keys of the object, requires apiVersion to be present and not null, and builds
 * the model from it. Write checks that ApiVersion is not null and then emits the key. Neither
 * direction applies the length rules from the model's Validate method.
 */
using System;

using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{ 
    /// <summary>
    /// A Json converter for type <see cref="SwitchApiVersionParams" />
    /// </summary>
    public class SwitchApiVersionParamsJsonConverter : JsonConverter<SwitchApiVersionParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="SwitchApiVersionParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SwitchApiVersionParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used to find the matching end token and to accept only
            // keys directly inside this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> apiVersion = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys one level below the start are read, so an apiVersion key nested inside
                // another value is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "apiVersion":
                            // The value must be a JSON string such as "2"; a number token makes
                            // GetString throw InvalidOperationException. A null token yields null
                            // despite the null-forgiving operator. The Option is still set, so the
                            // not-nullable check below throws.
                            apiVersion = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing key throws ArgumentException here; no length check follows, so any
            // non-null string is accepted.
            if (!apiVersion.IsSet)
                throw new ArgumentException("Property is required for class SwitchApiVersionParams.", nameof(apiVersion));

            if (apiVersion.IsSet && apiVersion.Value == null)
                throw new ArgumentNullException(nameof(apiVersion), "Property is not nullable for class SwitchApiVersionParams.");


            return new SwitchApiVersionParams(apiVersion.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="SwitchApiVersionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="switchApiVersionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SwitchApiVersionParams switchApiVersionParams, JsonSerializerOptions jsonSerializerOptions)
        {            
            writer.WriteStartObject();

            WriteProperties(writer, switchApiVersionParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="SwitchApiVersionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="switchApiVersionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SwitchApiVersionParams switchApiVersionParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked before writing, so a null ApiVersion throws instead of emitting a null
            // value.
            if (switchApiVersionParams.ApiVersion == null)
                throw new ArgumentNullException(nameof(switchApiVersionParams.ApiVersion), "Property is required for class SwitchApiVersionParams.");

            writer.WriteString("apiVersion", switchApiVersionParams.ApiVersion);
        }
    }
}
