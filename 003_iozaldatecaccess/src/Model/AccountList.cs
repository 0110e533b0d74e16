/*
 * Holds a required list of Account values and converts it to and from a JSON object with one
 * "accounts" property. The converter's Read walks the tokens of the object it starts on,
 * deserializes the list with the caller's options, and builds the model only after the property
 * proved present and non-null. Write opens and closes the object and hands the body to
 * WriteProperties, which other code can call to emit the property inside an object it opened
 * itself.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// AccountList
    /// </summary>
    [JsonConverter(typeof(AccountListJsonConverter))]
    public class AccountList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccountList" /> class.
        /// </summary>
        /// <param name="accounts">accounts (required).</param>
        [JsonConstructor]
        public AccountList(List<Account> accounts)
        {
            // The list reference is stored as given, so later changes to the caller's list show
            // through Accounts; the constructor itself does not reject null, only the converter's
            // read and write paths do.
            Accounts = accounts;
        }

        /// <summary>
        /// Gets or sets the Accounts
        /// </summary>
        [JsonPropertyName("accounts")]
        public List<Account> Accounts { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="AccountList" />
    /// </summary>
    public class AccountListJsonConverter : JsonConverter<AccountList>
    {
        /// <summary>
        /// Deserializes json to <see cref="AccountList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AccountList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; this object's own property names sit exactly one level
            // deeper, which is how names inside nested values are told apart and skipped.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<List<Account>?> accounts = default;

            // The loop ends at the end token matching the start token at the starting depth, or
            // when the reader runs out of input.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // Names are matched by the case-sensitive switch below, so "Accounts" is
                    // treated as an unknown key and ignored.
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "accounts":
                            // A JSON null leaves the option unset, so {"accounts":null} fails
                            // below as a missing property rather than a null one; with duplicate
                            // keys the last non-null list wins.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accounts = new Option<List<Account>?>(JsonSerializer.Deserialize<List<Account>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // A default Option is read here as not set, so an object without the key throws
            // ArgumentException rather than JsonException.
            if (!accounts.IsSet)
                throw new ArgumentException("Property is required for class AccountList.", nameof(accounts));

            if (accounts.Value == null)
                throw new ArgumentNullException(nameof(accounts), "Property is not nullable for class AccountList.");

            return new AccountList(accounts.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="AccountList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AccountList accountList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The braces are written here and not in WriteProperties, so that method can be reused
            // by code that supplies its own enclosing object.
            WriteProperties(writer, accountList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="AccountList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="accountList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, AccountList accountList, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list throws after Write has already emitted the opening brace, which leaves
            // the writer holding an unclosed object.
            if (accountList.Accounts == null)
                throw new ArgumentNullException(nameof(accountList.Accounts), "Property is required for class AccountList.");

            writer.WritePropertyName("accounts");
            JsonSerializer.Serialize(writer, accountList.Accounts, jsonSerializerOptions);
        }
    }
}
