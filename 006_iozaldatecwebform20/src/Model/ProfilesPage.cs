/*
 * Models one page of Profile items together with its Paging data, and maps it to and from a JSON
 * object with "items" and "paging" keys. Read walks one object's tokens and hands each of the two
 * values to JsonSerializer, so their own converters parse them. It builds the page only after both
 * keys were found with non-null values. WriteProperties refuses a page whose Items or Paging is
 * null, then serializes both with the same options, so nested converters apply in both directions.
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
    /// A page of profiles
    /// </summary>
    [JsonConverter(typeof(ProfilesPageJsonConverter))]
    public class ProfilesPage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProfilesPage" /> class.
        /// </summary>
        /// <param name="items">items</param>
        /// <param name="paging">paging</param>
        [JsonConstructor]
        public ProfilesPage(List<Profile> items, io.zaldatec.common.Model.Paging paging)
        {
            // The list is kept by reference and not copied, so later changes the caller makes to
            // it show through Items.
            Items = items;
            Paging = paging;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<Profile> Items { get; set; }

        /// <summary>
        /// Gets or Sets Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public io.zaldatec.common.Model.Paging Paging { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ProfilesPage {\n");
            // Appending a List calls its ToString, which gives the type name rather than the
            // profiles. A null Paging appends nothing.
            sb.Append("  Items: ").Append(Items).Append("\n");
            sb.Append("  Paging: ").Append(Paging).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Yields nothing, so validation through IValidatableObject reports no errors, even for
            // an empty Items list.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ProfilesPage" />
    /// </summary>
    public class ProfilesPageJsonConverter : JsonConverter<ProfilesPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="ProfilesPage" />
        /// </summary>
        public override ProfilesPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. Fields of a top-level object sit one level
            // deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<Profile>?> items = default;
            Option<io.zaldatec.common.Model.Paging?> paging = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Names inside nested values, such as the keys of a single profile, sit deeper
                // than one level and are not taken as page fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Steps onto the value so that Deserialize starts at its first token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                items = new Option<List<Profile>?>(JsonSerializer.Deserialize<List<Profile>>(ref utf8JsonReader, jsonSerializerOptions));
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

            // An empty array still counts as present. Only an absent or null "items" key fails
            // here, and it fails with ArgumentException rather than JsonException.
            if (!items.IsSet)
                throw new ArgumentException("Property is required for class ProfilesPage.", nameof(items));

            // When both keys are missing, items is checked first and is the one reported.
            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class ProfilesPage.", nameof(paging));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class ProfilesPage.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class ProfilesPage.");

            return new ProfilesPage(items.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="ProfilesPage" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, ProfilesPage profilesPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, profilesPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ProfilesPage" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, ProfilesPage profilesPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both null checks run before any property name is written.
            if (profilesPage.Items == null)
                throw new ArgumentNullException(nameof(profilesPage.Items), "Property is required for class ProfilesPage.");

            if (profilesPage.Paging == null)
                throw new ArgumentNullException(nameof(profilesPage.Paging), "Property is required for class ProfilesPage.");

            writer.WritePropertyName("items");
            // Uses the passed options, so converters registered there apply to the list and each
            // of its elements.
            JsonSerializer.Serialize(writer, profilesPage.Items, jsonSerializerOptions);
            writer.WritePropertyName("paging");
            // Properties are always written in the same order: items, then paging.
            JsonSerializer.Serialize(writer, profilesPage.Paging, jsonSerializerOptions);
        }
    }
}
