/*
 * Defines the IBAN rule model and its System.Text.Json converter. Read collects the five keys of
 * one object into Options: id from a JSON number, category and creationDate through the
 * serializer, and direction through TransactionDirectionValueConverter. It then requires every key
 * to be present and non-null before building the rule. Write wraps WriteProperties, which checks
 * category and iban for null and then writes all five fields. The creation date is written with
 * the static CreationDateFormat, which every converter instance shares.
 */
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using Microsoft.Extensions.Primitives;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// IbanRule
    /// </summary>
    [JsonConverter(typeof(IbanRuleJsonConverter))]
    public class IbanRule
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IbanRule" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="category">category (required).</param>
        /// <param name="direction">direction (required).</param>
        /// <param name="creationDate">creationDate (required).</param>
        /// <param name="iban">iban (required).</param>
        public IbanRule(long id, Category category, TransactionDirection direction, DateTime creationDate, string iban)
        {
            // The values are stored unchecked; presence and null rules come only from the
            // converter.
            Id = id;
            Category = category;
            Direction = direction;
            CreationDate = creationDate;
            Iban = iban;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the Category
        /// </summary>
        [JsonPropertyName("category")]
        public Category Category { get; set; }

        /// <summary>
        /// Gets or sets the Direction
        /// </summary>
        [JsonPropertyName("direction")]
        public TransactionDirection Direction { get; set; }

        /// <summary>
        /// Gets or sets the CreationDate
        /// </summary>
        [JsonPropertyName("creationDate")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="IbanRule" />
    /// </summary>
    public class IbanRuleJsonConverter : JsonConverter<IbanRule>
    {
        /// <summary>
        /// The format to use to serialize CreationDate.
        /// </summary>
        public static string CreationDateFormat { get; set; } = "yyyy\u0027-\u0027MM\u0027-\u0027dd\u0027T\u0027HH\u0027:\u0027mm\u0027:\u0027ss\u0027.\u0027fffffffK";

        /// <summary>
        /// Deserializes json to <see cref="IbanRule" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="JsonException"></exception>
        public override IbanRule Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This object's keys sit one level below this depth, and the closing brace returns to
            // this depth.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // A scalar or null in this position throws JsonException before any field is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts unset, and a repeated key overwrites the earlier value.
            Option<long?> id = default;
            Option<Category?> category = default;
            Option<TransactionDirection?> direction = default;
            Option<DateTime?> creationDate = default;
            Option<string?> iban = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // An array start is accepted, but keys of objects inside it sit two levels down.
                // Nothing is collected, so the id presence check throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys of nested values under unknown keys fail this depth test and are skipped as
                // the loop walks through them.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "id":
                            // A null id leaves the option unset and is reported as missing.
                            // Otherwise GetInt64 throws if the token is not a number or does not
                            // fit a long, for example 1.5.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "category":
                            // category is read by the serializer with the caller's options, and a
                            // null token leaves it unset.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                category = new Option<Category?>(JsonSerializer.Deserialize<Category>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "direction":
                            // direction is read as text and mapped by FromStringOrDefault. A JSON
                            // null skips the assignment and shows up as missing. If the mapping
                            // returns null, the option is set with no value and fails the
                            // not-nullable check.
                            string? directionRawValue = utf8JsonReader.GetString();
                            if (directionRawValue != null)
                                direction = new Option<TransactionDirection?>(TransactionDirectionValueConverter.FromStringOrDefault(directionRawValue));
                            break;
                        case "creationDate":
                            // creationDate is parsed by the serializer's DateTime handling;
                            // CreationDateFormat is not used on this path.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                creationDate = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "iban":
                            // An explicit null iban becomes a set option holding null, which the
                            // check below rejects with ArgumentNullException.
                            iban = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Presence checks run before nullness checks and in field order, so only the first
            // missing key is named.
            if (id.IsSet == false)
                throw new ArgumentException("Property is required for class IbanRule.", nameof(id));
            if (category.IsSet == false)
                throw new ArgumentException("Property is required for class IbanRule.", nameof(category));
            if (direction.IsSet == false)
                throw new ArgumentException("Property is required for class IbanRule.", nameof(direction));
            if (creationDate.IsSet == false)
                throw new ArgumentException("Property is required for class IbanRule.", nameof(creationDate));
            if (iban.IsSet == false)
                throw new ArgumentException("Property is required for class IbanRule.", nameof(iban));

            if (id.IsSet && id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class IbanRule.");
            if (category.IsSet && category.Value == null)
                throw new ArgumentNullException(nameof(category), "Property is not nullable for class IbanRule.");
            if (direction.IsSet && direction.Value == null)
                throw new ArgumentNullException(nameof(direction), "Property is not nullable for class IbanRule.");
            if (creationDate.IsSet && creationDate.Value == null)
                throw new ArgumentNullException(nameof(creationDate), "Property is not nullable for class IbanRule.");
            if (iban.IsSet && iban.Value == null)
                throw new ArgumentNullException(nameof(iban), "Property is not nullable for class IbanRule.");

            // Each .Value!.Value unwraps a nullable value type that the checks above proved set
            // and non-null.
            return new IbanRule(id.Value!.Value, category.Value!, direction.Value!.Value, creationDate.Value!.Value, iban.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="IbanRule" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanRule"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, IbanRule ibanRule, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the key/value pairs inside the object opened and closed
            // here.
            WriteProperties(writer, ibanRule, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="IbanRule" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="ibanRule"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, IbanRule ibanRule, JsonSerializerOptions jsonSerializerOptions)
        {
            // Only category and iban are checked; id, direction and creationDate are written
            // without a check.
            if (ibanRule.Category == null)
                throw new ArgumentNullException(nameof(ibanRule.Category), "Property is required for class IbanRule.");
            if (ibanRule.Iban == null)
                throw new ArgumentNullException(nameof(ibanRule.Iban), "Property is required for class IbanRule.");

            // id is written as a JSON number, which matches the GetInt64 call in Read.
            writer.WriteNumber("id", ibanRule.Id);
            writer.WritePropertyName("category");
            JsonSerializer.Serialize(writer, ibanRule.Category, jsonSerializerOptions);
            // direction is turned into text through TransactionDirectionValueConverter, the same
            // class whose FromStringOrDefault Read uses, not through the enum's ToString.
            var directionRawValue = TransactionDirectionValueConverter.ToJsonValue(ibanRule.Direction);
            writer.WriteString("direction", directionRawValue);
            // CreationDateFormat is a mutable static property, so changing it affects every later
            // write from any instance. It gives seven fractional-second digits and a K offset
            // suffix.
            writer.WriteString("creationDate", ibanRule.CreationDate.ToString(CreationDateFormat));
            writer.WriteString("iban", ibanRule.Iban);
        }
    }
}
