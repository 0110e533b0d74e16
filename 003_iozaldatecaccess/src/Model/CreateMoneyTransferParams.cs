/*
 * Holds a request to create money transfers: one required list of transfer orders plus optional
 * account, bank, date, booking and message settings. Each optional setting is wrapped in an
 * Option, which records whether a value was supplied at all, separately from the value itself. The
 * JsonConverter attribute makes System.Text.Json use CreateMoneyTransferParamsJsonConverter for
 * this type. Read walks the top-level properties into local Options, validates them and builds the
 * object through the constructor. Write checks the required and non-nullable fields, then emits
 * moneyTransfers followed only by those optional fields whose Option is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
//using OpenAPIDateConverter = io.zaldatec.access.Client.OpenAPIDateConverter;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// CreateMoneyTransferParams
    /// </summary>
    [JsonConverter(typeof(CreateMoneyTransferParamsJsonConverter))]
    public class CreateMoneyTransferParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateMoneyTransferParams" /> class.
        /// </summary>
        /// <param name="moneyTransfers">moneyTransfers (required).</param>
        /// <param name="accountId">accountId</param>
        /// <param name="iban">iban</param>
        /// <param name="bankId">bankId</param>
        /// <param name="executionDate">executionDate</param>
        /// <param name="instantPayment">instantPayment</param>
        /// <param name="singleBooking">singleBooking</param>
        /// <param name="msgId">msgId</param>
        public CreateMoneyTransferParams(List<MoneyTransferOrderParams> moneyTransfers, Option<long?> accountId = default, Option<string> iban = default, Option<long?> bankId = default, Option<DateOnly?> executionDate = default, Option<bool?> instantPayment = default, Option<bool?> singleBooking = default, Option<string> msgId = default)
        {
            // Stored without a null check; Read rejects a missing or null list, and
            // WriteProperties throws if the list is null at write time.
            MoneyTransfers = moneyTransfers;
            // Options are kept exactly as passed, so an argument left at default stays unset and
            // WriteProperties omits it. Assigning through a plain property setter such as
            // AccountId instead always marks the option as set, even when the value is null.
            AccountIdOption = accountId;
            IbanOption = iban;
            BankIdOption = bankId;
            ExecutionDateOption = executionDate;
            InstantPaymentOption = instantPayment;
            SingleBookingOption = singleBooking;
            MsgIdOption = msgId;
        }

        /// <summary>
        /// Gets or sets the MoneyTransfers
        /// </summary>
        [JsonPropertyName("moneyTransfers")]
        public List<MoneyTransferOrderParams> MoneyTransfers { get; set; }

        /// <summary>
        /// Used to track the state of AccountId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<long?> AccountIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountId
        /// </summary>
        [JsonPropertyName("accountId")]
        public long? AccountId { get { return this.AccountIdOption; } set { this.AccountIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Used to track the state of Iban
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> IbanOption { get; private set; }

        /// <summary>
        /// Gets or sets the Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string? Iban { get { return this.IbanOption; } set { this.IbanOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of BankId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<long?> BankIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the BankId
        /// </summary>
        [JsonPropertyName("bankId")]
        public long? BankId { get { return this.BankIdOption; } set { this.BankIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Used to track the state of ExecutionDate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateOnly?> ExecutionDateOption { get; private set; }

        /// <summary>
        /// Gets or sets the ExecutionDate
        /// </summary>
        [JsonPropertyName("executionDate")]
        public DateOnly? ExecutionDate { get { return this.ExecutionDateOption; } set { this.ExecutionDateOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of InstantPayment
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> InstantPaymentOption { get; private set; }

        /// <summary>
        /// Gets or sets the InstantPayment
        /// </summary>
        [JsonPropertyName("instantPayment")]
        public bool? InstantPayment { get { return this.InstantPaymentOption; } set { this.InstantPaymentOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of SingleBooking
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> SingleBookingOption { get; private set; }

        /// <summary>
        /// Gets or sets the SingleBooking
        /// </summary>
        [JsonPropertyName("singleBooking")]
        public bool? SingleBooking { get { return this.SingleBookingOption; } set { this.SingleBookingOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of MsgId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> MsgIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the MsgId
        /// </summary>
        [JsonPropertyName("msgId")]
        public string? MsgId { get { return this.MsgIdOption; } set { this.MsgIdOption = new Option<string>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="CreateMoneyTransferParams" />
    /// </summary>
    public class CreateMoneyTransferParamsJsonConverter : JsonConverter<CreateMoneyTransferParams>
    {
        /// <summary>
        /// The format to use to serialize ExecutionDate"/>
        /// </summary>
        public static string ExecutionDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="CreateMoneyTransferParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CreateMoneyTransferParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop stops at the end token of this same depth and
            // reads property names only one level deeper, so names inside nested values are
            // ignored.
            var currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must sit on the opening token of the value when called; a scalar or null
            // token is rejected here.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted, and the loop then ends at the matching EndArray.
            // Property names of the array's elements lie two levels deeper, so none is matched,
            // and the required check below throws.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset. A property absent from the JSON, or a null value for any of
            // the non-string fields, leaves its field that way.
            Option<List<MoneyTransferOrderParams>> moneyTransfers = default;
            Option<long?> accountId = default;
            Option<string> iban = default;
            Option<long?> bankId = default;
            Option<DateOnly?> executionDate = default;
            Option<bool?> instantPayment = default;
            Option<bool?> singleBooking = default;
            Option<string> msgId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: for {"accountId":5} read from depth 0, the name token has depth 1 and
                // matches. An accountId key inside a moneyTransfers entry has depth 3 and is
                // skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value token, which every case below reads
                    // from.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "moneyTransfers":
                            // The continue statement applies to the while loop, so a null value
                            // leaves the field unset instead of failing. The required check after
                            // the loop then reports it as missing.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // Deserialize consumes the whole array and leaves the reader on its
                            // EndArray, so the next Read of the loop moves past it.
                            moneyTransfers = new Option<List<MoneyTransferOrderParams>>(JsonSerializer.Deserialize<List<MoneyTransferOrderParams>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "accountId":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetInt64 throws if the token is not a number that fits in a long.
                            accountId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "iban":
                            // There is no null check here. A JSON null gives a set option holding
                            // null, which the validation below rejects with ArgumentNullException.
                            // Null numbers and booleans, by contrast, are skipped.
                            iban = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "bankId":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            bankId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "executionDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // Parsing uses the DateOnly handling of the serializer options, while
                            // WriteProperties formats with ExecutionDateFormat, so the two must
                            // agree for a value to round-trip.
                            executionDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "instantPayment":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            instantPayment = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "singleBooking":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            singleBooking = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "msgId":
                            // Same null handling as iban: a JSON null here ends in
                            // ArgumentNullException.
                            msgId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are ignored. If their value is an object or an array,
                        // the loop walks through its tokens, and the depth checks keep its inner
                        // names and end token from being matched.
                        default:
                            break;
                    }
                }
            }

            // Both an absent list and a null list end here, since a null value was skipped above.
            if (!moneyTransfers.IsSet)
                throw new ArgumentException("Property is required for class CreateMoneyTransferParams.", nameof(moneyTransfers));

            if (moneyTransfers.IsSet && moneyTransfers.Value == null)
                throw new ArgumentNullException(nameof(moneyTransfers), "Property is not nullable for class CreateMoneyTransferParams.");

            // Rejects options that are set but carry no value. For iban and msgId this is where a
            // JSON null surfaces.
            if (accountId.IsSet && !accountId.Value.HasValue)
                throw new ArgumentNullException(nameof(accountId), "Property is not nullable for class CreateMoneyTransferParams.");

            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class CreateMoneyTransferParams.");

            if (bankId.IsSet && !bankId.Value.HasValue)
                throw new ArgumentNullException(nameof(bankId), "Property is not nullable for class CreateMoneyTransferParams.");

            if (executionDate.IsSet && !executionDate.Value.HasValue)
                throw new ArgumentNullException(nameof(executionDate), "Property is not nullable for class CreateMoneyTransferParams.");

            if (instantPayment.IsSet && !instantPayment.Value.HasValue)
                throw new ArgumentNullException(nameof(instantPayment), "Property is not nullable for class CreateMoneyTransferParams.");

            if (singleBooking.IsSet && !singleBooking.Value.HasValue)
                throw new ArgumentNullException(nameof(singleBooking), "Property is not nullable for class CreateMoneyTransferParams.");

            if (msgId.IsSet && msgId.Value == null)
                throw new ArgumentNullException(nameof(msgId), "Property is not nullable for class CreateMoneyTransferParams.");

            // The list is unwrapped because the constructor takes it directly. The optional fields
            // are passed as Options, so their set or unset state carries over to the new object.
            return new CreateMoneyTransferParams(moneyTransfers.Value!, accountId, iban, bankId, executionDate, instantPayment, singleBooking, msgId);
        }

        /// <summary>
        /// Serializes a <see cref="CreateMoneyTransferParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="createMoneyTransferParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, CreateMoneyTransferParams createMoneyTransferParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only adds the enclosing braces; all property output and its checks are in
            // WriteProperties.
            writer.WriteStartObject();

            // WriteProperties writes no braces of its own, so any caller must already have opened
            // an object on the writer.
            WriteProperties(writer, createMoneyTransferParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CreateMoneyTransferParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="createMoneyTransferParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, CreateMoneyTransferParams createMoneyTransferParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // All checks run before any property is written, so a failure leaves only the opened
            // object behind.
            if (createMoneyTransferParams.MoneyTransfers == null)
                throw new ArgumentNullException(nameof(createMoneyTransferParams.MoneyTransfers), "Property is required for class CreateMoneyTransferParams.");

            // An Iban or MsgId that was set to null is rejected rather than written as a JSON
            // null.
            if (createMoneyTransferParams.IbanOption.IsSet && createMoneyTransferParams.Iban == null)
                throw new ArgumentNullException(nameof(createMoneyTransferParams.Iban), "Property is required for class CreateMoneyTransferParams.");

            if (createMoneyTransferParams.MsgIdOption.IsSet && createMoneyTransferParams.MsgId == null)
                throw new ArgumentNullException(nameof(createMoneyTransferParams.MsgId), "Property is required for class CreateMoneyTransferParams.");

            // moneyTransfers is always written first. Each optional field after it is written only
            // when its option is set, so an unset field is left out of the JSON entirely rather
            // than written as null.
            writer.WritePropertyName("moneyTransfers");
            JsonSerializer.Serialize(writer, createMoneyTransferParams.MoneyTransfers, jsonSerializerOptions);
            // Written as a JSON number from the long inside the set option.
            if (createMoneyTransferParams.AccountIdOption.IsSet)
                writer.WriteNumber("accountId", createMoneyTransferParams.AccountIdOption.Value!.Value);

            if (createMoneyTransferParams.IbanOption.IsSet)
                writer.WriteString("iban", createMoneyTransferParams.Iban);

            if (createMoneyTransferParams.BankIdOption.IsSet)
                writer.WriteNumber("bankId", createMoneyTransferParams.BankIdOption.Value!.Value);

            // ExecutionDateFormat is static and settable, so changing it affects every later
            // write. The quoted dashes in the default format are emitted literally.
            if (createMoneyTransferParams.ExecutionDateOption.IsSet)
                writer.WriteString("executionDate", createMoneyTransferParams.ExecutionDateOption.Value!.Value.ToString(ExecutionDateFormat));

            // Booleans are written as JSON true or false, not as strings.
            if (createMoneyTransferParams.InstantPaymentOption.IsSet)
                writer.WriteBoolean("instantPayment", createMoneyTransferParams.InstantPaymentOption.Value!.Value);

            if (createMoneyTransferParams.SingleBookingOption.IsSet)
                writer.WriteBoolean("singleBooking", createMoneyTransferParams.SingleBookingOption.Value!.Value);

            if (createMoneyTransferParams.MsgIdOption.IsSet)
                writer.WriteString("msgId", createMoneyTransferParams.MsgId);
        }
    }
}
