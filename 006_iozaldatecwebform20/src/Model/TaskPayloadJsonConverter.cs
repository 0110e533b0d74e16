using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// The payload of a task
    /// </summary>
    [JsonConverter(typeof(TaskPayloadJsonConverter))]
    public class TaskPayload : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaskPayload" /> class.
        /// </summary>
        /// <param name="bankConnectionId">bankConnectionId</param>
        /// <param name="webForm">webForm</param>
        /// <param name="errorCode">errorCode</param>
        /// <param name="errorMessage">errorMessage</param>
        [JsonConstructor]
        public TaskPayload(long bankConnectionId, Option<WebFormInfo?> webForm = default, Option<ErrorCodeEnum?> errorCode = default, Option<string?> errorMessage = default)
        {
            BankConnectionId = bankConnectionId;
            WebFormOption = webForm;
            ErrorCodeOption = errorCode;
            ErrorMessageOption = errorMessage;
        }

        /// <summary>
        /// Defines ErrorCode; no code is known to this client, so every value reads as null.
        /// </summary>
        public enum ErrorCodeEnum
        {
        }

        /// <summary>
        /// Returns a <see cref="ErrorCodeEnum"/>, or null if the value is unknown
        /// </summary>
        /// <param name="value">The json value to convert.</param>
        public static ErrorCodeEnum? ErrorCodeEnumFromStringOrDefault(string value)
        {
            return null;
        }

        /// <summary>
        /// Converts <see cref="ErrorCodeEnum"/> to the json value
        /// </summary>
        /// <param name="value">The <see cref="ErrorCodeEnum"/> to convert.</param>
        public static string? ErrorCodeEnumToJsonValue(ErrorCodeEnum? value)
        {
            if (value == null)
                return null;

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets BankConnectionId
        /// </summary>
        [JsonPropertyName("bankConnectionId")]
        public long BankConnectionId { get; set; }

        /// <summary>
        /// Used to track the state of WebForm
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<WebFormInfo?> WebFormOption { get; private set; }

        /// <summary>
        /// Gets or Sets WebForm
        /// </summary>
        [JsonPropertyName("webForm")]
        public WebFormInfo? WebForm { get { return this.WebFormOption; } set { this.WebFormOption = new Option<WebFormInfo?>(value); } }

        /// <summary>
        /// Used to track the state of ErrorCode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<ErrorCodeEnum?> ErrorCodeOption { get; private set; }

        /// <summary>
        /// Gets or Sets ErrorCode
        /// </summary>
        [JsonPropertyName("errorCode")]
        public ErrorCodeEnum? ErrorCode { get { return this.ErrorCodeOption; } set { this.ErrorCodeOption = new Option<ErrorCodeEnum?>(value); } }

        /// <summary>
        /// Used to track the state of ErrorMessage
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ErrorMessageOption { get; private set; }

        /// <summary>
        /// Gets or Sets ErrorMessage
        /// </summary>
        [JsonPropertyName("errorMessage")]
        public string? ErrorMessage { get { return this.ErrorMessageOption; } set { this.ErrorMessageOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class TaskPayload {\n");
            sb.Append("  BankConnectionId: ").Append(BankConnectionId).Append("\n");
            sb.Append("  WebForm: ").Append(WebForm).Append("\n");
            sb.Append("  ErrorCode: ").Append(ErrorCode).Append("\n");
            sb.Append("  ErrorMessage: ").Append(ErrorMessage).Append("\n");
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
    /// A Json Converter for the <see cref="TaskPayload" /> type.
    /// </summary>
    public class TaskPayloadJsonConverter : JsonConverter<TaskPayload>
    {
        /// <summary>
        /// Deserializes json to <see cref="TaskPayload" />
        /// </summary>
        public override TaskPayload Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth at the opening token marks where this object ends, so nested objects with
            // their own closing tokens do not stop the loop early.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array can start a payload; any other token fails the read at once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> bankConnectionId = default;
            Option<WebFormInfo?> webForm = default;
            Option<TaskPayload.ErrorCodeEnum?> errorCode = default;
            Option<string?> errorMessage = default;

            while (utf8JsonReader.Read())
            {
                // The loop stops at the closing token matching the opening one, which leaves the
                // reader on that token as the serializer expects.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the start are read; names inside nested
                // values such as webForm are skipped here.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves the reader from the property name onto its value before the switch
                    // inspects it.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "bankConnectionId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankConnectionId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "webForm":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                webForm = new Option<WebFormInfo?>(System.Text.Json.JsonSerializer.Deserialize<WebFormInfo?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "errorCode":
                            // A JSON null yields a null string here, which leaves errorCode unset
                            // rather than set to null.
                            string? errorCodeRawValue = utf8JsonReader.GetString();
                            if (errorCodeRawValue == null)
                                break;
                            // Unknown codes map through the OrDefault parser, so an unrecognised
                            // code does not fail the read.
                            errorCode = new Option<TaskPayload.ErrorCodeEnum?>(TaskPayload.ErrorCodeEnumFromStringOrDefault(errorCodeRawValue));
                            break;
                        case "errorMessage":
                            errorMessage = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are ignored, so newer server fields do not break
                        // reading.
                        default:
                            break;
                    }
                }
            }

            // bankConnectionId is the only required field; a payload without it is rejected.
            if (!bankConnectionId.IsSet)
                throw new ArgumentException("Property is required for class TaskPayload.", nameof(bankConnectionId));

            // An explicit null for bankConnectionId never sets the option, so the missing-property
            // check above also covers that case.
            if (bankConnectionId.IsSet && bankConnectionId.Value == null)
                throw new ArgumentNullException(nameof(bankConnectionId), "Property is not nullable for class TaskPayload.");

            return new TaskPayload(bankConnectionId.Value.Value, webForm, errorCode, errorMessage);
        }

        /// <summary>
        /// Serializes a <see cref="TaskPayload" /> using default (de)serialization logic.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, TaskPayload taskPayload, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, taskPayload, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of a <see cref="TaskPayload" /> using a provided Utf8JsonWriter.
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, TaskPayload taskPayload, JsonSerializerOptions jsonSerializerOptions)
        {
            // bankConnectionId is always written because the model holds it as a plain long.
            writer.WriteNumber("bankConnectionId", taskPayload.BankConnectionId);
            // Each optional field is written only when set, and an explicit null is kept as null,
            // so unset and null stay distinct on round trips.
            if (taskPayload.WebFormOption.IsSet)
            {
                if (taskPayload.WebFormOption.Value != null)
                {
                    writer.WritePropertyName("webForm");
                    System.Text.Json.JsonSerializer.Serialize(writer, taskPayload.WebForm, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("webForm");
            }
            if (taskPayload.ErrorCodeOption.IsSet)
            {
                // A set but null error code is written as a JSON null.
                var errorCodeRawValue = taskPayload.ErrorCodeOption.Value != null
                    ? TaskPayload.ErrorCodeEnumToJsonValue(taskPayload.ErrorCodeOption.Value.Value)
                    : null;
                if (errorCodeRawValue != null)
                    writer.WriteString("errorCode", errorCodeRawValue);
                else
                    writer.WriteNull("errorCode");
            }
            if (taskPayload.ErrorMessageOption.IsSet)
            {
                if (taskPayload.ErrorMessageOption.Value != null)
                    writer.WriteString("errorMessage", taskPayload.ErrorMessage);
                else
                    writer.WriteNull("errorMessage");
            }
        }
    }
}
