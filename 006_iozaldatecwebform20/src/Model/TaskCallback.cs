using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A task callback
    /// </summary>
    [JsonConverter(typeof(TaskCallbackJsonConverter))]
    public class TaskCallback : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskCallback" /> class.
        /// </summary>
        [JsonConstructor]
        public TaskCallback()
        {
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class TaskCallback {\n");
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
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="TaskCallback" />
    /// </summary>
    public class TaskCallbackJsonConverter : JsonConverter<TaskCallback>
    {
        /// <summary>
        /// Deserializes json to <see cref="TaskCallback" />
        /// </summary>
        public override TaskCallback Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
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

            return new TaskCallback();
        }

        /// <summary>
        /// Serializes a <see cref="TaskCallback" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TaskCallback taskCallback, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, taskCallback, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="TaskCallback" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, TaskCallback taskCallback, JsonSerializerOptions jsonSerializerOptions)
        {
        }
    }
}
