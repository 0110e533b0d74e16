/*
 * Holds one day's balance figures together with a list of long values named Transactions, and
 * converts them to and from JSON through the converter named in the attribute on the type. Read
 * scans one object and stores each known key in an Option. It then requires all six keys and
 * rejects nulls before building the instance; unknown keys are ignored. Write emits the date and
 * the four decimals, then hands the list back to the serializer. DateFormat is static, shared by
 * every instance and used only when writing; Read parses the date through the serializer's
 * options.
 */
namespace io.zaldatec.access.Model;

/// <summary>
/// DailyBalance
/// </summary>
[System.Text.Json.Serialization.JsonConverter(typeof(DailyBalanceJsonConverter))]
public class DailyBalance
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DailyBalance" /> class.
    /// </summary>
    /// <param name="date">date (required).</param>
    /// <param name="balance">balance (required).</param>
    /// <param name="income">income (required).</param>
    /// <param name="spending">spending (required).</param>
    /// <param name="internalAdjustingEntries">internalAdjustingEntries (required).</param>
    /// <param name="transactions">transactions (required).</param>
    public DailyBalance(System.DateOnly date, decimal balance, decimal income, decimal spending, decimal internalAdjustingEntries, System.Collections.Generic.List<long> transactions)
    {
        // The constructor stores the list reference it is given, so later changes to the caller's
        // list show up in Transactions.
        Date = date;
        Balance = balance;
        Income = income;
        Spending = spending;
        InternalAdjustingEntries = internalAdjustingEntries;
        Transactions = transactions;
    }

    /// <summary>
    /// Gets or sets the Date
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("date")]
    public System.DateOnly Date { get; set; }

    /// <summary>
    /// Gets or sets the Balance
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("balance")]
    public decimal Balance { get; set; }

    /// <summary>
    /// Gets or sets the Income
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("income")]
    public decimal Income { get; set; }

    /// <summary>
    /// Gets or sets the Spending
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("spending")]
    public decimal Spending { get; set; }

    /// <summary>
    /// Gets or sets the InternalAdjustingEntries
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("internalAdjustingEntries")]
    public decimal InternalAdjustingEntries { get; set; }

    /// <summary>
    /// Gets or sets the Transactions
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("transactions")]
    public System.Collections.Generic.List<long> Transactions { get; set; }
}

/// <summary>
/// Because the attribute on DailyBalance names this converter, the serializer hands every
/// DailyBalance to it, and the JSON names are the literals written here rather than the
/// JsonPropertyName attributes, so both must be kept in step when renaming.
/// </summary>
public class DailyBalanceJsonConverter : System.Text.Json.Serialization.JsonConverter<DailyBalance>
{
    /// <summary>
    /// The format to use to serialize Date
    /// </summary>
    public static string DateFormat { get; set; } = "yyyy'-'MM'-'dd";

/// <summary>
/// Deserializes json to <see cref="DailyBalance"/>
/// </summary>
/// <param name="utf8JsonReader"></param>
/// <param name="typeToConvert"></param>
/// <param name="jsonSerializerOptions"></param>
/// <returns></returns>
/// <exception cref="System.ArgumentException"></exception>
/// <exception cref="System.ArgumentNullException"></exception>
/// <exception cref="System.Text.Json.JsonException"></exception>
    public override DailyBalance Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // The loop stops at the end token at this same depth and matches only names exactly one
        // level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted; anything else throws JsonException.
        if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
        throw new System.Text.Json.JsonException();

        System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option stays unset unless its key is read, which lets the checks after the loop
        // tell a missing key apart.
        io.zaldatec.common.Client.Option<System.DateOnly?> date = default;
        io.zaldatec.common.Client.Option<decimal?> balance = default;
        io.zaldatec.common.Client.Option<decimal?> income = default;
        io.zaldatec.common.Client.Option<decimal?> spending = default;
        io.zaldatec.common.Client.Option<decimal?> internalAdjustingEntries = default;
        io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>?> transactions = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
            case "date":
            // A JSON null for any of the value fields, the date included, leaves its Option unset,
            // so it is reported as a missing required property, not as a null.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    date = new io.zaldatec.common.Client.Option<System.DateOnly?>(System.Text.Json.JsonSerializer.Deserialize<System.DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                    break;
            // GetDecimal throws for a string or other non-number token, as in "balance": "12.5".
            case "balance":
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    balance = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                    break;
            case "income":
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    income = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                    break;
            case "spending":
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    spending = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                    break;
            case "internalAdjustingEntries":
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    internalAdjustingEntries = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                    break;
            case "transactions":
            // The list is read by the serializer, so the value must be a JSON array of whole
            // numbers that each fit in a long; an empty array gives an empty list, which is
            // accepted.
            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                    transactions = new io.zaldatec.common.Client.Option<System.Collections.Generic.List<long>?>(System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                    break;
                    // Unknown keys are skipped; nested values under them are passed over because
                    // their tokens sit deeper than the matching depth.
                    default:
                        break;
                }
            }
        }

