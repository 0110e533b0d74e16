/*
 * Describes an account by a required id and balance plus an optional list of new transactions, and
 * converts it to and from a JSON object with System.Text.Json. The transaction list is wrapped in
 * an Option so that an absent list can be told from one set to null, and the list setter always
 * marks it set. Read collects the three top-level properties, rejects the object if id or balance
 * is missing or null, then calls the constructor. The nested transaction list is handed to
 * JsonSerializer with the same options in both directions.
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
    /// MockAccountData
    /// </summary>
    [JsonConverter(typeof(MockAccountDataJsonConverter))]
    public class MockAccountData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MockAccountData" /> class.
        /// </summary>
        /// <param name="accountId">accountId (required).</param>
        /// <param name="accountBalance">accountBalance (required).</param>
        /// <param name="newTransactions">newTransactions.</param>
        [JsonConstructor]
        public MockAccountData(long accountId, decimal accountBalance, Option<List<NewTransaction>?> newTransactions = default)
        {
            AccountId = accountId;
            AccountBalance = accountBalance;
            // With the default argument the transactions option stays unset and nothing is written
            // for it.
            NewTransactionsOption = newTransactions;
        }

        /// <summary>
        /// Gets or sets the AccountId
        /// </summary>
        [JsonPropertyName("accountId")]
        public long AccountId { get; set; }

        /// <summary>
        /// Gets or sets the AccountBalance
        /// </summary>
        [JsonPropertyName("accountBalance")]
        public decimal AccountBalance { get; set; }

        /// <summary>
        /// Used to track the state of NewTransactions
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<NewTransaction>?> NewTransactionsOption { get; private set; }

        /// <summary>
        /// Gets or sets the NewTransactions
        /// </summary>
        [JsonPropertyName("newTransactions")]
        public List<NewTransaction>? NewTransactions { get { return this.NewTransactionsOption; } set { this.NewTransactionsOption = new Option<List<NewTransaction>?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="MockAccountData" />
    /// </summary>
    public class MockAccountDataJsonConverter : JsonConverter<MockAccountData>
    {
        /// <summary>
        /// Deserializes json to <see cref="MockAccountData" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override MockAccountData Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Recorded so that the loop ends at the end token of this object, not at the end of
            // the nested transactions array.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Value types are read into nullable options so that "never read" and "read" can be
            // checked separately after the loop.
            Option<long?> accountId = default;
            Option<decimal?> accountBalance = default;
            Option<List<NewTransaction>?> newTransactions = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Properties of any unknown nested value sit deeper than one level and fail this
                // test, so they are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "accountId":
                            // A JSON null leaves accountId unset, so it is reported by the
                            // required check rather than the null check; a fractional number such
                            // as 1.5 makes GetInt64 throw FormatException.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "accountBalance":
                            // GetDecimal needs a number token; a balance sent as a string such as
                            // "12.50" throws instead of being parsed.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountBalance = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "newTransactions":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the next Read continues with the following
                            // property of this object.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                newTransactions = new Option<List<NewTransaction>?>(JsonSerializer.Deserialize<List<NewTransaction>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            break;
                    }
                }
            }

            // If both required members are missing, only accountId is named, because this first
            // check throws before the balance is looked at.
            if (!accountId.IsSet)
                throw new ArgumentException("Property is required for class MockAccountData.", nameof(accountId));

            if (!accountBalance.IsSet)
                throw new ArgumentException("Property is required for class MockAccountData.", nameof(accountBalance));

            if (accountId.Value == null)
                throw new ArgumentNullException(nameof(accountId), "Property is not nullable for class MockAccountData.");

            if (accountBalance.Value == null)
                throw new ArgumentNullException(nameof(accountBalance), "Property is not nullable for class MockAccountData.");

            // The first Value unwraps the Option and the second the nullable; the checks above
            // have shown both are set and not null.
            return new MockAccountData(accountId.Value!.Value!, accountBalance.Value!.Value!, newTransactions);
        }

        /// <summary>
        /// Serializes a <see cref="MockAccountData" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mockAccountData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, MockAccountData mockAccountData, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, mockAccountData, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="MockAccountData" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="mockAccountData"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, MockAccountData mockAccountData, JsonSerializerOptions jsonSerializerOptions)
        {
            // Id and balance are written every time, since their types cannot hold null.
            writer.WriteNumber("accountId", mockAccountData.AccountId);

            writer.WriteNumber("accountBalance", mockAccountData.AccountBalance);

            // Only an unset or null list is omitted; an empty list is still written as
            // "newTransactions": [].
            if (mockAccountData.NewTransactionsOption.IsSet && mockAccountData.NewTransactionsOption.Value != null)
            {
                writer.WritePropertyName("newTransactions");
                JsonSerializer.Serialize(writer, mockAccountData.NewTransactions, jsonSerializerOptions);
            }
        }
    }
}
