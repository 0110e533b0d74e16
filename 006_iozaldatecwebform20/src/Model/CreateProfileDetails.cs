using System;
using System.ComponentModel;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;
using OpenAPIDateConverter = io.zaldatec.common.Client.DateOnlyJsonConverter;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// create a profile
    /// </summary>
    public partial class CreateProfileDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateProfileDetails" /> class.
        /// </summary>
        /// <param name="label">The label of the created profile (required).</param>
        /// <param name="default">If said boolean value is set the created offset will be the default profile for the current client on this web_form.</param>
        /// <param name="brand">brand (default to Brand.Zaldatec).</param>
        /// <param name="functionality">functionality.</param>
        /// <param name="aspect">aspect.</param>
        [JsonConstructor]
        public CreateProfileDetails(string label, Option<bool?> @default = default, Option<Brand?> brand = default, Option<Functionality?> functionality = default, Option<Aspect?> aspect = default)
        {
            // Label is stored as given; a null label is only rejected later, by the converter's
            // Read and WriteProperties.
            Label = label;
            // Each Option keeps whether the field was supplied at all, separately from its value,
            // so the converter can leave out unset fields and write explicit nulls for fields set
            // to null.
            DefaultOption = @default;
            BrandOption = brand;
            FunctionalityOption = functionality;
            AspectOption = aspect;
        }

        /// <summary>
        /// The label of the created profile
        /// </summary>
        /// <value>The label of the created profile</value>
        [JsonPropertyName("label")]
        public string Label { get; set; }

        /// <summary>
        /// Used to track the state of Default
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> DefaultOption { get; private set; }

        /// <summary>
        /// If said boolean value is set the created offset will be the default profile for the current client on this web_form
        /// </summary>
        /// <value>If said boolean value is set the created offset will be the default profile for the current client on this web_form</value>
        [JsonPropertyName("default")]
        public bool? Default { get { return this.DefaultOption; } set { this.DefaultOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of Brand
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Brand?> BrandOption { get; private set; }

        /// <summary>
        /// Gets or Sets Brand
        /// </summary>
        [JsonPropertyName("brand")]
        public Brand? Brand { get { return this.BrandOption; } set { this.BrandOption = new Option<Brand?>(value); } }

        /// <summary>
        /// Used to track the state of Functionality
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Functionality?> FunctionalityOption { get; private set; }

        /// <summary>
        /// Gets or Sets Functionality
        /// </summary>
        [JsonPropertyName("functionality")]
        public Functionality? Functionality { get { return this.FunctionalityOption; } set { this.FunctionalityOption = new Option<Functionality?>(value); } }

        /// <summary>
        /// Used to track the state of Aspect
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Aspect?> AspectOption { get; private set; }

        /// <summary>
        /// Gets or Sets Aspect
        /// </summary>
        [JsonPropertyName("aspect")]
        public Aspect? Aspect { get { return this.AspectOption; } set { this.AspectOption = new Option<Aspect?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CreateProfileDetails {\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Default: ").Append(Default).Append("\n");
            sb.Append("  Brand: ").Append(Brand).Append("\n");
            sb.Append("  Functionality: ").Append(Functionality).Append("\n");
            sb.Append("  Aspect: ").Append(Aspect).Append("\n");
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
            // Label (string) maxLength
            if (this.Label != null && this.Label.Length > 128)
            {
                // The check is length greater than 128, so a label of exactly 128 characters
                // passes, although the message says less than 128.
                yield return new ValidationResult("Invalid value for Label, length must be less than 128.", new [] { "Label" });
            }

            // Label (string) minLength
            if (this.Label != null && this.Label.Length < 0)
            {
                // A string length is never below zero, so this branch never yields a result and an
                // empty label passes validation.
                yield return new ValidationResult("Invalid value for Label, length must be greater than 0.", new [] { "Label" });
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CreateProfileDetails" />
    /// </summary>
    public class CreateProfileDetailsJsonConverter : JsonConverter<CreateProfileDetails>
    {
        /// <summary>
        /// Deserializes json to <see cref="CreateProfileDetails" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CreateProfileDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is recorded so that only the matching end token stops
            // the loop and only direct child properties are read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Both an object and an array are accepted as the opening token; anything else,
            // including a JSON null, throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string?> label = default;
            Option<bool?> __Default = default;
            Option<Brand?> brand = default;
            Option<Functionality?> functionality = default;
            Option<Aspect?> aspect = default;

            // Properties are read in any order; a repeated name overwrites the earlier value.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names inside nested values sit deeper than one level below the start
                // and are skipped, so unknown nested content never sets a field.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value before the switch
                    // reads it.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        case "label":
                            // Label is read with GetString, so a JSON null sets the Option with a
                            // null value, which the check after the loop rejects.
                            label = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "default":
                            // A JSON null for default, brand, functionality or aspect leaves the
                            // Option unset, so after a round trip an explicit null is written as
                            // an absent field, not as null.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            __Default = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "brand":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            brand = new Option<Brand?>(JsonSerializer.Deserialize<Brand>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "functionality":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            functionality = new Option<Functionality?>(JsonSerializer.Deserialize<Functionality>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "aspect":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            aspect = new Option<Aspect?>(JsonSerializer.Deserialize<Aspect>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown property names are ignored; a nested object or array under such
                        // a name is walked by the outer loop and skipped by the depth check.
                        default:
                            break;
                    }
                }
            }

            // A missing label throws ArgumentException rather than JsonException, so callers
            // catching only JsonException will not catch it.
            if (label.IsSet == false)
                throw new ArgumentException("Property is required for class CreateProfileDetails.", nameof(label));

            // A label present but null is reported separately from a missing label.
            if (label.IsSet && label.Value == null)
                throw new ArgumentNullException(nameof(label), "Property is not nullable for class CreateProfileDetails.");

            // The Option wrappers are passed on unchanged, so the new instance keeps which
            // optional fields were present.
            return new CreateProfileDetails(label.Value, __Default, brand, functionality, aspect);
        }

        /// <summary>
        /// Serializes a <see cref="CreateProfileDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="createProfileDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CreateProfileDetails createProfileDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The properties are written in a separate method so that another writer can add them
            // into an object it has already opened.
            WriteProperties(writer, createProfileDetails, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CreateProfileDetails" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="createProfileDetails"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CreateProfileDetails createProfileDetails, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null label throws before anything is written into the object.
            if (createProfileDetails.Label == null)
                throw new ArgumentNullException(nameof(createProfileDetails.Label), "Property is required for class CreateProfileDetails.");

            writer.WriteString("label", createProfileDetails.Label);

            // An unset Option writes nothing for the field, while one set to null writes an
            // explicit JSON null.
            if (createProfileDetails.DefaultOption.IsSet)
                if (createProfileDetails.DefaultOption.Value != null)
                    writer.WriteBoolean("default", createProfileDetails.DefaultOption.Value.Value);
                else
                    writer.WriteNull("default");

            if (createProfileDetails.BrandOption.IsSet)
            {
                if (createProfileDetails.BrandOption.Value != null)
                {
                    writer.WritePropertyName("brand");
                    // The enum value goes through the serializer with the given options, so its
                    // JSON form depends on the converters registered there.
                    JsonSerializer.Serialize(writer, createProfileDetails.Brand, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("brand");
            }
            if (createProfileDetails.FunctionalityOption.IsSet)
            {
                if (createProfileDetails.FunctionalityOption.Value != null)
                {
                    writer.WritePropertyName("functionality");
                    JsonSerializer.Serialize(writer, createProfileDetails.Functionality, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("functionality");
            }
            if (createProfileDetails.AspectOption.IsSet)
            {
                if (createProfileDetails.AspectOption.Value != null)
                {
                    writer.WritePropertyName("aspect");
                    JsonSerializer.Serialize(writer, createProfileDetails.Aspect, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("aspect");
            }
        }
    }
}