// Missing keys are checked in field order with ArgumentException, so only the first missing one is
// named.
if (!date.IsSet)
    throw new System.ArgumentException("Property is required for class DailyBalance.", nameof(date));

if (!balance.IsSet)
    throw new System.ArgumentException("Property is required for class DailyBalance.", nameof(balance));

if (!income.IsSet)
    throw new System.ArgumentException("Property is required for class DailyBalance.", nameof(income));

if (!spending.IsSet)
    throw new System.ArgumentException("Property is required for class DailyBalance.", nameof(spending));

if (!internalAdjustingEntries.IsSet)
    throw new System.ArgumentException("Property is required for class DailyBalance.", nameof(internalAdjustingEntries));

if (!transactions.IsSet)
    throw new System.ArgumentException("Property is required for class DailyBalance.", nameof(transactions));

if (date.IsSet)
{
if (!date.Value.HasValue)
    throw new System.ArgumentNullException(nameof(date), "Property is not nullable for class DailyBalance.");
}
if (balance.IsSet)
{
if (!balance.Value.HasValue)
    throw new System.ArgumentNullException(nameof(balance), "Property is not nullable for class DailyBalance.");
}
if (income.IsSet)
{
if (!income.Value.HasValue)
    throw new System.ArgumentNullException(nameof(income), "Property is not nullable for class DailyBalance.");
}
if (spending.IsSet)
{
if (!spending.Value.HasValue)
    throw new System.ArgumentNullException(nameof(spending), "Property is not nullable for class DailyBalance.");
}
if (internalAdjustingEntries.IsSet)
{
if (!internalAdjustingEntries.Value.HasValue)
    throw new System.ArgumentNullException(nameof(internalAdjustingEntries), "Property is not nullable for class DailyBalance.");
}

// The list is a reference type, so its check compares Value with null instead of testing HasValue.
if (transactions.IsSet && transactions.Value == null)
    throw new System.ArgumentNullException(nameof(transactions), "Property is not nullable for class DailyBalance.");
        // Each scalar is unwrapped twice, first the Option and then the Nullable; the checks above
        // guarantee that both layers hold values.
        return new DailyBalance(date.Value!.Value!, balance.Value!.Value!, income.Value!.Value!, spending.Value!.Value!, internalAdjustingEntries.Value!.Value!, transactions.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="DailyBalance"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="dailyBalance"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public override void Write(System.Text.Json.Utf8JsonWriter writer, DailyBalance dailyBalance, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
        // Write opens and closes the object around WriteProperties, which is public so these
        // fields can be added to an object the caller has already started.
        writer.WriteStartObject();

        WriteProperties(writer, dailyBalance, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="DailyBalance" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="dailyBalance"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="System.ArgumentNullException"></exception>
    public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, DailyBalance dailyBalance, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
    {
            // The list is checked before anything is written, so a null list writes no fields of
            // this object.
            if (dailyBalance.Transactions == null)
                throw new System.ArgumentNullException(nameof(dailyBalance.Transactions), "Property is required for class DailyBalance.");

            // The date text follows the static DateFormat, a four-digit year and a two-digit month
            // and day joined by literal dashes; changing the property affects every later write.
            writer.WriteString("date", dailyBalance.Date.ToString(DateFormat));
            // The four decimals are written as JSON numbers in this fixed order.
            writer.WriteNumber("balance", dailyBalance.Balance);
            writer.WriteNumber("income", dailyBalance.Income);
            writer.WriteNumber("spending", dailyBalance.Spending);
            writer.WriteNumber("internalAdjustingEntries", dailyBalance.InternalAdjustingEntries);
        // The list goes through the serializer with the same options and comes out as a JSON
        // array: a list holding 7 and 9 becomes [7,9], and an empty list becomes [].
        writer.WritePropertyName("transactions");
        System.Text.Json.JsonSerializer.Serialize(writer, dailyBalance.Transactions, jsonSerializerOptions);
    }
}
