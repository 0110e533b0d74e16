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
    /// IbanRulesParams
    /// </summary>
    [JsonConverter(typeof(IbanRulesParamsJsonConverter))]
    public class IbanRulesParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IbanRulesParams" /> class.
        /// </summary>
        [JsonConstructor]
        public IbanRulesParams()
        {
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IbanRulesParams" />
    /// </summary>
    public class IbanRulesParamsJsonConverter : JsonConverter<IbanRulesParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="IbanRulesParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override IbanRulesParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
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

            return new IbanRulesParams();
        }

        /// <summary>
        /// Serializes a <see cref="IbanRulesParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanRulesParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IbanRulesParams ibanRulesParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, ibanRulesParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IbanRulesParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanRulesParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, IbanRulesParams ibanRulesParams, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
