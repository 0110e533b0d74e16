/*
 * Holds one month's minimum and maximum bank connection counts and maps them to and from a JSON
 * object with the keys month, minBankConnectionCount and maxBankConnectionCount. The JsonConverter
 * attribute binds the class to MonthlyUserStatsJsonConverter, so System.Text.Json reads and writes
 * it through that converter. Read collects the three top-level values into Option wrappers and
 * requires all three to be present and non-null before it calls the constructor. Write opens an
 * object and leaves the key/value pairs to WriteProperties. No state is kept between calls, and
 * nothing compares the minimum with the maximum.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;


namespace io.zaldatec.access.Model
{
    /// <summary>
    /// MonthlyUserStats
    /// </summary>
    [JsonConverter(typeof(MonthlyUserStatsJsonConverter))]
    public class MonthlyUserStats
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MonthlyUserStats" /> class.
        /// </summary>
        /// <param name="month">month (required).</param>
        /// <param name="minBankConnectionCount">minBankConnectionCount (required).</param>
        /// <param name="maxBankConnectionCount">maxBankConnectionCount (required).</param>
        public MonthlyUserStats(string month, int minBankConnectionCount, int maxBankConnectionCount)
        {
            // Values are stored as given. A null month or a minimum above the maximum is accepted
            // here.
            Month = month;
            MinBankConnectionCount = minBankConnectionCount;
            MaxBankConnectionCount = maxBankConnectionCount;
        }

        /// <summary>
        /// Gets or sets the Month
        /// </summary>
        [JsonPropertyName("month")]
        public string Month { get; set; }

        /// <summary>
        /// Gets or sets the MinBankConnectionCount
        /// </summary>
        [JsonPropertyName("minBankConnectionCount")]
        public int MinBankConnectionCount { get; set; }

        /// <summary>
        /// Gets or sets the MaxBankConnectionCount
        /// </summary>
        [JsonPropertyName("maxBankConnectionCount")]
        public int MaxBankConnectionCount { get; set; }
    }

    /// <summary>
    /// A Json converter for type <see cref="MonthlyUserStats" />
    /// </summary>
    public class MonthlyUserStatsJsonConverter : JsonConverter<MonthlyUserStats>
    {
        /// <summary>
        /// The method called to deserialize <see cref="MonthlyUserStats" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override MonthlyUserStats Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token marks where this object ends and which property names
            // are its direct members.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted. An array start passes this check, but its
            // elements sit one level deeper and any keys inside them two levels deeper, so none
            // match below and the required check for month throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field keeps its default Option until its key is seen, and the required checks
            // below rely on that default reporting IsSet as false.
            Option<string?> month = default;
            Option<int?> minBankConnectionCount = default;
            Option<int?> maxBankConnectionCount = default;

            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only keys exactly one level below the start are members. For
                // {"month":"x","extra":{"month":"y"}} the inner month is deeper and is ignored, so
                // month ends as "x".
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "month":
                            // For a JSON null, GetString returns null, which still marks month as
                            // set and leads to the non-nullable check. A non-string token makes
                            // GetString throw.
                            month = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "minBankConnectionCount":
                            // A JSON null leaves the count unset, so it is reported as a missing
                            // required property rather than a null one. GetInt32 throws for a
                            // non-number token or a number outside the Int32 range.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                minBankConnectionCount = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "maxBankConnectionCount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                maxBankConnectionCount = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        // Unknown keys are ignored. If their value is an object or array, the loop
                        // steps through its tokens without matching the depth test.
                        default:
                            break;
                    }
                }
            }

            // Presence is checked before nullability, so a missing key gives ArgumentException and
            // an explicit null month gives ArgumentNullException.
            if (!month.IsSet)
                throw new ArgumentException("Property is required for class MonthlyUserStats.", nameof(month));

            if (!minBankConnectionCount.IsSet)
                throw new ArgumentException("Property is required for class MonthlyUserStats.", nameof(minBankConnectionCount));

            if (!maxBankConnectionCount.IsSet)
                throw new ArgumentException("Property is required for class MonthlyUserStats.", nameof(maxBankConnectionCount));

            if (month.IsSet && month.Value == null)
                throw new ArgumentNullException(nameof(month), "Property is not nullable for class MonthlyUserStats.");

            if (minBankConnectionCount.IsSet && minBankConnectionCount.Value == null)
                throw new ArgumentNullException(nameof(minBankConnectionCount), "Property is not nullable for class MonthlyUserStats.");

            if (maxBankConnectionCount.IsSet && maxBankConnectionCount.Value == null)
                throw new ArgumentNullException(nameof(maxBankConnectionCount), "Property is not nullable for class MonthlyUserStats.");

            // Each count is unwrapped twice, first from the Option and then from the nullable int.
            // The checks above ensure both hold a value.
            return new MonthlyUserStats(month.Value!, minBankConnectionCount.Value!.Value!, maxBankConnectionCount.Value!.Value!);
        }

        /// <summary>
        /// The method called to serialize <see cref="MonthlyUserStats" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="monthlyUserStats"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            MonthlyUserStats monthlyUserStats,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only the key/value pairs, so the object start and end are
            // written around it here.
            writer.WriteStartObject();
            WriteProperties(writer, monthlyUserStats, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Write the properties.
        /// This method is only public so that is can be externally called by the
        /// <see cref="MonthlyUserStats" /> serializer.
        /// You probably never need to call this method.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="monthlyUserStats"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            MonthlyUserStats monthlyUserStats,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Month is checked before any key is written. The counts are value types and are
            // always written, with no check of their range or order.
            if (monthlyUserStats.Month == null)
                throw new ArgumentNullException(nameof(monthlyUserStats.Month), "Property is required for class MonthlyUserStats.");

            writer.WriteString("month", monthlyUserStats.Month);
            writer.WriteNumber("minBankConnectionCount", monthlyUserStats.MinBankConnectionCount);
            writer.WriteNumber("maxBankConnectionCount", monthlyUserStats.MaxBankConnectionCount);
        }
    }
}
