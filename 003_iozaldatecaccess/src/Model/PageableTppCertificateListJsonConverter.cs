/*
 * Defines PageableTppCertificateList, a pair of a Paging value and a list of TppCertificate items,
 * together with the converter its JsonConverter attribute names. Read keeps only the direct
 * members paging and tppCertificates and deserializes each through the serializer with the
 * caller's options. Missing or null members throw ArgumentException or ArgumentNullException
 * before the constructor is called. Write emits an object whose body comes from WriteProperties,
 * which checks both members for null and then writes paging followed by tppCertificates.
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
    /// PageableTppCertificateList
    /// </summary>
    [JsonConverter(typeof(PageableTppCertificateListJsonConverter))]
    public class PageableTppCertificateList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableTppCertificateList" /> class.
        /// </summary>
        /// <param name="paging">paging (required).</param>
        /// <param name="tppCertificates">tppCertificates (required).</param>
        public PageableTppCertificateList(Paging paging, List<TppCertificate> tppCertificates)
        {
            // Both references are kept exactly as passed in, with no validation and no defaulting.
            Paging = paging;
            TppCertificates = tppCertificates;
        }

        /// <summary>
        /// Gets or sets the Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public Paging Paging { get; set; }

        /// <summary>
        /// Gets or sets the TppCertificates
        /// </summary>
        [JsonPropertyName("tppCertificates")]
        public List<TppCertificate> TppCertificates { get; set; }
    }

    /// <summary>
    /// A <see cref="JsonConverter{PageableTppCertificateList}"/> that supports conversion of inherited objects with extensible properties.
    /// </summary>
    public class PageableTppCertificateListJsonConverter : JsonConverter<PageableTppCertificateList> {
        /// <summary>
        /// Deserializes json to <see cref="PageableTppCertificateList"/>
        /// </summary>
        public override PageableTppCertificateList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions) {
            // Direct members of the starting object are found at exactly this depth plus one.
            int depth = utf8JsonReader.CurrentDepth;

            // Input that does not begin with an object or array start throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // default leaves each Option unset, and only reading the member sets it.
            Option<Paging> paging = default;
            // Unlike paging, this option carries a nullable list type, but the checks after the
            // loop still refuse a null list.
            Option<List<TppCertificate>?> tppCertificates = default;

            while (utf8JsonReader.Read()) {
                // The loop ends on the end token at the starting depth. Closers of nested objects
                // are deeper and do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && depth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && depth == utf8JsonReader.CurrentDepth)
                    break;

                // This depth test keeps names from nested objects and unknown members out of the
                // switch.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && depth == utf8JsonReader.CurrentDepth - 1) {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advance from the property name to its value before dispatching on the name.
                    utf8JsonReader.Read();

                    switch (propertyName) {
                        case "paging":
                            // A null paging value is not stored, so it is later reported as
                            // missing rather than as null.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null) {
                                paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                            }
                            continue;
                        case "tppCertificates":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null) {
                                // The reader is left on the array's end token, and the loop's next
                                // Read continues after it.
                                tppCertificates = new Option<List<TppCertificate>?>(JsonSerializer.Deserialize<List<TppCertificate>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            }
                            continue;
                        default:
                            // Other member names are skipped. Their value tokens are consumed one
                            // at a time by the surrounding loop.
                            continue;
                    }
                }
            }

            // For example, {"tppCertificates":[]} with no paging throws here naming paging, after
            // the loop has finished.
            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableTppCertificateList.", nameof(paging));
            if (!tppCertificates.IsSet)
                throw new ArgumentException("Property is required for class PageableTppCertificateList.", nameof(tppCertificates));

            // These checks cover an option that was set but holds null.
            if (paging.IsSet && paging.Value is null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableTppCertificateList.");
            if (tppCertificates.IsSet && tppCertificates.Value is null)
                throw new ArgumentNullException(nameof(tppCertificates), "Property is not nullable for class PageableTppCertificateList.");

            // Arguments follow the constructor, paging first, whatever order the members had in
            // the JSON.
            return new PageableTppCertificateList(paging.Value!, tppCertificates.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableTppCertificateList"/>
        /// </summary>
        public override void Write(Utf8JsonWriter writer, PageableTppCertificateList pageableTppCertificateList, JsonSerializerOptions jsonSerializerOptions) {
            writer.WriteStartObject();

            // WriteProperties adds only name and value pairs, so the object must already be open,
            // as it is here.
            WriteProperties(writer, pageableTppCertificateList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableTppCertificateList"/>
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, PageableTppCertificateList pageableTppCertificateList, JsonSerializerOptions jsonSerializerOptions) {
            // Both members are validated before anything is written, and a null in either throws
            // ArgumentNullException.
            if (pageableTppCertificateList.Paging == null)
                throw new ArgumentNullException(nameof(pageableTppCertificateList.Paging), "Property is required for class PageableTppCertificateList.");

            if (pageableTppCertificateList.TppCertificates == null)
                throw new ArgumentNullException(nameof(pageableTppCertificateList.TppCertificates), "Property is required for class PageableTppCertificateList.");

            // Read matches these literal names, so the two methods must be kept in step.
            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableTppCertificateList.Paging, jsonSerializerOptions);
            writer.WritePropertyName("tppCertificates");
            JsonSerializer.Serialize(writer, pageableTppCertificateList.TppCertificates, jsonSerializerOptions);
        }
    }
}
