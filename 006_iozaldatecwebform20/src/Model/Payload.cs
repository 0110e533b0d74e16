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
    /// The payload of a web form
    /// </summary>
    [JsonConverter(typeof(PayloadJsonConverter))]
    public class Payload : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Payload" /> class.
        /// </summary>
        /// <param name="bankConnectionId">bankConnectionId</param>
        /// <param name="paymentId">paymentId</param>
        /// <param name="standingOrderId">standingOrderId</param>
        /// <param name="errorCode">errorCode</param>
        /// <param name="errorMessage">errorMessage</param>
        [JsonConstructor]
        public Payload(Option<long?> bankConnectionId = default, Option<long?> paymentId = default, Option<long?> standingOrderId = default, Option<ErrorCodeEnum?> errorCode = default, Option<string?> errorMessage = default)
        {
            BankConnectionIdOption = bankConnectionId;
            PaymentIdOption = paymentId;
            StandingOrderIdOption = standingOrderId;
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
        /// Used to track the state of BankConnectionId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> BankConnectionIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets BankConnectionId
        /// </summary>
        [JsonPropertyName("bankConnectionId")]
        public long? BankConnectionId { get { return this.BankConnectionIdOption; } set { this.BankConnectionIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Used to track the state of PaymentId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> PaymentIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets PaymentId
        /// </summary>
        [JsonPropertyName("paymentId")]
        public long? PaymentId { get { return this.PaymentIdOption; } set { this.PaymentIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Used to track the state of StandingOrderId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> StandingOrderIdOption { get; private set; }

        /// <summary>
        /// Gets or Sets StandingOrderId
        /// </summary>
        [JsonPropertyName("standingOrderId")]
        public long? StandingOrderId { get { return this.StandingOrderIdOption; } set { this.StandingOrderIdOption = new Option<long?>(value); } }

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
            sb.Append("class Payload {\n");
            sb.Append("  BankConnectionId: ").Append(BankConnectionId).Append("\n");
            sb.Append("  PaymentId: ").Append(PaymentId).Append("\n");
            sb.Append("  StandingOrderId: ").Append(StandingOrderId).Append("\n");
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
    /// A Json converter for type <see cref="Payload" />
    /// </summary>
    public class PayloadJsonConverter : JsonConverter<Payload>
    {
        /// <summary>
        /// Deserializes json to <see cref="Payload" />
        /// </summary>
        public override Payload Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<long?> bankConnectionId = default;
            Option<long?> paymentId = default;
            Option<long?> standingOrderId = default;
            Option<Payload.ErrorCodeEnum?> errorCode = default;
            Option<string?> errorMessage = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "bankConnectionId":
                            bankConnectionId = new Option<long?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt64());
                            break;
                        case "paymentId":
                            paymentId = new Option<long?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt64());
                            break;
                        case "standingOrderId":
                            standingOrderId = new Option<long?>(utf8JsonReader.TokenType == JsonTokenType.Null ? null : utf8JsonReader.GetInt64());
                            break;
                        case "errorCode":
                            string? errorCodeRawValue = utf8JsonReader.GetString();
                            if (errorCodeRawValue != null)
                                errorCode = new Option<Payload.ErrorCodeEnum?>(Payload.ErrorCodeEnumFromStringOrDefault(errorCodeRawValue));
                            break;
                        case "errorMessage":
                            errorMessage = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        default:
                            break;
                    }
                }
            }

            return new Payload(bankConnectionId, paymentId, standingOrderId, errorCode, errorMessage);
        }

        /// <summary>
        /// Serializes a <see cref="Payload" />
        /// </summary>
        public override void Write(Utf8JsonWriter writer, Payload payload, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, payload, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Payload" />
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, Payload payload, JsonSerializerOptions jsonSerializerOptions)
        {

            if (payload.BankConnectionIdOption.IsSet)
                if (payload.BankConnectionIdOption.Value != null)
                    writer.WriteNumber("bankConnectionId", payload.BankConnectionIdOption.Value.Value);
                else
                    writer.WriteNull("bankConnectionId");

            if (payload.PaymentIdOption.IsSet)
                if (payload.PaymentIdOption.Value != null)
                    writer.WriteNumber("paymentId", payload.PaymentIdOption.Value.Value);
                else
                    writer.WriteNull("paymentId");

            if (payload.StandingOrderIdOption.IsSet)
                if (payload.StandingOrderIdOption.Value != null)
                    writer.WriteNumber("standingOrderId", payload.StandingOrderIdOption.Value.Value);
                else
                    writer.WriteNull("standingOrderId");

            if (payload.ErrorCodeOption.IsSet)
                if (payload.ErrorCodeOption.Value != null)
                    writer.WriteString("errorCode", Payload.ErrorCodeEnumToJsonValue(payload.ErrorCode));
                else
                    writer.WriteNull("errorCode");

            if (payload.ErrorMessageOption.IsSet)
                if (payload.ErrorMessageOption.Value != null)
                    writer.WriteString("errorMessage", payload.ErrorMessage);
                else
                    writer.WriteNull("errorMessage");
        }
    }
}
