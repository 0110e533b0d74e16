/*
 * Defines PageableTppAuthenticationGroupResources, which holds a list of TppAuthenticationGroup
 * items and a Paging value. It also defines the converter that its JsonConverter attribute
 * attaches to it. Read scans the incoming object's direct members and deserializes
 * tppAuthenticationGroups and paging with the caller's options. It passes them to the constructor
 * once both are present and non-null, and member order in the input does not matter. Write wraps
 * WriteProperties in an object, and WriteProperties throws on either null member before writing
 * the two members in a fixed order.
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
    /// PageableTppAuthenticationGroupResources
    /// </summary>
    [JsonConverter(typeof(PageableTppAuthenticationGroupResourcesJsonConverter))]
    public class PageableTppAuthenticationGroupResources
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableTppAuthenticationGroupResources" /> class.
        /// </summary>
        /// <param name="tppAuthenticationGroups">tppAuthenticationGroups (required).</param>
        /// <param name="paging">paging (required).</param>
        public PageableTppAuthenticationGroupResources(List<TppAuthenticationGroup> tppAuthenticationGroups, Paging paging)
        {
            // The constructor stores both references as given and does no null checks. Nulls are
            // rejected only by the converter.
            TppAuthenticationGroups = tppAuthenticationGroups;
            Paging = paging;
        }

        /// <summary>
        /// Gets or sets the TppAuthenticationGroups
        /// </summary>
        [JsonPropertyName("tppAuthenticationGroups")]
        public List<TppAuthenticationGroup> TppAuthenticationGroups { get; set; }

        /// <summary>
        /// Gets or sets the Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public Paging Paging { get; set; }
    }

    /// <summary>
    /// A <see cref="JsonConverter{PageableTppAuthenticationGroupResources}"/> that supports conversion of inherited objects with extensible properties.
    /// </summary>
    public class PageableTppAuthenticationGroupResourcesJsonConverter : JsonConverter<PageableTppAuthenticationGroupResources> {
        /// <summary>
        /// Deserializes json to <see cref="PageableTppAuthenticationGroupResources"/>
        /// </summary>
        public override PageableTppAuthenticationGroupResources Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
            // This depth is the reference for both loop exits and for recognising direct members,
            // which sit at depth + 1.
            int depth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. A scalar or null token throws
            // JsonException at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Stored so that the loop knows which end token closes the value it started on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // An unset Option marks a member never seen, as distinct from a member that was seen.
            Option<List<TppAuthenticationGroup>> tppAuthenticationGroups = default;
            Option<Paging> paging = default;

            while (utf8JsonReader.Read()) {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && depth == utf8JsonReader.CurrentDepth)
                    break;

                // When the input starts as an array, its element objects are one level deeper and
                // their names two levels deeper. No member then matches, and both required checks
                // below throw.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && depth == utf8JsonReader.CurrentDepth)
                    break;

                // Names that belong to nested objects fail this depth test, so only this object's
                // own members reach the switch.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && depth == utf8JsonReader.CurrentDepth - 1) {
                    string? propertyName = utf8JsonReader.GetString();
                    // Step onto the value that belongs to the name just read.
                    utf8JsonReader.Read();

                    switch (propertyName) {
                        case "tppAuthenticationGroups":
                            // A JSON null is skipped and the option stays unset. For example,
                            // {"tppAuthenticationGroups":null,"paging":{}} ends in the
                            // required-member ArgumentException for tppAuthenticationGroups.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null) {
                                // After this call the reader rests on the list's closing token,
                                // and the next loop Read moves past it.
                                tppAuthenticationGroups = new Option<List<TppAuthenticationGroup>>(JsonSerializer.Deserialize<List<TppAuthenticationGroup>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            }
                            continue;
                        case "paging":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null) {
                                paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                            }
                            continue;
                        default:
                            // Unrecognised members are ignored rather than rejected.
                            continue;
                    }
                }
            }

            // Missing members are reported first and in declaration order, so when both are absent
            // only tppAuthenticationGroups is named.
            if (!tppAuthenticationGroups.IsSet)
                throw new ArgumentException("Property is required for class PageableTppAuthenticationGroupResources.", nameof(tppAuthenticationGroups));
            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableTppAuthenticationGroupResources.", nameof(paging));

            // Catches a set option that holds null. The ! after Deserialize only quiets the
            // compiler and does not keep a null out of the option.
            if (tppAuthenticationGroups.IsSet && tppAuthenticationGroups.Value is null)
                throw new ArgumentNullException(nameof(tppAuthenticationGroups), "Property is not nullable for class PageableTppAuthenticationGroupResources.");
            if (paging.IsSet && paging.Value is null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableTppAuthenticationGroupResources.");

            // The arguments follow the constructor's order, groups first and then paging.
            return new PageableTppAuthenticationGroupResources(tppAuthenticationGroups.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableTppAuthenticationGroupResources"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PageableTppAuthenticationGroupResources pageableTppAuthenticationGroupResources, JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();

            // WriteProperties writes no braces of its own, so any caller must open and close the
            // object around it, as done here.
            WriteProperties(writer, pageableTppAuthenticationGroupResources, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableTppAuthenticationGroupResources"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PageableTppAuthenticationGroupResources pageableTppAuthenticationGroupResources, JsonSerializerOptions jsonSerializerOptions) {
            // Validation comes before any output, so a null member stops this method before it
            // writes a property name.
            if (pageableTppAuthenticationGroupResources.TppAuthenticationGroups == null)
                throw new ArgumentNullException(nameof(pageableTppAuthenticationGroupResources.TppAuthenticationGroups), "Property is required for class PageableTppAuthenticationGroupResources.");

            if (pageableTppAuthenticationGroupResources.Paging == null)
                throw new ArgumentNullException(nameof(pageableTppAuthenticationGroupResources.Paging), "Property is required for class PageableTppAuthenticationGroupResources.");

            // Read looks for these exact names. Renaming one here without changing Read breaks a
            // write-then-read round trip.
            writer.WritePropertyName("tppAuthenticationGroups");
            JsonSerializer.Serialize(writer, pageableTppAuthenticationGroupResources.TppAuthenticationGroups, jsonSerializerOptions);
            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableTppAuthenticationGroupResources.Paging, jsonSerializerOptions);
        }
    }
}
