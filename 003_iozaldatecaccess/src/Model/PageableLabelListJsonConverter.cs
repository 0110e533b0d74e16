/*
 * Turns JSON into a page of labels with paging details and writes it back out. Read scans from the
 * opening token to its matching end token and keeps only the top-level "labels" and "paging"
 * members. Each member value is deserialized through JsonSerializer with the same options. The
 * presence and non-null checks come after the scan, so the constructor receives both values only
 * when both were found. Write opens an object and delegates the two members to WriteProperties,
 * which validates them before writing.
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
/// PageableLabelList
/// </summary>
[JsonConverter(typeof(PageableLabelListJsonConverter))]
public class PageableLabelList
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PageableLabelList" /> class.
    /// </summary>
    /// <param name="labels">labels (required).</param>
    /// <param name="paging">paging (required).</param>
    public PageableLabelList(List<Label> labels, Paging paging)
    {
        // No null checks are made here; a null Labels or Paging is caught only on the write path.
        Labels = labels;
        Paging = paging;
    }

    /// <summary>
    /// Gets or sets the Labels
    /// </summary>
    [JsonPropertyName("labels")]
    public List<Label> Labels { get; set; }

    /// <summary>
    /// Gets or sets the Paging
    /// </summary>
    [JsonPropertyName("paging")]
    public Paging Paging { get; set; }
}

/// <summary>
/// A <see cref="JsonConverter{PageableLabelList}"/> for JSON serialization and deserialization.
/// </summary>
public class PageableLabelListJsonConverter : JsonConverter<PageableLabelList>
{
    /// <summary>
    /// Deserializes json to <see cref="PageableLabelList"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override PageableLabelList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth is remembered so the loop can tell this value's own end token and
        // member names from nested ones.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted as the first token; anything else throws
        // JsonException at once.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // A holder stays as declared unless its member appears with a non-null value, which the
        // IsSet checks after the loop depend on.
        Option<List<Label>?> labels = default;
        Option<Paging?> paging = default;

        while (utf8JsonReader.Read())
        {
            // A closing brace ends the loop only at the starting depth. For example, the brace
            // closing the "paging" value sits one level deeper and is not matched here.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Within an array, member names appear at least two levels down, so no member is
            // collected and the "labels" required check throws.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names deeper than depth + 1 belong to values of unknown members and are skipped as
            // the loop steps through them.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the name to its value, because Deserialize must start on the value's
                // first token. It returns with the reader on that value's last token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "labels":
                        // A null token is skipped, so "labels": null fails as a missing property
                        // below. When the member repeats, the last non-null value overwrites the
                        // earlier one.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            labels = new Option<List<Label>?>(JsonSerializer.Deserialize<List<Label>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "paging":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    // An unrecognised member is not an error, and its value is simply read past.
                    default:
                        break;
                }
            }
        }

        // The check for "labels" runs first, so when both members are missing the exception names
        // labels.
        if (!labels.IsSet)
            throw new ArgumentException("Property is required for class PageableLabelList.", nameof(labels));

        if (!paging.IsSet)
            throw new ArgumentException("Property is required for class PageableLabelList.", nameof(paging));

        // This is reached only when the serializer returned null for a token that was not JSON
        // null.
        if (labels.IsSet && labels.Value == null)
            throw new ArgumentNullException(nameof(labels), "Property is not nullable for class PageableLabelList.");

        if (paging.IsSet && paging.Value == null)
            throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableLabelList.");

        return new PageableLabelList(labels.Value!, paging.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="PageableLabelList"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageableLabelList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, PageableLabelList pageableLabelList, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write itself adds only the braces; WriteProperties can also be called on its own to put
        // these two members into an object the caller has already opened.
        writer.WriteStartObject();

        WriteProperties(writer, pageableLabelList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PageableLabelList"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageableLabelList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, PageableLabelList pageableLabelList, JsonSerializerOptions jsonSerializerOptions)
    {
        // Validation runs before the first name is written, so a null member throws without
        // leaving a half-written member.
        if (pageableLabelList.Labels == null)
            throw new ArgumentNullException(nameof(pageableLabelList.Labels), "Property is required for class PageableLabelList.");

        if (pageableLabelList.Paging == null)
            throw new ArgumentNullException(nameof(pageableLabelList.Paging), "Property is required for class PageableLabelList.");

        // The output order is always labels, then paging, whatever order was read.
        writer.WritePropertyName("labels");
        JsonSerializer.Serialize(writer, pageableLabelList.Labels, jsonSerializerOptions);
        writer.WritePropertyName("paging");
        JsonSerializer.Serialize(writer, pageableLabelList.Paging, jsonSerializerOptions);
    }
}
