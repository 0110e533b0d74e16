/*
 * Models a task as an id, a creation time, a type, a status and a payload, and converts it to and
 * from a JSON object with those five keys. Read walks one object's top-level properties. It reads
 * id as a string, hands createdAt and payload to JsonSerializer, and maps the type and status
 * strings through their value converters. It throws if any key is missing or null. Write reverses
 * this, sending type and status back through the same value converters as strings, so a written
 * Task can be read back.
 */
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
    /// A task
    /// </summary>
    [JsonConverter(typeof(TaskJsonConverter))]
    public class Task : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Task" /> class.
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="createdAt">createdAt</param>
        /// <param name="type">type</param>
        /// <param name="status">status</param>
        /// <param name="payload">payload</param>
        [JsonConstructor]
        public Task(string id, DateTime createdAt, TaskType type, TaskStatus status, TaskPayload payload)
        {
            // Values are stored as given. CreatedAt, Type and Status are value types and cannot be
            // null; Id and Payload can be.
            Id = id;
            CreatedAt = createdAt;
            Type = type;
            Status = status;
            Payload = payload;
        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets CreatedAt
        /// </summary>
        [JsonPropertyName("createdAt")]
        public DateTime CreatedAt { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [JsonPropertyName("type")]
        public TaskType Type { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public TaskStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Payload
        /// </summary>
        [JsonPropertyName("payload")]
        public TaskPayload Payload { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Task {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // Formats CreatedAt with DateTime.ToString under the current culture, not in the JSON
            // format.
            sb.Append("  CreatedAt: ").Append(CreatedAt).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Payload: ").Append(Payload).Append("\n");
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
            // Yields nothing, so validation through IValidatableObject never reports errors.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="Task" />
    /// </summary>
    public class TaskJsonConverter : JsonConverter<Task>
    {
        /// <summary>
        /// Deserializes json to <see cref="Task" />
        /// </summary>
        public override Task Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Fields of a top-level object are one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All five start unset. Each one must be seen with a non-null value before a Task can
            // be built.
            Option<string?> id = default;
            Option<DateTime?> createdAt = default;
            Option<TaskType?> type = default;
            Option<TaskStatus?> status = default;
            Option<TaskPayload?> payload = default;

            while (utf8JsonReader.Read())
            {
                // The depth match stops a nested payload's closing brace from ending the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys inside the payload are deeper than one level, so they are never mistaken
                // for Task fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null sets the option to null and ends in
                            // ArgumentNullException. A non-string token makes GetString throw
                            // InvalidOperationException.
                            id = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "createdAt":
                            // A JSON null leaves createdAt unset, so it is reported as missing.
                            // Otherwise the serializer parses the value with the passed options,
                            // so any DateTime converter there applies.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                createdAt = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "type":
                            // Type and status must be JSON strings: GetString throws
                            // InvalidOperationException on a number. A JSON null gives null here
                            // and leaves the option unset.
                            string? typeRawValue = utf8JsonReader.GetString();
                            if (typeRawValue != null)
                                type = new Option<TaskType?>(TaskTypeValueConverter.FromStringOrDefault(typeRawValue));
                            break;
                        case "status":
                            string? statusRawValue = utf8JsonReader.GetString();
                            if (statusRawValue != null)
                                status = new Option<TaskStatus?>(TaskStatusValueConverter.FromStringOrDefault(statusRawValue));
                            break;
                        case "payload":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                payload = new Option<TaskPayload?>(JsonSerializer.Deserialize<TaskPayload>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks run in declaration order, so the first missing key among id,
            // createdAt, type, status and payload is the one reported, with ArgumentException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class Task.", nameof(id));

            if (!createdAt.IsSet)
                throw new ArgumentException("Property is required for class Task.", nameof(createdAt));

            if (!type.IsSet)
                throw new ArgumentException("Property is required for class Task.", nameof(type));

            if (!status.IsSet)
                throw new ArgumentException("Property is required for class Task.", nameof(status));

            if (!payload.IsSet)
                throw new ArgumentException("Property is required for class Task.", nameof(payload));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Task.");

            if (createdAt.IsSet && createdAt.Value == null)
                throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class Task.");

            // Catches a value converter result of null for a type string that was present.
            if (type.IsSet && type.Value == null)
                throw new ArgumentNullException(nameof(type), "Property is not nullable for class Task.");

            if (status.IsSet && status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class Task.");

            if (payload.IsSet && payload.Value == null)
                throw new ArgumentNullException(nameof(payload), "Property is not nullable for class Task.");

            // The value types are unwrapped from their nullables. The checks above guarantee that
            // each one holds a value.
            return new Task(id.Value!, createdAt.Value!.Value, type.Value!.Value, status.Value!.Value, payload.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="Task" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Task task, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, task, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Task" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Task task, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only Id and Payload need a null check, because the other three properties are value
            // types.
            if (task.Id == null)
                throw new ArgumentNullException(nameof(task.Id), "Property is required for class Task.");

            if (task.Payload == null)
                throw new ArgumentNullException(nameof(task.Payload), "Property is required for class Task.");

            writer.WriteString("id", task.Id);
            writer.WritePropertyName("createdAt");
            // Written through the serializer so that the same options control the date format on
            // output and on Read.
            JsonSerializer.Serialize(writer, task.CreatedAt, jsonSerializerOptions);
            // Type and status are written as strings from the value converters, which is the form
            // Read expects.
            writer.WriteString("type", TaskTypeValueConverter.ToJsonValue(task.Type));
            writer.WriteString("status", TaskStatusValueConverter.ToJsonValue(task.Status));
            writer.WritePropertyName("payload");
            // The payload is serialized with the passed options, so its own converter and any
            // converters in the options apply.
            JsonSerializer.Serialize(writer, task.Payload, jsonSerializerOptions);
        }
    }
}
