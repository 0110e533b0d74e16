using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// The only type is BANK_CONNECTION_UPDATE, so any other string fails to read through the
    /// converter.
    /// </summary>
    [JsonConverter(typeof(TaskTypeJsonConverter))]
    public enum TaskType
    {
        /// <summary>
        /// Enum BANKCONNECTIONUPDATE for value: BANK_CONNECTION_UPDATE
        /// </summary>
        [EnumMember(Value = "BANK_CONNECTION_UPDATE")]
        BANKCONNECTIONUPDATE = 1
    }

    /// <summary>
    /// Converts <see cref="TaskType"/> to and from the JSON value
    /// </summary>
    public static class TaskTypeValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="TaskType"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static TaskType FromString(string value)
        {
            // Exact, case sensitive comparison against the single known value.
            if (value.Equals("BANK_CONNECTION_UPDATE"))
                return TaskType.BANKCONNECTIONUPDATE;

            // Unknown values throw, unlike FromStringOrDefault, which returns null.
            throw new NotImplementedException($"Could not convert value to type TaskType: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="TaskType"/>?
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static TaskType? FromStringOrDefault(string value)
        {
            if (value.Equals("BANK_CONNECTION_UPDATE"))
                return TaskType.BANKCONNECTIONUPDATE;

            return null;
        }

        /// <summary>
        /// Converts the <see cref="TaskType"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(TaskType value)
        {
            if (value == TaskType.BANKCONNECTIONUPDATE)
                return "BANK_CONNECTION_UPDATE";

            // Only reached for an integer cast to TaskType other than 1.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="TaskType"/>
    /// </summary>
    public class TaskTypeJsonConverter : JsonConverter<TaskType>
    {
        /// <summary>
        /// Returns a <see cref="TaskType"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override TaskType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws if the current token is not a string or null.
            var rawValue = reader.GetString();

            TaskType? result = rawValue == null
                ? null
                : TaskTypeValueConverter.FromStringOrDefault(rawValue);

            // A JSON null and an unknown type both end in a JsonException.
            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="TaskType"/> as a json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="taskType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, TaskType taskType, JsonSerializerOptions options)
        {
            writer.WriteStringValue(TaskTypeValueConverter.ToJsonValue(taskType));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="TaskType"/>?
    /// </summary>
    public class TaskTypeNullableJsonConverter : JsonConverter<TaskType?>
    {
        /// <summary>
        /// Returns a <see cref="TaskType"/>? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override TaskType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var rawValue = reader.GetString();

            TaskType? result = rawValue == null
                ? null
                : TaskTypeValueConverter.FromStringOrDefault(rawValue);

            // Even this nullable converter rejects a JSON null instead of returning null.
            if (result != null)
                return new TaskType?(result.Value);

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="TaskType"/>? as a json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="taskType"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, TaskType? taskType, JsonSerializerOptions options)
        {
            // A missing value is written as the string "null", not a JSON null token.
            writer.WriteStringValue(taskType.HasValue ? TaskTypeValueConverter.ToJsonValue(taskType.Value) : "null");
        }
    }
}
