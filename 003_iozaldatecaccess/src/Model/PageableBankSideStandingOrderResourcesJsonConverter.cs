/*
 * Reads and writes PageableBankSideStandingOrderResources as a JSON object with the members
 * standingOrders and paging. Read consumes tokens up to the end of the value it started on and
 * captures the two members when they appear as direct keys. Only then does it check that both
 * exist and are non-null before constructing the instance. Write emits the braces and relies on
 * WriteProperties, which refuses null members and serializes each value with the caller's options.
 * Both members are mandatory in each direction.
 */
using io.zaldatec.common.Model;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="PageableBankSideStandingOrderResources" />
    /// </summary>
    public class PageableBankSideStandingOrderResourcesJsonConverter : JsonConverter<PageableBankSideStandingOrderResources>
    {
        /// <summary>
        /// Deserializes json to <see cref="PageableBankSideStandingOrderResources" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override PageableBankSideStandingOrderResources Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Saved so the loop can tell this value's own closing token and direct keys from those
            // of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop only accepts the closing token kind that matches how the
            // value opened.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            io.zaldatec.common.Client.Option<List<BankSideStandingOrder>?> standingOrders = default;
            io.zaldatec.common.Client.Option<Paging?> paging = default;

            while (utf8JsonReader.Read())
            {
                // Inner closing braces are deeper, so they do not stop the loop: in {"paging":{}}
                // the inner brace is at depth 1 and the outer one at 0.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Keys at any other depth belong to nested values and are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    utf8JsonReader.Read();

                    // The switch compares ordinally, so letter case must match exactly. When a key
                    // repeats, the last non-null occurrence wins.
                    switch (propertyName)
                    {
                        case "standingOrders":
                            // Skipping a null token leaves the member unset, so a null is reported
                            // as a missing required member.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // The nested deserializer consumes the whole array, including each
                            // standing order, and leaves the reader at its end.
                            standingOrders = new io.zaldatec.common.Client.Option<List<BankSideStandingOrder>?>(JsonSerializer.Deserialize<List<BankSideStandingOrder>?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paging":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            paging = new io.zaldatec.common.Client.Option<Paging?>(JsonSerializer.Deserialize<Paging?>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // Extra keys are tolerated; their values are stepped over by later
                        // iterations.
                        default:
                            break;
                    }
                }
            }

            // An input that opened with '[' never yields a direct key, so it is rejected here.
            if (!standingOrders.IsSet)
                throw new ArgumentException("Property is required for class PageableBankSideStandingOrderResources.", nameof(standingOrders));

            if (!paging.IsSet)
                throw new ArgumentException("Property is required for class PageableBankSideStandingOrderResources.", nameof(paging));


            // Guards against a value whose deserializer produced null even though the token was
            // not null.
            if (standingOrders.IsSet && standingOrders.Value == null)
                throw new ArgumentNullException(nameof(standingOrders), "Property is not nullable for class PageableBankSideStandingOrderResources.");

            if (paging.IsSet && paging.Value == null)
                throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableBankSideStandingOrderResources.");


            return new PageableBankSideStandingOrderResources(standingOrders.Value!, paging.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="PageableBankSideStandingOrderResources" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableBankSideStandingOrderResources"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, PageableBankSideStandingOrderResources pageableBankSideStandingOrderResources, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, pageableBankSideStandingOrderResources, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="PageableBankSideStandingOrderResources" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="pageableBankSideStandingOrderResources"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, PageableBankSideStandingOrderResources pageableBankSideStandingOrderResources, JsonSerializerOptions jsonSerializerOptions)
        {
            // A null member makes WriteProperties throw before any member is written, leaving the
            // object opened by Write incomplete.
            if (pageableBankSideStandingOrderResources.StandingOrders == null)
                throw new ArgumentNullException(nameof(pageableBankSideStandingOrderResources.StandingOrders), "Property is required for class PageableBankSideStandingOrderResources.");

            if (pageableBankSideStandingOrderResources.Paging == null)
                throw new ArgumentNullException(nameof(pageableBankSideStandingOrderResources.Paging), "Property is required for class PageableBankSideStandingOrderResources.");

            // standingOrders is written before paging; Read does not depend on that order.
            writer.WritePropertyName("standingOrders");
            JsonSerializer.Serialize(writer, pageableBankSideStandingOrderResources.StandingOrders, jsonSerializerOptions);

            writer.WritePropertyName("paging");
            JsonSerializer.Serialize(writer, pageableBankSideStandingOrderResources.Paging, jsonSerializerOptions);
        }
    }
}
