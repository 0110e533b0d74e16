/*
 * Reads and writes DailyBalanceList through System.Text.Json: a list of DailyBalance items, a
 * required Paging block and an optional latest common balance timestamp. Read walks the tokens of
 * one object and picks out the three known top-level properties. It hands their values to
 * JsonSerializer with the same options, then checks the required ones before calling the
 * constructor. Write opens an object and delegates to WriteProperties, which refuses null required
 * members and emits the timestamp only when its Option is set. The Option wrapper lets the model
 * tell an absent timestamp from one that was supplied.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// DailyBalanceList
    /// </summary>
    [JsonConverter(typeof(DailyBalanceListJsonConverter))]
    public class DailyBalanceList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DailyBalanceList" /> class.
        /// </summary>
        /// <param name="dailyBalances">dailyBalances (required).</param>
        /// <param name="paging">paging (required).</param>
        /// <param name="latestCommonBalanceTimestamp">latestCommonBalanceTimestamp</param>
        public DailyBalanceList(List<DailyBalance> dailyBalances, io.zaldatec.common.Model.Paging paging, Option<System.Nullable<DateTime>> latestCommonBalanceTimestamp = default)
        {
            // The two required members are stored as given; null checks for them are left to the
            // converter's Read and WriteProperties.
            DailyBalances = dailyBalances;
            Paging = paging;
            // A defaulted Option means the timestamp was not supplied, so WriteProperties leaves
            // it out; assigning the LatestCommonBalanceTimestamp property later wraps the value in
            // a new Option.
            LatestCommonBalanceTimestampOption = latestCommonBalanceTimestamp;
        }

        /// <summary>
        /// Gets or sets the DailyBalances
        /// </summary>
        [JsonPropertyName("dailyBalances")]
        public List<DailyBalance> DailyBalances { get; set; }

        /// <summary>
        /// Gets or sets the Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public io.zaldatec.common.Model.Paging Paging { get; set; }

        /// <summary>
        /// Used to track the state of LatestCommonBalanceTimestamp
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<System.Nullable<DateTime>> LatestCommonBalanceTimestampOption { get; private set; }

        /// <summary>
        /// Gets or sets the LatestCommonBalanceTimestamp
        /// </summary>
        [JsonPropertyName("latestCommonBalanceTimestamp")]
        public System.Nullable<DateTime> LatestCommonBalanceTimestamp { get { return this.LatestCommonBalanceTimestampOption; } set { this.LatestCommonBalanceTimestampOption = new Option<System.Nullable<DateTime>>(value); } }
    }

    /// <summary>
    /// A Json Converter for type <see cref="DailyBalanceList" />
    /// </summary>
    public class DailyBalanceListJsonConverter : JsonConverter<DailyBalanceList>
    {
        /// <summary>
        /// The format to use to serialize LatestCommonBalanceTimestamp
        /// </summary>
        public static string LatestCommonBalanceTimestampFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
        /// <summary>
        /// Returns a DailyBalanceList from the Json object
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override DailyBalanceList Read(ref Utf8JsonReader utf8JsonReader, System.Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token: the matching end token comes back at this same depth,
            // and direct properties sit one level deeper.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Read must be entered on the token that opens the value; anything else, such as a
            // bare string or a JSON null, is rejected.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as an unset Option, so after the loop IsSet tells whether the
            // property appeared with a non-null value.
            Option<System.Nullable<DateTime>> latestCommonBalanceTimestamp = default;
            Option<List<DailyBalance>?> dailyBalances = default;
            Option<io.zaldatec.common.Model.Paging> paging = default;

            while (utf8JsonReader.Read())
            {
                // Stops only at the end token that closes the starting object, not at the end of a
                // nested object, which comes back at a greater depth.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled; names inside
                // nested or unknown values are deeper and fall through, so those values are passed
                // over token by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves onto the property value so the cases below see its first token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "dailyBalances":
                            // A JSON null leaves the Option unset, so a null dailyBalances is
                            // later reported as missing rather than as null. Deserialize consumes
                            // the whole array and leaves the reader on its last token, so the loop
                            // carries on after it.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                dailyBalances = new Option<List<DailyBalance>?>(JsonSerializer.Deserialize<List<DailyBalance>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paging = new Option<io.zaldatec.common.Model.Paging>(JsonSerializer.Deserialize<io.zaldatec.common.Model.Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "latestCommonBalanceTimestamp":
                            // The timestamp is parsed as a plain DateTime under the serializer
                            // options; LatestCommonBalanceTimestampFormat is used only when
                            // writing.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                latestCommonBalanceTimestamp = new Option<System.Nullable<DateTime>>(JsonSerializer.Deserialize<System.DateTime>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        // Unknown properties are ignored; the outer loop reads through their value
                        // tokens.
                        default:
                            break;
                    }
                }
            }

            // Required properties must be present with a non-null value; a missing one throws
            // ArgumentException rather than JsonException.
            if (!dailyBalances.IsSet)
                throw new ArgumentException("Property is required for class DailyBalanceList.", nameof(dailyBalances));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class DailyBalanceList.", nameof(paging));

            if (dailyBalances.IsSet && dailyBalances.Value == null)
                throw new ArgumentNullException(nameof(dailyBalances), "Property is not nullable for class DailyBalanceList.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class DailyBalanceList.");

            if (latestCommonBalanceTimestamp.IsSet && latestCommonBalanceTimestamp.Value == null)
                throw new ArgumentNullException(nameof(latestCommonBalanceTimestamp), "Property is not nullable for class DailyBalanceList.");

            // The timestamp Option is passed on as read, so a document without it yields an
            // instance whose Option is unset, and writing that instance again omits the property.
            return new DailyBalanceList(dailyBalances.Value!, paging.Value!, latestCommonBalanceTimestamp);
        }

        /// <summary>
        /// Writes the DailyBalanceList to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyBalanceList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override void Write(Utf8JsonWriter writer, DailyBalanceList dailyBalanceList, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // WriteProperties writes only the members, so the surrounding braces are written here.
            WriteProperties(writer, dailyBalanceList, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Writes the DailyBalanceList properties to the json writer
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="dailyBalanceList"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public void WriteProperties(Utf8JsonWriter writer, DailyBalanceList dailyBalanceList, JsonSerializerOptions jsonSerializerOptions)
        {
            // Null required members throw before any property is written, although the opening
            // brace has already gone to the writer when this is called from Write.
            if (dailyBalanceList.DailyBalances == null)
                throw new ArgumentNullException(nameof(dailyBalanceList.DailyBalances), "Property is required for class DailyBalanceList.");

            if (dailyBalanceList.Paging == null)
                throw new ArgumentNullException(nameof(dailyBalanceList.Paging), "Property is required for class DailyBalanceList.");

            // Properties are written in a fixed order: dailyBalances, paging, then the optional
            // timestamp.
            writer.WritePropertyName("dailyBalances");
            JsonSerializer.Serialize(writer, dailyBalanceList.DailyBalances, jsonSerializerOptions);
            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, dailyBalanceList.Paging, jsonSerializerOptions);
            // An unset timestamp is left out entirely rather than written as null. With the
            // default format, a UTC value whose seconds are 5.25 prints its seconds part as
            // 05.2500000 followed by Z.
            if (dailyBalanceList.LatestCommonBalanceTimestampOption.IsSet)
                writer.WriteString("latestCommonBalanceTimestamp", dailyBalanceList.LatestCommonBalanceTimestampOption.Value!.Value.ToString(LatestCommonBalanceTimestampFormat));
        }
    }
}
