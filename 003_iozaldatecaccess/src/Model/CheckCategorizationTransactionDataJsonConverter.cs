/*
 * Holds one transaction's fields for a categorization check and converts them to and from JSON
 * with System.Text.Json. The JsonConverter attribute on the model makes the serializer use the
 * converter for this type, so the string literals inside the converter decide which names are read
 * and written. Three values are required and stored directly, while eight optional strings are
 * each kept in an Option so that absent and present stay distinct. Read collects values into local
 * Options, checks presence and then nullability, and only then calls the constructor. Write opens
 * an object and hands off to WriteProperties, which checks every value before it emits anything.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// CheckCategorizationTransactionData
    /// </summary>
    [JsonConverter(typeof(CheckCategorizationTransactionDataJsonConverter))]
    public class CheckCategorizationTransactionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckCategorizationTransactionData" /> class.
        /// </summary>
        /// <param name="transactionId">transactionId (required).</param>
        /// <param name="accountTypeId">accountTypeId (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="purposeOption">purpose</param>
        /// <param name="counterpartOption">counterpart</param>
        /// <param name="counterpartIbanOption">counterpartIban</param>
        /// <param name="counterpartAccountNumberOption">counterpartAccountNumber</param>
        /// <param name="counterpartBlzOption">counterpartBlz</param>
        /// <param name="counterpartBicOption">counterpartBic</param>
        /// <param name="mcCodeOption">mcCode</param>
        /// <param name="typeCodeZkaOption">typeCodeZka</param>
        public CheckCategorizationTransactionData(string transactionId, long accountTypeId, decimal amount, Option<string?> purposeOption = default, Option<string?> counterpartOption = default, Option<string?> counterpartIbanOption = default, Option<string?> counterpartAccountNumberOption = default, Option<string?> counterpartBlzOption = default, Option<string?> counterpartBicOption = default, Option<string?> mcCodeOption = default, Option<string?> typeCodeZkaOption = default)
        {
            // Required values are stored as given with no checks here; a null transactionId is
            // only caught later, by the null test at the start of WriteProperties.
            TransactionId = transactionId;
            AccountTypeId = accountTypeId;
            Amount = amount;
            // Options are assigned directly, so the caller's set or unset state is kept as it is;
            // an omitted argument stays a default Option, which the IsSet checks in
            // WriteProperties treat as absent, so that field is left out of the output.
            PurposeOption = purposeOption;
            CounterpartOption = counterpartOption;
            CounterpartIbanOption = counterpartIbanOption;
            CounterpartAccountNumberOption = counterpartAccountNumberOption;
            CounterpartBlzOption = counterpartBlzOption;
            CounterpartBicOption = counterpartBicOption;
            McCodeOption = mcCodeOption;
            TypeCodeZkaOption = typeCodeZkaOption;
        }

        /// <summary>
        /// Gets or sets the TransactionId
        /// </summary>
        [JsonPropertyName("transactionId")]
        public string TransactionId { get; set; }

        /// <summary>
        /// Gets or sets the AccountTypeId
        /// </summary>
        [JsonPropertyName("accountTypeId")]
        public long AccountTypeId { get; set; }

        /// <summary>
        /// Gets or sets the Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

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
        /// Used to track the state of McCode
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> McCodeOption { get; private set; }

        /// <summary>
        /// Gets or sets the McCode
        /// </summary>
        [JsonPropertyName("mcCode")]
        public string? McCode { get { return this.McCodeOption; } set { this.McCodeOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of TypeCodeZka
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> TypeCodeZkaOption { get; private set; }

        /// <summary>
        /// Gets or sets the TypeCodeZka
        /// </summary>
        [JsonPropertyName("typeCodeZka")]
        public string? TypeCodeZka { get { return this.TypeCodeZkaOption; } set { this.TypeCodeZkaOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="CheckCategorizationTransactionData" />
    /// </summary>
    public class CheckCategorizationTransactionDataJsonConverter : JsonConverter<CheckCategorizationTransactionData>
    {
        /// <summary>
        /// Deserializes json to <see cref="CheckCategorizationTransactionData" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CheckCategorizationTransactionData Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. Properties that belong to this object sit
            // one level deeper, and its own closing token returns to this depth. Example: for a
            // top-level object the start token is at depth 0, "amount" is read at depth 1, and a
            // property of an object nested inside it sits at depth 2 and is skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must be positioned on the first token of the value; a scalar or null
            // token here fails before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // Kept so that the loop knows which closing token ends the value it started on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as a default Option, meaning the property has not been seen; the
            // presence checks after the loop depend on that starting state.
            Option<string?> transactionId = default;
            // The numeric locals use nullable types so that they can go through the same null
            // checks as the strings after the loop.
            Option<long?> accountTypeId = default;
            Option<decimal?> amount = default;
            Option<string?> purpose = default;
            Option<string?> counterpart = default;
            Option<string?> counterpartIban = default;
            Option<string?> counterpartAccountNumber = default;
            Option<string?> counterpartBlz = default;
            Option<string?> counterpartBic = default;
            Option<string?> mcCode = default;
            Option<string?> typeCodeZka = default;

            // Visits every token up to the matching end, including tokens inside nested values,
            // which the depth tests below filter out.
            while (utf8JsonReader.Read())
            {
                // A closing brace ends the loop only at the starting depth; closing braces of
                // nested objects are deeper and do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // The array counterpart of the test above, used when the value started with an
                // array token.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                {
                    break;
                }

                // Only property names directly inside this object are handled, so a nested object
                // that has its own "amount" cannot overwrite the top-level field.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The switch below compares names exactly and case-sensitively, so
                    // "TransactionId" with a capital letter falls to the default case and is
                    // ignored.
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the value token that each case reads. For an object or array
                    // value the reader stays on its start token, and the outer loop then walks
                    // through its contents.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        // A JSON null makes GetString return null, which sets the Option to null
                        // and is rejected by the nullability checks below; a number or other
                        // non-string token makes GetString throw InvalidOperationException.
                        case "transactionId":
                            transactionId = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // A JSON null is skipped and leaves the field unset, so it fails the
                        // presence check with ArgumentException rather than ArgumentNullException.
                        // Example: {"transactionId":"t1","accountTypeId":null,"amount":1} throws
                        // for accountTypeId as missing. GetInt64 throws FormatException for a
                        // number such as 1.5 that does not fit a long.
                        case "accountTypeId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountTypeId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        // Read with decimal precision and handled the same way for null as
                        // accountTypeId, so a JSON null amount is reported as missing; a string
                        // token makes GetDecimal throw InvalidOperationException.
                        case "amount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                amount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        // Each optional string follows the transactionId pattern: a string value
                        // sets the Option, an explicit null sets it to null and throws after the
                        // loop, and an absent property leaves it unset.
                        case "purpose":
                            purpose = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpart":
                            counterpart = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartIban":
                            counterpartIban = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartAccountNumber":
                            counterpartAccountNumber = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartBlz":
                            counterpartBlz = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "counterpartBic":
                            counterpartBic = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "mcCode":
                            mcCode = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "typeCodeZka":
                            typeCodeZka = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown property names are ignored, and the loop then walks past their
                        // values, including any nested objects or arrays.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullability, so a missing required property is reported
            // as ArgumentException naming the local variable. The order of these checks decides
            // which error surfaces when several properties are wrong.
            if (!transactionId.IsSet)
                throw new ArgumentException("Property is required for class CheckCategorizationTransactionData.", nameof(transactionId));

            if (!accountTypeId.IsSet)
                throw new ArgumentException("Property is required for class CheckCategorizationTransactionData.", nameof(accountTypeId));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class CheckCategorizationTransactionData.", nameof(amount));

            // A literal JSON null for transactionId ends here; the required checks above have
            // already guaranteed IsSet.
            if (transactionId.IsSet && transactionId.Value == null)
                throw new ArgumentNullException(nameof(transactionId), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (accountTypeId.IsSet && accountTypeId.Value == null)
                throw new ArgumentNullException(nameof(accountTypeId), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class CheckCategorizationTransactionData.");

            // Optional strings may be left out but may not be explicitly null: {"purpose":null}
            // throws here, while omitting purpose passes.
            if (purpose.IsSet && purpose.Value == null)
                throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (counterpart.IsSet && counterpart.Value == null)
                throw new ArgumentNullException(nameof(counterpart), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (counterpartIban.IsSet && counterpartIban.Value == null)
                throw new ArgumentNullException(nameof(counterpartIban), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (counterpartAccountNumber.IsSet && counterpartAccountNumber.Value == null)
                throw new ArgumentNullException(nameof(counterpartAccountNumber), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (counterpartBlz.IsSet && counterpartBlz.Value == null)
                throw new ArgumentNullException(nameof(counterpartBlz), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (counterpartBic.IsSet && counterpartBic.Value == null)
                throw new ArgumentNullException(nameof(counterpartBic), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (mcCode.IsSet && mcCode.Value == null)
                throw new ArgumentNullException(nameof(mcCode), "Property is not nullable for class CheckCategorizationTransactionData.");

            if (typeCodeZka.IsSet && typeCodeZka.Value == null)
                throw new ArgumentNullException(nameof(typeCodeZka), "Property is not nullable for class CheckCategorizationTransactionData.");

            // For the numeric values, the first .Value yields the nullable long or decimal and the
            // second its underlying value, and both were proven non-null above. The optional
            // Options are passed through unchanged, so their set or unset state reaches the model
            // and later controls what WriteProperties emits.
            return new CheckCategorizationTransactionData(
                transactionId: transactionId.Value!,
                accountTypeId: accountTypeId.Value!.Value!,
                amount: amount.Value!.Value!,
                purposeOption: purpose,
                counterpartOption: counterpart,
                counterpartIbanOption: counterpartIban,
                counterpartAccountNumberOption: counterpartAccountNumber,
                counterpartBlzOption: counterpartBlz,
                counterpartBicOption: counterpartBic,
                mcCodeOption: mcCode,
                typeCodeZkaOption: typeCodeZka
            );
        }

        /// <summary>
        /// Serializes a <see cref="CheckCategorizationTransactionData" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="checkCategorizationTransactionData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CheckCategorizationTransactionData checkCategorizationTransactionData,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write produces one complete object; WriteProperties adds only the name and value
            // pairs inside it.
            writer.WriteStartObject();

            // Property names are fixed literals and the options are not consulted, so a naming
            // policy or ignore setting in the options does not change the output.
            WriteProperties(writer, checkCategorizationTransactionData, jsonSerializerOptions);
            // Closes the object opened above; a caller that uses WriteProperties directly must
            // open and close its own object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="CheckCategorizationTransactionData" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="checkCategorizationTransactionData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CheckCategorizationTransactionData checkCategorizationTransactionData,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Every check runs before the first property is written, so an instance that fails
            // adds no properties. TransactionId is the only required reference here, because
            // AccountTypeId and Amount are value types and cannot be null.
            if (checkCategorizationTransactionData.TransactionId == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.TransactionId), "Property is required for class CheckCategorizationTransactionData.");

            // An optional property that is set but holds null throws, while one that was never set
            // is simply omitted further down.
            if (checkCategorizationTransactionData.PurposeOption.IsSet && checkCategorizationTransactionData.Purpose == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.Purpose), "Property is required for class CheckCategorizationTransactionData.");

            if (checkCategorizationTransactionData.CounterpartOption.IsSet && checkCategorizationTransactionData.Counterpart == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.Counterpart), "Property is required for class CheckCategorizationTransactionData.");

            if (checkCategorizationTransactionData.CounterpartIbanOption.IsSet && checkCategorizationTransactionData.CounterpartIban == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.CounterpartIban), "Property is required for class CheckCategorizationTransactionData.");

            if (checkCategorizationTransactionData.CounterpartAccountNumberOption.IsSet && checkCategorizationTransactionData.CounterpartAccountNumber == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.CounterpartAccountNumber), "Property is required for class CheckCategorizationTransactionData.");

            if (checkCategorizationTransactionData.CounterpartBlzOption.IsSet && checkCategorizationTransactionData.CounterpartBlz == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.CounterpartBlz), "Property is required for class CheckCategorizationTransactionData.");

            if (checkCategorizationTransactionData.CounterpartBicOption.IsSet && checkCategorizationTransactionData.CounterpartBic == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.CounterpartBic), "Property is required for class CheckCategorizationTransactionData.");

            if (checkCategorizationTransactionData.McCodeOption.IsSet && checkCategorizationTransactionData.McCode == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.McCode), "Property is required for class CheckCategorizationTransactionData.");

            if (checkCategorizationTransactionData.TypeCodeZkaOption.IsSet && checkCategorizationTransactionData.TypeCodeZka == null)
                throw new ArgumentNullException(nameof(checkCategorizationTransactionData.TypeCodeZka), "Property is required for class CheckCategorizationTransactionData.");

            // Required values are always written, in a fixed order: transactionId, accountTypeId,
            // amount, and then the optional strings in declaration order.
            writer.WriteString("transactionId", checkCategorizationTransactionData.TransactionId);
            writer.WriteNumber("accountTypeId", checkCategorizationTransactionData.AccountTypeId);
            // WriteNumber with a decimal emits a JSON number rather than a quoted string, which
            // matches the GetDecimal call in Read.
            writer.WriteNumber("amount", checkCategorizationTransactionData.Amount);

            // Optional values appear only when their Option is set, and the getter converts the
            // Option back to the string written here.
            if (checkCategorizationTransactionData.PurposeOption.IsSet)
                writer.WriteString("purpose", checkCategorizationTransactionData.Purpose);

            if (checkCategorizationTransactionData.CounterpartOption.IsSet)
                writer.WriteString("counterpart", checkCategorizationTransactionData.Counterpart);

            if (checkCategorizationTransactionData.CounterpartIbanOption.IsSet)
                writer.WriteString("counterpartIban", checkCategorizationTransactionData.CounterpartIban);

            if (checkCategorizationTransactionData.CounterpartAccountNumberOption.IsSet)
                writer.WriteString("counterpartAccountNumber", checkCategorizationTransactionData.CounterpartAccountNumber);

            if (checkCategorizationTransactionData.CounterpartBlzOption.IsSet)
                writer.WriteString("counterpartBlz", checkCategorizationTransactionData.CounterpartBlz);

            if (checkCategorizationTransactionData.CounterpartBicOption.IsSet)
                writer.WriteString("counterpartBic", checkCategorizationTransactionData.CounterpartBic);

            if (checkCategorizationTransactionData.McCodeOption.IsSet)
                writer.WriteString("mcCode", checkCategorizationTransactionData.McCode);

            // Adding a new property needs a local and a case in Read, the matching null checks in
            // both methods, and a guarded write step here.
            if (checkCategorizationTransactionData.TypeCodeZkaOption.IsSet)
                writer.WriteString("typeCodeZka", checkCategorizationTransactionData.TypeCodeZka);
        }
    }
}
