/*
 * Turns JSON into TasksPage objects and back with System.Text.Json, requiring both an items list
 * and a paging object. Read walks the tokens of one object and hands each known property value to
 * JsonSerializer, so the converters of those types do the nested work. It builds the page only
 * after both properties have been found and are non-null. Write opens an object and delegates to
 * WriteProperties, which can also be called on its own to place the two pairs inside an object the
 * caller has already opened.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json Converter for the <see cref="TasksPage" /> type.
    /// </summary>
    public class TasksPageJsonConverter : JsonConverter<TasksPage>
    {
        /// <summary>
        /// Deserializes json to <see cref="TasksPage" />
        /// </summary>
        public override TasksPage Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the closing token of this same depth,
            // and only property names one level deeper belong to the page, so names inside nested
            // values are not taken for its own.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each Option stays at its default until its property is read, which lets the checks
            // after the loop tell a missing property from a present one.
            Option<List<Task>?> items = default;
            Option<Paging?> paging = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to the first token of its value; for items and
                    // paging, Deserialize then consumes the whole value and leaves the reader on
                    // its last token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "items":
                            // A JSON null is skipped, so {"items": null, ...} leaves items unset
                            // and fails below with the ArgumentException for a missing property,
                            // not the one for a null value.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                items = new Option<List<Task>?>(System.Text.Json.JsonSerializer.Deserialize<List<Task>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paging = new Option<Paging?>(System.Text.Json.JsonSerializer.Deserialize<Paging?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown properties are ignored; their nested tokens are passed over by
                        // the loop because their depth never matches.
                        default:
                            break;
                    }
                }
            }

            if (!items.IsSet)
                throw new ArgumentException("Property is required for class TasksPage.", nameof(items));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class TasksPage.", nameof(paging));

            if (items.IsSet && items.Value == null)
                throw new ArgumentNullException(nameof(items), "Property is not nullable for class TasksPage.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class TasksPage.");

            return new TasksPage(items.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="TasksPage" /> using default (de)serialization logic.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TasksPage tasksPage, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, tasksPage, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of a <see cref="TasksPage" /> using a provided Utf8JsonWriter.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, TasksPage tasksPage, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both are checked before either property is written.
            if (tasksPage.Items == null)
                throw new ArgumentNullException(nameof(tasksPage.Items), "Property is required for class TasksPage.");

            if (tasksPage.Paging == null)
                throw new ArgumentNullException(nameof(tasksPage.Paging), "Property is required for class TasksPage.");

            writer.WritePropertyName("items");
            System.Text.Json.JsonSerializer.Serialize(writer, tasksPage.Items, jsonSerializerOptions);
            writer.WritePropertyName("paging");
            System.Text.Json.JsonSerializer.Serialize(writer, tasksPage.Paging, jsonSerializerOptions);
        }
    }
}
