/*
 * Holds the result of a categorization check for one transaction, its identifier and an optional
 * category, together with its JSON converter. Read requires transactionId and treats category as
 * optional, recording through an Option whether the category appeared so that Write can leave it
 * out again. WriteProperties checks both values before writing anything. It then writes
 * transactionId and, only when its option is set, category. The Category property reads through
 * CategoryOption, and each assignment marks that option set, even when the value assigned is null.
 */
using io.zaldatec.common.Client;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// CategorizationCheckResult
    /// </summary>
    [JsonConverter(typeof(CategorizationCheckResultJsonConverter))]
    public class CategorizationCheckResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CategorizationCheckResult" /> class.
        /// </summary>
        /// <param name="transactionId">transactionId (required).</param>
        /// <param name="category">category</param>
        public CategorizationCheckResult(string transactionId, Option<Category?> category = default)
        {
            TransactionId = transactionId;
            // The default argument leaves the category unset, so a result created with only an
            // identifier is serialized without a category key.
            CategoryOption = category;
        }

        /// <summary>
        /// Gets or sets the TransactionId
        /// </summary>
        [JsonPropertyName("transactionId")]
        public string TransactionId { get; set; }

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
    /// A Json converter for type <see cref="CategorizationCheckResult" />
    /// </summary>
    public class CategorizationCheckResultJsonConverter : JsonConverter<CategorizationCheckResult>
    {
        /// <summary>
        /// Returns a CategorizationCheckResult from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override CategorizationCheckResult Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token; this object's property names sit one level below it, and
            // its end token returns to it.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must start on an opening token; anything else throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Both start unset; the checks after the loop use IsSet to tell whether a key
            // appeared.
            Option<string?> transactionId = default;
            Option<Category?> category = default;

            // Tokens of nested values, including unknown properties, pass through here and are
            // skipped by the depth test below.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only names directly inside this object are matched.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances onto the value token for the property just read.
                    utf8JsonReader.Read();

                    switch (localVarJsonPropertyName)
                    {
                        // transactionId is stored whatever the token is. A JSON null sets the
                        // Option to a null value, which fails the not-nullable check below rather
                        // than the required check, and a number token makes GetString throw.
                        case "transactionId":
                            transactionId = new(utf8JsonReader.GetString());
                            break;
                        // A null category is skipped and leaves the option unset. Otherwise the
                        // serializer reads the whole nested object and leaves the reader on its
                        // end token, which is deeper than the starting depth, so the loop goes on.
                        case "category":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                category = new(JsonSerializer.Deserialize<Category>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        default:
                            break;
                    }
                }
            }

            // A missing transactionId fails here with ArgumentException; a null one passes this
            // check and fails the next.
            if (!transactionId.IsSet)
                throw new ArgumentException("Property is required for class CategorizationCheckResult.", nameof(transactionId));

            if (transactionId.IsSet && transactionId.Value == null)
                throw new ArgumentNullException(nameof(transactionId), "Property is not nullable for class CategorizationCheckResult.");

            // An unset category passes; a category option that is set but holds null is rejected.
            if (category.IsSet && category.Value is null)
                throw new ArgumentNullException(nameof(category), "Property is not nullable for class CategorizationCheckResult.");

            // The category Option is passed through so its set state is preserved on the new
            // object.
            return new CategorizationCheckResult(transactionId.Value!, category);
        }

        /// <summary>
        /// Writes the CategorizationCheckResult to Json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categorizationCheckResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            CategorizationCheckResult categorizationCheckResult,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the braces, and WriteProperties writes the members inside them.
            writer.WriteStartObject();

            WriteProperties(writer, categorizationCheckResult, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the CategorizationCheckResult properties to the Json object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="categorizationCheckResult"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            CategorizationCheckResult categorizationCheckResult,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Only null is rejected here, so an empty identifier string is written as it is.
            if (categorizationCheckResult.TransactionId == null)
                throw new ArgumentNullException(nameof(categorizationCheckResult.TransactionId), "Property is required for class CategorizationCheckResult.");

            // Assigning null to Category marks its option set, so such an object is rejected here
            // instead of producing "category": null. This check runs before any property is
            // written.
            if (categorizationCheckResult.CategoryOption.IsSet && categorizationCheckResult.Category == null)
                throw new ArgumentNullException(nameof(categorizationCheckResult.Category), "Property is required for class CategorizationCheckResult.");

            writer.WriteString("transactionId", categorizationCheckResult.TransactionId);

            // The category key is written only when its option is set, so a result without a
            // category round-trips without the key.
            if (categorizationCheckResult.CategoryOption.IsSet)
            {
                writer.WritePropertyName("category");
                JsonSerializer.Serialize(writer, categorizationCheckResult.Category, jsonSerializerOptions);
            }
        }
    }
}
