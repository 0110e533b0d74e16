/*
 * Holds a bank image made of one required url string and converts it to and from JSON as {"url":
 * ...}. Read scans one object for the url key and throws if it is missing or null. Write wraps the
 * single pair from WriteProperties in braces.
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
    /// BankImage
    /// </summary>
    [JsonConverter(typeof(BankImageJsonConverter))]
    public class BankImage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankImage" /> class.
        /// </summary>
        /// <param name="url">url (required).</param>
        [JsonConstructor]
        public BankImage(string url)
        {
            Url = url;
        }

        /// <summary>
        /// Gets or sets the Url
        /// </summary>
        [JsonPropertyName("url")]
        public string Url { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="BankImage" />
    /// </summary>
    public class BankImageJsonConverter : JsonConverter<BankImage>
    {
        /// <summary>
        /// Deserializes json to <see cref="BankImage" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override BankImage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Only keys one level below it are matched, and its
            // closing token ends the loop.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any start other than an object or array, such as a bare string, throws JsonException
            // at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> url = default;

            // Other keys and their nested values are skipped token by token. A repeated url key
            // keeps its last value.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "url":
                            // GetString returns null for a JSON null and throws for numbers,
                            // booleans or containers. So "url": 5 fails here, while "url": null is
                            // stored and rejected below.
                            url = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Example: {} throws ArgumentException naming url, while {"url":null} passes this
            // check and throws ArgumentNullException next.
            if (!url.IsSet)
                throw new ArgumentException("Property is required for class BankImage.", nameof(url));

            if (url.Value == null)
                throw new ArgumentNullException(nameof(url), "Property is not nullable for class BankImage.");

            return new BankImage(url.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="BankImage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankImage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankImage bankImage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, bankImage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BankImage" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankImage"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankImage bankImage, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null Url throws before anything is written, so the output never contains "url":
            // null.
            if (bankImage.Url == null)
                throw new ArgumentNullException(nameof(bankImage.Url), "Property is required for class BankImage.");

            writer.WriteString("url", bankImage.Url);
        }
    }
}
