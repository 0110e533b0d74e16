using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// The converter attribute makes this enum read and write the upper snake case strings rather
    /// than its numbers.
    /// </summary>
    [JsonConverter(typeof(TaskStatusJsonConverter))]
    public enum TaskStatus
    {
        /// <summary>
        /// Enum NOTYETSTARTED for value: NOT_YET_STARTED
        /// </summary>
        [EnumMember(Value = "NOT_YET_STARTED")]
        NOTYETSTARTED = 1,

        /// <summary>
        /// Enum INPROGRESS for value: IN_PROGRESS
        /// </summary>
        [EnumMember(Value = "IN_PROGRESS")]
        INPROGRESS = 2,

        /// <summary>
        /// Enum WEBFORMREQUIRED for value: WEB_FORM_REQUIRED
        /// </summary>
        [EnumMember(Value = "WEB_FORM_REQUIRED")]
        WEBFORMREQUIRED = 3,

        /// <summary>
        /// Enum COMPLETED for value: COMPLETED
        /// </summary>
        [EnumMember(Value = "COMPLETED")]
        COMPLETED = 4,

        /// <summary>
        /// Enum COMPLETEDWITHERROR for value: COMPLETED_WITH_ERROR
        /// </summary>
        [EnumMember(Value = "COMPLETED_WITH_ERROR")]
        COMPLETEDWITHERROR = 5
    }

    /// <summary>
    /// Converts <see cref="TaskStatus"/> to and from the JSON value
    /// </summary>
    public static class TaskStatusValueConverter
    {
        /// <summary>
        /// Parses a given value to <see cref="TaskStatus"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static TaskStatus FromString(string value)
        {
            // Matching is exact and case sensitive; "completed" is not accepted.
            if (value.Equals("NOT_YET_STARTED"))
                return TaskStatus.NOTYETSTARTED;

            if (value.Equals("IN_PROGRESS"))
                return TaskStatus.INPROGRESS;

            if (value.Equals("WEB_FORM_REQUIRED"))
                return TaskStatus.WEBFORMREQUIRED;

            if (value.Equals("COMPLETED"))
                return TaskStatus.COMPLETED;

            if (value.Equals("COMPLETED_WITH_ERROR"))
                return TaskStatus.COMPLETEDWITHERROR;

            // Unknown values throw here, while FromStringOrDefault below returns null for the same
            // input.
            throw new NotImplementedException($"Could not convert value to type TaskStatus: '{value}'");
        }

        /// <summary>
        /// Parses a given value to <see cref="TaskStatus"/>?
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static TaskStatus? FromStringOrDefault(string value)
        {
            if (value.Equals("NOT_YET_STARTED"))
                return TaskStatus.NOTYETSTARTED;

            if (value.Equals("IN_PROGRESS"))
                return TaskStatus.INPROGRESS;

            if (value.Equals("WEB_FORM_REQUIRED"))
                return TaskStatus.WEBFORMREQUIRED;

            if (value.Equals("COMPLETED"))
                return TaskStatus.COMPLETED;

            if (value.Equals("COMPLETED_WITH_ERROR"))
                return TaskStatus.COMPLETEDWITHERROR;

            // Callers get null for any unrecognised status and decide themselves whether to fail.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="TaskStatus"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string ToJsonValue(TaskStatus value)
        {
            if (value == TaskStatus.NOTYETSTARTED)
                return "NOT_YET_STARTED";

            if (value == TaskStatus.INPROGRESS)
                return "IN_PROGRESS";

            if (value == TaskStatus.WEBFORMREQUIRED)
                return "WEB_FORM_REQUIRED";

            if (value == TaskStatus.COMPLETED)
                return "COMPLETED";

            if (value == TaskStatus.COMPLETEDWITHERROR)
                return "COMPLETED_WITH_ERROR";

            // Only reached for a cast number outside 1 to 5.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="TaskStatus"/>
    /// </summary>
    public class TaskStatusJsonConverter : JsonConverter<TaskStatus>
    {
        /// <summary>
        /// Returns a <see cref="TaskStatus"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override TaskStatus Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // GetString throws if the token is not a string or null.
            var rawValue = reader.GetString();

            TaskStatus? result = rawValue == null
                ? null
                : TaskStatusValueConverter.FromStringOrDefault(rawValue);

            // Both a JSON null and an unknown status end in a JsonException, since the
            // non-nullable type has no value for either.
            if (result != null)
                return result.Value;

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="TaskStatus"/> as a json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="taskStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, TaskStatus taskStatus, JsonSerializerOptions options)
        {
            writer.WriteStringValue(TaskStatusValueConverter.ToJsonValue(taskStatus));
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="TaskStatus"/>?
    /// </summary>
    public class TaskStatusNullableJsonConverter : JsonConverter<TaskStatus?>
    {
        /// <summary>
        /// Returns a <see cref="TaskStatus"/>? from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override TaskStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            var rawValue = reader.GetString();

            TaskStatus? result = rawValue == null
                ? null
                : TaskStatusValueConverter.FromStringOrDefault(rawValue);

            // Even this nullable converter rejects a JSON null instead of returning null.
            if (result != null)
                return new TaskStatus?(result.Value);

            throw new JsonException();
        }

        /// <summary>
        /// Writes the <see cref="TaskStatus"/>? as a json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="taskStatus"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, TaskStatus? taskStatus, JsonSerializerOptions options)
        {
            // A missing value is written as the string "null", not a JSON null token.
            writer.WriteStringValue(taskStatus.HasValue ? TaskStatusValueConverter.ToJsonValue(taskStatus.Value) : "null");
        }
    }
}
