/*
 * Maps a sub-transaction's parameters to and from JSON with System.Text.Json, and keeps a field
 * that was never given apart from one that was given a value. The model keeps each optional field
 * in an Option wrapper whose IsSet flag records whether it was supplied, and the public property
 * getters and setters read and replace that wrapper. The converter's Read collects the keys of one
 * object into local Options, rejects a missing amount or any key whose value came through as null,
 * and passes the Options to the constructor unchanged. Write always emits amount and emits each
 * optional key only when its Option is set, so a key that was absent on read stays absent on
 * write.
 */
using System;
using System.Collections.Generic;

using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{ 
    /// <summary>
    /// SubTransactionParams
    /// </summary>
    [JsonConverter(typeof(SubTransactionParamsJsonConverter))]
    public class SubTransactionParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubTransactionParams" /> class.
        /// </summary>
        /// <param name="amount">amount (required).</param>
        /// <param name="categoryId">categoryId</param>
        /// <param name="purpose">purpose</param>
        /// <param name="counterpart">counterpart</param>
        /// <param name="counterpartAccountNumber">counterpartAccountNumber</param>
        /// <param name="counterpartIban">counterpartIban</param>
        /// <param name="counterpartBic">counterpartBic</param>
        /// <param name="counterpartBlz">counterpartBlz</param>
        /// <param name="labelIds">labelIds</param>
        public SubTransactionParams(decimal amount, io.zaldatec.common.Client.Option<long?> categoryId = default, io.zaldatec.common.Client.Option<string?> purpose = default, io.zaldatec.common.Client.Option<string?> counterpart = default, io.zaldatec.common.Client.Option<string?> counterpartAccountNumber = default, io.zaldatec.common.Client.Option<string?> counterpartIban = default, io.zaldatec.common.Client.Option<string?> counterpartBic = default, io.zaldatec.common.Client.Option<string?> counterpartBlz = default, io.zaldatec.common.Client.Option<List<long>?> labelIds = default)
        {
            // Amount is a plain decimal with no set/unset state, so WriteProperties writes it
            // every time.
            Amount = amount;
            // The Options are stored as given rather than unwrapped, so a defaulted argument stays
            // unset and WriteProperties leaves that key out. Assigning through a public setter
            // later, even with null, wraps the value in a new Option and marks it set.
            CategoryIdOption = categoryId;
            PurposeOption = purpose;
            CounterpartOption = counterpart;
            CounterpartAccountNumberOption = counterpartAccountNumber;
            CounterpartIbanOption = counterpartIban;
            CounterpartBicOption = counterpartBic;
            CounterpartBlzOption = counterpartBlz;
            LabelIdsOption = labelIds;
        }

        /// <summary>
        /// Gets or sets the Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Used to track the state of CategoryId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<long?> CategoryIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the CategoryId
        /// </summary>
        [JsonPropertyName("categoryId")]
        public long? CategoryId { get { return this.CategoryIdOption; } set { this.CategoryIdOption = new io.zaldatec.common.Client.Option<long?>(value); } }

        /// <summary>
        /// Used to track the state of Purpose
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> PurposeOption { get; private set; }

        /// <summary>
        /// Gets or sets the Purpose
        /// </summary>
        [JsonPropertyName("purpose")]
        public string? Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Counterpart
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> CounterpartOption { get; private set; }

        /// <summary>
        /// Gets or sets the Counterpart
        /// </summary>
        [JsonPropertyName("counterpart")]
        public string? Counterpart { get { return this.CounterpartOption; } set { this.CounterpartOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartAccountNumber
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> CounterpartAccountNumberOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartAccountNumber
        /// </summary>
        [JsonPropertyName("counterpartAccountNumber")]
        public string? CounterpartAccountNumber { get { return this.CounterpartAccountNumberOption; } set { this.CounterpartAccountNumberOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartIban
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> CounterpartIbanOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartIban
        /// </summary>
        [JsonPropertyName("counterpartIban")]
        public string? CounterpartIban { get { return this.CounterpartIbanOption; } set { this.CounterpartIbanOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBic
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> CounterpartBicOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartBic
        /// </summary>
        [JsonPropertyName("counterpartBic")]
        public string? CounterpartBic { get { return this.CounterpartBicOption; } set { this.CounterpartBicOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBlz
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string?> CounterpartBlzOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartBlz
        /// </summary>
        [JsonPropertyName("counterpartBlz")]
        public string? CounterpartBlz { get { return this.CounterpartBlzOption; } set { this.CounterpartBlzOption = new io.zaldatec.common.Client.Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of LabelIds
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<List<long>?> LabelIdsOption { get; private set; }

        /// <summary>
        /// Gets or sets the LabelIds
        /// </summary>
        [JsonPropertyName("labelIds")]
        public List<long>? LabelIds { get { return this.LabelIdsOption; } set { this.LabelIdsOption = new io.zaldatec.common.Client.Option<List<long>?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="SubTransactionParams" />
    /// </summary>
    public class SubTransactionParamsJsonConverter : JsonConverter<SubTransactionParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="SubTransactionParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override SubTransactionParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. It is used below to recognise the matching closing token
            // and to accept only keys that sit directly inside this object, so keys of objects
            // nested under unknown properties are passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must stand on an opening token. Any other token, such as a bare number or
            // string, is rejected with JsonException before anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop knows whether to stop at EndObject or at EndArray.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // amount is held as an Option of a nullable decimal, unlike the constructor's plain
            // decimal, so the checks after the loop can tell whether the key ever appeared.
            io.zaldatec.common.Client.Option<decimal?> amount = default;
            io.zaldatec.common.Client.Option<long?> categoryId = default;
            io.zaldatec.common.Client.Option<string?> purpose = default;
            io.zaldatec.common.Client.Option<string?> counterpart = default;
            io.zaldatec.common.Client.Option<string?> counterpartAccountNumber = default;
            io.zaldatec.common.Client.Option<string?> counterpartIban = default;
            io.zaldatec.common.Client.Option<string?> counterpartBic = default;
            io.zaldatec.common.Client.Option<string?> counterpartBlz = default;
            io.zaldatec.common.Client.Option<List<long>?> labelIds = default;

            // Each pass advances one token. The loop ends at the closing token at the starting
            // depth, or when the reader has no more data.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Depth test: for an object opened at depth 0, its own keys are reported at depth
                // 1, so 0 == 1 - 1 passes. A key inside a nested object sits at depth 2 and fails,
                // so it is skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value so the case below reads the value token. For
                    // an object or array value, the reader is left on the opening token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "amount":
                            // A null amount is skipped instead of stored. It leaves amount unset,
                            // so it ends in the "required" ArgumentException below rather than the
                            // not-nullable one.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            // GetDecimal throws InvalidOperationException if the value is a string
                            // or another non-number token.
                            amount = new io.zaldatec.common.Client.Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "categoryId":
                            // As with amount, a null categoryId is handled as if the key were
                            // absent. Because the field is optional, the object is built without
                            // it.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            
                            // GetInt64 accepts only whole numbers in the long range: 12 reads
                            // fine, while 12.5 or a quoted "12" throws.
                            categoryId = new io.zaldatec.common.Client.Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "purpose":
                            // The string cases do not skip null. GetString returns null for a null
                            // token, so the Option is set with a null value, and the not-nullable
                            // check after the loop throws ArgumentNullException naming that key.
                            purpose = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpart":
                            counterpart = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartAccountNumber":
                            counterpartAccountNumber = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartIban":
                            counterpartIban = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartBic":
                            counterpartBic = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartBlz":
                            counterpartBlz = new io.zaldatec.common.Client.Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "labelIds":
                            // Only a non-null token is handed to the serializer. The serializer
                            // reads the whole array and leaves the reader on its closing bracket,
                            // so the next loop pass continues after it. A null labelIds stays
                            // unset.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                labelIds = new io.zaldatec.common.Client.Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Unknown keys are ignored. If their value is an object or array, the loop
                        // simply reads past its inner tokens.
                        default:
                            break;
                    }
                }
            }

            // A document with no amount key, or with "amount": null, stops here with
            // ArgumentException.
            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class SubTransactionParams.", nameof(amount));

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class SubTransactionParams.");

            // These checks throw for any optional key that was set to null while reading. A key
            // that never appeared stays unset and passes.
            if (categoryId.IsSet && categoryId.Value == null)
                throw new ArgumentNullException(nameof(categoryId), "Property is not nullable for class SubTransactionParams.");

            if (purpose.IsSet && purpose.Value == null)
                throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class SubTransactionParams.");

            if (counterpart.IsSet && counterpart.Value == null)
                throw new ArgumentNullException(nameof(counterpart), "Property is not nullable for class SubTransactionParams.");

            if (counterpartAccountNumber.IsSet && counterpartAccountNumber.Value == null)
                throw new ArgumentNullException(nameof(counterpartAccountNumber), "Property is not nullable for class SubTransactionParams.");

            if (counterpartIban.IsSet && counterpartIban.Value == null)
                throw new ArgumentNullException(nameof(counterpartIban), "Property is not nullable for class SubTransactionParams.");

            if (counterpartBic.IsSet && counterpartBic.Value == null)
                throw new ArgumentNullException(nameof(counterpartBic), "Property is not nullable for class SubTransactionParams.");

            if (counterpartBlz.IsSet && counterpartBlz.Value == null)
                throw new ArgumentNullException(nameof(counterpartBlz), "Property is not nullable for class SubTransactionParams.");

            if (labelIds.IsSet && labelIds.Value == null)
                throw new ArgumentNullException(nameof(labelIds), "Property is not nullable for class SubTransactionParams.");


            // amount.Value is a decimal? that is set and non-null by this point, so its inner
            // Value is the plain decimal. The other Options pass through as they are, so unset
            // keys stay unset on the model.
            return new SubTransactionParams(amount.Value!.Value!, categoryId, purpose, counterpart, counterpartAccountNumber, counterpartIban, counterpartBic, counterpartBlz, labelIds);
        }

        /// <summary>
        /// Serializes a <see cref="SubTransactionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="subTransactionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, SubTransactionParams subTransactionParams, JsonSerializerOptions jsonSerializerOptions)
        {            
            // Write opens and closes the object; WriteProperties writes only the members between
            // these two calls.
            writer.WriteStartObject();

            WriteProperties(writer, subTransactionParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of type <see cref="SubTransactionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="subTransactionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, SubTransactionParams subTransactionParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // All null checks run before any property is written. A set-but-null string or list
            // throws ArgumentNullException and no member reaches the writer, though the opening
            // brace from Write has already been written.
            if (subTransactionParams.PurposeOption.IsSet && subTransactionParams.Purpose == null)
                throw new ArgumentNullException(nameof(subTransactionParams.Purpose), "Property is required for class SubTransactionParams.");

            if (subTransactionParams.CounterpartOption.IsSet && subTransactionParams.Counterpart == null)
                throw new ArgumentNullException(nameof(subTransactionParams.Counterpart), "Property is required for class SubTransactionParams.");

            if (subTransactionParams.CounterpartAccountNumberOption.IsSet && subTransactionParams.CounterpartAccountNumber == null)
                throw new ArgumentNullException(nameof(subTransactionParams.CounterpartAccountNumber), "Property is required for class SubTransactionParams.");

            if (subTransactionParams.CounterpartIbanOption.IsSet && subTransactionParams.CounterpartIban == null)
                throw new ArgumentNullException(nameof(subTransactionParams.CounterpartIban), "Property is required for class SubTransactionParams.");

            if (subTransactionParams.CounterpartBicOption.IsSet && subTransactionParams.CounterpartBic == null)
                throw new ArgumentNullException(nameof(subTransactionParams.CounterpartBic), "Property is required for class SubTransactionParams.");

            if (subTransactionParams.CounterpartBlzOption.IsSet && subTransactionParams.CounterpartBlz == null)
                throw new ArgumentNullException(nameof(subTransactionParams.CounterpartBlz), "Property is required for class SubTransactionParams.");

            if (subTransactionParams.LabelIdsOption.IsSet && subTransactionParams.LabelIds == null)
                throw new ArgumentNullException(nameof(subTransactionParams.LabelIds), "Property is required for class SubTransactionParams.");

            // amount is written as a JSON number on every call.
            writer.WriteNumber("amount", subTransactionParams.Amount);

            // categoryId is written as a number only when its Option is set.
            if (subTransactionParams.CategoryIdOption.IsSet)
                writer.WriteNumber("categoryId", subTransactionParams.CategoryIdOption.Value!.Value);

            // Each string key is emitted only when its Option is set. An unset key is left out
            // entirely rather than written as null.
            if (subTransactionParams.PurposeOption.IsSet)
                writer.WriteString("purpose", subTransactionParams.Purpose);

            if (subTransactionParams.CounterpartOption.IsSet)
                writer.WriteString("counterpart", subTransactionParams.Counterpart);

            if (subTransactionParams.CounterpartAccountNumberOption.IsSet)
                writer.WriteString("counterpartAccountNumber", subTransactionParams.CounterpartAccountNumber);

            if (subTransactionParams.CounterpartIbanOption.IsSet)
                writer.WriteString("counterpartIban", subTransactionParams.CounterpartIban);

            if (subTransactionParams.CounterpartBicOption.IsSet)
                writer.WriteString("counterpartBic", subTransactionParams.CounterpartBic);

            if (subTransactionParams.CounterpartBlzOption.IsSet)
                writer.WriteString("counterpartBlz", subTransactionParams.CounterpartBlz);

            if (subTransactionParams.LabelIdsOption.IsSet)
            {
                // The list goes through JsonSerializer with the same options, so it comes out as a
                // JSON array of numbers, for example [3, 7].
                writer.WritePropertyName("labelIds");
                JsonSerializer.Serialize(writer, subTransactionParams.LabelIds, jsonSerializerOptions);
            }
        }
    }
}
