/*
 * Defines two request models, a batch of mock bank connection updates and a money transfer order,
 * each tied by its class attribute to a hand-written System.Text.Json converter. Optional fields
 * are held as Option values so that an absent field and an assigned one can be told apart.
 * Constructors store the passed Option unchanged, while the plain property setters always wrap the
 * assigned value as a new Option, even when it is null. Each converter's Read collects the direct
 * properties of one JSON object into local Options, then applies required and non-null checks
 * before calling the constructor. WriteProperties does the reverse: it rejects null values, then
 * emits the required fields and only those optional fields whose Option is set.
 */
using System.Collections.Generic;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// MockBatchUpdateParams
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(MockBatchUpdateParamsJsonConverter))]
    public class MockBatchUpdateParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MockBatchUpdateParams" /> class.
        /// </summary>
        /// <param name="mockBankConnectionUpdates">mockBankConnectionUpdates (required).</param>
        /// <param name="triggerNotifications">triggerNotifications</param>
        public MockBatchUpdateParams(List<io.zaldatec.access.Model.MockBankConnectionUpdate> mockBankConnectionUpdates, io.zaldatec.common.Client.Option<bool?> triggerNotifications = default)
        {
            // The list reference is stored as given, with no null check here; the null rule for it
            // is enforced only when the converter below reads or writes JSON.
            MockBankConnectionUpdates = mockBankConnectionUpdates;
            // The Option is kept exactly as passed, so omitting the argument leaves it at its
            // default, while assigning through the TriggerNotifications setter, even to null,
            // always stores a newly constructed Option.
            TriggerNotificationsOption = triggerNotifications;
        }

        /// <summary>
        /// Gets or sets the MockBankConnectionUpdates
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("mockBankConnectionUpdates")]
        public List<io.zaldatec.access.Model.MockBankConnectionUpdate> MockBankConnectionUpdates { get; set; }

        /// <summary>
        /// Used to track the state of TriggerNotifications
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<bool?> TriggerNotificationsOption { get; private set; }

        /// <summary>
        /// Gets or sets the TriggerNotifications
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("triggerNotifications")]
        public bool? TriggerNotifications { get { return this.TriggerNotificationsOption; } set { this.TriggerNotificationsOption = new io.zaldatec.common.Client.Option<bool?>(value); } }
    }

    /// <summary>
    /// The JSON names are typed here as literals and must be kept in step with the JsonPropertyName
    /// attributes by hand, because the serializer uses this converter for the class instead of its
    /// attribute-driven property mapping.
    /// </summary>
    public class MockBatchUpdateParamsJsonConverter : System.Text.Json.Serialization.JsonConverter<io.zaldatec.access.Model.MockBatchUpdateParams>
    {
        /// <summary>
        /// Expects the reader on the opening token of the value and consumes tokens up to the
        /// matching end token at the same depth. It throws JsonException for any other starting
        /// token, and ArgumentException or ArgumentNullException when the checks after the loop
        /// fail.
        /// </summary>
        public override io.zaldatec.access.Model.MockBatchUpdateParams Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is the reference point both for finding the matching end token
            // and for recognising direct properties, which sit exactly one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local stays at its default Option unless a matching property is read, and the
            // checks after the loop decide presence from IsSet.
            io.zaldatec.common.Client.Option<List<io.zaldatec.access.Model.MockBankConnectionUpdate>?> mockBankConnectionUpdates = default;
            io.zaldatec.common.Client.Option<bool?> triggerNotifications = default;

            // Nested values are not skipped explicitly; the loop reads straight through their
            // tokens, and the depth tests below keep inner tokens from ending the loop or being
            // taken as fields.
            while (utf8JsonReader.Read())
            {
                // An inner EndObject has a greater depth and does not stop the loop; for example,
                // when reading from depth 0, a nested object's closing brace sits at depth 1 and
                // is passed over.
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names at currentDepth + 1 belong to this object; for a root object at depth
                // 0 that means names at depth 1. Unknown names fall to the default case, and the
                // outer loop walks over their values.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so each case below reads the
                    // value token directly.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "mockBankConnectionUpdates":
                            // A JSON null leaves the local unset, so an explicit null is reported
                            // by the required check as missing. A repeated property overwrites the
                            // earlier value. Deserialize leaves the reader on the array's closing
                            // token, and the loop resumes from there.
                            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                                mockBankConnectionUpdates = new io.zaldatec.common.Client.Option<List<io.zaldatec.access.Model.MockBankConnectionUpdate>?>(System.Text.Json.JsonSerializer.Deserialize<List<io.zaldatec.access.Model.MockBankConnectionUpdate>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "triggerNotifications":
                            // GetBoolean accepts only true or false tokens and throws
                            // InvalidOperationException for anything else, such as a quoted
                            // "true"; a null leaves the field unset, the same as omitting it.
                            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                                triggerNotifications = new io.zaldatec.common.Client.Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing list, or one given as JSON null, fails here with ArgumentException naming
            // the local variable.
            if (!mockBankConnectionUpdates.IsSet)
                throw new System.ArgumentException("Property is required for class MockBatchUpdateParams.", nameof(mockBankConnectionUpdates));

            if (mockBankConnectionUpdates.IsSet && mockBankConnectionUpdates.Value == null)
                throw new System.ArgumentNullException(nameof(mockBankConnectionUpdates), "Property is not nullable for class MockBatchUpdateParams.");

            // On this read path the Option is only set from GetBoolean, which returns a plain
            // bool, so a set value here is not null.
            if (triggerNotifications.IsSet)
                if (triggerNotifications.Value == null)
                    throw new System.ArgumentNullException(nameof(triggerNotifications), "Property is not nullable for class MockBatchUpdateParams.");

            // The Option is passed through unchanged, so a field absent from the JSON stays unset
            // and is left out again on the next Write.
            return new MockBatchUpdateParams(mockBankConnectionUpdates.Value!, triggerNotifications);
        }

        /// <summary>
        /// Writes the braces around WriteProperties, which emits only the fields, so
        /// WriteProperties can also be called on its own inside an object the caller has opened.
        /// </summary>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, io.zaldatec.access.Model.MockBatchUpdateParams mockBatchUpdateParams, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, mockBatchUpdateParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Validates before emitting anything, then writes the list through the serializer with the
        /// same options.
        /// </summary>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, io.zaldatec.access.Model.MockBatchUpdateParams mockBatchUpdateParams, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // An empty list passes and is written as []; only a null list is rejected.
            if (mockBatchUpdateParams.MockBankConnectionUpdates == null)
                throw new System.ArgumentNullException(nameof(mockBatchUpdateParams.MockBankConnectionUpdates), "Property is required for class MockBatchUpdateParams.");

            writer.WritePropertyName("mockBankConnectionUpdates");
            System.Text.Json.JsonSerializer.Serialize(writer, mockBatchUpdateParams.MockBankConnectionUpdates, jsonSerializerOptions);

            // A set Option must hold a value: if TriggerNotifications was assigned null, Value on
            // the nullable bool throws InvalidOperationException instead of writing a JSON null.
            if (mockBatchUpdateParams.TriggerNotificationsOption.IsSet)
                writer.WriteBoolean("triggerNotifications", mockBatchUpdateParams.TriggerNotificationsOption.Value!.Value);
        }
    }
}
namespace io.zaldatec.access.Model
{
    /// <summary>
    /// MoneyTransferOrderParams
    /// </summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(MoneyTransferOrderParamsJsonConverter))]
    public class MoneyTransferOrderParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MoneyTransferOrderParams" /> class.
        /// </summary>
        /// <param name="counterpartIban">counterpartIban (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="structuredRemittanceInformation">structuredRemittanceInformation (required).</param>
        /// <param name="counterpartName">counterpartName</param>
        /// <param name="counterpartBic">counterpartBic</param>
        /// <param name="counterpartBankName">counterpartBankName</param>
        /// <param name="currency">currency</param>
        /// <param name="purpose">purpose</param>
        /// <param name="sepaPurposeCode">sepaPurposeCode</param>
        /// <param name="counterpartAddress">counterpartAddress</param>
        /// <param name="endToEndId">endToEndId</param>
        public MoneyTransferOrderParams(string counterpartIban, decimal amount, List<string?> structuredRemittanceInformation, io.zaldatec.common.Client.Option<string?> counterpartName = default, io.zaldatec.common.Client.Option<string?> counterpartBic = default, io.zaldatec.common.Client.Option<string?> counterpartBankName = default, io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?> currency = default, io.zaldatec.common.Client.Option<string?> purpose = default, io.zaldatec.common.Client.Option<string?> sepaPurposeCode = default, io.zaldatec.common.Client.Option<io.zaldatec.access.Model.CounterpartAddressData?> counterpartAddress = default, io.zaldatec.common.Client.Option<string?> endToEndId = default)
        {
            // The required values are stored as given; CounterpartIban and
            // StructuredRemittanceInformation are checked for null only by the converter's
            // WriteProperties.
            CounterpartIban = counterpartIban;
            Amount = amount;
            StructuredRemittanceInformation = structuredRemittanceInformation;
            // Optional arguments keep their Option state as passed: constructing with only the
            // three required values leaves all eight optional fields at their default Option, so
            // WriteProperties then emits only counterpartIban, amount and
            // structuredRemittanceInformation.
            CounterpartNameOption = counterpartName;
            CounterpartBicOption = counterpartBic;
            CounterpartBankNameOption = counterpartBankName;
            CurrencyOption = currency;
            PurposeOption = purpose;
            SepaPurposeCodeOption = sepaPurposeCode;
            CounterpartAddressOption = counterpartAddress;
            EndToEndIdOption = endToEndId;
        }

