/*
 * Turns JSON into PageableCategoryList and back. Read loops over the tokens of the object it
 * starts on and deserializes the categories and paging values into local Options when their keys
 * appear at the top level of that object. It throws when either is missing or null after the loop.
 * Write and WriteProperties produce the mirror image: after refusing nulls, they write an object
 * holding the two members in a fixed order.
 */
using io.zaldatec.common.Model;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="PageableCategoryList" />
    /// </summary>
    public class PageableCategoryListJsonConverter : JsonConverter<PageableCategoryList>
    {
        /// <summary>
        /// Deserializes json to <see cref="PageableCategoryList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PageableCategoryList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the starting depth: the closing token at this depth ends the read, and keys
            // at this depth plus one are members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than '{' or '[' at the start is a JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Unset Options record that a member has not appeared; they become set only when a
            // non-null value is deserialized.
            io.zaldatec.common.Client.Option<List<Category>?> categories = default;
            io.zaldatec.common.Client.Option<Paging?> paging = default;

            while (utf8JsonReader.Read())
            {
                // Stopping only at the same depth keeps nested objects, such as an unknown
                // member's object value, from ending the scan early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves off the key so the value token is current for the null test and for
                    // Deserialize.
                    utf8JsonReader.Read();

                    // Keys must match exactly, so "Categories" or "CATEGORIES" is ignored and the
                    // member counts as missing.
                    switch (propertyName)
                    {
                        case "categories":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // The same options are passed on, so any converter registered for
                            // Category applies to each element.
                            categories = new io.zaldatec.common.Client.Option<List<Category>?>(JsonSerializer.Deserialize<List<Category>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            paging = new io.zaldatec.common.Client.Option<Paging?>(JsonSerializer.Deserialize<Paging?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // For example, {"categories":[],"paging":null} gets past the categories check and then
            // fails here, because the null paging was never set.
            if (!categories.IsSet)
                throw new ArgumentException("Property is required for class PageableCategoryList.", nameof(categories));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableCategoryList.", nameof(paging));


            // A set Option holding null means the deserializer returned null for a present value;
            // it is rejected with ArgumentNullException.
            if (categories.IsSet && categories.Value == null)
                throw new ArgumentNullException(nameof(categories), "Property is not nullable for class PageableCategoryList.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableCategoryList.");


            return new PageableCategoryList(categories.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableCategoryList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableCategoryList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PageableCategoryList pageableCategoryList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, pageableCategoryList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableCategoryList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableCategoryList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PageableCategoryList pageableCategoryList, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks come before any member output, so when called from Write, a null member
            // throws after only the opening brace has been emitted.
            if (pageableCategoryList.Categories == null)
                throw new ArgumentNullException(nameof(pageableCategoryList.Categories), "Property is required for class PageableCategoryList.");

            if (pageableCategoryList.Paging == null)
                throw new ArgumentNullException(nameof(pageableCategoryList.Paging), "Property is required for class PageableCategoryList.");

            // An empty list is written as [] and passes, since only null is refused.
            writer.WritePropertyName("categories");
            JsonSerializer.Serialize(writer, pageableCategoryList.Categories, jsonSerializerOptions);

            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableCategoryList.Paging, jsonSerializerOptions);
        }
    }
}
