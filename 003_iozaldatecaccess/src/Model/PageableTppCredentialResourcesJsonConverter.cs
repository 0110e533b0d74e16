/*
 * Defines PageableTppCredentialResources, which carries a Paging value and a list of
 * TppCredentials. It also defines the converter bound to it through its JsonConverter attribute.
 * Read collects the two direct members, paging and tppCredentials, deserializing them with the
 * caller's options, and builds the object only when both are present and non-null. Write opens an
 * object around WriteProperties, which writes paging and then tppCredentials after rejecting a
 * null in either.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// PageableTppCredentialResources
    /// </summary>
    [JsonConverter(typeof(PageableTppCredentialResourcesJsonConverter))]
    public class PageableTppCredentialResources
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableTppCredentialResources" /> class.
        /// </summary>
        /// <param name="paging">paging (required).</param>
        /// <param name="tppCredentials">tppCredentials (required).</param>
        public PageableTppCredentialResources(Paging paging, List<TppCredentials> tppCredentials)
        {
            // The given references are stored directly, and a null argument is accepted here
            // without complaint.
            Paging = paging;
            TppCredentials = tppCredentials;
        }

        /// <summary>
        /// Gets or sets the Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public Paging Paging { get; set; }

        /// <summary>
        /// Gets or sets the TppCredentials
        /// </summary>
        [JsonPropertyName("tppCredentials")]
        public List<TppCredentials> TppCredentials { get; set; }
    }

    /// <summary>
    /// A <see cref="JsonConverter{PageableTppCredentialResources}"/> that supports conversion of inherited objects with extensible properties.
    /// </summary>
    public class PageableTppCredentialResourcesJsonConverter : JsonConverter<PageableTppCredentialResources> {
        /// <summary>
        /// Deserializes json to <see cref="PageableTppCredentialResources"/>
        /// </summary>
        public override PageableTppCredentialResources Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
            // Direct member names are found at this depth plus one. For a root object at depth 0,
            // that is depth 1.
            int depth = utf8JsonReader.CurrentDepth;

            // Scalars and JSON null are refused with JsonException before any reading begins.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Kept so that the loop can stop on the closer that matches the opening token.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset Options record that a member has not been seen yet, which lets the required
            // checks work.
            Option<Paging> paging = default;
            Option<List<TppCredentials>> tppCredentials = default;

            while (utf8JsonReader.Read()) {
                // Closers of nested objects and arrays are deeper than the start, so only the
                // matching closer ends the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && depth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && depth == utf8JsonReader.CurrentDepth)
                    break;

                // A PropertyName token one level down is a direct member. Deeper names are parts
                // of nested values and are left alone.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && depth == utf8JsonReader.CurrentDepth - 1) {
                    string? propertyName = utf8JsonReader.GetString();
                    // After this Read the reader sits on the member's value.
                    utf8JsonReader.Read();

                    switch (propertyName) {
                        case "paging":
                            // Skipping JSON null keeps the option unset, so {"paging":null,...}
                            // fails later as a missing member.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null) {
                                paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                            }
                            continue;
                        case "tppCredentials":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null) {
                                // Deserialize consumes the whole array and stops on its closing
                                // token. A repeated member replaces the earlier list.
                                tppCredentials = new Option<List<TppCredentials>>(JsonSerializer.Deserialize<List<TppCredentials>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            }
                            continue;
                        default:
                            // Unknown members do not cause an error. Their tokens are read past by
                            // the outer loop.
                            continue;
                    }
                }
            }

            // Absence is checked first, paging before tppCredentials, so only the first missing
            // one is named.
            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableTppCredentialResources.", nameof(paging));
            if (!tppCredentials.IsSet)
                throw new ArgumentException("Property is required for class PageableTppCredentialResources.", nameof(tppCredentials));

            // Checks for a member that was set but holds null, which is reported as
            // ArgumentNullException rather than as missing.
            if (paging.IsSet && paging.Value is null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableTppCredentialResources.");
            if (tppCredentials.IsSet && tppCredentials.Value is null)
                throw new ArgumentNullException(nameof(tppCredentials), "Property is not nullable for class PageableTppCredentialResources.");

            // The constructor receives paging and then the credentials list, independent of their
            // order in the input.
            return new PageableTppCredentialResources(paging.Value!, tppCredentials.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableTppCredentialResources"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PageableTppCredentialResources pageableTppCredentialResources, JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();

            // The braces come from this method, since WriteProperties writes only the two name and
            // value pairs.
            WriteProperties(writer, pageableTppCredentialResources, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableTppCredentialResources"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PageableTppCredentialResources pageableTppCredentialResources, JsonSerializerOptions jsonSerializerOptions) {
            // Nulls are rejected before anything is written by this method.
            if (pageableTppCredentialResources.Paging == null)
                throw new ArgumentNullException(nameof(pageableTppCredentialResources.Paging), "Property is required for class PageableTppCredentialResources.");

            if (pageableTppCredentialResources.TppCredentials == null)
                throw new ArgumentNullException(nameof(pageableTppCredentialResources.TppCredentials), "Property is required for class PageableTppCredentialResources.");

            // These literal names must match the ones Read switches on, or a written object cannot
            // be read back.
            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableTppCredentialResources.Paging, jsonSerializerOptions);
            writer.WritePropertyName("tppCredentials");
            JsonSerializer.Serialize(writer, pageableTppCredentialResources.TppCredentials, jsonSerializerOptions);
        }
    }
}
