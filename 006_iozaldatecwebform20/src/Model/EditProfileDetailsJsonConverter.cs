/*
 * Converts EditProfileDetails to and from JSON while keeping a property that was never given apart
 * from one given as null. Read walks the tokens of one object, collects each known top-level
 * property into an Option, and passes all five to the constructor. Write wraps WriteProperties in
 * start and end object tokens, and WriteProperties emits only the Options whose IsSet is true. The
 * nested brand, functionality and aspect values are handed to JsonSerializer with the same
 * options, so converters registered there handle them.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="EditProfileDetails" />
    /// </summary>
    public class EditProfileDetailsJsonConverter : JsonConverter<EditProfileDetails>
    {
        /// <summary>
        /// Deserializes json to <see cref="EditProfileDetails" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override EditProfileDetails Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks this object's own level: its end token shares
            // this depth, and its direct property names sit one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must stand on the opening token when Read is called; any other token,
            // such as a bare string or null, ends with a JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> label = default;
            Option<bool?> _default = default;
            Option<Brand> brand = default;
            Option<Functionality> functionality = default;
            Option<Aspect> aspect = default;

            // The loop also ends when Read returns false, and in that case the properties
            // collected so far are still returned.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The depth test skips property names inside nested values, so the inner keys of
                // an unknown property's object are passed over without being matched against the
                // cases below.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth- 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "label":
                            // A JSON null makes GetString return null, so label becomes set with a
                            // null value, unlike the cases below, which leave a null field unset.
                            label = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "default":
                            // A null here leaves the Option unset, so reading {"default": null}
                            // and writing the object back omits default instead of writing null.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                _default = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "brand":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                brand = new Option<Brand>(JsonSerializer.Deserialize<Brand>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "functionality":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                functionality = new Option<Functionality>(JsonSerializer.Deserialize<Functionality>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "aspect":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                aspect = new Option<Aspect>(JsonSerializer.Deserialize<Aspect>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown names are ignored; a scalar value is passed on the next Read,
                        // and a nested one by the depth test.
                        default:
                            break;
                    }
                }
            }

            // No property is required: an empty object yields an instance with all five Options
            // left at their declared default.
            return new EditProfileDetails(label, _default, brand, functionality, aspect);
        }

        /// <summary>
        /// Serializes a <see cref="EditProfileDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="editProfileDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            EditProfileDetails editProfileDetails,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties is public and writes only name-value pairs, so it can also fill an
            // object that a caller has opened itself.
            WriteProperties(writer, editProfileDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="EditProfileDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="editProfileDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            EditProfileDetails editProfileDetails,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // An unset Option writes nothing, while one set to null writes an explicit JSON null;
            // a Label of "Main" set alone therefore serializes to {"label":"Main"}.
            if (editProfileDetails.LabelOption.IsSet)
                if (editProfileDetails.LabelOption.Value != null)
                    writer.WriteString("label", editProfileDetails.Label);
                else
                    writer.WriteNull("label");

            if (editProfileDetails.DefaultOption.IsSet)
                if (editProfileDetails.DefaultOption.Value != null)
                    writer.WriteBoolean("default", editProfileDetails.DefaultOption.Value.Value);
                else
                    writer.WriteNull("default");

            if (editProfileDetails.BrandOption.IsSet)
            {
                if (editProfileDetails.BrandOption.Value != null)
                {
                    // The property name must come first, because Serialize writes only the value
                    // at the writer's current position.
                    writer.WritePropertyName("brand");
                    JsonSerializer.Serialize(writer, editProfileDetails.Brand, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("brand");
            }
            if (editProfileDetails.FunctionalityOption.IsSet)
            {
                if (editProfileDetails.FunctionalityOption.Value != null)
                {
                    writer.WritePropertyName("functionality");
                    JsonSerializer.Serialize(writer, editProfileDetails.Functionality, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("functionality");
            }
            if (editProfileDetails.AspectOption.IsSet)
            {
                if (editProfileDetails.AspectOption.Value != null)
                {
                    writer.WritePropertyName("aspect");
                    JsonSerializer.Serialize(writer, editProfileDetails.Aspect, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("aspect");
            }
        }
    }
}
