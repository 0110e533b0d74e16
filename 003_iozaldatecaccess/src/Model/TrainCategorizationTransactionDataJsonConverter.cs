/*
 * Holds one transaction record (an account type id, an amount and seven optional strings) and
 * converts it to and from a JSON object with System.Text.Json. Each optional string is kept in an
 * Option wrapper, so the model can tell a field that was never given from one that was assigned;
 * the plain string properties read and write through that wrapper. The JsonConverter attribute
 * sends every serializer call for the class to the converter below. Read collects the top-level
 * properties into local Options, checks that both numbers are present and that no string arrived
 * as null, then calls the constructor. Write reverses this, enforcing the same null rule and
 * emitting a string only when its Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// TrainCategorizationTransactionData
    /// </summary>
    [JsonConverter(typeof(TrainCategorizationTransactionDataJsonConverter))]
    public class TrainCategorizationTransactionData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TrainCategorizationTransactionData" /> class.
        /// </summary>
        /// <param name="accountTypeId">accountTypeId (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="purpose">purpose</param>
        /// <param name="counterpart">counterpart</param>
        /// <param name="counterpartIban">counterpartIban</param>
        /// <param name="counterpartAccountNumber">counterpartAccountNumber</param>
        /// <param name="counterpartBlz">counterpartBlz</param>
        /// <param name="counterpartBic">counterpartBic</param>
        /// <param name="mcCode">mcCode</param>
        public TrainCategorizationTransactionData(long accountTypeId, decimal amount, Option<string?> purpose = default, Option<string?> counterpart = default, Option<string?> counterpartIban = default, Option<string?> counterpartAccountNumber = default, Option<string?> counterpartBlz = default, Option<string?> counterpartBic = default, Option<string?> mcCode = default)
        {
            // The two numeric fields are plain values, not Options, so every instance always
            // carries them and Write always emits them.
            AccountTypeId = accountTypeId;
            Amount = amount;
            // Each Option is stored as passed, so a parameter left at its default stays unset and
            // its key is left out when serializing, while passing a wrapped null marks the field
            // as set to null, which WriteProperties rejects.
            PurposeOption = purpose;
            CounterpartOption = counterpart;
            CounterpartIbanOption = counterpartIban;
            CounterpartAccountNumberOption = counterpartAccountNumber;
            CounterpartBlzOption = counterpartBlz;
            CounterpartBicOption = counterpartBic;
            McCodeOption = mcCode;
        }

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
    }

    /// <summary>
    /// A Json converter for type <see cref="TrainCategorizationTransactionData" />
    /// </summary>
    public class TrainCategorizationTransactionDataJsonConverter : JsonConverter<TrainCategorizationTransactionData>
    {
        /// <summary>
        /// Deserializes json to <see cref="TrainCategorizationTransactionData" />
        /// </summary>
        public override TrainCategorizationTransactionData Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is the reference point for the whole loop: the
            // matching end token is at this same depth and this object's own properties are one
            // level deeper. For example, for a root object the StartObject is at depth 0 and its
            // property names are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be positioned on the opening token of the value; any other
            // token type fails at once with a JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop below knows which closing token ends this value.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // All locals start unset; a property missing from the JSON leaves its Option unset,
            // and that is what the required checks after the loop test. The two numbers use
            // nullable types here so they fit the same Option pattern as the strings, although
            // only non-null values are ever stored in them.
            Option<long?> accountTypeId = default;
            Option<decimal?> amount = default;
            Option<string?> purpose = default;
            Option<string?> counterpart = default;
            Option<string?> counterpartIban = default;
            Option<string?> counterpartAccountNumber = default;
            Option<string?> counterpartBlz = default;
            Option<string?> counterpartBic = default;
            Option<string?> mcCode = default;

            // Reads forward until the closing token at the starting depth. Property names at
            // deeper levels belong to nested values and are skipped by the depth test below, so
            // nested objects or arrays under unknown keys are walked past without being parsed.
            while (utf8JsonReader.Read())
            {
                // The depth comparison keeps a closing brace of some nested object from ending the
                // loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names directly inside this object are handled; a duplicated key is
                // read again and its later value replaces the earlier one.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name to its value token, so every case in the switch
                    // reads the value itself.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "accountTypeId":
                            // A JSON null leaves accountTypeId unset, so it is reported by the
                            // missing-property check after the loop rather than by the null check.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null) {
                                break;
                            }
                            // GetInt64 throws if the token is not a number or does not fit in a
                            // long, and that exception leaves Read without building an object.
                            accountTypeId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "amount":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null) {
                                break;
                            }
                            // Same handling as accountTypeId: null leaves amount unset, and a
                            // non-numeric token makes GetDecimal throw.
                            amount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "purpose":
                            // GetString returns null for a JSON null token, so an explicit
                            // "purpose": null is recorded as set with a null value and rejected by
                            // the checks after the loop; any other non-string token makes
                            // GetString throw. The six cases below follow the same rule.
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
                        // Unknown property names are ignored, and their values are skipped by the
                        // depth test on later iterations.
                        default:
                            break;
                    }
                }
            }

            // Missing required numbers raise ArgumentException naming the field. For {"amount": 5}
            // this throws for accountTypeId before amount is checked.
            if (!accountTypeId.IsSet)
                throw new ArgumentException("Property is required for class TrainCategorizationTransactionData.", nameof(accountTypeId));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class TrainCategorizationTransactionData.", nameof(amount));

            if (accountTypeId.IsSet && accountTypeId.Value == null)
                throw new ArgumentNullException(nameof(accountTypeId), "Property is not nullable for class TrainCategorizationTransactionData.");

            if (amount.IsSet && amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class TrainCategorizationTransactionData.");

            // An optional string may be absent but may not be present as null; for example
            // {"accountTypeId":1,"amount":2,"purpose":null} throws here, while omitting "purpose"
            // passes.
            if (purpose.IsSet && purpose.Value == null)
                throw new ArgumentNullException(nameof(purpose), "Property is not nullable for class TrainCategorizationTransactionData.");

            if (counterpart.IsSet && counterpart.Value == null)
                throw new ArgumentNullException(nameof(counterpart), "Property is not nullable for class TrainCategorizationTransactionData.");

            if (counterpartIban.IsSet && counterpartIban.Value == null)
                throw new ArgumentNullException(nameof(counterpartIban), "Property is not nullable for class TrainCategorizationTransactionData.");

            if (counterpartAccountNumber.IsSet && counterpartAccountNumber.Value == null)
                throw new ArgumentNullException(nameof(counterpartAccountNumber), "Property is not nullable for class TrainCategorizationTransactionData.");

            if (counterpartBlz.IsSet && counterpartBlz.Value == null)
                throw new ArgumentNullException(nameof(counterpartBlz), "Property is not nullable for class TrainCategorizationTransactionData.");

            if (counterpartBic.IsSet && counterpartBic.Value == null)
                throw new ArgumentNullException(nameof(counterpartBic), "Property is not nullable for class TrainCategorizationTransactionData.");

            if (mcCode.IsSet && mcCode.Value == null)
                throw new ArgumentNullException(nameof(mcCode), "Property is not nullable for class TrainCategorizationTransactionData.");

            // The double Value unwraps first the Option and then the nullable; the checks above
            // guarantee both numbers are set, so this cannot hit an empty nullable. The string
            // Options are passed through unchanged, keeping their set or unset state.
            return new TrainCategorizationTransactionData(accountTypeId.Value.Value!, amount.Value.Value!, purpose, counterpart, counterpartIban, counterpartAccountNumber, counterpartBlz, counterpartBic, mcCode);
        }

        /// <summary>
        /// Serializes a <see cref="TrainCategorizationTransactionData" />
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            TrainCategorizationTransactionData trainCategorizationTransactionData,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only frames the object; WriteProperties is public and writes the properties
            // alone, so a caller can emit these fields inside an object it has already opened.
            writer.WriteStartObject();

            // WriteProperties can throw after WriteStartObject, leaving the writer with an
            // unclosed object.
            WriteProperties(writer, trainCategorizationTransactionData, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="TrainCategorizationTransactionData" />
        /// </summary>
        public void WriteProperties(
            Utf8JsonWriter writer,
            TrainCategorizationTransactionData trainCategorizationTransactionData,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Assigning null to Purpose wraps it in a set Option, so the value is rejected here
            // rather than written as a JSON null. All seven checks run before anything is written,
            // so a bad field throws before any property reaches the writer.
            if (trainCategorizationTransactionData.PurposeOption.IsSet && trainCategorizationTransactionData.Purpose == null)
                throw new ArgumentNullException(nameof(trainCategorizationTransactionData.Purpose), "Property is required for class TrainCategorizationTransactionData.");

            if (trainCategorizationTransactionData.CounterpartOption.IsSet && trainCategorizationTransactionData.Counterpart == null)
                throw new ArgumentNullException(nameof(trainCategorizationTransactionData.Counterpart), "Property is required for class TrainCategorizationTransactionData.");

            if (trainCategorizationTransactionData.CounterpartIbanOption.IsSet && trainCategorizationTransactionData.CounterpartIban == null)
                throw new ArgumentNullException(nameof(trainCategorizationTransactionData.CounterpartIban), "Property is required for class TrainCategorizationTransactionData.");

            if (trainCategorizationTransactionData.CounterpartAccountNumberOption.IsSet && trainCategorizationTransactionData.CounterpartAccountNumber == null)
                throw new ArgumentNullException(nameof(trainCategorizationTransactionData.CounterpartAccountNumber), "Property is required for class TrainCategorizationTransactionData.");

            if (trainCategorizationTransactionData.CounterpartBlzOption.IsSet && trainCategorizationTransactionData.CounterpartBlz == null)
                throw new ArgumentNullException(nameof(trainCategorizationTransactionData.CounterpartBlz), "Property is required for class TrainCategorizationTransactionData.");

            if (trainCategorizationTransactionData.CounterpartBicOption.IsSet && trainCategorizationTransactionData.CounterpartBic == null)
                throw new ArgumentNullException(nameof(trainCategorizationTransactionData.CounterpartBic), "Property is required for class TrainCategorizationTransactionData.");

            if (trainCategorizationTransactionData.McCodeOption.IsSet && trainCategorizationTransactionData.McCode == null)
                throw new ArgumentNullException(nameof(trainCategorizationTransactionData.McCode), "Property is required for class TrainCategorizationTransactionData.");

            // The two numbers are written unconditionally because they are plain properties with
            // no unset state.
            writer.WriteNumber("accountTypeId", trainCategorizationTransactionData.AccountTypeId);

            writer.WriteNumber("amount", trainCategorizationTransactionData.Amount);

            // Purpose is written only when its Option is set: an instance built without purpose
            // omits the key, one with Purpose = "rent" writes "purpose":"rent". The six string
            // properties below follow the same pattern.
            if (trainCategorizationTransactionData.PurposeOption.IsSet)
                writer.WriteString("purpose", trainCategorizationTransactionData.Purpose);

            if (trainCategorizationTransactionData.CounterpartOption.IsSet)
                writer.WriteString("counterpart", trainCategorizationTransactionData.Counterpart);

            if (trainCategorizationTransactionData.CounterpartIbanOption.IsSet)
                writer.WriteString("counterpartIban", trainCategorizationTransactionData.CounterpartIban);

            if (trainCategorizationTransactionData.CounterpartAccountNumberOption.IsSet)
                writer.WriteString("counterpartAccountNumber", trainCategorizationTransactionData.CounterpartAccountNumber);

            if (trainCategorizationTransactionData.CounterpartBlzOption.IsSet)
                writer.WriteString("counterpartBlz", trainCategorizationTransactionData.CounterpartBlz);

            if (trainCategorizationTransactionData.CounterpartBicOption.IsSet)
                writer.WriteString("counterpartBic", trainCategorizationTransactionData.CounterpartBic);

            if (trainCategorizationTransactionData.McCodeOption.IsSet)
                writer.WriteString("mcCode", trainCategorizationTransactionData.McCode);
        }
    }
}
