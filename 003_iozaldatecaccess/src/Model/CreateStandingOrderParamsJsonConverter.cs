/*
 * Converts a standing-order request object to and from JSON by hand with System.Text.Json. Read
 * walks the tokens of one object and stores each known property in an Option that records whether
 * the key was seen. It then checks that the required keys are present, rejects nulls, and calls
 * the constructor with the six required values unwrapped and the eight optional ones still
 * wrapped. Write opens an object and delegates to WriteProperties, which validates the string
 * fields before writing any property and writes an optional field only when its Option is set. The
 * two static date formats are shared by every instance and are read only by WriteProperties; Read
 * parses dates through the serializer instead.
 */
namespace io.zaldatec.access.Model;

/// <summary>
/// JSON names are matched case-sensitively by the switch in Read and written as fixed literals in
/// WriteProperties, so renaming a field means changing both places.
/// </summary>
public class CreateStandingOrderParamsJsonConverter : System.Text.Json.Serialization.JsonConverter<CreateStandingOrderParams>
{
    /// <summary>
    /// The format to use to serialize StartDate
    /// </summary>
    public static string StartDateFormat { get; set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// The format to use to serialize EndDate
    /// </summary>
    public static string EndDateFormat { get; set; } = "yyyy'-'MM'-'dd";

/// <summary>
/// Deserializes json to <see cref="CreateStandingOrderParams"/>
/// </summary>
/// <param name="utf8JsonReader"></param>
/// <param name="typeToConvert"></param>
/// <param name="jsonSerializerOptions"></param>
/// <returns></returns>
/// <exception cref="System.ArgumentException"></exception>
/// <exception cref="System.ArgumentNullException"></exception>
/// <exception cref="System.Text.Json.JsonException"></exception>
    public override CreateStandingOrderParams Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks where this object ends; tokens inside nested values
        // sit deeper, so they never trigger the exit checks or the property match below.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Any other starting token, such as a bare string or number, is rejected before anything
        // is read.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        throw new System.Text.Json.JsonException();

        // Remembered so the loop knows whether to stop on EndObject or on EndArray.
        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option starts at its default and is replaced only when its key appears; the IsSet
        // checks after the loop rely on this to tell an absent key from one given as null.
        io.zaldatec.common.Client.Option<string?> counterpartName = default;
        io.zaldatec.common.Client.Option<string?> counterpartIban = default;
        io.zaldatec.common.Client.Option<decimal?> amount = default;
        io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?> currency = default;
        io.zaldatec.common.Client.Option<System.DateOnly?> startDate = default;
        io.zaldatec.common.Client.Option<StandingOrderFrequency?> frequency = default;
        io.zaldatec.common.Client.Option<long?> accountId = default;
        io.zaldatec.common.Client.Option<string?> iban = default;
        io.zaldatec.common.Client.Option<long?> bankId = default;
        io.zaldatec.common.Client.Option<string?> purpose = default;
        io.zaldatec.common.Client.Option<string?> sepaPurposeCode = default;
        io.zaldatec.common.Client.Option<string?> endToEndId = default;
        io.zaldatec.common.Client.Option<System.DateOnly?> endDate = default;
        io.zaldatec.common.Client.Option<int?> dayOfExecution = default;

        while (utf8JsonReader.Read())
        {
            // Stops at the EndObject whose depth equals the starting depth, which is this object's
            // own closing brace; closing braces of inner objects are deeper and are passed over.
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level below the start token count as this object's
            // properties; names inside nested values fail this test, so an unknown property
            // holding an object or array is walked through without being misread.
            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances from the name to its value, so each case below reads the value token
                // directly.
                utf8JsonReader.Read();

                // A key that appears twice is read twice, and the later value replaces the earlier
                // one.
                switch (propertyName)
                {
                    case "counterpartName":
                        // GetString returns null for a JSON null, which is kept as a set Option
                        // holding null and later rejected with ArgumentNullException; a number or
                        // other non-string token makes GetString throw.
                        counterpartName = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpartIban":
                        counterpartIban = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
            case "amount":
            // For value-typed fields a JSON null is skipped and the Option stays unset, so a null
            // amount fails the required check rather than the not-nullable check. GetDecimal
            // throws if the token is not a number.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    amount = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                    break;
                    case "currency":
                        // A JSON null leaves currency unset; any other string is mapped by the
                        // common converter. If that mapping yields null, the not-nullable check
                        // after the loop throws.
                        var currencyRawValue = utf8JsonReader.GetString();
            if (currencyRawValue != null)
                        currency = new io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(currencyRawValue));
                    break;
            case "startDate":
            // Dates are read by the serializer with the caller's options, not with
            // StartDateFormat, so the accepted text depends on how those options handle DateOnly.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    startDate = new io.zaldatec.common.Client.Option<System.DateOnly?>(System.Text.Json.JsonSerializer.Deserialize<System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                    break;
                    case "frequency":
                        var frequencyRawValue = utf8JsonReader.GetString();
            // Follows the same pattern as currency, using the standing-order frequency mapping.
            if (frequencyRawValue != null)
                        frequency = new io.zaldatec.common.Client.Option<StandingOrderFrequency?>(StandingOrderFrequencyValueConverter.FromStringOrDefault(frequencyRawValue));
                    break;
            case "accountId":
            // GetInt64 throws for a number with a fractional part or one outside the long range.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    accountId = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                    break;
                    case "iban":
                        iban = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
            case "bankId":
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    bankId = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                    break;
                    case "purpose":
                        purpose = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "sepaPurposeCode":
                        sepaPurposeCode = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "endToEndId":
                        endToEndId = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                        break;
            case "endDate":
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    endDate = new io.zaldatec.common.Client.Option<System.DateOnly?>(System.Text.Json.JsonSerializer.Deserialize<System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                    break;
                    case "dayOfExecution":
            // GetInt32 throws when the number is not whole or is outside the int range; the value
            // is not checked against any day range here.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    dayOfExecution = new io.zaldatec.common.Client.Option<int?>(utf8JsonReader.GetInt32());
                    break;
                    // Unknown keys are ignored rather than rejected.
                    default:
                        break;
                }
            }
        }

// Missing keys are checked first and raise ArgumentException with the JSON key as ParamName,
// before any null check runs.
if (!counterpartName.IsSet)
    throw new System.ArgumentException("Property is required for class CreateStandingOrderParams.", nameof(counterpartName));

if (!counterpartIban.IsSet)
    throw new System.ArgumentException("Property is required for class CreateStandingOrderParams.", nameof(counterpartIban));

if (!amount.IsSet)
    throw new System.ArgumentException("Property is required for class CreateStandingOrderParams.", nameof(amount));

if (!currency.IsSet)
    throw new System.ArgumentException("Property is required for class CreateStandingOrderParams.", nameof(currency));

if (!startDate.IsSet)
    throw new System.ArgumentException("Property is required for class CreateStandingOrderParams.", nameof(startDate));

if (!frequency.IsSet)
    throw new System.ArgumentException("Property is required for class CreateStandingOrderParams.", nameof(frequency));

