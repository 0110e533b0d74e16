/*
 * Defines the payment-result model that sits in the result property of IdentAndPayResult, along
 * with its System.Text.Json converter. Seven values are required and passed to the constructor as
 * plain values. The date, customer user id and bank number are held in Option properties whose set
 * state records whether they appeared, and the public nullable properties wrap them so that any
 * assignment marks them set. The converter's Read collects top-level properties into Option
 * locals, rejects missing required ones and explicit nulls, then calls the constructor. Write and
 * WriteProperties check first, then emit the required properties in a fixed order and the optional
 * ones only when set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
using io.zaldatec.common;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// IdentAndPayResultModel
    /// </summary>
    public class IdentAndPayResultModel : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentAndPayResultModel" /> class.
        /// </summary>
        /// <param name="accountHolderName">accountHolderName</param>
        /// <param name="requestedAccountIBAN">requestedAccountIBAN</param>
        /// <param name="accountHolderType">accountHolderType</param>
        /// <param name="paymentStatus">paymentStatus</param>
        /// <param name="customerReference">customerReference</param>
        /// <param name="endToEndId">endToEndId</param>
        /// <param name="accountIban">accountIban</param>
        /// <param name="paymentRequestDate">paymentRequestDate</param>
        /// <param name="customerUserId">customerUserId</param>
        /// <param name="bankNumber">bankNumber</param>
        [JsonConstructor]
        public IdentAndPayResultModel(string accountIban, string requestedAccountIBAN, string accountHolderName, AccountHolderTypeEnum accountHolderType, string paymentStatus, string customerReference, string endToEndId, Option<DateTime?> paymentRequestDate = default, Option<string?> customerUserId = default, Option<string?> bankNumber = default) : base()
        {
            // Required values are stored as given. The constructor does not check them for null;
            // Read in the converter does that before calling it.
            AccountIban = accountIban;
            RequestedAccountIBAN = requestedAccountIBAN;
            AccountHolderName = accountHolderName;
            AccountHolderType = accountHolderType;
            PaymentStatus = paymentStatus;
            CustomerReference = customerReference;
            EndToEndId = endToEndId;
            // An optional argument left at default stays unset, so WriteProperties omits it. An
            // Option that holds null marks the property as present with a null value.
            PaymentRequestDateOption = paymentRequestDate;
            CustomerUserIdOption = customerUserId;
            BankNumberOption = bankNumber;
        }

        /// <summary>
        /// Gets or Sets AccountHolderType
        /// </summary>
        [JsonPropertyName("accountHolderType")]
        public AccountHolderTypeEnum AccountHolderType { get; set; }

        /// <summary>
        /// Gets or Sets AccountIban
        /// </summary>
        [JsonPropertyName("accountIban")]
        public string AccountIban { get; set; }

        /// <summary>
        /// Gets or Sets RequestedAccountIBAN
        /// </summary>
        [JsonPropertyName("requestedAccountIBAN")]
        public string RequestedAccountIBAN { get; set; }

        /// <summary>
        /// Gets or Sets AccountHolderName
        /// </summary>
        [JsonPropertyName("accountHolderName")]
        public string AccountHolderName { get; set; }

        /// <summary>
        /// Gets or Sets PaymentStatus
        /// </summary>
        [JsonPropertyName("paymentStatus")]
        public string PaymentStatus { get; set; }

        /// <summary>
        /// Gets or Sets CustomerReference
        /// </summary>
        [JsonPropertyName("customerReference")]
        public string CustomerReference { get; set; }

        /// <summary>
        /// Gets or Sets EndToEndId
        /// </summary>
        [JsonPropertyName("endToEndId")]
        public string EndToEndId { get; set; }

        /// <summary>
        /// Gets or Sets PaymentRequestDate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTime?> PaymentRequestDateOption { get; private set; }
        /// <summary>
        /// Gets or Sets PaymentRequestDate
        /// </summary>
        [JsonPropertyName("paymentRequestDate")]
        public DateTime? PaymentRequestDate { get { return this.PaymentRequestDateOption; } set { this.PaymentRequestDateOption = new Option<DateTime?>(value); } }

        /// <summary>
        /// Gets or Sets CustomerUserId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CustomerUserIdOption { get; private set; }
        /// <summary>
        /// Gets or Sets CustomerUserId
        /// </summary>
        [JsonPropertyName("customerUserId")]
        public string? CustomerUserId { get { return this.CustomerUserIdOption; } set { this.CustomerUserIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Gets or Sets BankNumber
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BankNumberOption { get; private set; }
        /// <summary>
        /// Gets or Sets BankNumber
        /// </summary>
        [JsonPropertyName("bankNumber")]
        public string? BankNumber { get { return this.BankNumberOption; } set { this.BankNumberOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line text with one labelled line per property. A null string appends
            // nothing, so its line shows only the label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IdentAndPayResultModel {\n");
            sb.Append("  AccountIban: ").Append(AccountIban).Append("\n");
            sb.Append("  RequestedAccountIBAN: ").Append(RequestedAccountIBAN).Append("\n");
            sb.Append("  AccountHolderName: ").Append(AccountHolderName).Append("\n");
            sb.Append("  AccountHolderType: ").Append(AccountHolderType).Append("\n");
            sb.Append("  PaymentStatus: ").Append(PaymentStatus).Append("\n");
            sb.Append("  CustomerReference: ").Append(CustomerReference).Append("\n");
            sb.Append("  EndToEndId: ").Append(EndToEndId).Append("\n");
            sb.Append("  PaymentRequestDate: ").Append(PaymentRequestDate).Append("\n");
            sb.Append("  CustomerUserId: ").Append(CustomerUserId).Append("\n");
            sb.Append("  BankNumber: ").Append(BankNumber).Append("\n");
            sb.Append("}\n");
            // The result ends with a newline after the closing brace.
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // RequestedAccountIBAN (string) maxLength
            if (this.RequestedAccountIBAN != null && this.RequestedAccountIBAN.Length > 64)
            {
                // Lengths up to 64 pass, and a 65-character value yields this single result. A
                // null value is not reported here.
                yield return new ValidationResult("Invalid value for RequestedAccountIBAN, length must be less than 64.", new [] { "RequestedAccountIBAN" });
            }

            // RequestedAccountIBAN is the only property this method checks; every other property
            // passes without a result.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="IdentAndPayResultModel" />
    /// </summary>
    public class IdentAndPayResultModelJsonConverter : JsonConverter<IdentAndPayResultModel>
    {
        /// <summary>
        /// This is static, so it is shared by every converter instance and a change affects all
        /// later writes. Only Write uses it; Read parses dates through JsonSerializer and the given
        /// options. The default is the .NET round-trip pattern: seven fraction digits, then K,
        /// which writes "Z" for UTC values, an offset for local ones and nothing for unspecified
        /// ones.
        /// </summary>
        public static string PaymentRequestDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="IdentAndPayResultModel" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns><see cref="IdentAndPayResultModel" /></returns>
        /// <exception cref="JsonException"></exception>
        public override IdentAndPayResultModel Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The matching end token at this depth ends the loop, and
            // property names one level deeper belong to this object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted here; any other token raises
            // JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All locals begin unset, so the checks after the loop can tell an absent property
            // from one given as null.
            Option<string?> optionAccountIban = default;
            Option<string?> optionRequestedAccountIBAN = default;
            Option<string?> optionAccountHolderName = default;
            Option<AccountHolderTypeEnum?> optionAccountHolderType = default;
            Option<string?> optionPaymentStatus = default;
            Option<string?> optionCustomerReference = default;
            Option<string?> optionEndToEndId = default;
            Option<DateTime?> optionPaymentRequestDate = default;
            Option<string?> optionCustomerUserId = default;
            Option<string?> optionBankNumber = default;

            while (utf8JsonReader.Read())
            {
                // Closing tokens of nested values are deeper than currentDepth, so they do not end
                // the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names inside nested values, for example inside an unknown property
                // whose value is an object, are deeper and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances to the value token read by the matching case.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "accountIban":
                            // GetString returns null for a JSON null, which is stored as
                            // set-with-null and rejected after the loop. A number or other
                            // non-string token makes GetString throw InvalidOperationException.
                            optionAccountIban = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "requestedAccountIBAN":
                            optionRequestedAccountIBAN = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "accountHolderName":
                            optionAccountHolderName = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "accountHolderType":
                            string? accountHolderTypeRawValue = utf8JsonReader.GetString();
                            // A null accountHolderType leaves the option unset, and continue
                            // resumes the loop, so the value later fails as missing rather than as
                            // null.
                            if (accountHolderTypeRawValue == null)
                                continue;

                            // The raw string is mapped by FromStringOrDefault, and its result is
                            // stored as is; a null result is caught by the check after the loop.
                            optionAccountHolderType = new Option<AccountHolderTypeEnum?>(AccountHolderTypeEnumValueConverter.FromStringOrDefault(accountHolderTypeRawValue));
                            break;
                        case "paymentStatus":
                            optionPaymentStatus = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "customerReference":
                            optionCustomerReference = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "endToEndId":
                            optionEndToEndId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "paymentRequestDate":
                            // The value is read as a non-nullable DateTime, so the wrapped value
                            // is never null and the later null check for paymentRequestDate cannot
                            // fire from this path. Parsing follows the serializer options, not
                            // PaymentRequestDateFormat.
                            optionPaymentRequestDate = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "customerUserId":
                            // An explicit null is rejected after the loop even though
                            // CustomerUserId is typed string?; only leaving the property out keeps
                            // it unset. bankNumber behaves the same way.
                            optionCustomerUserId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "bankNumber":
                            optionBankNumber = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // All missing-property checks run before any null check. A body without accountIban
            // and with a null bankNumber therefore reports accountIban.
            if (!optionAccountIban.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayResultModel.", "accountIban");

            if (!optionRequestedAccountIBAN.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayResultModel.", "requestedAccountIBAN");

            if (!optionAccountHolderName.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayResultModel.", "accountHolderName");

            // The enum is required like the strings; a JSON null for it also ends up here because
            // of the continue above.
            if (!optionAccountHolderType.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayResultModel.", "accountHolderType");

            if (!optionPaymentStatus.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayResultModel.", "paymentStatus");

            if (!optionCustomerReference.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayResultModel.", "customerReference");

            if (!optionEndToEndId.IsSet)
                throw new ArgumentException("Property is required for class IdentAndPayResultModel.", "endToEndId");

            // Only properties that were present reach these checks, so each one fires only for a
            // JSON null or a null result from a converter.
            if (optionAccountIban.IsSet && optionAccountIban.Value == null)
                throw new ArgumentNullException("accountIban", "Property is not nullable for class IdentAndPayResultModel.");

            if (optionRequestedAccountIBAN.IsSet && optionRequestedAccountIBAN.Value == null)
                throw new ArgumentNullException("requestedAccountIBAN", "Property is not nullable for class IdentAndPayResultModel.");

            if (optionAccountHolderName.IsSet && optionAccountHolderName.Value == null)
                throw new ArgumentNullException("accountHolderName", "Property is not nullable for class IdentAndPayResultModel.");

            if (optionAccountHolderType.IsSet && optionAccountHolderType.Value == null)
                throw new ArgumentNullException("accountHolderType", "Property is not nullable for class IdentAndPayResultModel.");

            if (optionPaymentStatus.IsSet && optionPaymentStatus.Value == null)
                throw new ArgumentNullException("paymentStatus", "Property is not nullable for class IdentAndPayResultModel.");

            if (optionCustomerReference.IsSet && optionCustomerReference.Value == null)
                throw new ArgumentNullException("customerReference", "Property is not nullable for class IdentAndPayResultModel.");

            if (optionEndToEndId.IsSet && optionEndToEndId.Value == null)
                throw new ArgumentNullException("endToEndId", "Property is not nullable for class IdentAndPayResultModel.");

            // Only an optional property that was set is checked here; one that was left out stays
            // unset and passes.
            if (optionPaymentRequestDate.IsSet && optionPaymentRequestDate.Value is null)
                throw new ArgumentNullException("paymentRequestDate", "Property is not nullable for class IdentAndPayResultModel.");

            if (optionCustomerUserId.IsSet && optionCustomerUserId.Value == null)
                throw new ArgumentNullException("customerUserId", "Property is not nullable for class IdentAndPayResultModel.");

            if (optionBankNumber.IsSet && optionBankNumber.Value == null)
                throw new ArgumentNullException("bankNumber", "Property is not nullable for class IdentAndPayResultModel.");

            // The required values are unwrapped. The three optional Options are passed unchanged,
            // so their set state carries into the model and back out through WriteProperties.
            return new IdentAndPayResultModel(optionAccountIban.Value!, optionRequestedAccountIBAN.Value!, optionAccountHolderName.Value!, optionAccountHolderType.Value!.Value!, optionPaymentStatus.Value!, optionCustomerReference.Value!, optionEndToEndId.Value!, optionPaymentRequestDate, optionCustomerUserId, optionBankNumber);
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayResultModel" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayResultModel"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            IdentAndPayResultModel identAndPayResultModel,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces around the properties, which WriteProperties leaves to its
            // caller.
            writer.WriteStartObject();

            // Because WriteProperties writes no braces, it can also add these properties to an
            // object the caller already opened.
            WriteProperties(writer, identAndPayResultModel, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="IdentAndPayResultModel" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="identAndPayResultModel"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            IdentAndPayResultModel identAndPayResultModel,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Required strings must be non-null no matter how the object was built. All checks run
            // before the first write, so a failed check leaves nothing written by this method.
            if (identAndPayResultModel.AccountIban == null)
                throw new ArgumentNullException(nameof(identAndPayResultModel.AccountIban), "Property is required for class IdentAndPayResultModel.");

            if (identAndPayResultModel.RequestedAccountIBAN == null)
                throw new ArgumentNullException(nameof(identAndPayResultModel.RequestedAccountIBAN), "Property is required for class IdentAndPayResultModel.");

            if (identAndPayResultModel.AccountHolderName == null)
                throw new ArgumentNullException(nameof(identAndPayResultModel.AccountHolderName), "Property is required for class IdentAndPayResultModel.");

            if (identAndPayResultModel.PaymentStatus == null)
                throw new ArgumentNullException(nameof(identAndPayResultModel.PaymentStatus), "Property is required for class IdentAndPayResultModel.");

            if (identAndPayResultModel.CustomerReference == null)
                throw new ArgumentNullException(nameof(identAndPayResultModel.CustomerReference), "Property is required for class IdentAndPayResultModel.");

            if (identAndPayResultModel.EndToEndId == null)
                throw new ArgumentNullException(nameof(identAndPayResultModel.EndToEndId), "Property is required for class IdentAndPayResultModel.");

            // An optional property that was assigned null counts as set and fails here. For
            // example, setting CustomerUserId = null and then serializing throws instead of
            // writing a null.
            if (identAndPayResultModel.CustomerUserIdOption.IsSet && identAndPayResultModel.CustomerUserId == null)
                throw new ArgumentNullException(nameof(identAndPayResultModel.CustomerUserId), "Property is required for class IdentAndPayResultModel.");

            if (identAndPayResultModel.BankNumberOption.IsSet && identAndPayResultModel.BankNumber == null)
                throw new ArgumentNullException(nameof(identAndPayResultModel.BankNumber), "Property is required for class IdentAndPayResultModel.");

            // The required properties are written in a fixed order, on every call.
            writer.WriteString("accountIban", identAndPayResultModel.AccountIban);
            writer.WriteString("requestedAccountIBAN", identAndPayResultModel.RequestedAccountIBAN);
            writer.WriteString("accountHolderName", identAndPayResultModel.AccountHolderName);

            // The enum goes through its value converter and is written as its JSON string.
            var accountHolderTypeRawValue = AccountHolderTypeEnumValueConverter.ToJsonValue(identAndPayResultModel.AccountHolderType);
            writer.WriteString("accountHolderType", accountHolderTypeRawValue);
            writer.WriteString("paymentStatus", identAndPayResultModel.PaymentStatus);
            writer.WriteString("customerReference", identAndPayResultModel.CustomerReference);
            writer.WriteString("endToEndId", identAndPayResultModel.EndToEndId);

            // Written as a string formatted with the static PaymentRequestDateFormat, and only
            // when the option is set.
            if (identAndPayResultModel.PaymentRequestDateOption.IsSet)
                writer.WriteString("paymentRequestDate", identAndPayResultModel.PaymentRequestDateOption.Value!.Value.ToString(PaymentRequestDateFormat));

            // Optional strings are written only when set, so unset ones are left out rather than
            // written as null.
            if (identAndPayResultModel.CustomerUserIdOption.IsSet)
                writer.WriteString("customerUserId", identAndPayResultModel.CustomerUserId!);

            if (identAndPayResultModel.BankNumberOption.IsSet)
                writer.WriteString("bankNumber", identAndPayResultModel.BankNumber!);
        }
    }
}
