/*
 * Models the body of a new transaction and maps it to and from JSON with System.Text.Json,
 * tracking for each optional field whether it was ever set as well as its value. Each optional
 * property is backed by an Option wrapper: the constructor stores the options as given, and each
 * property setter wraps any assigned value, null included, so the field counts as set. The
 * converter's Read walks the top-level properties and collects each one into a local option. It
 * then rejects a missing amount or any set option left holding null, and calls the constructor.
 * Write emits amount on every call and every other field only when its option is set, after first
 * rejecting set string fields that hold null. The two static date formats shape only that output.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

/// <summary>
/// NewTransaction
/// </summary>
[JsonConverter(typeof(NewTransactionJsonConverter))]
public class NewTransaction
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NewTransaction" /> class.
    /// </summary>
    /// <param name="amount">amount (required).</param>
    /// <param name="currency">currency</param>
    /// <param name="originalAmount">originalAmount</param>
    /// <param name="originalCurrency">originalCurrency</param>
    /// <param name="purpose">purpose</param>
    /// <param name="counterpart">counterpart</param>
    /// <param name="counterpartIban">counterpartIban</param>
    /// <param name="counterpartBlz">counterpartBlz</param>
    /// <param name="counterpartBic">counterpartBic</param>
    /// <param name="counterpartAccountNumber">counterpartAccountNumber</param>
    /// <param name="bookingDate">bookingDate</param>
    /// <param name="valueDate">valueDate</param>
    /// <param name="typeId">typeId</param>
    /// <param name="counterpartMandateReference">counterpartMandateReference</param>
    /// <param name="counterpartCreditorId">counterpartCreditorId</param>
    /// <param name="counterpartCustomerReference">counterpartCustomerReference</param>
    /// <param name="counterpartDebitorId">counterpartDebitorId</param>
    /// <param name="type">type</param>
    /// <param name="typeCodeSwift">typeCodeSwift</param>
    /// <param name="sepaPurposeCode">sepaPurposeCode</param>
    public NewTransaction(decimal amount, Option<Currency?> currency = default, Option<decimal?> originalAmount = default, Option<Currency?> originalCurrency = default, Option<string?> purpose = default, Option<string?> counterpart = default, Option<string?> counterpartIban = default, Option<string?> counterpartBlz = default, Option<string?> counterpartBic = default, Option<string?> counterpartAccountNumber = default, Option<DateOnly?> bookingDate = default, Option<DateOnly?> valueDate = default, Option<int?> typeId = default, Option<string?> counterpartMandateReference = default, Option<string?> counterpartCreditorId = default, Option<string?> counterpartCustomerReference = default, Option<string?> counterpartDebitorId = default, Option<string?> type = default, Option<string?> typeCodeSwift = default, Option<string?> sepaPurposeCode = default)
    {
        // Amount is the only argument without a default and is stored as a plain decimal, so it
        // has no set or unset state and WriteProperties writes it on every call, zero included.
        Amount = amount;
        // Optional arguments left at default stay unset, so their fields are omitted on write. A
        // caller who passes an option wrapping null marks the field as set instead, and for the
        // string fields WriteProperties then throws ArgumentNullException.
        CurrencyOption = currency;
        // OriginalAmount and OriginalCurrency are independent options; nothing here requires one
        // when the other is set, so either can be written alone.
        OriginalAmountOption = originalAmount;
        OriginalCurrencyOption = originalCurrency;
        PurposeOption = purpose;
        CounterpartOption = counterpart;
        CounterpartIbanOption = counterpartIban;
        CounterpartBlzOption = counterpartBlz;
        CounterpartBicOption = counterpartBic;
        CounterpartAccountNumberOption = counterpartAccountNumber;
        // Dates are kept as DateOnly values; their text form is produced only at write time, by
        // the converter's static format strings.
        BookingDateOption = bookingDate;
        ValueDateOption = valueDate;
        TypeIdOption = typeId;
        CounterpartMandateReferenceOption = counterpartMandateReference;
        CounterpartCreditorIdOption = counterpartCreditorId;
        CounterpartCustomerReferenceOption = counterpartCustomerReference;
        CounterpartDebitorIdOption = counterpartDebitorId;
        TypeOption = type;
        TypeCodeSwiftOption = typeCodeSwift;
        // No validation runs in the constructor, so a set option holding null surfaces only when
        // the converter writes the object.
        SepaPurposeCodeOption = sepaPurposeCode;
    }

    /// <summary>
    /// Gets or sets the Amount
    /// </summary>
    [JsonPropertyName("amount")]
    public decimal Amount { get; set; }

    /// <summary>
    /// Used to track the state of Currency
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<Currency?> CurrencyOption { get; private set; }

    /// <summary>
    /// Gets or sets the Currency
    /// </summary>
    [JsonPropertyName("currency")]
    public Currency? Currency { get { return this.CurrencyOption; } set { this.CurrencyOption = new Option<Currency?>(value); } }

    /// <summary>
    /// Used to track the state of OriginalAmount
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<decimal?> OriginalAmountOption { get; private set; }

    /// <summary>
    /// Gets or sets the OriginalAmount
    /// </summary>
    [JsonPropertyName("originalAmount")]
    public decimal? OriginalAmount { get { return this.OriginalAmountOption; } set { this.OriginalAmountOption = new Option<decimal?>(value); } }

    /// <summary>
    /// Used to track the state of OriginalCurrency
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<Currency?> OriginalCurrencyOption { get; private set; }

    /// <summary>
    /// Gets or sets the OriginalCurrency
    /// </summary>
    [JsonPropertyName("originalCurrency")]
    public Currency? OriginalCurrency { get { return this.OriginalCurrencyOption; } set { this.OriginalCurrencyOption = new Option<Currency?>(value); } }

    /// <summary>
    /// Used to track the state of Purpose
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> PurposeOption { get; private set; }

    /// <summary>
    /// Gets or sets the Purpose
    /// </summary>
    [JsonPropertyName("purpose")]
    public string? Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Counterpart
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartOption { get; private set; }

    /// <summary>
    /// Gets or sets the Counterpart
    /// </summary>
    [JsonPropertyName("counterpart")]
    public string? Counterpart { get { return this.CounterpartOption; } set { this.CounterpartOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of CounterpartIban
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartIbanOption { get; private set; }

    /// <summary>
    /// Gets or sets the CounterpartIban
    /// </summary>
    [JsonPropertyName("counterpartIban")]
    public string? CounterpartIban { get { return this.CounterpartIbanOption; } set { this.CounterpartIbanOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of CounterpartBlz
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartBlzOption { get; private set; }

    /// <summary>
    /// Gets or sets the CounterpartBlz
    /// </summary>
    [JsonPropertyName("counterpartBlz")]
    public string? CounterpartBlz { get { return this.CounterpartBlzOption; } set { this.CounterpartBlzOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of CounterpartBic
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartBicOption { get; private set; }

    /// <summary>
    /// Gets or sets the CounterpartBic
    /// </summary>
    [JsonPropertyName("counterpartBic")]
    public string? CounterpartBic { get { return this.CounterpartBicOption; } set { this.CounterpartBicOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of CounterpartAccountNumber
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartAccountNumberOption { get; private set; }

    /// <summary>
    /// Gets or sets the CounterpartAccountNumber
    /// </summary>
    [JsonPropertyName("counterpartAccountNumber")]
    public string? CounterpartAccountNumber { get { return this.CounterpartAccountNumberOption; } set { this.CounterpartAccountNumberOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of BookingDate
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<DateOnly?> BookingDateOption { get; private set; }

    /// <summary>
    /// Gets or sets the BookingDate
    /// </summary>
    [JsonPropertyName("bookingDate")]
    public DateOnly? BookingDate { get { return this.BookingDateOption; } set { this.BookingDateOption = new Option<DateOnly?>(value); } }

    /// <summary>
    /// Used to track the state of ValueDate
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<DateOnly?> ValueDateOption { get; private set; }

    /// <summary>
    /// Gets or sets the ValueDate
    /// </summary>
    [JsonPropertyName("valueDate")]
    public DateOnly? ValueDate { get { return this.ValueDateOption; } set { this.ValueDateOption = new Option<DateOnly?>(value); } }

    /// <summary>
    /// Used to track the state of TypeId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<int?> TypeIdOption { get; private set; }

    /// <summary>
    /// Gets or sets the TypeId
    /// </summary>
    [JsonPropertyName("typeId")]
    public int? TypeId { get { return this.TypeIdOption; } set { this.TypeIdOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of CounterpartMandateReference
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartMandateReferenceOption { get; private set; }

    /// <summary>
    /// Gets or sets the CounterpartMandateReference
    /// </summary>
    [JsonPropertyName("counterpartMandateReference")]
    public string? CounterpartMandateReference { get { return this.CounterpartMandateReferenceOption; } set { this.CounterpartMandateReferenceOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of CounterpartCreditorId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartCreditorIdOption { get; private set; }

    /// <summary>
    /// Gets or sets the CounterpartCreditorId
    /// </summary>
    [JsonPropertyName("counterpartCreditorId")]
    public string? CounterpartCreditorId { get { return this.CounterpartCreditorIdOption; } set { this.CounterpartCreditorIdOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of CounterpartCustomerReference
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartCustomerReferenceOption { get; private set; }

    /// <summary>
    /// Gets or sets the CounterpartCustomerReference
    /// </summary>
    [JsonPropertyName("counterpartCustomerReference")]
    public string? CounterpartCustomerReference { get { return this.CounterpartCustomerReferenceOption; } set { this.CounterpartCustomerReferenceOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of CounterpartDebitorId
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> CounterpartDebitorIdOption { get; private set; }

    /// <summary>
    /// Gets or sets the CounterpartDebitorId
    /// </summary>
    [JsonPropertyName("counterpartDebitorId")]
    public string? CounterpartDebitorId { get { return this.CounterpartDebitorIdOption; } set { this.CounterpartDebitorIdOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Type
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> TypeOption { get; private set; }

    /// <summary>
    /// Gets or sets the Type
    /// </summary>
    [JsonPropertyName("type")]
    public string? Type { get { return this.TypeOption; } set { this.TypeOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of TypeCodeSwift
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> TypeCodeSwiftOption { get; private set; }

    /// <summary>
    /// Gets or sets the TypeCodeSwift
    /// </summary>
    [JsonPropertyName("typeCodeSwift")]
    public string? TypeCodeSwift { get { return this.TypeCodeSwiftOption; } set { this.TypeCodeSwiftOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of SepaPurposeCode
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<string?> SepaPurposeCodeOption { get; private set; }

    /// <summary>
    /// Gets or sets the SepaPurposeCode
    /// </summary>
    [JsonPropertyName("sepaPurposeCode")]
    public string? SepaPurposeCode { get { return this.SepaPurposeCodeOption; } set { this.SepaPurposeCodeOption = new Option<string?>(value); } }
}

/// <summary>
/// A Json converter for type <see cref="NewTransaction" />
/// </summary>
public class NewTransactionJsonConverter : JsonConverter<NewTransaction>
{
    /// <summary>
    /// The format to serialize <see cref="NewTransaction.BookingDate"/>.
    /// Setting this property has side effects: It changes how dates are serialized using this library.
    /// It can be used if you need another format than ISO 8601.
    /// </summary>
    public static string BookingDateFormat { get; set; } = @"yyyy'-'MM'-'dd";
    /// <summary>
    /// The format to serialize <see cref="NewTransaction.ValueDate"/>.
    /// Setting this property has side effects: It changes how dates are serialized using this library.
    /// It can be used if you need another format than ISO 8601.
    /// </summary>
    public static string ValueDateFormat { get; set; } = @"yyyy'-'MM'-'dd";

    /// <summary>
    /// Deserializes json to <see cref="NewTransaction" />
    /// </summary>
    public override NewTransaction Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The object's own property names sit one level deeper and its
        // closing token returns to this depth, so the loop uses this value both to pick top-level
        // properties and to know where to stop.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Read is entered positioned on the value's first token; a bare string, number or boolean
        // is rejected with JsonException before any state is built.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
        {
            throw new JsonException();
        }

        // Remembered so the loop stops only at a closing token of the same kind of container it
        // started on.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every field, amount included, is gathered as an option so the code after the loop can
        // tell a property that never appeared from one that appeared; amount is decimal? here even
        // though the model stores a plain decimal.
        Option<decimal?> amount = default;
        Option<Currency?> currency = default;
        Option<decimal?> originalAmount = default;
        Option<Currency?> originalCurrency = default;
        Option<string?> purpose = default;
        Option<string?> counterpart = default;
        Option<string?> counterpartIban = default;
        Option<string?> counterpartBlz = default;
        Option<string?> counterpartBic = default;
        Option<string?> counterpartAccountNumber = default;
        Option<DateOnly?> bookingDate = default;
        Option<DateOnly?> valueDate = default;
        Option<int?> typeId = default;
        Option<string?> counterpartMandateReference = default;
        Option<string?> counterpartCreditorId = default;
        Option<string?> counterpartCustomerReference = default;
        Option<string?> counterpartDebitorId = default;
        // The type field is a free string read from its own property, separate from the numeric
        // typeId; nothing in the reader ties one to the other.
        Option<string?> type = default;
        Option<string?> typeCodeSwift = default;
        Option<string?> sepaPurposeCode = default;

        // Reads token by token. Values of unknown properties and nested content are not skipped
        // explicitly; they are passed over here because their tokens sit deeper than the top
        // level.
        while (utf8JsonReader.Read())
        {
            // Stops on the matching EndObject rather than after it, leaving the reader on the
            // value's last token as System.Text.Json requires of a converter's Read; closing
            // tokens of nested objects sit at deeper levels and do not match.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The same stop rule for input that began with an array start.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names exactly one level below the start token are handled. With a
            // start depth of 0, a name at depth 1 is read, while a name inside a nested object at
            // depth 2 is ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                // The switch compares names case-sensitively against the exact JSON names below,
                // so a property spelled Amount counts as unknown whatever the serializer options
                // say.
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the property's value so each case below reads that token. A repeated
                // property is read again, and its later value replaces the earlier one.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "amount":
                        // For a JSON null, continue moves to the next loop iteration, so amount
                        // stays unset and the required check after the loop throws
                        // ArgumentException rather than ArgumentNullException.
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // GetDecimal accepts only number tokens; a quoted value such as "12.50"
                        // makes it throw InvalidOperationException, regardless of any
                        // number-handling setting in the options.
                        amount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                        break;
                    case "currency":
                        // GetString returns null for a JSON null token, so a null currency is
                        // skipped and left unset rather than rejected; a non-string token such as
                        // a number makes GetString throw InvalidOperationException.
                        string? currencyRawValue = utf8JsonReader.GetString();
                        if (currencyRawValue == null)
                            continue;

                        // The raw text goes through the shared currency converter. If that mapping
                        // yields null, the option becomes set with null, and the check after the
                        // loop throws ArgumentNullException naming currency.
                        currency = new Option<Currency?>(CurrencyValueConverter.FromStringOrDefault(currencyRawValue));
                        break;
                    case "originalAmount":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        originalAmount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                        break;
                    case "originalCurrency":
                        string? originalCurrencyRawValue = utf8JsonReader.GetString();
                        if (originalCurrencyRawValue == null)
                            continue;

                        // Same mapping and null handling as currency, stored in its own option.
                        originalCurrency = new Option<Currency?>(CurrencyValueConverter.FromStringOrDefault(originalCurrencyRawValue));
                        break;
                    case "purpose":
                        // String fields have no null guard. A JSON null produces a set option
                        // holding null despite the null-forgiving operator, and the check after
                        // the loop turns that into ArgumentNullException naming purpose; the other
                        // plain string cases below follow the same rule.
                        purpose = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpart":
                        counterpart = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpartIban":
                        counterpartIban = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpartBlz":
                        counterpartBlz = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpartBic":
                        counterpartBic = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpartAccountNumber":
                        counterpartAccountNumber = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // As with amount, a JSON null date is skipped, so the field stays unset and is
                    // later omitted on write rather than rejected.
                    case "bookingDate":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // Parsed by JsonSerializer with the caller's options, which consumes the
                        // value token. BookingDateFormat is not used here, so reading depends on
                        // whatever DateOnly handling those options provide.
                        bookingDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "valueDate":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // Parsed the same way as bookingDate; ValueDateFormat plays no part in
                        // reading.
                        valueDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "typeId":
                        if (utf8JsonReader.TokenType == JsonTokenType.Null)
                            continue;

                        // GetInt32 needs a whole number that fits in an int. A value of 3000000000
                        // exceeds int.MaxValue (2147483647) and throws FormatException, and a
                        // fractional value such as 1.5 also throws.
                        typeId = new Option<int?>(utf8JsonReader.GetInt32());
                        break;
                    case "counterpartMandateReference":
                        counterpartMandateReference = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpartCreditorId":
                        counterpartCreditorId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpartCustomerReference":
                        counterpartCustomerReference = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "counterpartDebitorId":
                        counterpartDebitorId = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "type":
                        type = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "typeCodeSwift":
                        typeCodeSwift = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "sepaPurposeCode":
                        sepaPurposeCode = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    // Unrecognised names are ignored, and the outer loop passes over their value
                    // tokens, including any nested ones.
                    default:
                        break;
                }
            }
        }

        // Runs only after the whole object has been read, so a missing amount is reported once the
        // reader sits on the closing token; input with amount absent or null ends here.
        if (!amount.IsSet)
            throw new ArgumentException("Property is required for class NewTransaction.", nameof(amount));

        // From here on, each set option holding null is rejected. Only the null-producing cases
        // above can reach these checks: the plain string fields, and a currency mapping that
        // returned null.
        if (amount.IsSet && amount.Value == null)
            throw new ArgumentNullException(nameof(amount), "Property is not nullable for class NewTransaction.");
        
        if (currency.IsSet && currency.Value == null)
            throw new ArgumentNullException(nameof(currency), "Property is not nullable for class NewTransaction.");
        
        if (originalAmount.IsSet && originalAmount.Value == null)
            throw new ArgumentNullException(nameof(originalAmount), "Property is not nullable for class NewTransaction.");
        
        if (originalCurrency.IsSet && originalCurrency.Value == null)
            throw new ArgumentNullException(nameof(originalCurrency), "Property is not nullable for class NewTransaction.");
        
        if (purpose.IsSet && purpose.Value == null)
            throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class NewTransaction.");
        
        if (counterpart.IsSet && counterpart.Value == null)
            throw new ArgumentNullException(nameof(counterpart), "Property is not nullable for class NewTransaction.");
        
        if (counterpartIban.IsSet && counterpartIban.Value == null)
            throw new ArgumentNullException(nameof(counterpartIban), "Property is not nullable for class NewTransaction.");
        
        if (counterpartBlz.IsSet && counterpartBlz.Value == null)
            throw new ArgumentNullException(nameof(counterpartBlz), "Property is not nullable for class NewTransaction.");
        
        if (counterpartBic.IsSet && counterpartBic.Value == null)
            throw new ArgumentNullException(nameof(counterpartBic), "Property is not nullable for class NewTransaction.");
        
        if (counterpartAccountNumber.IsSet && counterpartAccountNumber.Value == null)
            throw new ArgumentNullException(nameof(counterpartAccountNumber), "Property is not nullable for class NewTransaction.");
        
        if (bookingDate.IsSet && bookingDate.Value == null)
            throw new ArgumentNullException(nameof(bookingDate), "Property is not nullable for class NewTransaction.");
        
        if (valueDate.IsSet && valueDate.Value == null)
            throw new ArgumentNullException(nameof(valueDate), "Property is not nullable for class NewTransaction.");
        
        if (typeId.IsSet && typeId.Value == null)
            throw new ArgumentNullException(nameof(typeId), "Property is not nullable for class NewTransaction.");
        
        if (counterpartMandateReference.IsSet && counterpartMandateReference.Value == null)
            throw new ArgumentNullException(nameof(counterpartMandateReference), "Property is not nullable for class NewTransaction.");
        
        if (counterpartCreditorId.IsSet && counterpartCreditorId.Value == null)
            throw new ArgumentNullException(nameof(counterpartCreditorId), "Property is not nullable for class NewTransaction.");
        
        if (counterpartCustomerReference.IsSet && counterpartCustomerReference.Value == null)
            throw new ArgumentNullException(nameof(counterpartCustomerReference), "Property is not nullable for class NewTransaction.");
        
        if (counterpartDebitorId.IsSet && counterpartDebitorId.Value == null)
            throw new ArgumentNullException(nameof(counterpartDebitorId), "Property is not nullable for class NewTransaction.");
        
        if (type.IsSet && type.Value == null)
            throw new ArgumentNullException(nameof(type), "Property is not nullable for class NewTransaction.");
        
        if (typeCodeSwift.IsSet && typeCodeSwift.Value == null)
            throw new ArgumentNullException(nameof(typeCodeSwift), "Property is not nullable for class NewTransaction.");
        
        if (sepaPurposeCode.IsSet && sepaPurposeCode.Value == null)
            throw new ArgumentNullException(nameof(sepaPurposeCode), "Property is not nullable for class NewTransaction.");
        
        // amount.Value!.Value is reached only after both checks above, so the unwrap cannot fail.
        // The other options are passed on unchanged, carrying their set or unset state into the
        // model, so writing it back omits the same fields.
        return new NewTransaction(amount.Value!.Value, currency, originalAmount, originalCurrency, purpose, counterpart, counterpartIban, counterpartBlz, counterpartBic, counterpartAccountNumber, bookingDate, valueDate, typeId, counterpartMandateReference, counterpartCreditorId, counterpartCustomerReference, counterpartDebitorId, type, typeCodeSwift, sepaPurposeCode);
    }

    /// <summary>
    /// Serializes a <see cref="NewTransaction"/>
    /// </summary>
    public override void Write(Utf8JsonWriter writer, NewTransaction newTransaction, JsonSerializerOptions jsonSerializerOptions)
    {
        // The object is opened before WriteProperties validates, so if a null check there throws,
        // the writer is left with an open object and nothing inside it.
        writer.WriteStartObject();

        // WriteProperties writes no braces, which lets it add these properties to an object that a
        // caller has already opened.
        WriteProperties(writer, newTransaction, jsonSerializerOptions);
        // Closes the object; reached only when WriteProperties returns without throwing.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="NewTransaction"/>
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, NewTransaction newTransaction, JsonSerializerOptions jsonSerializerOptions)
    {
        // All string null checks run before anything is written, so a failure throws without
        // emitting any property. A field fails only when it was set and holds null, for example
        // after null is assigned to Purpose through its setter.
        if (newTransaction.PurposeOption.IsSet && newTransaction.Purpose == null)
            throw new ArgumentNullException(nameof(newTransaction.Purpose), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartOption.IsSet && newTransaction.Counterpart == null)
            throw new ArgumentNullException(nameof(newTransaction.Counterpart), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartIbanOption.IsSet && newTransaction.CounterpartIban == null)
            throw new ArgumentNullException(nameof(newTransaction.CounterpartIban), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartBlzOption.IsSet && newTransaction.CounterpartBlz == null)
            throw new ArgumentNullException(nameof(newTransaction.CounterpartBlz), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartBicOption.IsSet && newTransaction.CounterpartBic == null)
            throw new ArgumentNullException(nameof(newTransaction.CounterpartBic), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartAccountNumberOption.IsSet && newTransaction.CounterpartAccountNumber == null)
            throw new ArgumentNullException(nameof(newTransaction.CounterpartAccountNumber), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartMandateReferenceOption.IsSet && newTransaction.CounterpartMandateReference == null)
            throw new ArgumentNullException(nameof(newTransaction.CounterpartMandateReference), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartCreditorIdOption.IsSet && newTransaction.CounterpartCreditorId == null)
            throw new ArgumentNullException(nameof(newTransaction.CounterpartCreditorId), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartCustomerReferenceOption.IsSet && newTransaction.CounterpartCustomerReference == null)
            throw new ArgumentNullException(nameof(newTransaction.CounterpartCustomerReference), "Property is required for class NewTransaction.");

        if (newTransaction.CounterpartDebitorIdOption.IsSet && newTransaction.CounterpartDebitorId == null)
            throw new ArgumentNullException(nameof(newTransaction.CounterpartDebitorId), "Property is required for class NewTransaction.");

        if (newTransaction.TypeOption.IsSet && newTransaction.Type == null)
            throw new ArgumentNullException(nameof(newTransaction.Type), "Property is required for class NewTransaction.");

        if (newTransaction.TypeCodeSwiftOption.IsSet && newTransaction.TypeCodeSwift == null)
            throw new ArgumentNullException(nameof(newTransaction.TypeCodeSwift), "Property is required for class NewTransaction.");

        if (newTransaction.SepaPurposeCodeOption.IsSet && newTransaction.SepaPurposeCode == null)
            throw new ArgumentNullException(nameof(newTransaction.SepaPurposeCode), "Property is required for class NewTransaction.");

        // Written first, on every call, as a JSON number.
        writer.WriteNumber("amount", newTransaction.Amount);

        // Currency has no null check above, unlike the string fields; the set value is unwrapped
        // here and mapped to its JSON string by the shared currency converter.
        if (newTransaction.CurrencyOption.IsSet)
        {
            var currencyRawValue = CurrencyValueConverter.ToJsonValue(newTransaction.Currency!.Value);
            writer.WriteString("currency", currencyRawValue);
        }

        // This field, and the dates and typeId below, are unwrapped with Value on a nullable
        // struct, so a set option holding null throws InvalidOperationException here rather than
        // ArgumentNullException.
        if (newTransaction.OriginalAmountOption.IsSet)
            writer.WriteNumber("originalAmount", newTransaction.OriginalAmountOption.Value!.Value);

        // Mapped like currency, from its own option and independently of it.
        if (newTransaction.OriginalCurrencyOption.IsSet)
        {
            var originalCurrencyRawValue = CurrencyValueConverter.ToJsonValue(newTransaction.OriginalCurrency!.Value);
            writer.WriteString("originalCurrency", originalCurrencyRawValue);
        }

        // String fields are written only when set; the checks at the top guarantee that the value
        // is non-null by this point.
        if (newTransaction.PurposeOption.IsSet)
            writer.WriteString("purpose", newTransaction.Purpose);

        if (newTransaction.CounterpartOption.IsSet)
            writer.WriteString("counterpart", newTransaction.Counterpart);

        if (newTransaction.CounterpartIbanOption.IsSet)
            writer.WriteString("counterpartIban", newTransaction.CounterpartIban);

        if (newTransaction.CounterpartBlzOption.IsSet)
            writer.WriteString("counterpartBlz", newTransaction.CounterpartBlz);

        if (newTransaction.CounterpartBicOption.IsSet)
            writer.WriteString("counterpartBic", newTransaction.CounterpartBic);

        if (newTransaction.CounterpartAccountNumberOption.IsSet)
            writer.WriteString("counterpartAccountNumber", newTransaction.CounterpartAccountNumber);

        // Formatted with the static BookingDateFormat, which every use of this converter shares.
        // The default pattern quotes its hyphens so they are emitted literally between a
        // four-digit year, a two-digit month and a two-digit day.
        if (newTransaction.BookingDateOption.IsSet)
            writer.WriteString("bookingDate", newTransaction.BookingDateOption.Value!.Value.ToString(BookingDateFormat));

        // Uses ValueDateFormat, which is separate from BookingDateFormat, so changing one leaves
        // the other field's output unchanged.
        if (newTransaction.ValueDateOption.IsSet)
            writer.WriteString("valueDate", newTransaction.ValueDateOption.Value!.Value.ToString(ValueDateFormat));

        // Written as a JSON number, matching the GetInt32 call that reads it back.
        if (newTransaction.TypeIdOption.IsSet)
            writer.WriteNumber("typeId", newTransaction.TypeIdOption.Value!.Value);

        if (newTransaction.CounterpartMandateReferenceOption.IsSet)
            writer.WriteString("counterpartMandateReference", newTransaction.CounterpartMandateReference);

        if (newTransaction.CounterpartCreditorIdOption.IsSet)
            writer.WriteString("counterpartCreditorId", newTransaction.CounterpartCreditorId);

        if (newTransaction.CounterpartCustomerReferenceOption.IsSet)
            writer.WriteString("counterpartCustomerReference", newTransaction.CounterpartCustomerReference);

        if (newTransaction.CounterpartDebitorIdOption.IsSet)
            writer.WriteString("counterpartDebitorId", newTransaction.CounterpartDebitorId);

        if (newTransaction.TypeOption.IsSet)
            writer.WriteString("type", newTransaction.Type);

        if (newTransaction.TypeCodeSwiftOption.IsSet)
            writer.WriteString("typeCodeSwift", newTransaction.TypeCodeSwift);

        // Properties come out in this fixed order; Read matches by name, so the order does not
        // matter when reading them back.
        if (newTransaction.SepaPurposeCodeOption.IsSet)
            writer.WriteString("sepaPurposeCode", newTransaction.SepaPurposeCode);
    }
}
