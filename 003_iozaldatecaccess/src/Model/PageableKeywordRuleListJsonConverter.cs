/*
 * Converts a page of keyword rules and its paging block to and from JSON. Read walks the reader
 * token by token from the opening token and picks out the top-level "keywordRules" and "paging"
 * members. It hands each value to JsonSerializer with the caller's options. Only after the closing
 * token does it check that both members arrived non-null, and then it calls the constructor. Write
 * wraps WriteProperties in an object; WriteProperties refuses null members and emits them in a
 * fixed order.
 */
using Microsoft.Extensions.Primitives;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model;

/// <summary>
/// PageableKeywordRuleList
/// </summary>
[JsonConverter(typeof(PageableKeywordRuleListJsonConverter))]
public class PageableKeywordRuleList
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PageableKeywordRuleList" /> class.
    /// </summary>
    /// <param name="keywordRules">keywordRules (required).</param>
    /// <param name="paging">paging (required).</param>
    public PageableKeywordRuleList(List<KeywordRule> keywordRules, Paging paging)
    {
        // The constructor stores the values as given, with no null checks; a null list or paging
        // only fails later, when WriteProperties throws.
        KeywordRules = keywordRules;
        Paging = paging;
    }

    /// <summary>
    /// Gets or sets the KeywordRules
    /// </summary>
    [JsonPropertyName("keywordRules")]
    public List<KeywordRule> KeywordRules { get; set; }

    /// <summary>
    /// Gets or sets the Paging
    /// </summary>
    [JsonPropertyName("paging")]
    public Paging Paging { get; set; }
}

/// <summary>
/// A <see cref="JsonConverter{PageableKeywordRuleList}"/> for JSON serialization and deserialization.
/// </summary>
public class PageableKeywordRuleListJsonConverter : JsonConverter<PageableKeywordRuleList>
{
    /// <summary>
    /// Deserializes json to <see cref="PageableKeywordRuleList"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override PageableKeywordRuleList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // This is the depth of the opening token. The end token at this same depth closes the
        // value, and the object's own member names sit one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Any other first token, such as a bare null, number or string, is rejected before
        // anything else is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each holder is replaced only when its member arrives with a non-null value, so IsSet
        // after the loop separates members that were read from members that were missing or JSON
        // null.
        Option<List<KeywordRule>?> keywordRules = default;
        Option<Paging?> paging = default;

        while (utf8JsonReader.Read())
        {
            // A nested EndObject has a greater depth and does not stop the loop, for instance the
            // one closing an unknown member's object value.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Array elements are values, not names, so an array start never yields member names at
            // depth + 1. This path therefore always ends in the missing-property exception below.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start count. With the object at depth 0,
            // "keywordRules" is at depth 1, while a name at depth 2 inside an unknown member's
            // value is passed over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves the reader onto the value so Deserialize starts at its first token.
                // Deserialize leaves the reader on the value's last token, and the next loop Read
                // steps past it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "keywordRules":
                        // A JSON null leaves the holder unset, so it is reported below as a
                        // missing property rather than a null one. If the member appears twice,
                        // the later value wins.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            keywordRules = new Option<List<KeywordRule>?>(JsonSerializer.Deserialize<List<KeywordRule>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "paging":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    // Unknown members are ignored here; the tokens of their values are consumed by
                    // the following loop iterations.
                    default:
                        break;
                }
            }
        }

        // This check is also reached when the input runs out before the closing token, because the
        // loop then exits with whatever was collected.
        if (!keywordRules.IsSet)
            throw new ArgumentException("Property is required for class PageableKeywordRuleList.", nameof(keywordRules));

        if (!paging.IsSet)
            throw new ArgumentException("Property is required for class PageableKeywordRuleList.", nameof(paging));

        // This throws only if deserializing a non-null token itself returned null.
        if (keywordRules.IsSet && keywordRules.Value == null)
            throw new ArgumentNullException(nameof(keywordRules), "Property is not nullable for class PageableKeywordRuleList.");

        if (paging.IsSet && paging.Value == null)
            throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableKeywordRuleList.");

        return new PageableKeywordRuleList(keywordRules.Value!, paging.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="PageableKeywordRuleList"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageableKeywordRuleList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, PageableKeywordRuleList pageableKeywordRuleList, JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties can throw after this start token is written, which leaves the writer
        // holding an open object.
        writer.WriteStartObject();

        WriteProperties(writer, pageableKeywordRuleList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PageableKeywordRuleList"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageableKeywordRuleList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, PageableKeywordRuleList pageableKeywordRuleList, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both members are checked before any name is written, so a null member adds nothing
        // beyond what the caller already wrote.
        if (pageableKeywordRuleList.KeywordRules == null)
            throw new ArgumentNullException(nameof(pageableKeywordRuleList.KeywordRules), "Property is required for class PageableKeywordRuleList.");

        if (pageableKeywordRuleList.Paging == null)
            throw new ArgumentNullException(nameof(pageableKeywordRuleList.Paging), "Property is required for class PageableKeywordRuleList.");

        // Members are written in this fixed order. The list and the paging block are serialized
        // with the same options, so any converters those options or types select apply to them.
        writer.WritePropertyName("keywordRules");
        JsonSerializer.Serialize(writer, pageableKeywordRuleList.KeywordRules, jsonSerializerOptions);
        writer.WritePropertyName("paging");
        JsonSerializer.Serialize(writer, pageableKeywordRuleList.Paging, jsonSerializerOptions);
    }
}