        /// <summary>
        /// Gets or sets the CounterpartIban
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("counterpartIban")]
        public string CounterpartIban { get; set; }

        /// <summary>
        /// Gets or sets the Amount
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets the StructuredRemittanceInformation
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("structuredRemittanceInformation")]
        public List<string?> StructuredRemittanceInformation { get; set; }

        /// <summary>
        /// Used to track the state of CounterpartName
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> CounterpartNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartName
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("counterpartName")]
        public string? CounterpartName { get { return this.CounterpartNameOption; } set { this.CounterpartNameOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBic
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> CounterpartBicOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartBic
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("counterpartBic")]
        public string? CounterpartBic { get { return this.CounterpartBicOption; } set { this.CounterpartBicOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBankName
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> CounterpartBankNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartBankName
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("counterpartBankName")]
        public string? CounterpartBankName { get { return this.CounterpartBankNameOption; } set { this.CounterpartBankNameOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Currency
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?> CurrencyOption { get; private set; }

        /// <summary>
        /// Gets or sets the Currency
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("currency")]
        public io.zaldatec.common.Model.Currency? Currency { get { return this.CurrencyOption; } set { this.CurrencyOption = new io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?>(value); } }

        /// <summary>
        /// Used to track the state of Purpose
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> PurposeOption { get; private set; }

        /// <summary>
        /// Gets or sets the Purpose
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("purpose")]
        public string? Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of SepaPurposeCode
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> SepaPurposeCodeOption { get; private set; }

        /// <summary>
        /// Gets or sets the SepaPurposeCode
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("sepaPurposeCode")]
        public string? SepaPurposeCode { get { return this.SepaPurposeCodeOption; } set { this.SepaPurposeCodeOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartAddress
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<io.zaldatec.access.Model.CounterpartAddressData?> CounterpartAddressOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartAddress
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("counterpartAddress")]
        public io.zaldatec.access.Model.CounterpartAddressData? CounterpartAddress { get { return this.CounterpartAddressOption; } set { this.CounterpartAddressOption = new io.zaldatec.common.Client.Option<io.zaldatec.access.Model.CounterpartAddressData?>(value); } }

        /// <summary>
        /// Used to track the state of EndToEndId
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> EndToEndIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the EndToEndId
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("endToEndId")]
        public string? EndToEndId { get { return this.EndToEndIdOption; } set { this.EndToEndIdOption = new io.zaldatec.common.Client.Option<string?>(value); } }
    }

    /// <summary>
    /// Uses the same manual scheme as the batch converter, with eleven fields of which
    /// counterpartIban, amount and structuredRemittanceInformation are required; the switch matches
    /// property names case-sensitively.
    /// </summary>
    public class MoneyTransferOrderParamsJsonConverter : System.Text.Json.Serialization.JsonConverter<io.zaldatec.access.Model.MoneyTransferOrderParams>
    {
        /// <summary>
        /// Null handling differs by field kind. For plain string fields, a JSON null is stored as a
        /// set Option holding null and is rejected after the loop with ArgumentNullException. For
        /// amount, the list and the address, a null leaves the field unset, which counts as missing
        /// for the required ones and as absent for the address.
        /// </summary>
        public override io.zaldatec.access.Model.MoneyTransferOrderParams Read(ref System.Text.Json.Utf8JsonReader utf8JsonReader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            System.Text.Json.JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // amount is held as a nullable decimal Option so its presence can be tracked before it
            // is unwrapped into the non-nullable constructor argument.
            io.zaldatec.common.Client.Option<string?> counterpartIban = default;
            io.zaldatec.common.Client.Option<decimal?> amount = default;
            io.zaldatec.common.Client.Option<List<string?>?> structuredRemittanceInformation = default;
            io.zaldatec.common.Client.Option<string?> counterpartName = default;
            io.zaldatec.common.Client.Option<string?> counterpartBic = default;
            io.zaldatec.common.Client.Option<string?> counterpartBankName = default;
            io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?> currency = default;
            io.zaldatec.common.Client.Option<string?> purpose = default;
            io.zaldatec.common.Client.Option<string?> sepaPurposeCode = default;
            io.zaldatec.common.Client.Option<io.zaldatec.access.Model.CounterpartAddressData?> counterpartAddress = default;
            io.zaldatec.common.Client.Option<string?> endToEndId = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == System.Text.Json.JsonTokenType.StartObject && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == System.Text.Json.JsonTokenType.StartArray && utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // This depth test lets unknown properties with object values pass harmlessly,
                // because their inner names are at least two levels deeper and never reach the
                // switch.
                if (utf8JsonReader.TokenType == System.Text.Json.JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "counterpartIban":
                            // GetString returns null for a JSON null token, and the null-forgiving
                            // operator does not stop that null from being stored; the check after
                            // the loop then throws ArgumentNullException. A number or other
                            // non-string token makes GetString throw InvalidOperationException.
                            counterpartIban = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "amount":
                            // GetDecimal needs a number token that fits in decimal; a quoted value
                            // such as "10.50" makes the reader throw rather than parse the text.
                            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                                amount = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "structuredRemittanceInformation":
                            // Entries may be null because the list is typed List<string?>; only a
                            // null for the whole list is kept out, by leaving the Option unset.
                            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                                structuredRemittanceInformation = new io.zaldatec.common.Client.Option<List<string?>?>(System.Text.Json.JsonSerializer.Deserialize<List<string?>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "counterpartName":
                            // Uses the same handling as counterpartIban, and so do the purpose,
                            // sepaPurposeCode and endToEndId cases: an explicit null sets the
                            // Option with a null value, which is rejected after the loop even
                            // though the field is optional.
                            counterpartName = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartBic":
                            counterpartBic = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartBankName":
                            counterpartBankName = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "currency":
                            // Unlike the other string fields, a null token leaves currency unset
                            // rather than failing; a non-string token still makes GetString throw.
                            string? currencyRawValue = utf8JsonReader.GetString();
                            // The text is mapped by CurrencyValueConverter and the result is
                            // stored as set whatever it is; a null result is caught by the
                            // currency check after the loop.
                            if (currencyRawValue != null)
                                currency = new io.zaldatec.common.Client.Option<io.zaldatec.common.Model.Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(currencyRawValue));
                            break;
                        case "purpose":
                            purpose = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "sepaPurposeCode":
                            sepaPurposeCode = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartAddress":
                            // The nested object is read with the converter the options supply for
                            // CounterpartAddressData, and the reader is left on its closing token.
                            if (utf8JsonReader.TokenType != System.Text.Json.JsonTokenType.Null)
                                counterpartAddress = new io.zaldatec.common.Client.Option<io.zaldatec.access.Model.CounterpartAddressData?>(System.Text.Json.JsonSerializer.Deserialize<io.zaldatec.access.Model.CounterpartAddressData>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "endToEndId":
                            endToEndId = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // Required checks run before nullability checks, so a missing counterpartIban raises
            // ArgumentException, while one given as JSON null passes this check and raises
            // ArgumentNullException further down.
            if (!counterpartIban.IsSet)
                throw new System.ArgumentException("Property is required for class MoneyTransferOrderParams.", nameof(counterpartIban));

            if (!amount.IsSet)
                throw new System.ArgumentException("Property is required for class MoneyTransferOrderParams.", nameof(amount));

            if (!structuredRemittanceInformation.IsSet)
                throw new System.ArgumentException("Property is required for class MoneyTransferOrderParams.", nameof(structuredRemittanceInformation));

            if (counterpartIban.IsSet && counterpartIban.Value == null)
                throw new System.ArgumentNullException(nameof(counterpartIban), "Property is not nullable for class MoneyTransferOrderParams.");

            // amount is only set from GetDecimal, so its value is not null at this point.
            if (amount.IsSet && amount.Value == null)
                throw new System.ArgumentNullException(nameof(amount), "Property is not nullable for class MoneyTransferOrderParams.");

            if (structuredRemittanceInformation.IsSet && structuredRemittanceInformation.Value == null)
                throw new System.ArgumentNullException(nameof(structuredRemittanceInformation), "Property is not nullable for class MoneyTransferOrderParams.");

            if (counterpartName.IsSet && counterpartName.Value == null)
                throw new System.ArgumentNullException(nameof(counterpartName), "Property is not nullable for class MoneyTransferOrderParams.");

            if (counterpartBic.IsSet && counterpartBic.Value == null)
                throw new System.ArgumentNullException(nameof(counterpartBic), "Property is not nullable for class MoneyTransferOrderParams.");

            if (counterpartBankName.IsSet && counterpartBankName.Value == null)
                throw new System.ArgumentNullException(nameof(counterpartBankName), "Property is not nullable for class MoneyTransferOrderParams.");

            if (currency.IsSet)
                if (currency.Value == null)
                    throw new System.ArgumentNullException(nameof(currency), "Property is not nullable for class MoneyTransferOrderParams.");

            if (purpose.IsSet && purpose.Value == null)
                throw new System.ArgumentNullException(nameof(purpose), "Property is not nullable for class MoneyTransferOrderParams.");

            if (sepaPurposeCode.IsSet && sepaPurposeCode.Value == null)
                throw new System.ArgumentNullException(nameof(sepaPurposeCode), "Property is not nullable for class MoneyTransferOrderParams.");

            if (counterpartAddress.IsSet && counterpartAddress.Value == null)
                throw new System.ArgumentNullException(nameof(counterpartAddress), "Property is not nullable for class MoneyTransferOrderParams.");

            if (endToEndId.IsSet && endToEndId.Value == null)
                throw new System.ArgumentNullException(nameof(endToEndId), "Property is not nullable for class MoneyTransferOrderParams.");

            // amount.Value!.Value unwraps the nullable decimal checked above; the optional Options
            // are passed through unchanged, so their set or unset state carries into the object.
            return new MoneyTransferOrderParams(counterpartIban.Value!, amount.Value!.Value!, structuredRemittanceInformation.Value!, counterpartName, counterpartBic, counterpartBankName, currency, purpose, sepaPurposeCode, counterpartAddress, endToEndId);
        }

        /// <summary>
        /// Wraps the output the same way as the batch converter's Write: the braces are written
        /// here and the fields in WriteProperties.
        /// </summary>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, io.zaldatec.access.Model.MoneyTransferOrderParams moneyTransferOrderParams, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, moneyTransferOrderParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Every null check runs before the first property is written. The three required fields
        /// are then always written, and each optional field only when its Option is set, in a fixed
        /// order.
        /// </summary>
        public void WriteProperties(System.Text.Json.Utf8JsonWriter writer, io.zaldatec.access.Model.MoneyTransferOrderParams moneyTransferOrderParams, System.Text.Json.JsonSerializerOptions jsonSerializerOptions)
        {
            // The constructor and setters accept null for these required values, so this is where
            // a null is refused.
            if (moneyTransferOrderParams.CounterpartIban == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.CounterpartIban), "Property is required for class MoneyTransferOrderParams.");

            if (moneyTransferOrderParams.StructuredRemittanceInformation == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.StructuredRemittanceInformation), "Property is required for class MoneyTransferOrderParams.");

            // A set Option holding null is refused rather than written as JSON null; for example,
            // assigning Purpose = null after construction marks it set, and writing then throws
            // ArgumentNullException with the parameter name Purpose.
            if (moneyTransferOrderParams.CounterpartNameOption.IsSet && moneyTransferOrderParams.CounterpartName == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.CounterpartName), "Property is required for class MoneyTransferOrderParams.");

            if (moneyTransferOrderParams.CounterpartBicOption.IsSet && moneyTransferOrderParams.CounterpartBic == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.CounterpartBic), "Property is required for class MoneyTransferOrderParams.");

            if (moneyTransferOrderParams.CounterpartBankNameOption.IsSet && moneyTransferOrderParams.CounterpartBankName == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.CounterpartBankName), "Property is required for class MoneyTransferOrderParams.");

            if (moneyTransferOrderParams.PurposeOption.IsSet && moneyTransferOrderParams.Purpose == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.Purpose), "Property is required for class MoneyTransferOrderParams.");

            if (moneyTransferOrderParams.SepaPurposeCodeOption.IsSet && moneyTransferOrderParams.SepaPurposeCode == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.SepaPurposeCode), "Property is required for class MoneyTransferOrderParams.");

            if (moneyTransferOrderParams.CounterpartAddressOption.IsSet && moneyTransferOrderParams.CounterpartAddress == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.CounterpartAddress), "Property is required for class MoneyTransferOrderParams.");

            if (moneyTransferOrderParams.EndToEndIdOption.IsSet && moneyTransferOrderParams.EndToEndId == null)
                throw new System.ArgumentNullException(nameof(moneyTransferOrderParams.EndToEndId), "Property is required for class MoneyTransferOrderParams.");

            // Read matches fields by name, so the order chosen here does not affect reading the
            // JSON back.
            writer.WriteString("counterpartIban", moneyTransferOrderParams.CounterpartIban);

            // Amount is always written because a decimal cannot be null; Read pairs it with
            // GetDecimal, so it must stay a JSON number rather than a string.
            writer.WriteNumber("amount", moneyTransferOrderParams.Amount);

            // The serializer writes null entries inside the list as JSON null; only a null list
            // itself was rejected above.
            writer.WritePropertyName("structuredRemittanceInformation");
            System.Text.Json.JsonSerializer.Serialize(writer, moneyTransferOrderParams.StructuredRemittanceInformation, jsonSerializerOptions);

            if (moneyTransferOrderParams.CounterpartNameOption.IsSet)
                writer.WriteString("counterpartName", moneyTransferOrderParams.CounterpartName);

            if (moneyTransferOrderParams.CounterpartBicOption.IsSet)
                writer.WriteString("counterpartBic", moneyTransferOrderParams.CounterpartBic);

            if (moneyTransferOrderParams.CounterpartBankNameOption.IsSet)
                writer.WriteString("counterpartBankName", moneyTransferOrderParams.CounterpartBankName);

            // There is no earlier null check for currency, so a set currency Option must hold a
            // value, because it is unwrapped with Value before being turned into JSON text.
            if (moneyTransferOrderParams.CurrencyOption.IsSet)
            {
                var currencyRawValue = moneyTransferOrderParams.Currency!.Value;
                var currencyRawValueJson = io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(currencyRawValue);
                writer.WriteString("currency", currencyRawValueJson);
            }

            if (moneyTransferOrderParams.PurposeOption.IsSet)
                writer.WriteString("purpose", moneyTransferOrderParams.Purpose);

            if (moneyTransferOrderParams.SepaPurposeCodeOption.IsSet)
                writer.WriteString("sepaPurposeCode", moneyTransferOrderParams.SepaPurposeCode);

            // The address goes through the serializer with the same options, so the nested object
            // is written by whatever converter those options give for its type.
            if (moneyTransferOrderParams.CounterpartAddressOption.IsSet)
            {
                writer.WritePropertyName("counterpartAddress");
                System.Text.Json.JsonSerializer.Serialize(writer, moneyTransferOrderParams.CounterpartAddress, jsonSerializerOptions);
            }

            // A new optional field would need a matching case in Read, a null check above and a
            // guarded write here, all using the same literal name.
            if (moneyTransferOrderParams.EndToEndIdOption.IsSet)
                writer.WriteString("endToEndId", moneyTransferOrderParams.EndToEndId);
        }
    }
}
