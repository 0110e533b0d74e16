/*
 * Defines a security holding whose optional fields record whether each value was supplied,
 * together with the System.Text.Json converter that reads and writes it. Read walks the tokens of
 * one JSON object and stores each known property in an Option. It rejects input that lacks id or
 * accountId or that holds a null it cannot accept, and then passes the Options to the constructor.
 * Write always emits id and accountId, and emits each other field only when its Option is set. The
 * two enum fields are mapped to and from fixed strings by the SecurityPosition…ValueConverter
 * classes. The attribute on Security attaches the converter, so JsonSerializer picks it up without
 * registration.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;

/// <summary>
/// Security
/// </summary>
[JsonConverter(typeof(SecurityJsonConverter))]
public class Security
{
    /// <summary>
    /// Initializes a new instance of the <see cref="Security" /> class.
    /// </summary>
    /// <param name="id">id (required).</param>
    /// <param name="accountId">accountId (required).</param>
    /// <param name="name">name</param>
    /// <param name="isin">isin</param>
    /// <param name="wkn">wkn</param>
    /// <param name="quote">quote</param>
    /// <param name="quoteCurrency">quoteCurrency</param>
    /// <param name="quoteType">quoteType</param>
    /// <param name="quoteDate">quoteDate</param>
    /// <param name="quantityNominal">quantityNominal</param>
    /// <param name="quantityNominalType">quantityNominalType</param>
    /// <param name="marketValue">marketValue</param>
    /// <param name="marketValueCurrency">marketValueCurrency</param>
    /// <param name="entryQuote">entryQuote</param>
    /// <param name="entryQuoteCurrency">entryQuoteCurrency</param>
    /// <param name="profitOrLoss">profitOrLoss</param>
    public Security(long id, long accountId, io.zaldatec.common.Client.Option<string?> name = default, io.zaldatec.common.Client.Option<string?> isin = default, io.zaldatec.common.Client.Option<string?> wkn = default, io.zaldatec.common.Client.Option<decimal?> quote = default, io.zaldatec.common.Client.Option<string?> quoteCurrency = default, io.zaldatec.common.Client.Option<SecurityPositionQuoteType?> quoteType = default, io.zaldatec.common.Client.Option<DateTime?> quoteDate = default, io.zaldatec.common.Client.Option<decimal?> quantityNominal = default, io.zaldatec.common.Client.Option<SecurityPositionQuantityNominalType?> quantityNominalType = default, io.zaldatec.common.Client.Option<decimal?> marketValue = default, io.zaldatec.common.Client.Option<string?> marketValueCurrency = default, io.zaldatec.common.Client.Option<decimal?> entryQuote = default, io.zaldatec.common.Client.Option<string?> entryQuoteCurrency = default, io.zaldatec.common.Client.Option<decimal?> profitOrLoss = default)
    {
        // Each argument is stored as given. An optional argument left at default keeps the same
        // Option state that Read uses for an absent property, so WriteProperties omits it. A value
        // passed in explicitly, even null, is recorded as supplied.
        Id = id;
        // Id and AccountId are plain longs with no Option. WriteProperties therefore always writes
        // them, and Read refuses input that lacks either one.
        AccountId = accountId;
        // These Options back the nullable properties below. Reading a property converts its Option
        // to the value. Assigning a property wraps the value in a new Option, which marks it
        // supplied even when the value is null. For the string fields, that state makes
        // WriteProperties throw.
        NameOption = name;
        IsinOption = isin;
        WknOption = wkn;
        QuoteOption = quote;
        QuoteCurrencyOption = quoteCurrency;
        QuoteTypeOption = quoteType;
        QuoteDateOption = quoteDate;
        QuantityNominalOption = quantityNominal;
        QuantityNominalTypeOption = quantityNominalType;
        MarketValueOption = marketValue;
        MarketValueCurrencyOption = marketValueCurrency;
        EntryQuoteOption = entryQuote;
        EntryQuoteCurrencyOption = entryQuoteCurrency;
        ProfitOrLossOption = profitOrLoss;
    }

    /// <summary>
    /// Gets or sets the Id
    /// </summary>
    [JsonPropertyName("id")]
    public long Id { get; set; }

    /// <summary>
    /// Gets or sets the AccountId
    /// </summary>
    [JsonPropertyName("accountId")]
    public long AccountId { get; set; }

    /// <summary>
    /// Used to track the state of Name
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<string?> NameOption { get; private set; }

    /// <summary>
    /// Gets or sets the Name
    /// </summary>
    [JsonPropertyName("name")]
    public string? Name { get { return this.NameOption; } set { this.NameOption = new io.zaldatec.common.Client.Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Isin
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<string?> IsinOption { get; private set; }

    /// <summary>
    /// Gets or sets the Isin
    /// </summary>
    [JsonPropertyName("isin")]
    public string? Isin { get { return this.IsinOption; } set { this.IsinOption = new io.zaldatec.common.Client.Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Wkn
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<string?> WknOption { get; private set; }

    /// <summary>
    /// Gets or sets the Wkn
    /// </summary>
    [JsonPropertyName("wkn")]
    public string? Wkn { get { return this.WknOption; } set { this.WknOption = new io.zaldatec.common.Client.Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of Quote
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<decimal?> QuoteOption { get; private set; }

    /// <summary>
    /// Gets or sets the Quote
    /// </summary>
    [JsonPropertyName("quote")]
    public decimal? Quote { get { return this.QuoteOption; } set { this.QuoteOption = new io.zaldatec.common.Client.Option<decimal?>(value); } }

    /// <summary>
    /// Used to track the state of QuoteCurrency
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<string?> QuoteCurrencyOption { get; private set; }

    /// <summary>
    /// Gets or sets the QuoteCurrency
    /// </summary>
    [JsonPropertyName("quoteCurrency")]
    public string? QuoteCurrency { get { return this.QuoteCurrencyOption; } set { this.QuoteCurrencyOption = new io.zaldatec.common.Client.Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of QuoteType
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<SecurityPositionQuoteType?> QuoteTypeOption { get; private set; }

    /// <summary>
    /// Gets or sets the QuoteType
    /// </summary>
    [JsonPropertyName("quoteType")]
    public SecurityPositionQuoteType? QuoteType { get { return this.QuoteTypeOption; } set { this.QuoteTypeOption = new io.zaldatec.common.Client.Option<SecurityPositionQuoteType?>(value); } }

    /// <summary>
    /// Used to track the state of QuoteDate
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<DateTime?> QuoteDateOption { get; private set; }

    /// <summary>
    /// Gets or sets the QuoteDate
    /// </summary>
    [JsonPropertyName("quoteDate")]
    public DateTime? QuoteDate { get { return this.QuoteDateOption; } set { this.QuoteDateOption = new io.zaldatec.common.Client.Option<DateTime?>(value); } }

    /// <summary>
    /// Used to track the state of QuantityNominal
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<decimal?> QuantityNominalOption { get; private set; }

    /// <summary>
    /// Gets or sets the QuantityNominal
    /// </summary>
    [JsonPropertyName("quantityNominal")]
    public decimal? QuantityNominal { get { return this.QuantityNominalOption; } set { this.QuantityNominalOption = new io.zaldatec.common.Client.Option<decimal?>(value); } }

    /// <summary>
    /// Used to track the state of QuantityNominalType
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<SecurityPositionQuantityNominalType?> QuantityNominalTypeOption { get; private set; }

    /// <summary>
    /// Gets or sets the QuantityNominalType
    /// </summary>
    [JsonPropertyName("quantityNominalType")]
    public SecurityPositionQuantityNominalType? QuantityNominalType { get { return this.QuantityNominalTypeOption; } set { this.QuantityNominalTypeOption = new io.zaldatec.common.Client.Option<SecurityPositionQuantityNominalType?>(value); } }

    /// <summary>
    /// Used to track the state of MarketValue
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<decimal?> MarketValueOption { get; private set; }

    /// <summary>
    /// Gets or sets the MarketValue
    /// </summary>
    [JsonPropertyName("marketValue")]
    public decimal? MarketValue { get { return this.MarketValueOption; } set { this.MarketValueOption = new io.zaldatec.common.Client.Option<decimal?>(value); } }

    /// <summary>
    /// Used to track the state of MarketValueCurrency
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<string?> MarketValueCurrencyOption { get; private set; }

    /// <summary>
    /// Gets or sets the MarketValueCurrency
    /// </summary>
    [JsonPropertyName("marketValueCurrency")]
    public string? MarketValueCurrency { get { return this.MarketValueCurrencyOption; } set { this.MarketValueCurrencyOption = new io.zaldatec.common.Client.Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of EntryQuote
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<decimal?> EntryQuoteOption { get; private set; }

    /// <summary>
    /// Gets or sets the EntryQuote
    /// </summary>
    [JsonPropertyName("entryQuote")]
    public decimal? EntryQuote { get { return this.EntryQuoteOption; } set { this.EntryQuoteOption = new io.zaldatec.common.Client.Option<decimal?>(value); } }

    /// <summary>
    /// Used to track the state of EntryQuoteCurrency
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<string?> EntryQuoteCurrencyOption { get; private set; }

    /// <summary>
    /// Gets or sets the EntryQuoteCurrency
    /// </summary>
    [JsonPropertyName("entryQuoteCurrency")]
    public string? EntryQuoteCurrency { get { return this.EntryQuoteCurrencyOption; } set { this.EntryQuoteCurrencyOption = new io.zaldatec.common.Client.Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of ProfitOrLoss
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public io.zaldatec.common.Client.Option<decimal?> ProfitOrLossOption { get; private set; }

    /// <summary>
    /// Gets or sets the ProfitOrLoss
    /// </summary>
    [JsonPropertyName("profitOrLoss")]
    public decimal? ProfitOrLoss { get { return this.ProfitOrLossOption; } set { this.ProfitOrLossOption = new io.zaldatec.common.Client.Option<decimal?>(value); } }
}

/// <summary>
/// A Json converter for type <see cref="Security" />
/// </summary>
public class SecurityJsonConverter : JsonConverter<Security>
{
    /// <summary>
    /// The format to use to serialize QuoteDate
    /// </summary>
    public static string QuoteDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    /// <summary>
    /// Returns a Security from the Json string
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override Security Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Records the depth of the opening token. The matching end token has this same depth, and
        // the object's own property names sit exactly one level deeper, which lets the loop tell
        // its own members from nested ones.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or an array can start a Security. An array is walked to its end, but its
        // elements are never property names one level down. For input such as [1,2], no id is
        // found and the required check below throws ArgumentException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every field starts as default, the same state the constructor treats as not supplied.
        // Only a matching property assigns a new Option, so IsSet afterwards tells which
        // properties appeared. id and accountId are held as long? so they can be tracked the same
        // way, and they are unwrapped into plain longs at the end.
        io.zaldatec.common.Client.Option<long?> idOption = default;
        io.zaldatec.common.Client.Option<long?> accountIdOption = default;
        io.zaldatec.common.Client.Option<string?> nameOption = default;
        io.zaldatec.common.Client.Option<string?> isinOption = default;
        io.zaldatec.common.Client.Option<string?> wknOption = default;
        io.zaldatec.common.Client.Option<decimal?> quoteOption = default;
        io.zaldatec.common.Client.Option<string?> quoteCurrencyOption = default;
        io.zaldatec.common.Client.Option<SecurityPositionQuoteType?> quoteTypeOption = default;
        io.zaldatec.common.Client.Option<DateTime?> quoteDateOption = default;
        io.zaldatec.common.Client.Option<decimal?> quantityNominalOption = default;
        io.zaldatec.common.Client.Option<SecurityPositionQuantityNominalType?> quantityNominalTypeOption = default;
        io.zaldatec.common.Client.Option<decimal?> marketValueOption = default;
        io.zaldatec.common.Client.Option<string?> marketValueCurrencyOption = default;
        io.zaldatec.common.Client.Option<decimal?> entryQuoteOption = default;
        io.zaldatec.common.Client.Option<string?> entryQuoteCurrencyOption = default;
        io.zaldatec.common.Client.Option<decimal?> profitOrLossOption = default;

        // Reads token by token until the end token that matches the opening one. If the reader
        // runs out of tokens first, the loop simply ends and the checks below run on whatever was
        // gathered.
        while (utf8JsonReader.Read())
        {
            // The depth comparison makes the end tokens of nested objects or arrays, which are
            // deeper, pass through without stopping the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the opening token count. Values of unknown properties are
            // not skipped. If such a value is an object or array, later iterations walk through
            // its tokens, and its inner names fail this depth test and are ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                // The name must be read before the reader moves off it. The switch compares it
                // exactly and case-sensitively, so "ID" falls to the default case and is ignored.
                // If a name repeats, the later value overwrites the earlier one.
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the property's value, so each case below reads from the value token
                // and not from the name.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    // A JSON null leaves id unset, so it is reported by the required check as
                    // missing. GetInt64 throws FormatException for a number that does not fit a
                    // long or has a fraction, such as 1.5.
                    case "id":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            idOption = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                        break;
                    case "accountId":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            accountIdOption = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                        break;
                    // GetString returns null for a JSON null. So "name": null sets the Option with
                    // a null value, and the not-nullable check below throws ArgumentNullException.
                    // A number or other non-string token makes GetString throw
                    // InvalidOperationException. The other string fields behave the same way.
                    case "name":
                        nameOption = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "isin":
                        isinOption = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "wkn":
                        wknOption = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    // Unlike the string fields, a null quote is skipped and leaves the Option
                    // unset, as if the property were absent. GetDecimal throws on a non-numeric
                    // token or on a number outside decimal's range, such as 1e30.
                    case "quote":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            quoteOption = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                        break;
                    case "quoteCurrency":
                        quoteCurrencyOption = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    // A null raw value moves on to the next loop iteration and leaves quoteType
                    // unset. An unrecognised string such as "XYZ", or a case variant such as
                    // "actu", makes FromStringOrDefault return null. That null is stored as a set
                    // Option, which the quoteType check below then rejects.
                    case "quoteType":
                        string? quoteTypeRawValue = utf8JsonReader.GetString();
                        if (quoteTypeRawValue == null)
                            continue;
                        quoteTypeOption = new io.zaldatec.common.Client.Option<SecurityPositionQuoteType?>(io.zaldatec.access.Model.SecurityPositionQuoteTypeValueConverter.FromStringOrDefault(quoteTypeRawValue));
                        break;
                    // The date is passed to JsonSerializer with the caller's options, so any
                    // DateTime handling configured there applies. QuoteDateFormat is not used for
                    // reading; only WriteProperties uses it.
                    case "quoteDate":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            quoteDateOption = new io.zaldatec.common.Client.Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "quantityNominal":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            quantityNominalOption = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                        break;
                    // Handled like quoteType but with the UNIT/FAMT mapping. Any other string ends
                    // in the quantityNominalType check below.
                    case "quantityNominalType":
                        string? quantityNominalTypeRawValue = utf8JsonReader.GetString();
                        if (quantityNominalTypeRawValue == null)
                            continue;
                        quantityNominalTypeOption = new io.zaldatec.common.Client.Option<SecurityPositionQuantityNominalType?>(io.zaldatec.access.Model.SecurityPositionQuantityNominalTypeValueConverter.FromStringOrDefault(quantityNominalTypeRawValue));
                        break;
                    case "marketValue":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            marketValueOption = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                        break;
                    case "marketValueCurrency":
                        marketValueCurrencyOption = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "entryQuote":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            entryQuoteOption = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                        break;
                    case "entryQuoteCurrency":
                        entryQuoteCurrencyOption = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "profitOrLoss":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            profitOrLossOption = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing id or accountId raises ArgumentException rather than JsonException. An
        // explicit null for either also lands here, because the cases above leave them unset on
        // null.
        if (!idOption.IsSet)
            throw new ArgumentException("Property is required for class Security.", "id");

        if (!accountIdOption.IsSet)
            throw new ArgumentException("Property is required for class Security.", "accountId");

        if (idOption.IsSet && idOption.Value == null)
            throw new ArgumentNullException("id", "Property is not nullable for class Security.");

        if (accountIdOption.IsSet && accountIdOption.Value == null)
            throw new ArgumentNullException("accountId", "Property is not nullable for class Security.");

        // These checks reject properties that were present but ended up null. For the string
        // fields that means an explicit JSON null, and for the two enum fields an unrecognised
        // string. Numeric and date fields skip JSON null while reading, so they stay unset
        // instead.
        if (nameOption.IsSet && nameOption.Value == null)
            throw new ArgumentNullException("name", "Property is not nullable for class Security.");

        if (isinOption.IsSet && isinOption.Value == null)
            throw new ArgumentNullException("isin", "Property is not nullable for class Security.");

        if (wknOption.IsSet && wknOption.Value == null)
            throw new ArgumentNullException("wkn", "Property is not nullable for class Security.");

        if (quoteOption.IsSet && quoteOption.Value == null)
            throw new ArgumentNullException("quote", "Property is not nullable for class Security.");

        if (quoteCurrencyOption.IsSet && quoteCurrencyOption.Value == null)
            throw new ArgumentNullException("quoteCurrency", "Property is not nullable for class Security.");

        if (quoteTypeOption.IsSet && quoteTypeOption.Value == null)
            throw new ArgumentNullException("quoteType", "Property is not nullable for class Security.");

        if (quoteDateOption.IsSet && quoteDateOption.Value == null)
            throw new ArgumentNullException("quoteDate", "Property is not nullable for class Security.");

        if (quantityNominalOption.IsSet && quantityNominalOption.Value == null)
            throw new ArgumentNullException("quantityNominal", "Property is not nullable for class Security.");

        if (quantityNominalTypeOption.IsSet && quantityNominalTypeOption.Value == null)
            throw new ArgumentNullException("quantityNominalType", "Property is not nullable for class Security.");

        if (marketValueOption.IsSet && marketValueOption.Value == null)
            throw new ArgumentNullException("marketValue", "Property is not nullable for class Security.");

        if (marketValueCurrencyOption.IsSet && marketValueCurrencyOption.Value == null)
            throw new ArgumentNullException("marketValueCurrency", "Property is not nullable for class Security.");

        if (entryQuoteOption.IsSet && entryQuoteOption.Value == null)
            throw new ArgumentNullException("entryQuote", "Property is not nullable for class Security.");

        if (entryQuoteCurrencyOption.IsSet && entryQuoteCurrencyOption.Value == null)
            throw new ArgumentNullException("entryQuoteCurrency", "Property is not nullable for class Security.");

        if (profitOrLossOption.IsSet && profitOrLossOption.Value == null)
            throw new ArgumentNullException("profitOrLoss", "Property is not nullable for class Security.");

        // Both required values are known to be set and non-null here, so unwrapping them cannot
        // fail. The optional fields are passed through as Options, which keeps the record of which
        // ones were present.
        return new Security(idOption.Value!.Value!, accountIdOption.Value!.Value!, nameOption, isinOption, wknOption, quoteOption, quoteCurrencyOption, quoteTypeOption, quoteDateOption, quantityNominalOption, quantityNominalTypeOption, marketValueOption, marketValueCurrencyOption, entryQuoteOption, entryQuoteCurrencyOption, profitOrLossOption);
    }

    /// <summary>
    /// Serializes a Security
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="security"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, Security security, JsonSerializerOptions jsonSerializerOptions)
    {
        // Brackets WriteProperties in a single JSON object. WriteProperties itself writes no
        // braces.
        writer.WriteStartObject();

        // Any exception thrown inside leaves the object opened here without its end, so the writer
        // holds incomplete JSON.
        WriteProperties(writer, security, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of Security
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="security"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, Security security, JsonSerializerOptions jsonSerializerOptions)
    {
        // The writer must already be inside an object, because no braces are written here. These
        // checks run before any property is written. A string field marked supplied but holding
        // null, for example after security.Name = null, throws ArgumentNullException instead of
        // producing a JSON null.
        if (security.NameOption.IsSet && security.Name == null)
            throw new ArgumentNullException(nameof(security.Name), "Property is required for class Security.");

        if (security.IsinOption.IsSet && security.Isin == null)
            throw new ArgumentNullException(nameof(security.Isin), "Property is required for class Security.");

        if (security.WknOption.IsSet && security.Wkn == null)
            throw new ArgumentNullException(nameof(security.Wkn), "Property is required for class Security.");

        if (security.QuoteCurrencyOption.IsSet && security.QuoteCurrency == null)
            throw new ArgumentNullException(nameof(security.QuoteCurrency), "Property is required for class Security.");

        if (security.MarketValueCurrencyOption.IsSet && security.MarketValueCurrency == null)
            throw new ArgumentNullException(nameof(security.MarketValueCurrency), "Property is required for class Security.");

        if (security.EntryQuoteCurrencyOption.IsSet && security.EntryQuoteCurrency == null)
            throw new ArgumentNullException(nameof(security.EntryQuoteCurrency), "Property is required for class Security.");

        // Id and AccountId are written unconditionally, including a value of zero.
        writer.WriteNumber("id", security.Id);

        writer.WriteNumber("accountId", security.AccountId);

        // Each optional field is written only when its Option is set. Unset fields are left out
        // entirely rather than written as null, so a Security produced by Read writes back only
        // the known properties that arrived with values.
        if (security.NameOption.IsSet)
            writer.WriteString("name", security.Name);

        if (security.IsinOption.IsSet)
            writer.WriteString("isin", security.Isin);

        if (security.WknOption.IsSet)
            writer.WriteString("wkn", security.Wkn);

        // Decimal, date and enum fields are not covered by the checks above. If one of their
        // Options is set with a null value, Nullable.Value here throws InvalidOperationException.
        if (security.QuoteOption.IsSet)
            writer.WriteNumber("quote", security.QuoteOption.Value!.Value);

        if (security.QuoteCurrencyOption.IsSet)
            writer.WriteString("quoteCurrency", security.QuoteCurrency);

        // ToJsonValue maps the enum to "ACTU" or "PERC" and throws NotImplementedException for any
        // other number cast to the enum.
        if (security.QuoteTypeOption.IsSet)
        {
            var quoteTypeRawValue = io.zaldatec.access.Model.SecurityPositionQuoteTypeValueConverter.ToJsonValue(security.QuoteType!.Value);
            writer.WriteString("quoteType", quoteTypeRawValue);
        }

        // Uses the static QuoteDateFormat, which is shared by every converter instance and
        // settable at run time. With the default format, seven fractional-second digits follow the
        // seconds. K then appends Z for UTC values, the local offset for local ones, and nothing
        // for values of unspecified kind.
        if (security.QuoteDateOption.IsSet)
            writer.WriteString("quoteDate", security.QuoteDateOption.Value!.Value.ToString(QuoteDateFormat));

        if (security.QuantityNominalOption.IsSet)
            writer.WriteNumber("quantityNominal", security.QuantityNominalOption.Value!.Value);

        // Same pattern as quoteType, giving "UNIT" or "FAMT". Any other enum value throws
        // NotImplementedException.
        if (security.QuantityNominalTypeOption.IsSet)
        {
            var quantityNominalTypeRawValue = io.zaldatec.access.Model.SecurityPositionQuantityNominalTypeValueConverter.ToJsonValue(security.QuantityNominalType!.Value);
            writer.WriteString("quantityNominalType", quantityNominalTypeRawValue);
        }

        // Decimals are written as JSON numbers, not strings, which matches Read's use of
        // GetDecimal.
        if (security.MarketValueOption.IsSet)
            writer.WriteNumber("marketValue", security.MarketValueOption.Value!.Value);

        if (security.MarketValueCurrencyOption.IsSet)
            writer.WriteString("marketValueCurrency", security.MarketValueCurrency);

        if (security.EntryQuoteOption.IsSet)
            writer.WriteNumber("entryQuote", security.EntryQuoteOption.Value!.Value);

        if (security.EntryQuoteCurrencyOption.IsSet)
            writer.WriteString("entryQuoteCurrency", security.EntryQuoteCurrency);

        if (security.ProfitOrLossOption.IsSet)
            writer.WriteNumber("profitOrLoss", security.ProfitOrLossOption.Value!.Value);
    }
}
