/*
 * Defines a cash flow record and the System.Text.Json converter that reads and writes it. The
 * record holds income, spending and balance amounts, three transaction counts and an optional
 * category. The [JsonConverter] attribute routes CashFlow through CashFlowJsonConverter. Its Read
 * collects each top-level property into a local Option, then checks that all six numeric ones were
 * present before calling the constructor. The category keeps its state in CategoryOption, so an
 * absent category can be told apart from an assigned one, and the category key is written only
 * when that option is set. Write opens and closes the JSON object and hands the fields to
 * WriteProperties.
 */
using io.zaldatec.common.Client;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// CashFlow
    /// </summary>
    [JsonConverter(typeof(CashFlowJsonConverter))]
    public class CashFlow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CashFlow" /> class.
        /// </summary>
        /// <param name="income">income (required).</param>
        /// <param name="spending">spending (required).</param>
        /// <param name="balance">balance (required).</param>
        /// <param name="countIncomeTransactions">countIncomeTransactions (required).</param>
        /// <param name="countSpendingTransactions">countSpendingTransactions (required).</param>
        /// <param name="countAllTransactions">countAllTransactions (required).</param>
        /// <param name="category">category</param>
        public CashFlow(decimal income, decimal spending, decimal balance, int countIncomeTransactions, int countSpendingTransactions, int countAllTransactions, Option<Category?> category = default)
        {
            // The six numeric values are stored as given; nothing here checks that Balance equals
            // Income minus Spending or that the three counts add up.
            Income = income;
            Spending = spending;
            Balance = balance;
            CountIncomeTransactions = countIncomeTransactions;
            CountSpendingTransactions = countSpendingTransactions;
            CountAllTransactions = countAllTransactions;
            // The Option is stored as passed, so its set state carries over. That state later
            // decides whether WriteProperties writes the category key. The default argument leaves
            // it unset.
            CategoryOption = category;
        }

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

        /// <summary>
        /// Gets or sets the CountIncomeTransactions
        /// </summary>
        [JsonPropertyName("countIncomeTransactions")]
        public int CountIncomeTransactions { get; set; }

        /// <summary>
        /// Gets or sets the CountSpendingTransactions
        /// </summary>
        [JsonPropertyName("countSpendingTransactions")]
        public int CountSpendingTransactions { get; set; }

        /// <summary>
        /// Gets or sets the CountAllTransactions
        /// </summary>
        [JsonPropertyName("countAllTransactions")]
        public int CountAllTransactions { get; set; }

        /// <summary>
        /// Used to track the state of Category
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<Category?> CategoryOption { get; private set; }

        /// <summary>
        /// Gets or sets the Category
        /// </summary>
        [JsonPropertyName("category")]
        public Category? Category { get { return this.CategoryOption; } set { this.CategoryOption = new Option<Category?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="CashFlow" />
    /// </summary>
    public class CashFlowJsonConverter : JsonConverter<CashFlow>
    {
        /// <summary>
        /// Returns a CashFlow from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CashFlow Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's property names sit one level deeper, and
            // its end token comes back at this same depth. For a root object, StartObject is at
            // depth 0, its property names at 1, and its EndObject at 0 again.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be entered with the reader on an opening token; a scalar or null token
            // fails with JsonException before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop stops only on the end token that matches the kind of opening
            // token.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as an unset Option and only a non-null JSON value sets it, so a
            // missing key and an explicit null look the same to the checks after the loop.
            Option<decimal?> income = default;
            Option<decimal?> spending = default;
            Option<decimal?> balance = default;
            Option<int?> countIncomeTransactions = default;
            Option<int?> countSpendingTransactions = default;
            Option<int?> countAllTransactions = default;
            Option<Category?> category = default;

            // Each call advances one token, so tokens inside nested values, including the values
            // of unknown properties, also pass through this loop and are skipped by the depth
            // test.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names directly under the opening token are handled; names inside
                // nested objects are one level deeper still and fall through.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value, so each case below sees the
                    // value token.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // A JSON null leaves income unset, so it later fails the required check
                        // rather than the not-nullable check. GetDecimal throws if the token is
                        // not a number, for example the quoted string "12.5".
                        case "income":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            income = new(utf8JsonReader.GetDecimal());
                            break;
                        case "spending":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            spending = new(utf8JsonReader.GetDecimal());
                            break;
                        case "balance":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            balance = new(utf8JsonReader.GetDecimal());
                            break;
                        // Counts use GetInt32, so a fractional value such as 3.5, or a number
                        // outside the Int32 range, makes the read throw.
                        case "countIncomeTransactions":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            countIncomeTransactions = new(utf8JsonReader.GetInt32());
                            break;
                        case "countSpendingTransactions":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            countSpendingTransactions = new(utf8JsonReader.GetInt32());
                            break;
                        case "countAllTransactions":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            countAllTransactions = new(utf8JsonReader.GetInt32());
                            break;
                        // A non-null category is handed to the serializer with the same options.
                        // The serializer reads the whole nested object and leaves the reader on
                        // its EndObject. That token is one level deeper than the starting depth,
                        // so the loop does not stop on it.
                        case "category":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                category = new(JsonSerializer.Deserialize<Category>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown property names are ignored; the loop walks past their values one
                        // token at a time.
                        default:
                            break;
                    }
                }
            }

            // All six numeric properties are required and checked in this order, so
            // {"income":10,"spending":4} passes the first two checks and fails on balance with
            // ArgumentException.
            if (!income.IsSet)
                throw new ArgumentException("Property is required for class CashFlow.", nameof(income));

            if (!spending.IsSet)
                throw new ArgumentException("Property is required for class CashFlow.", nameof(spending));

            if (!balance.IsSet)
                throw new ArgumentException("Property is required for class CashFlow.", nameof(balance));

            if (!countIncomeTransactions.IsSet)
                throw new ArgumentException("Property is required for class CashFlow.", nameof(countIncomeTransactions));

            if (!countSpendingTransactions.IsSet)
                throw new ArgumentException("Property is required for class CashFlow.", nameof(countSpendingTransactions));

            if (!countAllTransactions.IsSet)
                throw new ArgumentException("Property is required for class CashFlow.", nameof(countAllTransactions));

            // A set Option holding null is rejected with ArgumentNullException, which keeps this
            // case apart from the absent case above.
            if (income.IsSet && income.Value is null)
                throw new ArgumentNullException(nameof(income), "Property is not nullable for class CashFlow.");

            if (spending.IsSet && spending.Value is null)
                throw new ArgumentNullException(nameof(spending), "Property is not nullable for class CashFlow.");

            if (balance.IsSet && balance.Value is null)
                throw new ArgumentNullException(nameof(balance), "Property is not nullable for class CashFlow.");

            if (countIncomeTransactions.IsSet && countIncomeTransactions.Value is null)
                throw new ArgumentNullException(nameof(countIncomeTransactions), "Property is not nullable for class CashFlow.");

            if (countSpendingTransactions.IsSet && countSpendingTransactions.Value is null)
                throw new ArgumentNullException(nameof(countSpendingTransactions), "Property is not nullable for class CashFlow.");

            if (countAllTransactions.IsSet && countAllTransactions.Value is null)
                throw new ArgumentNullException(nameof(countAllTransactions), "Property is not nullable for class CashFlow.");

            // Category is optional, so an unset option passes. An option that was set must hold a
            // value, so a null returned by the serializer for a non-null token is rejected here.
            if (category.IsSet && category.Value is null)
                throw new ArgumentNullException(nameof(category), "Property is not nullable for class CashFlow.");

            // The first Value unwraps the Option and the second unwraps the nullable struct, both
            // known to hold values after the checks above. The category Option is passed through
            // so its set state survives into the object.
            return new CashFlow(income.Value!.Value!, spending.Value!.Value!, balance.Value!.Value!, countIncomeTransactions.Value!.Value!, countSpendingTransactions.Value!.Value!, countAllTransactions.Value!.Value!, category);
        }

        /// <summary>
        /// Writes the CashFlow to Json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cashFlow"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CashFlow cashFlow,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the braces and WriteProperties writes only the members, so
            // WriteProperties can also add these fields to an object the caller has already
            // opened.
            writer.WriteStartObject();

            WriteProperties(writer, cashFlow, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the CashFlow properties to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cashFlow"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CashFlow cashFlow,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Assigning null to Category marks its option set. Such an object is rejected here,
            // before any property is written, instead of producing "category": null.
            if (cashFlow.CategoryOption.IsSet && cashFlow.Category == null)
                throw new ArgumentNullException(nameof(cashFlow.Category), "Property is required for class CashFlow.");

            // All six numeric fields are written every time, including zeros, because they have no
            // unset state.
            writer.WriteNumber("income", cashFlow.Income);

            writer.WriteNumber("spending", cashFlow.Spending);

            writer.WriteNumber("balance", cashFlow.Balance);

            writer.WriteNumber("countIncomeTransactions", cashFlow.CountIncomeTransactions);

            writer.WriteNumber("countSpendingTransactions", cashFlow.CountSpendingTransactions);

            writer.WriteNumber("countAllTransactions", cashFlow.CountAllTransactions);

            // The category key is written only when its option is set, so an object built without
            // a category round-trips without a category key.
            if (cashFlow.CategoryOption.IsSet)
            {
                writer.WritePropertyName("category");
                JsonSerializer.Serialize(writer, cashFlow.Category, jsonSerializerOptions);
            }
        }
    }
}
