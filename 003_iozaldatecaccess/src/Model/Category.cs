#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
//using FileParameter = io.zaldatec.common.Client.FileParameter;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Category
    /// </summary>
    public class Category
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Category" /> class.
        /// </summary>
        /// <param name="id">The ID of the category. (required).</param>
        /// <param name="name">The name of the category. (required).</param>
        /// <param name="isCustom">isCustom (required).</param>
        /// <param name="parentId">The ID of the parent category. May be missing if this category has no parent..</param>
        /// <param name="parentName">The name of the parent category. May be missing if this category has no parent..</param>
        /// <param name="children">The list of child category IDs. May be missing if this category has no children..</param>
        public Category(long id, string name, bool isCustom, Option<long?> parentId = default, Option<string?> parentName = default, Option<List<long>> children = default)
        {
            // The Option arguments record whether each optional field was supplied. A default
            // Option means absent, and the writer then omits that key.
            Id = id;
            Name = name;
            IsCustom = isCustom;
            ParentIdOption = parentId;
            ParentNameOption = parentName;
            ChildrenOption = children;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the IsCustom
        /// </summary>
        [JsonPropertyName("isCustom")]
        public bool IsCustom { get; set; }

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
        /// Used to track the state of ParentName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ParentNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the ParentName
        /// </summary>
        [JsonPropertyName("parentName")]
        public string? ParentName { get { return this.ParentNameOption; } set { this.ParentNameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Children
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<long>> ChildrenOption { get; private set; }

        /// <summary>
        /// Gets or sets the Children
        /// </summary>
        [JsonPropertyName("children")]
        public List<long>? Children { get { return this.ChildrenOption; } set { this.ChildrenOption = new Option<List<long>>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="Category" />
    /// </summary>
    public class CategoryJsonConverter : JsonConverter<Category>
    {
        /// <summary>
        /// The method called to deserialize the payload into an instance of Category
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        public override Category Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The reader starts on the opening token. Its depth decides which end token closes
            // this value and which property names belong to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is also accepted, and in that case the loop ends at the matching
            // EndArray.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Option tracks presence apart from the value, so a missing key and a key holding null
            // can be told apart in the checks below.
            Option<long?> id = default;
            Option<string> name = default;
            Option<bool?> isCustom = default;
            Option<long?> parentId = default;
            Option<string?> parentName = default;
            Option<List<long>> children = default;

            while (utf8JsonReader.Read())
            {
                // Stopping on the end token at the starting depth leaves the reader on it, as a
                // JsonConverter must.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names one level below the start are read. Names inside nested values of
                // unknown keys are deeper and are skipped. A repeated key overwrites the earlier
                // value, so the last one wins.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null id leaves the option unset, so it fails below as missing
                            // rather than as null. A non-number token makes GetInt64 throw
                            // InvalidOperationException.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "name":
                            // There is no null-token check here. A JSON null gives a set option
                            // holding null, which the not-nullable check below rejects.
                            name = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "isCustom":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isCustom = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "parentId":
                            // An explicit null parentId is treated like an absent one, so it is
                            // not written back when serialised.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                parentId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "parentName":
                            parentName = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "children":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                children = new Option<List<long>>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Required checks run first, so an absent key reports ArgumentException before any
            // null check runs.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class Category.", nameof(id));

            if (!name.IsSet)
                throw new ArgumentException("Property is required for class Category.", nameof(name));

            if (!isCustom.IsSet)
                throw new ArgumentException("Property is required for class Category.", nameof(isCustom));

            // These checks reject a key that was present with a null value. For id, isCustom,
            // parentId and children a null token leaves the option unset, so only name and
            // parentName can reach them.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Category.");

            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class Category.");

            if (isCustom.IsSet && isCustom.Value == null)
                throw new ArgumentNullException(nameof(isCustom), "Property is not nullable for class Category.");

            if (parentId.IsSet && parentId.Value == null)
                throw new ArgumentNullException(nameof(parentId), "Property is not nullable for class Category.");

            if (parentName.IsSet && parentName.Value == null)
                throw new ArgumentNullException(nameof(parentName), "Property is not nullable for class Category.");

            if (children.IsSet && children.Value == null)
                throw new ArgumentNullException(nameof(children), "Property is not nullable for class Category.");

            // The optional Option wrappers are passed through unchanged, so presence carries into
            // the instance.
            return new Category(id.Value!.Value!, name.Value!, isCustom.Value!.Value!, parentId, parentName, children);
        }

        /// <summary>
        /// The method called to serialize the payload
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="category"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Category category, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, category, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The method called to serialize the Category properties into the payload
        /// </summary>
        /// <param name="category"></param>
        /// <param name="writer"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Category category, JsonSerializerOptions jsonSerializerOptions)
        {
            // Name can hold null at runtime despite its type. The write then fails with
            // ArgumentNullException before any property is written.
            if (category.Name == null)
                throw new ArgumentNullException(nameof(category.Name), "Property is required for class Category.");

            // An option set to null, for example through the ParentName setter, is rejected rather
            // than written as JSON null.
            if (category.ParentNameOption.IsSet && category.ParentName == null)
                throw new ArgumentNullException(nameof(category.ParentName), "Property is required for class Category.");

            if (category.ChildrenOption.IsSet && category.Children == null)
                throw new ArgumentNullException(nameof(category.Children), "Property is required for class Category.");

            // id, name and isCustom are always written. The optional fields below are written only
            // when their options are set.
            writer.WriteNumber("id", category.Id);

            writer.WriteString("name", category.Name);

            writer.WriteBoolean("isCustom", category.IsCustom);

            if (category.ParentIdOption.IsSet && category.ParentIdOption.Value != null)
                writer.WriteNumber("parentId", category.ParentIdOption!.Value!.Value);

            if (category.ParentNameOption.IsSet)
                writer.WriteString("parentName", category.ParentName);

            if (category.ChildrenOption.IsSet)
            {
                writer.WritePropertyName("children");
                // Passing the caller's options lets any list converter registered there apply.
                JsonSerializer.Serialize(writer, category.Children, jsonSerializerOptions);
            }
        }
    }
}
