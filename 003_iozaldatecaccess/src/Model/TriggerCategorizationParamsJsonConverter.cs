/*
 * Holds an optional list of bank connection ids and converts it to and from JSON, keeping a list
 * that was never supplied apart from one that was. The model stores the list in an Option, whose
 * IsSet flag the constructor argument or the setter decides; the converter reads that flag to
 * choose whether to write the property at all. Read walks the tokens of one object and fills a
 * local Option only when bankConnectionIds appears with a non-null value. It hands that Option to
 * the constructor so the set or unset state carries over. Write emits the braces and leaves the
 * body to WriteProperties.
 */
using System;
using System.Collections.Generic;
using io.zaldatec.common.Client;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;

/// <summary>
/// TriggerCategorizationParams
/// </summary>
[JsonConverter(typeof(TriggerCategorizationParamsJsonConverter))]
public class TriggerCategorizationParams
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TriggerCategorizationParams" /> class.
    /// </summary>
    /// <param name="bankConnectionIds">bankConnectionIds</param>
    public TriggerCategorizationParams(Option<List<long>?> bankConnectionIds = default)
    {
        // The Option is stored as given, so the caller's set or unset state decides later whether
        // WriteProperties emits the property.
        BankConnectionIdsOption = bankConnectionIds;
    }

    /// <summary>
    /// Used to track the state of BankConnectionIds
    /// </summary>
    [JsonIgnore]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public Option<List<long>?> BankConnectionIdsOption { get; private set; }

    /// <summary>
    /// Gets or sets the BankConnectionIds
    /// </summary>
    [JsonPropertyName("bankConnectionIds")]
    public List<long>? BankConnectionIds { get { return this.BankConnectionIdsOption; } set { this.BankConnectionIdsOption = new Option<List<long>?>(value); } }
}

/// <summary>
/// Defines the <see cref="TriggerCategorizationParamsJsonConverter"/>
/// </summary>
public class TriggerCategorizationParamsJsonConverter : JsonConverter<TriggerCategorizationParams>
{
    /// <summary>
    /// Returns a TriggerCategorizationParams from the Json object
    /// </summary>
    public override TriggerCategorizationParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth anchors both the end test and the property test: with the reader on
        // the opening brace at depth 0, top-level names sit at depth 1 and the matching closing
        // brace returns to depth 0.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<List<long>?> bankConnectionIds = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start are matched, so names inside nested values of
            // an unknown property are passed over as the loop reads through them.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name to its value token, which the switch then reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "bankConnectionIds":
                        // A JSON null is skipped and leaves the Option unset, so it reads the same
                        // as an absent property; for [1,2] Deserialize consumes the whole array
                        // and leaves the reader on its closing bracket, so the next Read reaches
                        // the object's end.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            bankConnectionIds = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        if (bankConnectionIds.IsSet && bankConnectionIds.Value == null)
            throw new ArgumentNullException(nameof(bankConnectionIds), "Property is not nullable for class TriggerCategorizationParams.");

        return new TriggerCategorizationParams(bankConnectionIds);
    }

    /// <summary>
    /// Writes the TriggerCategorizationParams to Json.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, TriggerCategorizationParams triggerCategorizationParams, JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties writes only the members, so the surrounding braces come from here.
        writer.WriteStartObject();

        WriteProperties(writer, triggerCategorizationParams, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Writes the property for a TriggerCategorizationParams to Json.
    /// </summary>
    public void WriteProperties(Utf8JsonWriter writer, TriggerCategorizationParams triggerCategorizationParams, JsonSerializerOptions jsonSerializerOptions)
    {

        // Assigning null through the BankConnectionIds setter marks the Option as set with a null
        // value; that state is refused here instead of being written as a JSON null.
        if (triggerCategorizationParams.BankConnectionIdsOption.IsSet && triggerCategorizationParams.BankConnectionIds == null)
            throw new ArgumentNullException(nameof(triggerCategorizationParams.BankConnectionIds), "Property is required for class TriggerCategorizationParams.");

        // An unset Option writes nothing, so the result is just {}.
        if (triggerCategorizationParams.BankConnectionIdsOption.IsSet)
        {
            writer.WritePropertyName("bankConnectionIds");
            JsonSerializer.Serialize(writer, triggerCategorizationParams.BankConnectionIds, jsonSerializerOptions);
        }
    }
}
