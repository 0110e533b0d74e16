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
    /// LabelParams
    /// </summary>
    [JsonConverter(typeof(LabelParamsJsonConverter))]
    public class LabelParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelParams" /> class.
        /// </summary>
        [JsonConstructor]
        public LabelParams()
        {
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="LabelParams" />
    /// </summary>
    public class LabelParamsJsonConverter : JsonConverter<LabelParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="LabelParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override LabelParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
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

            return new LabelParams();
        }

        /// <summary>
        /// Serializes a <see cref="LabelParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="labelParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, LabelParams labelParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, labelParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="LabelParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="labelParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, LabelParams labelParams, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
