#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// EditCategoryParams
    /// </summary>
    [JsonConverter(typeof(EditCategoryParamsJsonConverter))]
    public class EditCategoryParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditCategoryParams" /> class.
        /// </summary>
        [JsonConstructor]
        public EditCategoryParams()
        {
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="EditCategoryParams" />
    /// </summary>
    public class EditCategoryParamsJsonConverter : JsonConverter<EditCategoryParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="EditCategoryParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override EditCategoryParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;
            }

            return new EditCategoryParams();
        }

        /// <summary>
        /// Serializes a <see cref="EditCategoryParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="editCategoryParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, EditCategoryParams editCategoryParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, editCategoryParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="EditCategoryParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="editCategoryParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, EditCategoryParams editCategoryParams, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
