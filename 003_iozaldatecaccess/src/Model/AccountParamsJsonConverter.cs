/*
 * Holds three optional account fields, each wrapped in an Option that records whether it was given
 * at all, and maps them to and from JSON through a custom converter. Read walks the tokens of one
 * object, fills an Option for each known property name and passes the three to the constructor.
 * Write opens an object and lets WriteProperties emit only the fields whose Option is set. A field
 * never assigned is therefore left out of the output rather than written as null. A property
 * present in the input as JSON null is handled by type: for accountName it is an error, while for
 * accountType and isNew it is treated as absent.
 */
using io.zaldatec.common.Client;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model {
    /// <summary>
    /// AccountParams
    /// </summary>
    [JsonConverter(typeof(AccountParamsJsonConverter))]
    public class AccountParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountParams" /> class.
        /// </summary>
        /// <param name="name">accountName</param>
        /// <param name="type">accountType</param>
        /// <param name="isNew">isNew</param>
        public AccountParams(Option<string> name = default, Option<AccountType?> type = default, Option<bool?> isNew = default)
        {
            // Parameters left at default keep their Option unset, so WriteProperties omits that
            // field; the property setters below always produce a set Option, even when given null.
            AccountNameOption = name;
            AccountTypeOption = type;
            IsNewOption = isNew;
        }

        /// <summary>
        /// Used to track the state of AccountName
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string> AccountNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountName
        /// </summary>
        [JsonPropertyName("accountName")]
        public string? AccountName { get { return this.AccountNameOption; } set { this.AccountNameOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of AccountType
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<AccountType?> AccountTypeOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountType
        /// </summary>
        [JsonPropertyName("accountType")]
        public AccountType? AccountType { get { return this.AccountTypeOption; } set { this.AccountTypeOption = new Option<AccountType?>(value); } }

        /// <summary>
        /// Used to track the state of IsNew
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> IsNewOption { get; private set; }

        /// <summary>
        /// Gets or sets the IsNew
        /// </summary>
        [JsonPropertyName("isNew")]
        public bool? IsNew { get { return this.IsNewOption; } set { this.IsNewOption = new Option<bool?>(value); } }
    }

    /// <summary>
    /// A Json Converter for type <see cref="AccountParams" />
    /// </summary>
    public class AccountParamsJsonConverter : JsonConverter<AccountParams> {
        /// <summary>
        ///  Deserializes json to <see cref="AccountParams" />
        /// </summary>
        public override AccountParams Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; this object's own property names sit exactly one level
            // deeper, which is how the loop ignores names inside nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<string> accountName = default;
            Option<AccountType?> accountType = default;
            Option<bool?> isNew = default;

            while (utf8JsonReader.Read())
            {
                // Stops on the end token matching the opening one, leaving the reader positioned
                // on the last token of the value as a JsonConverter's Read must.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value. For an unknown name whose value is an
                    // object or array, the loop then walks its inner tokens, which fail the depth
                    // check and are skipped.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "accountName":
                            // A JSON null gives a set Option holding null, which the check after
                            // the loop rejects; a number or boolean token makes GetString throw.
                            accountName = new Option<string>(utf8JsonReader.GetString());
                            break;
                        case "accountType":
                            string? accountTypeRawValue = utf8JsonReader.GetString();
                            // A JSON null leaves the Option unset. Unrecognised text, such as
                            // "checking" in lower case, maps to null through FromStringOrDefault
                            // and so ends in the ArgumentNullException below.
                            if (accountTypeRawValue != null)
                                accountType = new Option<AccountType?>(AccountTypeValueConverter.FromStringOrDefault(accountTypeRawValue));
                            break;
                        case "isNew":
                            // A null token leaves isNew unset; any other non-boolean token makes
                            // GetBoolean throw.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isNew = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Only set Options are checked, so an absent property passes and stays unset in the
            // result.
            if (accountName.IsSet && accountName.Value == null)
                throw new ArgumentNullException(nameof(accountName), "Property is not nullable for class AccountParams.");

            if (accountType.IsSet && accountType.Value == null)
                throw new ArgumentNullException(nameof(accountType), "Property is not nullable for class AccountParams.");

            if (isNew.IsSet && isNew.Value == null)
                throw new ArgumentNullException(nameof(isNew), "Property is not nullable for class AccountParams.");

            return new AccountParams(accountName, accountType, isNew);
        }

        /// <summary>
        /// Writes <see cref="AccountParams" /> to json
        /// </summary>
        public override void Write(
            Utf8JsonWriter writer,
            AccountParams accountParams,
            JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes fields only, so it relies on the object having been opened
            // just before.
            WriteProperties(writer, accountParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes a complex object of <see cref="AccountParams" /> attribute properties to json.
        /// </summary>
        public void WriteProperties(
            Utf8JsonWriter writer,
            AccountParams accountParams,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The AccountName setter wraps null in a set Option, so this catches a name that was
            // assigned null rather than left out.
            if (accountParams.AccountNameOption.IsSet && accountParams.AccountName == null)
                throw new ArgumentNullException(nameof(accountParams.AccountName), "Property is required for class AccountParams.");

            if (accountParams.AccountNameOption.IsSet)
                writer.WriteString("accountName", accountParams.AccountName);

            if (accountParams.AccountTypeOption.IsSet)
            {
                // A set Option must hold a value here: if AccountType was assigned null, reading
                // Value on the empty nullable throws InvalidOperationException. Otherwise
                // ToJsonValue maps, for example, AccountType.CreditCard to "CreditCard".
                string? accountTypeRawValue = AccountTypeValueConverter.ToJsonValue(accountParams.AccountType!.Value);
                writer.WriteString("accountType", accountTypeRawValue);
            }

            // Same rule as accountType: a set IsNew must hold true or false, since an assigned
            // null makes Value throw.
            if (accountParams.IsNewOption.IsSet)
                writer.WriteBoolean("isNew", accountParams.IsNewOption.Value!.Value);
        }
    }
}
