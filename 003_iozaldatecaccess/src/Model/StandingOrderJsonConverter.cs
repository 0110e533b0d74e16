/*
 * Converts a standing order between JSON and the StandingOrder model in both directions. Read
 * walks the tokens of one object and records each known top-level property in an Option, so an
 * absent property stays distinct from one that was read. It then rejects missing required
 * properties and explicit nulls before building the model. Write opens an object and hands off to
 * WriteProperties, which always emits the seven required properties and each optional one only
 * when its Option is set. Enum-like fields go through their value converters, and dates are
 * formatted with the static format strings, which only the write path uses.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

    /// <summary>
    /// A Json converter for type <see cref="StandingOrder" />
    /// </summary>
    public class StandingOrderJsonConverter : JsonConverter<StandingOrder>
    {
        /// <summary>
        /// The format to serialize StartDate
        /// </summary>
        public static string StartDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to serialize EndDate
        /// </summary>
        public static string EndDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// The format to serialize RequestDate
        /// </summary>
        public static string RequestDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// The format to serialize RequestCompletionDate
        /// </summary>
        public static string RequestCompletionDateFormat { get; set; } =
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

        /// <summary>
        /// Returns a StandingOrder from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override StandingOrder Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. Properties of this object sit exactly one level deeper,
            // and the loop stops at the closing token back at this depth.
            var startingDepth = utf8JsonReader.CurrentDepth;

            // The reader must already stand on the opening token of the value; anything else, such
            // as a bare string or number, is rejected with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Kept so that only a closing token of the same kind ends the loop. An array start is
            // accepted as well and is read up to its matching EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // A default Option is unset. A property that never appears, or that arrives as JSON
            // null for a field guarded by a Null check, leaves its Option unset. This later
            // decides between the missing-property error and the null-value error.
            Option<long?> idOption = default;
            Option<long?> bankIdOption = default;
            Option<decimal?> amountOption = default;
            Option<Currency?> currencyOption = default;
            Option<DateOnly?> startDateOption = default;
            Option<StandingOrderFrequency?> frequencyOption = default;
            Option<OrderInitiationStatus?> statusOption = default;
            Option<long?> accountIdOption = default;
            Option<string?> ibanOption = default;
            Option<DateOnly?> endDateOption = default;
            Option<int?> dayOfExecutionOption = default;
            Option<DateTime?> requestDateOption = default;
            Option<DateTime?> requestCompletionDateOption = default;
            Option<string?> bankMessageOption = default;

            // Each pass advances one token. The nested values of unknown properties are walked
            // token by token here rather than skipped in one step.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Only names one level below the start are handled. Example: for
                // {"id":1,"extra":{"id":2}} the outer id is at startingDepth+1 and is read, while
                // the inner id is at startingDepth+2 and is ignored, so nested objects cannot
                // overwrite top-level fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so each case below reads the
                    // value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // Numeric cases skip JSON null and leave the Option unset, so a null id
                        // later fails as missing with ArgumentException rather than as null.
                        // GetInt64 throws if the token is not a number or does not fit in a long.
                        case "id":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            idOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "bankId":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            bankIdOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "amount":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            amountOption = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        // A JSON null leaves the Option unset, which fails the required check. A
                        // string the converter does not recognize gives null from
                        // FromStringOrDefault, so the Option is set but empty and fails the
                        // non-null check instead.
                        case "currency":
                            string? currencyRawValue = utf8JsonReader.GetString();
                            currencyOption = currencyRawValue == null ? default : new Option<Currency?>(CurrencyValueConverter.FromStringOrDefault(currencyRawValue));
                            break;
                        // The date is parsed by whatever DateOnly handling the passed options
                        // provide, not by StartDateFormat. The reader ends on the value's last
                        // token, so the outer loop carries on from the right place.
                        case "startDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            startDateOption = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Same pattern as currency. "MONTHLY" sets MONTHLY, while "monthly" gives
                        // a set Option holding null and later an ArgumentNullException naming
                        // frequency.
                        case "frequency":
                            string? frequencyRawValue = utf8JsonReader.GetString();
                            frequencyOption = frequencyRawValue == null ? default : new Option<StandingOrderFrequency?>(StandingOrderFrequencyValueConverter.FromStringOrDefault(frequencyRawValue));
                            break;
                        case "status":
                            string? statusRawValue = utf8JsonReader.GetString();
                            statusOption = statusRawValue == null ? default : new Option<OrderInitiationStatus?>(OrderInitiationStatusValueConverter.FromStringOrDefault(statusRawValue));
                            break;
                        case "accountId":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            accountIdOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        // Unlike the numeric cases there is no Null check here. A JSON null stores
                        // a set Option holding null, which the iban check below rejects with
                        // ArgumentNullException.
                        case "iban":
                            ibanOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "endDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            endDateOption = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "dayOfExecution":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            dayOfExecutionOption = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        // DateTime values come from JsonSerializer with the given options;
                        // RequestDateFormat is applied only when writing.
                        case "requestDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            requestDateOption = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "requestCompletionDate":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            requestCompletionDateOption = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "bankMessage":
                            bankMessageOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown properties are ignored. Their values, including whole nested
                        // objects, are consumed by later loop passes.
                        default:
                            break;
                    }
                }
            }

            // Missing checks run before null checks, in this field order, so the first absent
            // required field is the one reported. Example: {"id":1} fails with ArgumentException
            // naming bankId. These are ArgumentException, not JsonException.
            if (idOption.IsSet == false)
                throw new ArgumentException("Property is required for class StandingOrder.", "id");

            if (bankIdOption.IsSet == false)
                throw new ArgumentException("Property is required for class StandingOrder.", "bankId");

            if (amountOption.IsSet == false)
                throw new ArgumentException("Property is required for class StandingOrder.", "amount");

            if (currencyOption.IsSet == false)
                throw new ArgumentException("Property is required for class StandingOrder.", "currency");

            if (startDateOption.IsSet == false)
                throw new ArgumentException("Property is required for class StandingOrder.", "startDate");

            if (frequencyOption.IsSet == false)
                throw new ArgumentException("Property is required for class StandingOrder.", "frequency");

            if (statusOption.IsSet == false)
                throw new ArgumentException("Property is required for class StandingOrder.", "status");

            // A required field that was present but unusable, such as an unrecognized status
            // string, arrives here as a set Option holding null.
            if (idOption.IsSet && idOption.Value == null)
                throw new ArgumentNullException("id", "Property is not nullable for class StandingOrder.");

            if (bankIdOption.IsSet && bankIdOption.Value == null)
                throw new ArgumentNullException("bankId", "Property is not nullable for class StandingOrder.");

            if (amountOption.IsSet && amountOption.Value == null)
                throw new ArgumentNullException("amount", "Property is not nullable for class StandingOrder.");

            if (currencyOption.IsSet && currencyOption.Value == null)
                throw new ArgumentNullException("currency", "Property is not nullable for class StandingOrder.");

            if (startDateOption.IsSet && startDateOption.Value == null)
                throw new ArgumentNullException("startDate", "Property is not nullable for class StandingOrder.");

            if (frequencyOption.IsSet && frequencyOption.Value == null)
                throw new ArgumentNullException("frequency", "Property is not nullable for class StandingOrder.");

            if (statusOption.IsSet && statusOption.Value == null)
                throw new ArgumentNullException("status", "Property is not nullable for class StandingOrder.");

            // Optional fields may be absent, but if present they may not hold null. From the
            // reader, only iban and bankMessage can reach this state, because the other optional
            // cases skip JSON null.
            if (accountIdOption.IsSet && accountIdOption.Value == null)
                throw new ArgumentNullException("accountId", "Property is not nullable for class StandingOrder.");

            if (ibanOption.IsSet && ibanOption.Value == null)
                throw new ArgumentNullException("iban", "Property is not nullable for class StandingOrder.");

            if (endDateOption.IsSet && endDateOption.Value == null)
                throw new ArgumentNullException("endDate", "Property is not nullable for class StandingOrder.");

            if (dayOfExecutionOption.IsSet && dayOfExecutionOption.Value == null)
                throw new ArgumentNullException("dayOfExecution", "Property is not nullable for class StandingOrder.");

            if (requestDateOption.IsSet && requestDateOption.Value == null)
                throw new ArgumentNullException("requestDate", "Property is not nullable for class StandingOrder.");

            if (requestCompletionDateOption.IsSet && requestCompletionDateOption.Value == null)
                throw new ArgumentNullException("requestCompletionDate", "Property is not nullable for class StandingOrder.");

            if (bankMessageOption.IsSet && bankMessageOption.Value == null)
                throw new ArgumentNullException("bankMessage", "Property is not nullable for class StandingOrder.");
		
            // Required values are unwrapped twice, from Option and from Nullable, which the checks
            // above make possible. Optional fields are passed as their Options, so the model
            // remembers which were present and Write can leave out the rest.
            return new StandingOrder(idOption.Value!.Value!, bankIdOption.Value!.Value!, amountOption.Value!.Value!, currencyOption.Value!.Value!, startDateOption.Value!.Value!, frequencyOption.Value!.Value!, statusOption.Value!.Value!, accountIdOption, ibanOption, endDateOption, dayOfExecutionOption, requestDateOption, requestCompletionDateOption, bankMessageOption);
        }

        /// <summary>
        /// Serializes a StandingOrder
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="standingOrder"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            StandingOrder standingOrder,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the object braces and WriteProperties only emits members, so a caller can
            // also use WriteProperties to add these properties to an object it has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, standingOrder, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of StandingOrder
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="standingOrder"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            StandingOrder standingOrder,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Both checks run before any member is written, so a set-but-null iban or bankMessage
            // throws before any property of this object is emitted.
            if (standingOrder.IbanOption.IsSet && standingOrder.Iban == null)
                throw new ArgumentNullException(nameof(standingOrder.Iban), "Property is required for class StandingOrder.");

            if (standingOrder.BankMessageOption.IsSet && standingOrder.BankMessage == null)
                throw new ArgumentNullException(nameof(standingOrder.BankMessage), "Property is required for class StandingOrder.");

            writer.WriteNumber("id", standingOrder.Id);

            writer.WriteNumber("bankId", standingOrder.BankId);

            writer.WriteNumber("amount", standingOrder.Amount);

            // If the currency converter returns null, an explicit JSON null is written so the
            // required property is not dropped.
            var currencyRawValue = CurrencyValueConverter.ToJsonValue(standingOrder.Currency);
            if (currencyRawValue != null)
                writer.WriteString("currency", currencyRawValue);
            else
                writer.WriteNull("currency");

            // The default pattern gives a four-digit year, a two-digit month and a two-digit day
            // separated by literal hyphens. The static property is shared by every instance, so
            // changing it changes all later writes.
            writer.WriteString("startDate", standingOrder.StartDate.ToString(StartDateFormat));

            // ToJsonValue throws NotImplementedException for a value outside the five known
            // frequencies, which aborts the write partway through the object.
            var frequencyRawValue = StandingOrderFrequencyValueConverter.ToJsonValue(standingOrder.Frequency);
            writer.WriteString("frequency", frequencyRawValue);

            var statusRawValue = OrderInitiationStatusValueConverter.ToJsonValue(standingOrder.Status);
            writer.WriteString("status", statusRawValue);

            // Optional members are written only when their Option is set, so a model read from
            // JSON without accountId is written back without it rather than as null.
            if (standingOrder.AccountIdOption.IsSet)
                writer.WriteNumber("accountId", standingOrder.AccountIdOption.Value!.Value!);

            if (standingOrder.IbanOption.IsSet)
                writer.WriteString("iban", standingOrder.Iban);

            if (standingOrder.EndDateOption.IsSet)
                writer.WriteString("endDate", standingOrder.EndDateOption.Value!.Value!.ToString(EndDateFormat));

            if (standingOrder.DayOfExecutionOption.IsSet)
                writer.WriteNumber("dayOfExecution", standingOrder.DayOfExecutionOption.Value!.Value!);

            // The K specifier adds "Z" for UTC values, an offset for local ones and nothing for an
            // unspecified kind, so the written text depends on the DateTime's Kind.
            if (standingOrder.RequestDateOption.IsSet)
                writer.WriteString("requestDate", standingOrder.RequestDateOption.Value!.Value!.ToString(RequestDateFormat));

            if (standingOrder.RequestCompletionDateOption.IsSet)
                writer.WriteString("requestCompletionDate", standingOrder.RequestCompletionDateOption.Value!.Value!.ToString(RequestCompletionDateFormat));

            if (standingOrder.BankMessageOption.IsSet)
                writer.WriteString("bankMessage", standingOrder.BankMessage);
        }
    }
