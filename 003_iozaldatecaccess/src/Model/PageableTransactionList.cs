/*
 * Holds one page of transactions with its paging data and three decimal totals, and converts it to
 * and from JSON. Read walks one JSON object and records each of the five known top-level
 * properties in an Option holder, skipping every other token. It builds the instance only after
 * all five were assigned non-null values. Write and WriteProperties emit the five properties in a
 * fixed order after rejecting a null list or paging.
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
    /// PageableTransactionList
    /// </summary>
    [JsonConverter(typeof(PageableTransactionListJsonConverter))]
    public class PageableTransactionList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableTransactionList" /> class.
        /// </summary>
        /// <param name="transactions">transactions (required).</param>
        /// <param name="paging">paging (required).</param>
        /// <param name="income">income (required).</param>
        /// <param name="spending">spending (required).</param>
        /// <param name="balance">balance (required).</param>
        [JsonConstructor]
        public PageableTransactionList(List<Transaction> transactions, io.zaldatec.common.Model.Paging paging, decimal income, decimal spending, decimal balance)
        {
            // The arguments are stored as given, with no null check here. A null list or paging is
            // first rejected when WriteProperties runs.
            Transactions = transactions;
            Paging = paging;
            Income = income;
            Spending = spending;
            Balance = balance;
        }

        /// <summary>
        /// Gets or sets the Transactions
        /// </summary>
        [JsonPropertyName("transactions")]
        public List<Transaction> Transactions { get; set; }

        /// <summary>
        /// Gets or sets the Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public io.zaldatec.common.Model.Paging Paging { get; set; }

        /// <summary>
        /// Gets or sets the Income
        /// </summary>
        [JsonPropertyName("income")]
        public decimal Income { get; set; }

        /// <summary>
        /// Gets or sets the Spending
        /// </summary>
        [JsonPropertyName("spending")]
        public decimal Spending { get; set; }

        /// <summary>
        /// Gets or sets the Balance
        /// </summary>
        [JsonPropertyName("balance")]
        public decimal Balance { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="PageableTransactionList" />
    /// </summary>
    public class PageableTransactionListJsonConverter : JsonConverter<PageableTransactionList>
    {
        /// <summary>
        /// Deserializes json to <see cref="PageableTransactionList" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override PageableTransactionList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can recognise this object's own
            // closing token and its direct property names, because nested tokens sit deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any other starting token, such as a string, number or null, is rejected before
            // anything is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each holder stays at its default until its property is read with a non-null JSON
            // value. This lets the IsSet checks below tell an absent property from an assigned
            // one.
            Option<List<Transaction>?> transactions = default;
            Option<io.zaldatec.common.Model.Paging?> paging = default;
            Option<decimal?> income = default;
            Option<decimal?> spending = default;
            Option<decimal?> balance = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An input that starts with an array is walked to its matching end, but its
                // elements never match as properties, so the required checks below then throw.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Example: if the object opens at depth 0, its property names are at depth 1 and
                // pass this test. A name inside an unknown nested object is at depth 2 and is
                // skipped along with that object's other tokens.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves from the property name onto its value, so each case below starts
                    // on the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "transactions":
                            // A JSON null leaves the holder unset, so an explicit null is reported
                            // by the IsSet checks as a missing property rather than as a null one.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                transactions = new Option<List<Transaction>?>(JsonSerializer.Deserialize<List<Transaction>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            // Deserialize consumes the whole nested value and leaves the reader on
                            // its last token, so the loop's next Read continues with the following
                            // property.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paging = new Option<io.zaldatec.common.Model.Paging?>(JsonSerializer.Deserialize<io.zaldatec.common.Model.Paging>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "income":
                            // GetDecimal requires a JSON number token, so a quoted number or any
                            // other kind of value makes it throw.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                income = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "spending":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                spending = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "balance":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                balance = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        // Unknown names fall through here, and the loop then passes over their
                        // values, nested objects or arrays included, token by token.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked for all five properties before nullness. An absent or null
            // property raises ArgumentException naming that property, not JsonException.
            if (!transactions.IsSet)
                throw new ArgumentException("Property is required for class PageableTransactionList.", nameof(transactions));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableTransactionList.", nameof(paging));

            if (!income.IsSet)
                throw new ArgumentException("Property is required for class PageableTransactionList.", nameof(income));

            if (!spending.IsSet)
                throw new ArgumentException("Property is required for class PageableTransactionList.", nameof(spending));

            if (!balance.IsSet)
                throw new ArgumentException("Property is required for class PageableTransactionList.", nameof(balance));

            if (transactions.Value == null)
                throw new ArgumentNullException(nameof(transactions), "Property is not nullable for class PageableTransactionList.");

            if (paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableTransactionList.");

            if (income.Value == null)
                throw new ArgumentNullException(nameof(income), "Property is not nullable for class PageableTransactionList.");

            if (spending.Value == null)
                throw new ArgumentNullException(nameof(spending), "Property is not nullable for class PageableTransactionList.");

            if (balance.Value == null)
                throw new ArgumentNullException(nameof(balance), "Property is not nullable for class PageableTransactionList.");

            // Each total is unwrapped twice, first from its holder and then from decimal?, to
            // reach the plain decimal the constructor takes.
            return new PageableTransactionList(transactions.Value!, paging.Value!, income.Value!.Value!, spending.Value!.Value!, balance.Value!.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableTransactionList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableTransactionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PageableTransactionList pageableTransactionList, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties writes bare name-value pairs, so it must run between the opening and
            // the closing of the object.
            writer.WriteStartObject();

            WriteProperties(writer, pageableTransactionList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableTransactionList" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableTransactionList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, PageableTransactionList pageableTransactionList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Both reference checks run before any property is written, so a failure reached
            // through Write leaves only the opening brace on the writer.
            if (pageableTransactionList.Transactions == null)
                throw new ArgumentNullException(nameof(pageableTransactionList.Transactions), "Property is required for class PageableTransactionList.");

            if (pageableTransactionList.Paging == null)
                throw new ArgumentNullException(nameof(pageableTransactionList.Paging), "Property is required for class PageableTransactionList.");

            // Nested values go through JsonSerializer with the caller's options, so any converters
            // and naming settings in those options apply to the list items and the paging.
            writer.WritePropertyName("transactions");
            JsonSerializer.Serialize(writer, pageableTransactionList.Transactions, jsonSerializerOptions);

            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableTransactionList.Paging, jsonSerializerOptions);

            writer.WriteNumber("income", pageableTransactionList.Income);

            writer.WriteNumber("spending", pageableTransactionList.Spending);

            writer.WriteNumber("balance", pageableTransactionList.Balance);
        }
    }
}
