/*
 * Models a direct debit order with six required fields and six optional ones, and converts it to
 * and from JSON by hand with System.Text.Json. Each optional field is held in an Option wrapper
 * whose IsSet flag separates "never given" from "given". The public nullable property reads
 * through that wrapper, and its setter always replaces it with a set one. Read walks the tokens of
 * one object, fills a local Option per known key, checks presence and non-null rules, and then
 * calls the constructor. Write opens an object and hands off to WriteProperties, which checks the
 * same rules before emitting the required keys and only the optional keys whose Option is set.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// DirectDebitOrderParams
    /// </summary>
    [JsonConverter(typeof(DirectDebitOrderParamsJsonConverter))]
    public class DirectDebitOrderParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DirectDebitOrderParams" /> class.
        /// </summary>
        /// <param name="counterpartName">counterpartName (required).</param>
        /// <param name="counterpartIban">counterpartIban (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="mandateId">mandateId (required).</param>
        /// <param name="mandateDate">mandateDate (required).</param>
        /// <param name="creditorId">creditorId (required).</param>
        /// <param name="counterpartBic">counterpartBic</param>
        /// <param name="purpose">purpose</param>
        /// <param name="sepaPurposeCode">sepaPurposeCode</param>
        /// <param name="endToEndId">endToEndId</param>
        /// <param name="counterpartAddress">counterpartAddress</param>
        /// <param name="counterpartCountry">counterpartCountry</param>
        public DirectDebitOrderParams(string counterpartName, string counterpartIban, decimal amount, string mandateId, DateOnly mandateDate, string creditorId, Option<string?> counterpartBic = default, Option<string?> purpose = default, Option<string?> sepaPurposeCode = default, Option<string?> endToEndId = default, Option<string?> counterpartAddress = default, Option<ISO3166Alpha2Codes?> counterpartCountry = default)
        {
            // Required values are stored directly with no check here. When the constructor is
            // reached from the converter's Read, each of them has already been confirmed present
            // and non-null.
            CounterpartName = counterpartName;
            CounterpartIban = counterpartIban;
            Amount = amount;
            MandateId = mandateId;
            MandateDate = mandateDate;
            CreditorId = creditorId;
            // Optional arguments keep the caller's Option as given. An omitted argument stays
            // unset, so WriteProperties leaves its key out of the JSON. A string Option wrapped
            // around null counts as set, and WriteProperties then throws ArgumentNullException for
            // it.
            CounterpartBicOption = counterpartBic;
            PurposeOption = purpose;
            SepaPurposeCodeOption = sepaPurposeCode;
            EndToEndIdOption = endToEndId;
            CounterpartAddressOption = counterpartAddress;
            // CounterpartCountry is an enum option, and WriteProperties writes it through
            // ISO3166Alpha2CodesValueConverter rather than as a plain string.
            CounterpartCountryOption = counterpartCountry;
        }

        /// <summary>
        /// Gets or sets the CounterpartName
        /// </summary>
        [JsonPropertyName("counterpartName")]
        public string CounterpartName { get; set; }

        /// <summary>
        /// Gets or sets the CounterpartIban
        /// </summary>
        [JsonPropertyName("counterpartIban")]
        public string CounterpartIban { get; set; }

        /// <summary>
        /// Gets or sets the Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets the MandateId
        /// </summary>
        [JsonPropertyName("mandateId")]
        public string MandateId { get; set; }

        /// <summary>
        /// Gets or sets the MandateDate
        /// </summary>
        [JsonPropertyName("mandateDate")]
        public DateOnly MandateDate { get; set; }

        /// <summary>
        /// Gets or sets the CreditorId
        /// </summary>
        [JsonPropertyName("creditorId")]
        public string CreditorId { get; set; }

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

        /// <summary>
        /// Used to track the state of EndToEndId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> EndToEndIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the EndToEndId
        /// </summary>
        [JsonPropertyName("endToEndId")]
        public string? EndToEndId { get { return this.EndToEndIdOption; } set { this.EndToEndIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartAddress
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> CounterpartAddressOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartAddress
        /// </summary>
        [JsonPropertyName("counterpartAddress")]
        public string? CounterpartAddress { get { return this.CounterpartAddressOption; } set { this.CounterpartAddressOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartCountry
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<ISO3166Alpha2Codes?> CounterpartCountryOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartCountry
        /// </summary>
        [JsonPropertyName("counterpartCountry")]
        public ISO3166Alpha2Codes? CounterpartCountry { get { return this.CounterpartCountryOption; } set { this.CounterpartCountryOption = new Option<ISO3166Alpha2Codes?>(value); } }
    }

    /// <summary>
    /// A converter for <see cref="DirectDebitOrderParams"/>
    /// </summary>
    public class DirectDebitOrderParamsJsonConverter : JsonConverter<DirectDebitOrderParams>
    {
        /// <summary>
        /// The format to use to serialize MandateDate
        /// </summary>
        public static string MandateDateFormat { get; set; } = "yyyy'-'MM'-'dd";

        /// <summary>
        /// Returns the <see cref="DirectDebitOrderParams"/> from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override DirectDebitOrderParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. Property names of this object sit exactly
            // one level deeper, and the matching closing token comes back to this same depth; the
            // loop below uses both facts.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token, and a scalar or null here ends with
            // JsonException. An array start is accepted too, but no property name of an object
            // inside it sits one level below the array. For [ { ... } ] every key is skipped and
            // the required checks then throw ArgumentException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop knows whether to stop at EndObject or at EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // There is one local slot per JSON key, each starting at default and replaced only
            // when its key is read. The checks after the loop use IsSet to learn which keys
            // appeared. Value types use nullable Options so the same set-but-null test applies to
            // them.
            Option<string?> counterpartName = default;
            Option<string?> counterpartIban = default;
            Option<decimal?> amount = default;
            Option<string?> mandateId = default;
            Option<DateOnly?> mandateDate = default;
            Option<string?> creditorId = default;
            Option<string?> counterpartBic = default;
            Option<string?> purpose = default;
            Option<string?> sepaPurposeCode = default;
            Option<string?> endToEndId = default;
            Option<string?> counterpartAddress = default;
            Option<ISO3166Alpha2Codes?> counterpartCountry = default;

            // Reads token by token until the closing token at the starting depth. If the data ends
            // first, Read returns false and the loop exits with whatever was collected.
            while (utf8JsonReader.Read())
            {
                // Nested objects also end with EndObject, so the depth comparison limits the break
                // to this object's own closing brace.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The same rule applies to an array start: the loop stops only at the EndArray
                // that returns to the starting depth.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the start are handled. With the object
                // opened at depth 0, "amount" arrives at depth 1 and is read. A key inside a
                // nested value, at depth 2 or deeper, falls through and is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token, so each case reads the value and not the name.
                    utf8JsonReader.Read();

                    // Keys are matched exactly and case-sensitively, so "Amount" lands in default
                    // and is ignored.
                    switch (propertyName)
                    {
                        case "counterpartName":
                            // GetString returns null for a JSON null, which marks the slot set
                            // with a null value. The checks below then reject it with
                            // ArgumentNullException, not the ArgumentException used for a missing
                            // key. A number or boolean token makes GetString throw
                            // InvalidOperationException.
                            counterpartName = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartIban":
                            // The other string keys, required or optional, follow the same rule:
                            // JSON null gives a set slot holding null.
                            counterpartIban = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "amount":
                            // A JSON null for amount is skipped, leaving it unset, so it fails
                            // later as missing (ArgumentException) rather than as null. Any other
                            // token goes to GetDecimal, which throws if the token is not a number
                            // that fits in a decimal.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                amount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "mandateId":
                            mandateId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "mandateDate":
                            // Null handling is the same as for amount. The date is parsed by the
                            // serializer with the caller's options, so the accepted text comes
                            // from those options; Read never uses MandateDateFormat. Deserialize
                            // consumes the value and leaves the reader on its last token.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                mandateDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "creditorId":
                            creditorId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartBic":
                            counterpartBic = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "purpose":
                            purpose = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "sepaPurposeCode":
                            sepaPurposeCode = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "endToEndId":
                            endToEndId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartAddress":
                            counterpartAddress = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartCountry":
                            // A JSON null gives null here and leaves counterpartCountry unset. If
                            // FromStringOrDefault returns null for a string, the slot becomes set
                            // with a null value, which the check after the loop rejects with
                            // ArgumentNullException.
                            string? counterpartCountryRawValue = utf8JsonReader.GetString();
                            if (counterpartCountryRawValue != null)
                                counterpartCountry = new Option<ISO3166Alpha2Codes?>(ISO3166Alpha2CodesValueConverter.FromStringOrDefault(counterpartCountryRawValue));
                            break;
                        // Unknown keys are ignored. If an unknown key's value is an object or
                        // array, later loop passes step through its tokens. Those tokens sit
                        // deeper than this object's own keys, so none of them is taken for one.
                        default:
                            break;
                    }
                }
            }

            // Presence checks for the six required keys all run before any null check. A missing
            // required key is therefore reported before any key that appeared with a null value.
            if (!counterpartName.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrderParams.", nameof(counterpartName));

            if (!counterpartIban.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrderParams.", nameof(counterpartIban));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrderParams.", nameof(amount));

            if (!mandateId.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrderParams.", nameof(mandateId));

            if (!mandateDate.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrderParams.", nameof(mandateDate));

            if (!creditorId.IsSet)
                throw new ArgumentException("Property is required for class DirectDebitOrderParams.", nameof(creditorId));

            // Every key that appeared must carry a non-null value, whether it is required or
            // optional. For example, {"purpose": null} with all required keys present throws
            // ArgumentNullException naming purpose, while leaving purpose out is accepted.
            if (counterpartName.IsSet && counterpartName.Value == null)
                throw new ArgumentNullException(nameof(counterpartName), "Property is not nullable for class DirectDebitOrderParams.");

            if (counterpartIban.IsSet && counterpartIban.Value == null)
                throw new ArgumentNullException(nameof(counterpartIban), "Property is not nullable for class DirectDebitOrderParams.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class DirectDebitOrderParams.");

            if (mandateId.IsSet && mandateId.Value == null)
                throw new ArgumentNullException(nameof(mandateId), "Property is not nullable for class DirectDebitOrderParams.");

            if (mandateDate.IsSet && mandateDate.Value == null)
                throw new ArgumentNullException(nameof(mandateDate), "Property is not nullable for class DirectDebitOrderParams.");

            if (creditorId.IsSet && creditorId.Value == null)
                throw new ArgumentNullException(nameof(creditorId), "Property is not nullable for class DirectDebitOrderParams.");

            if (counterpartBic.IsSet && counterpartBic.Value == null)
                throw new ArgumentNullException(nameof(counterpartBic), "Property is not nullable for class DirectDebitOrderParams.");

            if (purpose.IsSet && purpose.Value == null)
                throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class DirectDebitOrderParams.");

            if (sepaPurposeCode.IsSet && sepaPurposeCode.Value == null)
                throw new ArgumentNullException(nameof(sepaPurposeCode), "Property is not nullable for class DirectDebitOrderParams.");

            if (endToEndId.IsSet && endToEndId.Value == null)
                throw new ArgumentNullException(nameof(endToEndId), "Property is not nullable for class DirectDebitOrderParams.");

            if (counterpartAddress.IsSet && counterpartAddress.Value == null)
                throw new ArgumentNullException(nameof(counterpartAddress), "Property is not nullable for class DirectDebitOrderParams.");

            // This is where a counterpartCountry whose code mapping returned null is rejected.
            if (counterpartCountry.IsSet && counterpartCountry.Value == null)
                throw new ArgumentNullException(nameof(counterpartCountry), "Property is not nullable for class DirectDebitOrderParams.");

            // The required Options are unwrapped, twice for the value types (Option, then
            // Nullable), which the checks above make sound. Optional Options pass through as they
            // are. An absent key therefore stays unset on the model and is left out again when
            // written.
            return new DirectDebitOrderParams(counterpartName.Value!, counterpartIban.Value!, amount.Value!.Value!, mandateId.Value!, mandateDate.Value!.Value!, creditorId.Value!, counterpartBic, purpose, sepaPurposeCode, endToEndId, counterpartAddress, counterpartCountry);
        }

        /// <summary>
        /// Serializes a <see cref="DirectDebitOrderParams"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitOrderParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, DirectDebitOrderParams directDebitOrderParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces. WriteProperties writes bare name/value pairs, so it needs
            // an object already open on the writer.
            writer.WriteStartObject();

            // If a check in WriteProperties throws, only the opening brace has been written.
            WriteProperties(writer, directDebitOrderParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="DirectDebitOrderParams"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="directDebitOrderParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, DirectDebitOrderParams directDebitOrderParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // The four required strings must be non-null. Amount and MandateDate are value types
            // and have no check. All checks run before any property is written.
            if (directDebitOrderParams.CounterpartName == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.CounterpartName), "Property is required for class DirectDebitOrderParams.");

            if (directDebitOrderParams.CounterpartIban == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.CounterpartIban), "Property is required for class DirectDebitOrderParams.");

            if (directDebitOrderParams.MandateId == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.MandateId), "Property is required for class DirectDebitOrderParams.");

            if (directDebitOrderParams.CreditorId == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.CreditorId), "Property is required for class DirectDebitOrderParams.");

            // An optional string assigned null through its property counts as set, because the
            // setter always wraps the value. It throws here instead of being left out. For
            // example, setting CounterpartBic = null throws, while never touching CounterpartBic
            // simply omits the key.
            if (directDebitOrderParams.CounterpartBicOption.IsSet && directDebitOrderParams.CounterpartBic == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.CounterpartBic), "Property is required for class DirectDebitOrderParams.");

            if (directDebitOrderParams.PurposeOption.IsSet && directDebitOrderParams.Purpose == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.Purpose), "Property is required for class DirectDebitOrderParams.");

            if (directDebitOrderParams.SepaPurposeCodeOption.IsSet && directDebitOrderParams.SepaPurposeCode == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.SepaPurposeCode), "Property is required for class DirectDebitOrderParams.");

            if (directDebitOrderParams.EndToEndIdOption.IsSet && directDebitOrderParams.EndToEndId == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.EndToEndId), "Property is required for class DirectDebitOrderParams.");

            if (directDebitOrderParams.CounterpartAddressOption.IsSet && directDebitOrderParams.CounterpartAddress == null)
                throw new ArgumentNullException(nameof(directDebitOrderParams.CounterpartAddress), "Property is required for class DirectDebitOrderParams.");

            // Required keys are always written, in the same order as the model declares them.
            writer.WriteString("counterpartName", directDebitOrderParams.CounterpartName);

            writer.WriteString("counterpartIban", directDebitOrderParams.CounterpartIban);

            // The decimal is written as a JSON number, not as a string, which matches the
            // GetDecimal call in Read.
            writer.WriteNumber("amount", directDebitOrderParams.Amount);

            writer.WriteString("mandateId", directDebitOrderParams.MandateId);

            // Uses the shared static MandateDateFormat, whose quoted hyphens are literal. The
            // default gives a four-digit year, two-digit month and two-digit day joined by
            // hyphens. Changing the static property changes the output of every instance of this
            // converter.
            writer.WriteString("mandateDate", directDebitOrderParams.MandateDate.ToString(MandateDateFormat));

            writer.WriteString("creditorId", directDebitOrderParams.CreditorId);

            // Optional keys are emitted only when their Option is set. For the string options, the
            // checks above ensure each written value is non-null.
            if (directDebitOrderParams.CounterpartBicOption.IsSet)
                writer.WriteString("counterpartBic", directDebitOrderParams.CounterpartBic);

            if (directDebitOrderParams.PurposeOption.IsSet)
                writer.WriteString("purpose", directDebitOrderParams.Purpose);

            if (directDebitOrderParams.SepaPurposeCodeOption.IsSet)
                writer.WriteString("sepaPurposeCode", directDebitOrderParams.SepaPurposeCode);

            if (directDebitOrderParams.EndToEndIdOption.IsSet)
                writer.WriteString("endToEndId", directDebitOrderParams.EndToEndId);

            if (directDebitOrderParams.CounterpartAddressOption.IsSet)
                writer.WriteString("counterpartAddress", directDebitOrderParams.CounterpartAddress);

            // CounterpartCountry has no null check above. Its JSON text is whatever
            // ISO3166Alpha2CodesValueConverter.ToJsonValue returns for the enum member.
            if (directDebitOrderParams.CounterpartCountryOption.IsSet)
            {
                // The ! operators only silence nullability warnings. The .Value on the nullable
                // enum throws InvalidOperationException if it holds no value.
                var rawValue = ISO3166Alpha2CodesValueConverter.ToJsonValue(directDebitOrderParams.CounterpartCountry!.Value!);
                writer.WriteString("counterpartCountry", rawValue);
            }
        }
    }
}
