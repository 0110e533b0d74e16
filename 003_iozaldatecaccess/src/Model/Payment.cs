/*
 * Models a payment record with eight required fields and seven optional ones, and converts it to
 * and from JSON through a hand-written System.Text.Json converter. Each optional field is held in
 * an Option wrapper, so the model can tell a field that was never supplied from one that was
 * given; the public nullable properties read from and write to those wrappers. The converter's
 * Read walks the direct properties of one JSON object and collects each value into a local Option.
 * It then checks that required fields are present and not null before calling the constructor.
 * Write emits every required field, then only the optional fields whose Option is set, formatting
 * dates with the static format strings.
 */
#nullable enable

using System;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Payment
    /// </summary>
    [JsonConverter(typeof(PaymentJsonConverter))]
    public class Payment
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Payment" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="bankId">bankId (required).</param>
        /// <param name="type">type (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="orderCount">orderCount (required).</param>
        /// <param name="status">status (required).</param>
        /// <param name="instantPayment">instantPayment (required).</param>
        /// <param name="statusV2">statusV2 (required).</param>
        /// <param name="accountId">accountId</param>
        /// <param name="iban">iban</param>
        /// <param name="bankMessage">bankMessage</param>
        /// <param name="requestDate">requestDate</param>
        /// <param name="executionDate">executionDate</param>
        /// <param name="instructedExecutionDate">instructedExecutionDate</param>
        /// <param name="msgId">msgId</param>
        public Payment(long id, long bankId, PaymentType type, decimal amount, int orderCount, OrderInitiationStatus status, bool instantPayment, V2OrderInitiationStatus statusV2, Option<long?> accountId = default, Option<string?> iban = default, Option<string?> bankMessage = default, Option<DateTime?> requestDate = default, Option<DateTime?> executionDate = default, Option<DateOnly?> instructedExecutionDate = default, Option<string?> msgId = default)
        {
            // Required values are stored directly. The optional Option arguments default to the
            // unset state, so a Payment built without them serializes with those keys left out.
            Id = id;
            BankId = bankId;
            Type = type;
            Amount = amount;
            OrderCount = orderCount;
            Status = status;
            InstantPayment = instantPayment;
            StatusV2 = statusV2;
            // Options are stored as passed, keeping their set or unset state; Read relies on this
            // to pass through exactly which optional keys it found in the JSON.
            AccountIdOption = accountId;
            IbanOption = iban;
            BankMessageOption = bankMessage;
            RequestDateOption = requestDate;
            ExecutionDateOption = executionDate;
            InstructedExecutionDateOption = instructedExecutionDate;
            MsgIdOption = msgId;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the BankId
        /// </summary>
        [JsonPropertyName("bankId")]
        public long BankId { get; set; }

        /// <summary>
        /// Gets or sets the Type
        /// </summary>
        [JsonPropertyName("type")]
        public PaymentType Type { get; set; }

        /// <summary>
        /// Gets or sets the Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets the OrderCount
        /// </summary>
        [JsonPropertyName("orderCount")]
        public int OrderCount { get; set; }

        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        [JsonPropertyName("status")]
        public OrderInitiationStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the InstantPayment
        /// </summary>
        [JsonPropertyName("instantPayment")]
        public bool InstantPayment { get; set; }

        /// <summary>
        /// Gets or sets the StatusV2
        /// </summary>
        [JsonPropertyName("statusV2")]
        public V2OrderInitiationStatus StatusV2 { get; set; }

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
        public Option<string?> IbanOption { get; private set; }

        /// <summary>
        /// Gets or sets the Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string? Iban { get { return this.IbanOption; } set { this.IbanOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of BankMessage
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> BankMessageOption { get; private set; }

        /// <summary>
        /// Gets or sets the BankMessage
        /// </summary>
        [JsonPropertyName("bankMessage")]
        public string? BankMessage { get { return this.BankMessageOption; } set { this.BankMessageOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of RequestDate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTime?> RequestDateOption { get; private set; }

        /// <summary>
        /// Gets or sets the RequestDate
        /// </summary>
        [JsonPropertyName("requestDate")]
        public DateTime? RequestDate { get { return this.RequestDateOption; } set { this.RequestDateOption = new Option<DateTime?>(value); } }

        /// <summary>
        /// Used to track the state of ExecutionDate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateTime?> ExecutionDateOption { get; private set; }

        /// <summary>
        /// Gets or sets the ExecutionDate
        /// </summary>
        [JsonPropertyName("executionDate")]
        public DateTime? ExecutionDate { get { return this.ExecutionDateOption; } set { this.ExecutionDateOption = new Option<DateTime?>(value); } }

        /// <summary>
        /// Used to track the state of InstructedExecutionDate
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<DateOnly?> InstructedExecutionDateOption { get; private set; }

        /// <summary>
        /// Gets or sets the InstructedExecutionDate
        /// </summary>
        [JsonPropertyName("instructedExecutionDate")]
        public DateOnly? InstructedExecutionDate { get { return this.InstructedExecutionDateOption; } set { this.InstructedExecutionDateOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track the state of MsgId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> MsgIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the MsgId
        /// </summary>
        [JsonPropertyName("msgId")]
        public string? MsgId { get { return this.MsgIdOption; } set { this.MsgIdOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="Payment"/>
    /// </summary>
    public class PaymentJsonConverter : JsonConverter<Payment>
    {
        /// <summary>
        /// WriteProperties uses this format for requestDate and executionDate: seven
        /// fractional-second digits, then K, which appends Z for a UTC value, the offset for a
        /// local value and nothing for an unspecified Kind. The property is static, so a change
        /// affects every converter instance and every later write. Read does not use it and parses
        /// dates through JsonSerializer with the passed options.
        /// </summary>
        public static string RequestDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        public static string ExecutionDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Date-only format for instructedExecutionDate, writing year, month and day joined by
        /// hyphens; the quotes keep the hyphens literal.
        /// </summary>
        public static string InstructedExecutionDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Deserializes json to <see cref="Payment"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="JsonException"></exception>
        /// <exception cref="System.ArgumentException">Thrown when a required property is missing.</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when a required property is null.</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when a value that is not valid for [NotNull] property is found.</exception>
        /// <exception cref="FormatException">Thrown when the parsing of a date or time fails.</exception>
        /// <returns></returns>
        public override Payment Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token lets the loop find the matching end token and pick
            // out only properties that belong directly to this object. For a top-level object the
            // start is at depth 0 and its own property names are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token; a bare number or string fails with
            // JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts unset. It stays unset when its key is absent, and for most value
            // types also when its value is JSON null, which is the case the checks after the loop
            // tell apart.
            Option<long?> idOption = default;
            Option<long?> bankIdOption = default;
            Option<PaymentType?> typeOption = default;
            Option<decimal?> amountOption = default;
            Option<int?> orderCountOption = default;
            Option<OrderInitiationStatus?> statusOption = default;
            Option<bool?> instantPaymentOption = default;
            Option<V2OrderInitiationStatus?> statusV2Option = default;
            Option<long?> accountIdOption = default;
            Option<string?> ibanOption = default;
            Option<string?> bankMessageOption = default;
            Option<DateTime?> requestDateOption = default;
            Option<DateTime?> executionDateOption = default;
            Option<DateOnly?> instructedExecutionDateOption = default;
            Option<string?> msgIdOption = default;

            while (utf8JsonReader.Read())
            {
                // Stops at the brace that closes the starting object; closing braces of nested
                // objects sit deeper and do not end the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // When the input began as an array, the loop likewise stops only at that array's
                // own closing bracket.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Only property names one level below the start are handled, so an id key inside a
                // nested object cannot overwrite this payment's id. Nested values under unknown
                // keys are walked through and ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the property's value. Primitive values are read in place, and the
                    // next loop iteration's Read steps past them.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // For numbers and booleans a JSON null leaves the Option unset, so a null
                        // id is reported by the required-property check as missing rather than as
                        // null. A value of the wrong token type makes the reader's GetInt64 throw.
                        case "id":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                idOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "bankId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankIdOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "type":
                            // A JSON null leaves typeOption unset, and it is then reported as
                            // missing. An unrecognised string makes FromStringOrDefault return
                            // null, so the Option is set but empty and the not-nullable check
                            // throws ArgumentNullException for type. The string DIRECT_DEBIT
                            // yields PaymentType.DIRECTDEBIT.
                            string? typeRawValue = utf8JsonReader.GetString();
                            if (typeRawValue != null)
                                typeOption = new Option<PaymentType?>(PaymentTypeValueConverter.FromStringOrDefault(typeRawValue));
                            break;
                        case "amount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                amountOption = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "orderCount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                orderCountOption = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "status":
                            // status and statusV2 follow the same rule: null text leaves the field
                            // unset, and unknown text sets it empty.
                            string? statusRawValue = utf8JsonReader.GetString();
                            if (statusRawValue != null)
                                statusOption = new Option<OrderInitiationStatus?>(OrderInitiationStatusValueConverter.FromStringOrDefault(statusRawValue));
                            break;
                        case "instantPayment":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                instantPaymentOption = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "statusV2":
                            string? statusV2RawValue = utf8JsonReader.GetString();
                            if (statusV2RawValue != null)
                                statusV2Option = new Option<V2OrderInitiationStatus?>(V2OrderInitiationStatusValueConverter.FromStringOrDefault(statusV2RawValue));
                            break;
                        // accountId is optional: a JSON null leaves it unset, so the rebuilt
                        // Payment omits it on the next write.
                        case "accountId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountIdOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "iban":
                            // Strings are wrapped even when the token is JSON null, which sets the
                            // Option with a null value. The not-nullable check then rejects
                            // "iban": null with ArgumentNullException, while an absent iban key
                            // stays unset.
                            ibanOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "bankMessage":
                            bankMessageOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "requestDate":
                            // Dates are handed to JsonSerializer with the caller's options, which
                            // consumes the string token; the static format properties play no part
                            // in parsing.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                requestDateOption = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "executionDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                executionDateOption = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "instructedExecutionDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                instructedExecutionDateOption = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "msgId":
                            msgIdOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Presence checks run after the whole object has been consumed, so the reader is
            // already past the end token when one of them throws. The first missing field in this
            // order wins: with both id and amount absent, the exception names id.
            if (!idOption.IsSet)
                throw new ArgumentException("Property is required for class Payment.", "id");

            if (!bankIdOption.IsSet)
                throw new ArgumentException("Property is required for class Payment.", "bankId");

            if (!typeOption.IsSet)
                throw new ArgumentException("Property is required for class Payment.", "type");

            if (!amountOption.IsSet)
                throw new ArgumentException("Property is required for class Payment.", "amount");

            if (!orderCountOption.IsSet)
                throw new ArgumentException("Property is required for class Payment.", "orderCount");

            if (!statusOption.IsSet)
                throw new ArgumentException("Property is required for class Payment.", "status");

            if (!instantPaymentOption.IsSet)
                throw new ArgumentException("Property is required for class Payment.", "instantPayment");

            if (!statusV2Option.IsSet)
                throw new ArgumentException("Property is required for class Payment.", "statusV2");

            // Non-null checks follow the presence checks. For the enum fields they catch strings
            // the value converters did not recognise, and for iban, bankMessage and msgId they
            // catch an explicit JSON null.
            if (idOption.IsSet && idOption.Value == null)
                throw new ArgumentNullException("id", "Property is not nullable for class Payment.");

            if (bankIdOption.IsSet && bankIdOption.Value == null)
                throw new ArgumentNullException("bankId", "Property is not nullable for class Payment.");

            if (typeOption.IsSet && typeOption.Value == null)
                throw new ArgumentNullException("type", "Property is not nullable for class Payment.");

            if (amountOption.IsSet && amountOption.Value == null)
                throw new ArgumentNullException("amount", "Property is not nullable for class Payment.");

            if (orderCountOption.IsSet && orderCountOption.Value == null)
                throw new ArgumentNullException("orderCount", "Property is not nullable for class Payment.");

            if (statusOption.IsSet && statusOption.Value == null)
                throw new ArgumentNullException("status", "Property is not nullable for class Payment.");

            if (instantPaymentOption.IsSet && instantPaymentOption.Value == null)
                throw new ArgumentNullException("instantPayment", "Property is not nullable for class Payment.");

            if (statusV2Option.IsSet && statusV2Option.Value == null)
                throw new ArgumentNullException("statusV2", "Property is not nullable for class Payment.");

            if (accountIdOption.IsSet && accountIdOption.Value == null)
                throw new ArgumentNullException("accountId", "Property is not nullable for class Payment.");

            if (ibanOption.IsSet && ibanOption.Value == null)
                throw new ArgumentNullException("iban", "Property is not nullable for class Payment.");

            if (bankMessageOption.IsSet && bankMessageOption.Value == null)
                throw new ArgumentNullException("bankMessage", "Property is not nullable for class Payment.");

            if (requestDateOption.IsSet && requestDateOption.Value == null)
                throw new ArgumentNullException("requestDate", "Property is not nullable for class Payment.");

            if (executionDateOption.IsSet && executionDateOption.Value == null)
                throw new ArgumentNullException("executionDate", "Property is not nullable for class Payment.");

            if (instructedExecutionDateOption.IsSet && instructedExecutionDateOption.Value == null)
                throw new ArgumentNullException("instructedExecutionDate", "Property is not nullable for class Payment.");

            if (msgIdOption.IsSet && msgIdOption.Value == null)
                throw new ArgumentNullException("msgId", "Property is not nullable for class Payment.");

            // Required values are unwrapped twice, first from Option and then from Nullable; the
            // checks above guarantee both layers hold a value. The optional Options are passed
            // unchanged, so their presence carries over into the model.
            return new Payment(idOption.Value!.Value!, bankIdOption.Value!.Value!, typeOption.Value!.Value!, amountOption.Value!.Value!, orderCountOption.Value!.Value!, statusOption.Value!.Value!, instantPaymentOption.Value!.Value!, statusV2Option.Value!.Value!, accountIdOption, ibanOption, bankMessageOption, requestDateOption, executionDateOption, instructedExecutionDateOption, msgIdOption);
        }

        /// <summary>
        /// Serializes a <see cref="Payment"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="payment"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Payment payment, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only adds the braces. WriteProperties is public and writes no braces, so it
            // can also add these fields to an object opened elsewhere.
            writer.WriteStartObject();

            WriteProperties(writer, payment, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Payment"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="payment"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="NotImplementedException">Thrown when the provided <see cref="Payment.Type"/> cannot be converted.</exception>
        public void WriteProperties(Utf8JsonWriter writer, Payment payment, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before any output. A Payment whose Iban, BankMessage or MsgId was
            // assigned null through its property therefore throws without leaving a half-written
            // object, while a field that was never assigned is simply skipped.
            if (payment.IbanOption.IsSet && payment.Iban == null)
                throw new ArgumentNullException(nameof(payment.Iban), "Property is required for class Payment.");

            if (payment.BankMessageOption.IsSet && payment.BankMessage == null)
                throw new ArgumentNullException(nameof(payment.BankMessage), "Property is required for class Payment.");

            if (payment.MsgIdOption.IsSet && payment.MsgId == null)
                throw new ArgumentNullException(nameof(payment.MsgId), "Property is required for class Payment.");

            writer.WriteNumber("id", payment.Id);

            writer.WriteNumber("bankId", payment.BankId);

            // Enum fields are written as their JSON strings. A value outside the defined members,
            // such as a PaymentType cast from 0, makes ToJsonValue throw NotImplementedException.
            var typeRawValue = PaymentTypeValueConverter.ToJsonValue(payment.Type);
            writer.WriteString("type", typeRawValue);

            writer.WriteNumber("amount", payment.Amount);

            writer.WriteNumber("orderCount", payment.OrderCount);

            var statusRawValue = OrderInitiationStatusValueConverter.ToJsonValue(payment.Status);
            writer.WriteString("status", statusRawValue);

            writer.WriteBoolean("instantPayment", payment.InstantPayment);

            var statusV2RawValue = V2OrderInitiationStatusValueConverter.ToJsonValue(payment.StatusV2);
            writer.WriteString("statusV2", statusV2RawValue);

            // Optional fields appear only when their Option is set. A Payment built without
            // accountId, or read from JSON that lacked it, writes no accountId key at all.
            if (payment.AccountIdOption.IsSet)
                writer.WriteNumber("accountId", payment.AccountIdOption.Value!.Value!);

            if (payment.IbanOption.IsSet)
                writer.WriteString("iban", payment.Iban);

            if (payment.BankMessageOption.IsSet)
                writer.WriteString("bankMessage", payment.BankMessage);

            // Dates are formatted with the static format strings, so the output changes after any
            // assignment to RequestDateFormat or ExecutionDateFormat. With the default format, a
            // UTC value ends in Z and an unspecified-kind value carries no offset.
            if (payment.RequestDateOption.IsSet)
                writer.WriteString("requestDate", payment.RequestDateOption.Value!.Value.ToString(RequestDateFormat));

            if (payment.ExecutionDateOption.IsSet)
                writer.WriteString("executionDate", payment.ExecutionDateOption.Value!.Value.ToString(ExecutionDateFormat));

            // Written as a string using InstructedExecutionDateFormat, so with the default format
            // only year, month and day appear.
            if (payment.InstructedExecutionDateOption.IsSet)
                writer.WriteString("instructedExecutionDate", payment.InstructedExecutionDateOption.Value!.Value.ToString(InstructedExecutionDateFormat));

            if (payment.MsgIdOption.IsSet)
                writer.WriteString("msgId", payment.MsgId);
        }
    }
}
