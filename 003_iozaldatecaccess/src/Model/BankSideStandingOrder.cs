using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// StandingOrder properties that are available at the bank side.
    /// </summary>
    public class BankSideStandingOrder : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankSideStandingOrder" /> class.
        /// </summary>
        /// <param name="id">ID of the standing order</param>
        /// <param name="accountId">ID of the account that the standing order belongs to</param>
        /// <param name="importDate">Date and time when the standing order was imported into zaldaTec</param>
        /// <param name="amount">Standing order amount</param>
        /// <param name="currency">currency</param>
        /// <param name="startDate">Date of the first execution</param>
        /// <param name="dayOfExecution">Day of the execution of the standing order</param>
        /// <param name="frequency">frequency</param>
        /// <param name="counterpartyName">Name of the counterpart account holder</param>
        /// <param name="counterpartyIban">IBAN of the counterpart account</param>
        /// <param name="purpose">Purpose of the standing order</param>
        /// <param name="endToEndId">End 2 end reference</param>
        /// <param name="endDate">Date of the last execution</param>
        /// <param name="monthsOfExecution">The months in which the order is executed</param>
        /// <param name="multiplicator">Execution multiplicator</param>
        /// <param name="sepaPurposeCode">SEPA purpose code</param>
        [JsonConstructor]
        public BankSideStandingOrder(long id, long accountId, DateTime importDate, decimal amount, Currency currency, DateOnly startDate, int dayOfExecution, BgStandingOrderFrequency frequency, Option<string> counterpartyName = default, Option<string> counterpartyIban = default, Option<string> purpose = default, Option<string> endToEndId = default, Option<DateOnly?> endDate = default, Option<List<int>> monthsOfExecution = default, Option<int?> multiplicator = default, Option<string> sepaPurposeCode = default)
        {
            // The eight required values are assigned directly. The eight optional ones keep their
            // Option wrapper, so Write can tell a value that was never given from one that was
            // given.
            Id = id;
            AccountId = accountId;
            ImportDate = importDate;
            Amount = amount;
            Currency = currency;
            StartDate = startDate;
            DayOfExecution = dayOfExecution;
            Frequency = frequency;
            // A default Option means the property was absent from the JSON. Write then leaves it
            // out entirely instead of writing null.
            CounterpartyNameOption = counterpartyName;
            CounterpartyIbanOption = counterpartyIban;
            PurposeOption = purpose;
            EndToEndIdOption = endToEndId;
            EndDateOption = endDate;
            MonthsOfExecutionOption = monthsOfExecution;
            MultiplicatorOption = multiplicator;
            SepaPurposeCodeOption = sepaPurposeCode;
        }

        /// <summary>
        /// currency
        /// </summary>
        /// <value>currency</value>
        [JsonPropertyName("currency")]
        public Currency Currency { get; set; }

        /// <summary>
        /// frequency
        /// </summary>
        /// <value>frequency</value>
        [JsonPropertyName("frequency")]
        public BgStandingOrderFrequency Frequency { get; set; }

        /// <summary>
        /// ID of the standing order
        /// </summary>
        /// <value>ID of the standing order</value>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// ID of the account that the standing order belongs to
        /// </summary>
        /// <value>ID of the account that the standing order belongs to</value>
        [JsonPropertyName("accountId")]
        public long AccountId { get; set; }

        /// <summary>
        /// Date and time when the standing order was imported into zaldaTec
        /// </summary>
        /// <value>Date and time when the standing order was imported into zaldaTec</value>
        [JsonPropertyName("importDate")]
        public DateTime ImportDate { get; set; }

        /// <summary>
        /// Standing order amount. Negative values indicate outgoing standing orders, positive values indicate incoming standing orders.
        /// </summary>
        /// <value>Standing order amount. Negative values indicate outgoing standing orders, positive values indicate incoming standing orders.</value>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Date of the first execution
        /// </summary>
        /// <value>Date of the first execution</value>
        [JsonPropertyName("startDate")]
        public DateOnly StartDate { get; set; }

        /// <summary>
        /// Day of the execution of the standing order. Depending on the execution frequency, this can be either a day of month (practically: between 1 and 31) or a day of week (between 0 and 6).
        /// </summary>
        /// <value>Day of the execution of the standing order. Depending on the execution frequency, this can be either a day of month (practically: between 1 and 31) or a day of week (between 0 and 6).</value>
        [JsonPropertyName("dayOfExecution")]
        public int DayOfExecution { get; set; }

        /// <summary>
        /// This wrapper is the backing store for CounterpartyName and is what Write checks. The
        /// setter below replaces it on every assignment, including an assignment of null.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CounterpartyNameOption { get; private set; }

        /// <summary>
        /// Name of the counterpart account holder
        /// </summary>
        /// <value>Name of the counterpart account holder</value>
        [JsonPropertyName("counterpartyName")]
        public string CounterpartyName { get { return CounterpartyNameOption; } set { CounterpartyNameOption = new(value); } }

        /// <summary>
        /// This is the backing store for CounterpartyIban. Assigning the public property, even to
        /// null, replaces this wrapper, so Write then emits the field.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CounterpartyIbanOption { get; private set; }

        /// <summary>
        /// IBAN of the counterpart account
        /// </summary>
        /// <value>IBAN of the counterpart account</value>
        [JsonPropertyName("counterpartyIban")]
        public string CounterpartyIban { get { return CounterpartyIbanOption; } set { CounterpartyIbanOption = new(value); } }

        /// <summary>
        /// This is the backing store for Purpose. Write emits "purpose" only when this wrapper is
        /// set, and throws if it is set but holds null.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PurposeOption { get; private set; }

        /// <summary>
        /// Purpose of the standing order
        /// </summary>
        /// <value>Purpose of the standing order</value>
        [JsonPropertyName("purpose")]
        public string Purpose { get { return PurposeOption; } set { PurposeOption = new(value); } }

        /// <summary>
        /// This is the backing store for EndToEndId. Write uses the same presence and null rule
        /// here as for the other optional strings.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> EndToEndIdOption { get; private set; }

        /// <summary>
        /// End 2 end reference
        /// </summary>
        /// <value>End 2 end reference</value>
        [JsonPropertyName("endToEndId")]
        public string EndToEndId { get { return EndToEndIdOption; } set { EndToEndIdOption = new(value); } }

        /// <summary>
        /// This is the backing store for EndDate. Write formats its value with EndDateFormat
        /// whenever this wrapper is set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<System.DateOnly?> EndDateOption { get; private set; }

        /// <summary>
        /// Date of the last execution
        /// </summary>
        /// <value>Date of the last execution</value>
        [JsonPropertyName("endDate")]
        public System.DateOnly? EndDate { get { return EndDateOption; } set { EndDateOption = new(value); } }

        /// <summary>
        /// This is the backing store for MonthsOfExecution. The list is stored as given, so changes
        /// made to it later through the getter show up in what gets written.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<int>> MonthsOfExecutionOption { get; private set; }

        /// <summary>
        /// The months in which the order is executed. Only available for frequency MONTHLY_VARIABLE, and only available when using ZaldaTec FOS/ADW sandbox or live connections.
        /// </summary>
        /// <value>The months in which the order is executed. Only available for frequency MONTHLY_VARIABLE, and only available when using ZaldaTec FOS/ADW sandbox or live connections.</value>
        [JsonPropertyName("monthsOfExecution")]
        public List<int> MonthsOfExecution { get { return MonthsOfExecutionOption; } set { MonthsOfExecutionOption = new(value); } }

        /// <summary>
        /// This is the backing store for Multiplicator. Write emits the field as a number whenever
        /// this wrapper is set.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> MultiplicatorOption { get; private set; }

        /// <summary>
        /// Execution multiplicator. If e.g. frequency is MONTHLY, then multiplicator should be 1 to execute the order every month, or 2 to execute it only every second month.
        /// </summary>
        /// <value>Execution multiplicator. If e.g. frequency is MONTHLY, then multiplicator should be 1 to execute the order every month, or 2 to execute it only every second month.</value>
        [JsonPropertyName("multiplicator")]
        public int? Multiplicator { get { return MultiplicatorOption; } set { MultiplicatorOption = new(value); } }

        /// <summary>
        /// This is the backing store for SepaPurposeCode. The 4 character rule in the summary is
        /// not checked by Validate.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SepaPurposeCodeOption { get; private set; }

        /// <summary>
        /// SEPA purpose code. Must be consisting of exactly 4 characters.
        /// </summary>
        /// <value>SEPA purpose code. Must be consisting of exactly 4 characters.</value>
        [JsonPropertyName("sepaPurposeCode")]
        public string SepaPurposeCode { get { return SepaPurposeCodeOption; } set { SepaPurposeCodeOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This is a debug dump, one field per line. Optional fields that are absent print as
            // empty after the colon.
            StringBuilder sb = new StringBuilder();
            sb.Append("class BankSideStandingOrder {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  AccountId: ").Append(AccountId).Append("\n");
            sb.Append("  ImportDate: ").Append(ImportDate).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  StartDate: ").Append(StartDate).Append("\n");
            sb.Append("  DayOfExecution: ").Append(DayOfExecution).Append("\n");
            sb.Append("  Frequency: ").Append(Frequency).Append("\n");
            sb.Append("  CounterpartyName: ").Append(CounterpartyName).Append("\n");
            sb.Append("  CounterpartyIban: ").Append(CounterpartyIban).Append("\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
            sb.Append("  EndToEndId: ").Append(EndToEndId).Append("\n");
            sb.Append("  EndDate: ").Append(EndDate).Append("\n");
            // A List appends its type name here, not its elements.
            sb.Append("  MonthsOfExecution: ").Append(MonthsOfExecution).Append("\n");
            sb.Append("  Multiplicator: ").Append(Multiplicator).Append("\n");
            sb.Append("  SepaPurposeCode: ").Append(SepaPurposeCode).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// <see cref="IValidatableObject.Validate"/>
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // The allowed range for DayOfExecution is 1 to 31 inclusive. For example, 31 passes,
            // while 32 or 0 each yield one result.
            if (DayOfExecution > 31)
            {
                yield return new ValidationResult("Invalid value for DayOfExecution, must be a value less than or equal to 31.", new[] { "DayOfExecution" });
            }

            // The two checks are independent, but no single value can fail both, so at most one
            // result is returned.
            if (DayOfExecution < 1)
            {
                yield return new ValidationResult("Invalid value for DayOfExecution, must be a value greater than or equal to 1.", new[] { "DayOfExecution" });
            }

            // Any other value, including one outside the usual range for a given frequency,
            // produces no result.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="BankSideStandingOrder" />
    /// </summary>
    public class BankSideStandingOrderJsonConverter : JsonConverter<BankSideStandingOrder>
    {
        /// <summary>
        /// Returns a BankSideStandingOrder from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override BankSideStandingOrder Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This remembers the depth of the opening token. Only properties exactly one level
            // deeper belong to this object, so nested objects are skipped instead of being read as
            // fields.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the opening token. Any other token, such as a bare
            // null, is rejected before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // This records which kind of opening token was seen, so the loop stops on the matching
            // closing token at the same depth.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts out unset. The required checks after the loop depend on this to
            // detect fields that are missing from the JSON.
            Option<long?> id = default;
            Option<long?> accountId = default;
            Option<DateTime?> importDate = default;
            Option<decimal?> amount = default;
            Option<Currency?> currency = default;
            Option<DateOnly?> startDate = default;
            Option<int?> dayOfExecution = default;
            Option<BgStandingOrderFrequency?> frequency = default;
            Option<string> counterpartyName = default;
            Option<string> counterpartyIban = default;
            Option<string> purpose = default;
            Option<string> endToEndId = default;
            Option<DateOnly?> endDate = default;
            Option<List<int>> monthsOfExecution = default;
            Option<int?> multiplicator = default;
            Option<string> sepaPurposeCode = default;

            // Unknown property names fall to the default case and are ignored. Their values are
            // stepped over by the depth test, not by an explicit skip.
            while (utf8JsonReader.Read())
            {
                // A closing brace at a deeper level belongs to a nested value, so only the one at
                // the starting depth ends the read.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // A property name only counts at one level below the start. This keeps names
                // inside monthsOfExecution or other nested values out of the switch.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This advances from the name to its value. Every case below expects the
                    // reader to be on the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null leaves id unset, so the required check below reports it
                            // as missing rather than as null.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "accountId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "importDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                importDate = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "amount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                amount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "currency":
                            // An unknown currency string still sets the option, but with a null
                            // value. The not-nullable check below then throws
                            // ArgumentNullException.
                            string? currencyRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves currency unset, so the error reported is the
                            // required-property ArgumentException.
                            if (currencyRawValue != null)
                                currency = new Option<Currency?>(CurrencyValueConverter.FromStringOrDefault(currencyRawValue));
                            break;
                        case "startDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                startDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "dayOfExecution":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                dayOfExecution = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "frequency":
                            // Any frequency string outside the nine known names maps to null here.
                            // For example, "BIWEEKLY" ends in ArgumentNullException for frequency,
                            // not in a JsonException.
                            string? frequencyRawValue = utf8JsonReader.GetString();
                            if (frequencyRawValue != null)
                                frequency = new Option<BgStandingOrderFrequency?>(BgStandingOrderFrequencyValueConverter.FromStringOrDefault(frequencyRawValue));
                            break;
                        case "counterpartyName":
                            // A JSON null is stored as a set option holding null. This makes the
                            // later check throw, so an explicit null is rejected while an absent
                            // field is allowed.
                            counterpartyName = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartyIban":
                            counterpartyIban = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "purpose":
                            purpose = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "endToEndId":
                            endToEndId = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "endDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                endDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Null leaves the list unset. Any other token is read as a list of
                        // integers, and a non-integer element fails inside the serializer.
                        case "monthsOfExecution":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                monthsOfExecution = new Option<List<int>>(JsonSerializer.Deserialize<List<int>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // GetInt32 throws for numbers outside the int range or with a fraction,
                        // for example 2.5.
                        case "multiplicator":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                multiplicator = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "sepaPurposeCode":
                            sepaPurposeCode = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // The eight required fields are all checked for presence first. A missing field
            // therefore always raises ArgumentException, never ArgumentNullException.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class BankSideStandingOrder.", nameof(id));

            if (!accountId.IsSet)
                throw new ArgumentException("Property is required for class BankSideStandingOrder.", nameof(accountId));

            if (!importDate.IsSet)
                throw new ArgumentException("Property is required for class BankSideStandingOrder.", nameof(importDate));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class BankSideStandingOrder.", nameof(amount));

            if (!currency.IsSet)
                throw new ArgumentException("Property is required for class BankSideStandingOrder.", nameof(currency));

            if (!startDate.IsSet)
                throw new ArgumentException("Property is required for class BankSideStandingOrder.", nameof(startDate));

            if (!dayOfExecution.IsSet)
                throw new ArgumentException("Property is required for class BankSideStandingOrder.", nameof(dayOfExecution));

            if (!frequency.IsSet)
                throw new ArgumentException("Property is required for class BankSideStandingOrder.", nameof(frequency));

            // These checks only fire for a set option holding null. For the required fields, that
            // happens when currency or frequency had an unrecognised string.
            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class BankSideStandingOrder.");

            if (accountId.IsSet && accountId.Value == null)
                throw new ArgumentNullException(nameof(accountId), "Property is not nullable for class BankSideStandingOrder.");

            if (importDate.IsSet && importDate.Value == null)
                throw new ArgumentNullException(nameof(importDate), "Property is not nullable for class BankSideStandingOrder.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class BankSideStandingOrder.");

            if (currency.IsSet && currency.Value == null)
                throw new ArgumentNullException(nameof(currency), "Property is not nullable for class BankSideStandingOrder.");

            if (startDate.IsSet && startDate.Value == null)
                throw new ArgumentNullException(nameof(startDate), "Property is not nullable for class BankSideStandingOrder.");

            if (dayOfExecution.IsSet && dayOfExecution.Value == null)
                throw new ArgumentNullException(nameof(dayOfExecution), "Property is not nullable for class BankSideStandingOrder.");

            if (frequency.IsSet && frequency.Value == null)
                throw new ArgumentNullException(nameof(frequency), "Property is not nullable for class BankSideStandingOrder.");

            // An optional string sent as an explicit JSON null fails here, even though leaving the
            // field out would be accepted.
            if (counterpartyName.IsSet && counterpartyName.Value is null)
                throw new ArgumentNullException(nameof(counterpartyName), "Property is not nullable for class BankSideStandingOrder.");

            if (counterpartyIban.IsSet && counterpartyIban.Value is null)
                throw new ArgumentNullException(nameof(counterpartyIban), "Property is not nullable for class BankSideStandingOrder.");

            if (purpose.IsSet && purpose.Value is null)
                throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class BankSideStandingOrder.");

            if (endToEndId.IsSet && endToEndId.Value is null)
                throw new ArgumentNullException(nameof(endToEndId), "Property is not nullable for class BankSideStandingOrder.");

            if (endDate.IsSet && endDate.Value == null)
                throw new ArgumentNullException(nameof(endDate), "Property is not nullable for class BankSideStandingOrder.");

            if (monthsOfExecution.IsSet && monthsOfExecution.Value is null)
                throw new ArgumentNullException(nameof(monthsOfExecution), "Property is not nullable for class BankSideStandingOrder.");

            if (multiplicator.IsSet && multiplicator.Value == null)
                throw new ArgumentNullException(nameof(multiplicator), "Property is not nullable for class BankSideStandingOrder.");

            if (sepaPurposeCode.IsSet && sepaPurposeCode.Value is null)
                throw new ArgumentNullException(nameof(sepaPurposeCode), "Property is not nullable for class BankSideStandingOrder.");

            // By this point every required option is set and non-null, so the double unwrap cannot
            // meet a null.
            return new BankSideStandingOrder
            (
                id.Value!.Value!,
                accountId.Value!.Value!,
                importDate.Value!.Value!,
                amount.Value!.Value!,
                currency.Value!.Value!,
                startDate.Value!.Value!,
                dayOfExecution.Value!.Value!,
                frequency.Value!.Value!,
                counterpartyName,
                counterpartyIban,
                purpose,
                endToEndId,
                endDate,
                monthsOfExecution,
                multiplicator,
                sepaPurposeCode
            );
        }

        /// <summary>
        /// Serializes a BankSideStandingOrder
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankSideStandingOrder"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankSideStandingOrder bankSideStandingOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties is kept separate so that its fields can be written into an object
            // that the caller opens.
            writer.WriteStartObject();

            WriteProperties(writer, bankSideStandingOrder, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of a BankSideStandingOrder
        /// </summary>
        public void WriteProperties(Utf8JsonWriter writer, BankSideStandingOrder bankSideStandingOrder, JsonSerializerOptions jsonSerializerOptions)
        {
            // A property that is set but null is refused before anything is written, so the writer
            // is never left with a half-written object from this check.
            if (bankSideStandingOrder.CounterpartyNameOption.IsSet && bankSideStandingOrder.CounterpartyName == null)
                throw new ArgumentNullException(nameof(bankSideStandingOrder.CounterpartyName), "Property is required for class BankSideStandingOrder.");

            if (bankSideStandingOrder.CounterpartyIbanOption.IsSet && bankSideStandingOrder.CounterpartyIban == null)
                throw new ArgumentNullException(nameof(bankSideStandingOrder.CounterpartyIban), "Property is required for class BankSideStandingOrder.");

            if (bankSideStandingOrder.PurposeOption.IsSet && bankSideStandingOrder.Purpose == null)
                throw new ArgumentNullException(nameof(bankSideStandingOrder.Purpose), "Property is required for class BankSideStandingOrder.");

            if (bankSideStandingOrder.EndToEndIdOption.IsSet && bankSideStandingOrder.EndToEndId == null)
                throw new ArgumentNullException(nameof(bankSideStandingOrder.EndToEndId), "Property is required for class BankSideStandingOrder.");

            if (bankSideStandingOrder.MonthsOfExecutionOption.IsSet && bankSideStandingOrder.MonthsOfExecution == null)
                throw new ArgumentNullException(nameof(bankSideStandingOrder.MonthsOfExecution), "Property is required for class BankSideStandingOrder.");

            if (bankSideStandingOrder.SepaPurposeCodeOption.IsSet && bankSideStandingOrder.SepaPurposeCode == null)
                throw new ArgumentNullException(nameof(bankSideStandingOrder.SepaPurposeCode), "Property is required for class BankSideStandingOrder.");

            // Required fields are always written, in a fixed order. Optional fields follow, and
            // each appears only when its option is set.
            writer.WriteNumber("id", bankSideStandingOrder.Id);

            writer.WriteNumber("accountId", bankSideStandingOrder.AccountId);

            // ImportDate is written with the static ImportDateFormat, which callers can change.
            // With the default format, "K" adds the offset or Z, or nothing for an unspecified
            // kind.
            writer.WriteString("importDate", bankSideStandingOrder.ImportDate.ToString(ImportDateFormat));

            writer.WriteNumber("amount", bankSideStandingOrder.Amount);

            string? currencyRawValue;
            // This throws if Currency holds a value that the converter does not know.
            currencyRawValue = CurrencyValueConverter.ToJsonValue(bankSideStandingOrder.Currency);
            writer.WriteString("currency", currencyRawValue);

            writer.WriteString("startDate", bankSideStandingOrder.StartDate.ToString(StartDateFormat));

            writer.WriteNumber("dayOfExecution", bankSideStandingOrder.DayOfExecution);

            string? frequencyRawValue;
            frequencyRawValue = BgStandingOrderFrequencyValueConverter.ToJsonValue(bankSideStandingOrder.Frequency);
            writer.WriteString("frequency", frequencyRawValue);

            if (bankSideStandingOrder.CounterpartyNameOption.IsSet)
                writer.WriteString("counterpartyName", bankSideStandingOrder.CounterpartyName);

            if (bankSideStandingOrder.CounterpartyIbanOption.IsSet)
                writer.WriteString("counterpartyIban", bankSideStandingOrder.CounterpartyIban);

            if (bankSideStandingOrder.PurposeOption.IsSet)
                writer.WriteString("purpose", bankSideStandingOrder.Purpose);

            if (bankSideStandingOrder.EndToEndIdOption.IsSet)
                writer.WriteString("endToEndId", bankSideStandingOrder.EndToEndId);

            if (bankSideStandingOrder.EndDateOption.IsSet)
                writer.WriteString("endDate", bankSideStandingOrder.EndDateOption.Value!.Value!.ToString(EndDateFormat));

            if (bankSideStandingOrder.MonthsOfExecutionOption.IsSet)
            {
                writer.WritePropertyName("monthsOfExecution");
                // The list goes through the caller's options, so any converters registered there
                // apply to its elements.
                JsonSerializer.Serialize(writer, bankSideStandingOrder.MonthsOfExecution, jsonSerializerOptions);
            }
            if (bankSideStandingOrder.MultiplicatorOption.IsSet)
                writer.WriteNumber("multiplicator", bankSideStandingOrder.MultiplicatorOption.Value!.Value!);

            if (bankSideStandingOrder.SepaPurposeCodeOption.IsSet)
                writer.WriteString("sepaPurposeCode", bankSideStandingOrder.SepaPurposeCode);
        }

        /// <summary>
        /// Gets or Sets Date format for the <see cref="BankSideStandingOrder.ImportDate"/> Property
        /// </summary>
        public static string ImportDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// Gets or Sets Date format for the <see cref="BankSideStandingOrder.StartDate"/> Property
        /// </summary>
        public static string StartDateFormat { get; set; } = "yyyy'-'MM'-'dd";
        /// <summary>
        /// Gets or Sets Date format for the <see cref="BankSideStandingOrder.EndDate"/> Property
        /// </summary>
        public static string EndDateFormat { get; set; } = "yyyy'-'MM'-'dd";
    }
}