        // A required string that is present but null, as in "counterpartName": null, passes the
        // check above and is caught here with ArgumentNullException.
        if (counterpartName.IsSet && counterpartName.Value == null)
            throw new System.ArgumentNullException(nameof(counterpartName), "Property is not nullable for class CreateStandingOrderParams.");

        if (counterpartIban.IsSet && counterpartIban.Value == null)
            throw new System.ArgumentNullException(nameof(counterpartIban), "Property is not nullable for class CreateStandingOrderParams.");

if (amount.IsSet)
{
if (!amount.Value.HasValue)
    throw new System.ArgumentNullException(nameof(amount), "Property is not nullable for class CreateStandingOrderParams.");
}

// This is where a null from the currency mapping is reported, if the mapping returns one for the
// given string.
if (currency.IsSet)
{
if (!currency.Value.HasValue)
    throw new System.ArgumentNullException(nameof(currency), "Property is not nullable for class CreateStandingOrderParams.");
}

if (startDate.IsSet)
{
if (!startDate.Value.HasValue)
    throw new System.ArgumentNullException(nameof(startDate), "Property is not nullable for class CreateStandingOrderParams.");
}

if (frequency.IsSet)
{
if (!frequency.Value.HasValue)
    throw new System.ArgumentNullException(nameof(frequency), "Property is not nullable for class CreateStandingOrderParams.");
}

// Optional keys may be absent; they are rejected only when they are set but hold no value.
if (accountId.IsSet)
{
if (!accountId.Value.HasValue)
    throw new System.ArgumentNullException(nameof(accountId), "Property is not nullable for class CreateStandingOrderParams.");
}

if (iban.IsSet && iban.Value == null)
    throw new System.ArgumentNullException(nameof(iban), "Property is not nullable for class CreateStandingOrderParams.");

if (bankId.IsSet)
{
if (!bankId.Value.HasValue)
    throw new System.ArgumentNullException(nameof(bankId), "Property is not nullable for class CreateStandingOrderParams.");
}

if (purpose.IsSet && purpose.Value == null)
    throw new System.ArgumentNullException(nameof(purpose), "Property is not nullable for class CreateStandingOrderParams.");

if (sepaPurposeCode.IsSet && sepaPurposeCode.Value == null)
    throw new System.ArgumentNullException(nameof(sepaPurposeCode), "Property is not nullable for class CreateStandingOrderParams.");

if (endToEndId.IsSet && endToEndId.Value == null)
    throw new System.ArgumentNullException(nameof(endToEndId), "Property is not nullable for class CreateStandingOrderParams.");

if (endDate.IsSet)
{
if (!endDate.Value.HasValue)
    throw new System.ArgumentNullException(nameof(endDate), "Property is not nullable for class CreateStandingOrderParams.");
}

if (dayOfExecution.IsSet)
{
if (!dayOfExecution.Value.HasValue)
    throw new System.ArgumentNullException(nameof(dayOfExecution), "Property is not nullable for class CreateStandingOrderParams.");
}
        // The six required values are unwrapped here after the checks above. The optional fields
        // are passed as Options, which WriteProperties later reads back through the *Option
        // properties to decide what to write.
        return new CreateStandingOrderParams(counterpartName.Value!, counterpartIban.Value!, amount.Value!.Value!, currency.Value!.Value!, startDate.Value!.Value!, frequency.Value!.Value!, accountId, iban, bankId, purpose, sepaPurposeCode, endToEndId, endDate, dayOfExecution);
    }

    /// <summary>
    /// Serializes a <see cref="CreateStandingOrderParams"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="createStandingOrderParams"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, CreateStandingOrderParams createStandingOrderParams, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Write only frames the object; WriteProperties is public, so its fields can also be
        // written into an object the caller has already opened.
        writer.WriteStartObject();

        WriteProperties(writer, createStandingOrderParams, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="CreateStandingOrderParams" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="createStandingOrderParams"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, CreateStandingOrderParams createStandingOrderParams, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
            // All string checks run before the first property is written, so a failure writes no
            // fields of this object, though the opening brace from Write is already in the writer.
            if (createStandingOrderParams.CounterpartName == null)
                throw new System.ArgumentNullException(nameof(createStandingOrderParams.CounterpartName), "Property is required for class CreateStandingOrderParams.");

            if (createStandingOrderParams.CounterpartIban == null)
                throw new System.ArgumentNullException(nameof(createStandingOrderParams.CounterpartIban), "Property is required for class CreateStandingOrderParams.");

            // An optional string may be left out, but if its Option is set it must hold a non-null
            // value.
            if (createStandingOrderParams.IbanOption.IsSet && createStandingOrderParams.Iban == null)
                throw new System.ArgumentNullException(nameof(createStandingOrderParams.Iban), "Property is required for class CreateStandingOrderParams.");

            if (createStandingOrderParams.PurposeOption.IsSet && createStandingOrderParams.Purpose == null)
                throw new System.ArgumentNullException(nameof(createStandingOrderParams.Purpose), "Property is required for class CreateStandingOrderParams.");

            if (createStandingOrderParams.SepaPurposeCodeOption.IsSet && createStandingOrderParams.SepaPurposeCode == null)
                throw new System.ArgumentNullException(nameof(createStandingOrderParams.SepaPurposeCode), "Property is required for class CreateStandingOrderParams.");

            if (createStandingOrderParams.EndToEndIdOption.IsSet && createStandingOrderParams.EndToEndId == null)
                throw new System.ArgumentNullException(nameof(createStandingOrderParams.EndToEndId), "Property is required for class CreateStandingOrderParams.");

        // Required fields are always written, in this fixed order, and optional ones follow only
        // when set.
        writer.WriteString("counterpartName", createStandingOrderParams.CounterpartName);
        writer.WriteString("counterpartIban", createStandingOrderParams.CounterpartIban);
            writer.WriteNumber("amount", createStandingOrderParams.Amount);

        // The enum value is turned into its JSON string by the common mapping; if that string is
        // null, WriteString writes a JSON null.
        var currencyRawValue = io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(createStandingOrderParams.Currency);
        writer.WriteString("currency", currencyRawValue);

            // StartDateFormat yields a four-digit year and a two-digit month and day joined by
            // literal dashes; changing the static property changes the output of every instance.
            writer.WriteString("startDate", createStandingOrderParams.StartDate.ToString(StartDateFormat));

        var frequencyRawValue = StandingOrderFrequencyValueConverter.ToJsonValue(createStandingOrderParams.Frequency);
        writer.WriteString("frequency", frequencyRawValue);

        // The double unwrap expects a set Option to hold a number, which Read ensures by rejecting
        // nulls; an object built elsewhere with a set but null value makes Nullable.Value throw
        // InvalidOperationException here.
        if (createStandingOrderParams.AccountIdOption.IsSet)
            writer.WriteNumber("accountId", createStandingOrderParams.AccountIdOption.Value!.Value);

        if (createStandingOrderParams.IbanOption.IsSet)
                writer.WriteString("iban", createStandingOrderParams.Iban);

        if (createStandingOrderParams.BankIdOption.IsSet)
            writer.WriteNumber("bankId", createStandingOrderParams.BankIdOption.Value!.Value);

        if (createStandingOrderParams.PurposeOption.IsSet)
                writer.WriteString("purpose", createStandingOrderParams.Purpose);

        if (createStandingOrderParams.SepaPurposeCodeOption.IsSet)
                writer.WriteString("sepaPurposeCode", createStandingOrderParams.SepaPurposeCode);

        if (createStandingOrderParams.EndToEndIdOption.IsSet)
                writer.WriteString("endToEndId", createStandingOrderParams.EndToEndId);

        // The end date uses its own format property, so start and end dates can be formatted
        // differently.
        if (createStandingOrderParams.EndDateOption.IsSet)
            writer.WriteString("endDate", createStandingOrderParams.EndDateOption.Value!.Value!.ToString(EndDateFormat));

        // dayOfExecution is written exactly as stored, with no range check when writing or
        // reading.
        if (createStandingOrderParams.DayOfExecutionOption.IsSet)
            writer.WriteNumber("dayOfExecution", createStandingOrderParams.DayOfExecutionOption.Value!.Value);
    }
}
