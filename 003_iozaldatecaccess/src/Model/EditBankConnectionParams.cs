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
    /// EditBankConnectionParams
    /// </summary>
    [JsonConverter(typeof(EditBankConnectionParamsJsonConverter))]
    public class EditBankConnectionParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditBankConnectionParams" /> class.
        /// </summary>
        [JsonConstructor]
        public EditBankConnectionParams()
        {
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="EditBankConnectionParams" />
    /// </summary>
    public class EditBankConnectionParamsJsonConverter : JsonConverter<EditBankConnectionParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="EditBankConnectionParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override EditBankConnectionParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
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

            return new EditBankConnectionParams();
        }

        /// <summary>
        /// Serializes a <see cref="EditBankConnectionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="editBankConnectionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, EditBankConnectionParams editBankConnectionParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, editBankConnectionParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="EditBankConnectionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="editBankConnectionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, EditBankConnectionParams editBankConnectionParams, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
