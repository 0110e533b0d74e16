/*
 * Converts a TranslationSetsPage to and from JSON. Both of its properties are required and
 * non-null: items, a list of TranslationSet, and paging, a common Paging model. Read scans the
 * top-level properties and hands each value to JsonSerializer with the same options, so the nested
 * types go through their own converters. It then checks presence and nullness before calling the
 * constructor. WriteProperties checks both properties for null before writing either one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="TranslationSetsPage" />
    /// </summary>
    public class TranslationSetsPageJsonConverter : JsonConverter<TranslationSetsPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="TranslationSetsPage" />
        /// </summary>
        public override TranslationSetsPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both Options stay at default until their property is read. A property never seen is
            // still unset when the loop ends, and the checks after the loop turn that into an
            // ArgumentException.
            Option<List<TranslationSet>?> items = default;
            Option<io.zaldatec.common.Model.Paging?> paging = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the opening token are taken, so names inside the
                // nested list elements or the paging object never match here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            // A JSON null is skipped and leaves items unset, so {"items":null,...}
                            // fails the required check with an ArgumentException rather than the
                            // not-nullable ArgumentNullException. Deserialize consumes the whole
                            // array and leaves the reader on its closing bracket, so the next Read
                            // moves on to the following property.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                items = new Option<List<TranslationSet>?>(JsonSerializer.Deserialize<List<TranslationSet>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paging = new Option<io.zaldatec.common.Model.Paging?>(JsonSerializer.Deserialize<io.zaldatec.common.Model.Paging>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for both properties before nullness, so JSON missing both
            // properties reports items first.
            if (!items.IsSet)
                throw new ArgumentException("Property is required for class TranslationSetsPage.", nameof(items));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class TranslationSetsPage.", nameof(paging));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class TranslationSetsPage.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class TranslationSetsPage.");

            return new TranslationSetsPage(items.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="TranslationSetsPage" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TranslationSetsPage translationSetsPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, translationSetsPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="TranslationSetsPage" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, TranslationSetsPage translationSetsPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before anything is written, so a null Paging throws before items is
            // written.
            if (translationSetsPage.Items == null)
                throw new ArgumentNullException(nameof(translationSetsPage.Items), "Property is required for class TranslationSetsPage.");

            if (translationSetsPage.Paging == null)
                throw new ArgumentNullException(nameof(translationSetsPage.Paging), "Property is required for class TranslationSetsPage.");

            writer.WritePropertyName("items");
            JsonSerializer.Serialize(writer, translationSetsPage.Items, jsonSerializerOptions);
            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, translationSetsPage.Paging, jsonSerializerOptions);
        }
    }
}
