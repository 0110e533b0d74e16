#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
//using FileParameter = io.zaldatec.common.Client.FileParameter;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// CategoryParams
    /// </summary>
    public class CategoryParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CategoryParams" /> class.
        /// </summary>
        /// <param name="name">The name of the category. (required).</param>
        /// <param name="parentId">The ID of the parent category to assign. The category must belong to you. Specify *null*, to remove any previous assignment. May be missing, to leave the parent of the category unchanged..</param>
        [JsonConstructor]
        public CategoryParams(string name, Option<long?> parentId = default)
        {
            // A default parentId leaves the option unset, and the writer then omits the key.
            Name = name;
            ParentIdOption = parentId;
        }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Used to track the state of ParentId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> ParentIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the ParentId
        /// </summary>
        [JsonPropertyName("parentId")]
        public long? ParentId { get { return this.ParentIdOption; } set { this.ParentIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CategoryParams {\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            // A null ParentId appends nothing, so the line ends right after the label.
            sb.Append("  ParentId: ").Append(ParentId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns true if object is validated correctly
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        System.Collections.Generic.IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Implemented explicitly, so this is reached through IValidatableObject. Results are
            // yielded one by one, so every failing rule is reported, and a null Name passes all of
            // them. The length checks allow 1 to 128 characters inclusive: 128 passes, 129 fails
            // and an empty string fails.
            if (this.Name != null && this.Name.Length > 128)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be less than 128.", new [] { "Name" });
            }

            if (this.Name != null && this.Name.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, length must be greater than 1.", new [] { "Name" });
            }

            // Name (string) pattern
            if (this.Name != null)
            {
                System.Text.RegularExpressions.Regex regexName = new System.Text.RegularExpressions.Regex(@"[A-Za-z0-9¡-ʯ &\(\)\{\}\[\]\.:,;\?!\+\-_\$@#~`\^€]*", System.Text.RegularExpressions.RegexOptions.CultureInvariant);
                if (!regexName.Match(this.Name).Success)
                {
                    // Concatenating the Regex puts its pattern text into the message.
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Name, must match a pattern of " + regexName, new [] { "Name" });
                }
            }
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="CategoryParams" />
    /// </summary>
    public class CategoryParamsJsonConverter : JsonConverter<CategoryParams>
    {
        /// <summary>
        /// The method called to deserialize the payload into an instance of CategoryParams
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public override CategoryParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Same reading scheme as CategoryJsonConverter: start on the opening token, read only
            // direct properties, stop on the matching end token. Unknown keys are ignored and the
            // last of a repeated key wins.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> name = default;
            Option<long?> parentId = default;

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
                        case "name":
                            // A JSON null name becomes a set option holding null and is rejected
                            // as not nullable below.
                            name = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "parentId":
                            // An explicit null parentId leaves the option unset, the same as
                            // omitting the key, so reading and then writing drops it.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                parentId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        default:
                            break;
                    }
                }
            }

            // name is the only required key, and parentId may be absent.
            if (!name.IsSet)
                throw new ArgumentException("Property is required for class CategoryParams.", nameof(name));

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class CategoryParams.");

            if (parentId.IsSet && parentId.Value == null)
                throw new ArgumentNullException(nameof(parentId), "Property is not nullable for class CategoryParams.");

            return new CategoryParams(name.Value, parentId);
        }

        /// <summary>
        /// The method called to serialize the payload
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categoryParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CategoryParams categoryParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, categoryParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method called to serialize the CategoryParams properties into the payload
        /// </summary>
        /// <param name="categoryParams"></param>
        /// <param name="writer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CategoryParams categoryParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Checked first so that a null Name fails with ArgumentNullException before any
            // property is written.
            if (categoryParams.Name == null)
                throw new ArgumentNullException(nameof(categoryParams.Name), "Property is required for class CategoryParams.");

            // name is always written, and parentId only when its option is set.
            writer.WriteString("name", categoryParams.Name);

            if (categoryParams.ParentIdOption.IsSet)
            {
                if (categoryParams.ParentIdOption.Value != null)
                    writer.WriteNumber("parentId", categoryParams.ParentIdOption.Value.Value);
                else
                    writer.WriteNull("parentId");
            }
        }
    }
}
