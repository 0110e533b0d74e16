/*
 * Models a list of cash flows with total income, total spending and total balance, plus the
 * converter that maps it to and from a JSON object. Read gathers the four top-level properties
 * into Options and requires all four before constructing the object. It hands the cashFlows array,
 * and so each element, to the serializer with the same options. Write opens the object, and
 * WriteProperties writes the array followed by the three totals. The totals are carried as given
 * and are not recomputed from the list.
 */
using io.zaldatec.common.Client;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// CashFlowList
    /// </summary>
    [JsonConverter(typeof(CashFlowListJsonConverter))]
    public class CashFlowList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CashFlowList" /> class.
        /// </summary>
        /// <param name="cashFlows">cashFlows (required).</param>
        /// <param name="totalIncome">totalIncome (required).</param>
        /// <param name="totalSpending">totalSpending (required).</param>
        /// <param name="totalBalance">totalBalance (required).</param>
        public CashFlowList(List<CashFlow> cashFlows, decimal totalIncome, decimal totalSpending, decimal totalBalance)
        {
            // The list reference is stored as passed, so later changes the caller makes to that
            // list show through CashFlows.
            CashFlows = cashFlows;
            TotalIncome = totalIncome;
            TotalSpending = totalSpending;
            TotalBalance = totalBalance;
        }

        /// <summary>
        /// Gets or sets the CashFlows
        /// </summary>
        [JsonPropertyName("cashFlows")]
        public List<CashFlow> CashFlows { get; set; }

        /// <summary>
        /// Gets or sets the TotalIncome
        /// </summary>
        [JsonPropertyName("totalIncome")]
        public decimal TotalIncome { get; set; }

        /// <summary>
        /// Gets or sets the TotalSpending
        /// </summary>
        [JsonPropertyName("totalSpending")]
        public decimal TotalSpending { get; set; }

        /// <summary>
        /// Gets or sets the TotalBalance
        /// </summary>
        [JsonPropertyName("totalBalance")]
        public decimal TotalBalance { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="CashFlowList" />
    /// </summary>
    public class CashFlowListJsonConverter : JsonConverter<CashFlowList>
    {
        /// <summary>
        /// Returns a CashFlowList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CashFlowList Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token, used below to accept only this object's own property
            // names and to recognise its matching end token.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Any token other than an object or array start fails at once with JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop ends only on the end token that matches the kind of opening
            // token.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each stays unset until a non-null value is read, so a JSON null for any of these
            // keys counts as the key being absent.
            Option<List<CashFlow>?> cashFlows = default;
            Option<decimal?> totalIncome = default;
            Option<decimal?> totalSpending = default;
            Option<decimal?> totalBalance = default;

            // Tokens inside the array and inside unknown values also pass through here, but their
            // depth keeps them from being treated as this object's properties.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names of nested objects are deeper than currentDepth plus one and are
                // skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Steps from the name onto the value token that the cases below read.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // One call deserializes the whole array and leaves the reader on its
                        // EndArray. That token is one level deeper than the starting depth, so the
                        // loop carries on with the next property. An empty array gives an empty
                        // list, which passes the checks.
                        case "cashFlows":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            cashFlows = new(JsonSerializer.Deserialize<List<CashFlow>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Totals are read as decimals; a string or any other non-number token
                        // makes GetDecimal throw.
                        case "totalIncome":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            totalIncome = new(utf8JsonReader.GetDecimal());
                            break;
                        case "totalSpending":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            totalSpending = new(utf8JsonReader.GetDecimal());
                            break;
                        case "totalBalance":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            totalBalance = new(utf8JsonReader.GetDecimal());
                            break;
                        // Unknown keys are ignored.
                        default:
                            break;
                    }
                }
            }

            // All four properties are required and checked in this order, so
            // {"cashFlows":[],"totalIncome":0} passes the first two checks and fails on
            // totalSpending with ArgumentException.
            if (!cashFlows.IsSet)
                throw new ArgumentException("Property is required for class CashFlowList.", nameof(cashFlows));

            if (!totalIncome.IsSet)
                throw new ArgumentException("Property is required for class CashFlowList.", nameof(totalIncome));

            if (!totalSpending.IsSet)
                throw new ArgumentException("Property is required for class CashFlowList.", nameof(totalSpending));

            if (!totalBalance.IsSet)
                throw new ArgumentException("Property is required for class CashFlowList.", nameof(totalBalance));

            // A set list option holding null, which can arise only if the serializer returns null
            // for a non-null token, is rejected with ArgumentNullException.
            if (cashFlows.IsSet && cashFlows.Value == null)
                throw new ArgumentNullException(nameof(cashFlows), "Property is not nullable for class CashFlowList.");

            if (totalIncome.IsSet && totalIncome.Value is null)
                throw new ArgumentNullException(nameof(totalIncome), "Property is not nullable for class CashFlowList.");

            if (totalSpending.IsSet && totalSpending.Value is null)
                throw new ArgumentNullException(nameof(totalSpending), "Property is not nullable for class CashFlowList.");

            if (totalBalance.IsSet && totalBalance.Value is null)
                throw new ArgumentNullException(nameof(totalBalance), "Property is not nullable for class CashFlowList.");

            // The list goes in by reference, and each total is unwrapped first from its Option and
            // then from the nullable decimal.
            return new CashFlowList(cashFlows.Value!, totalIncome.Value!.Value!, totalSpending.Value!.Value!, totalBalance.Value!.Value!);
        }

        /// <summary>
        /// Writes the CashFlowList to Json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cashFlowList"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CashFlowList cashFlowList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces, and WriteProperties supplies the members inside them.
            writer.WriteStartObject();

            WriteProperties(writer, cashFlowList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the CashFlowList properties to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cashFlowList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CashFlowList cashFlowList,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // A null list is rejected before any property is written; an empty list is allowed and
            // is written as [].
            if (cashFlowList.CashFlows == null)
                throw new ArgumentNullException(nameof(cashFlowList.CashFlows), "Property is required for class CashFlowList.");

            // The list goes through the serializer with the same options, so each CashFlow is
            // written by whichever converter those options pick for that type.
            writer.WritePropertyName("cashFlows");
            JsonSerializer.Serialize(writer, cashFlowList.CashFlows, jsonSerializerOptions);
            // The totals follow the list and are written even when zero.
            writer.WriteNumber("totalIncome", cashFlowList.TotalIncome);

            writer.WriteNumber("totalSpending", cashFlowList.TotalSpending);

            writer.WriteNumber("totalBalance", cashFlowList.TotalBalance);
        }
    }
}
