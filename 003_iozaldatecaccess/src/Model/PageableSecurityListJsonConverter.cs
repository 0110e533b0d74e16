/*
 * Serializes and deserializes a security page of securities plus paging. Read accepts an object
 * start and walks to its matching end, storing the top-level "securities" and "paging" values
 * produced by JsonSerializer. It throws if either is missing or null, then passes both to the
 * constructor. Write puts an object around WriteProperties, which checks both members before
 * writing them in a fixed order.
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
/// A <see cref="JsonConverter{PageableSecurityList}"/> for JSON serialization and deserialization.
/// </summary>
public class PageableSecurityListJsonConverter : JsonConverter<PageableSecurityList>
{
    /// <summary>
    /// Deserializes json to <see cref="PageableSecurityList"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override PageableSecurityList Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The entry depth is used both to find the matching end token and to pick out this
        // object's own names one level below it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Any first token other than an object or array start fails immediately with
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // A holder is set only on a non-null member value, so IsSet after the loop means "present
        // and not null".
        Option<List<Security>?> securities = default;
        Option<Paging?> paging = default;

        while (utf8JsonReader.Read())
        {
            // Only the end brace back at the entry depth stops the loop; inner braces are deeper.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // An array start finds no names at depth + 1, so the scan ends empty and the
            // securities check throws.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside unknown members' values lie deeper than depth + 1 and are ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Positions the reader on the value for Deserialize, which returns with the reader
                // on the value's final token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "securities":
                        // An explicit null is skipped and so reported as missing. If the member
                        // repeats, the last value read wins.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            securities = new Option<List<Security>?>(JsonSerializer.Deserialize<List<Security>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "paging":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    default:
                        break;
                }
            }
        }

        // When the data ends before the closing token, this check still runs on whatever was
        // collected.
        if (!securities.IsSet)
            throw new ArgumentException("Property is required for class PageableSecurityList.", nameof(securities));

        if (!paging.IsSet)
            throw new ArgumentException("Property is required for class PageableSecurityList.", nameof(paging));

        // This fires only if the serializer returned null for a non-null token.
        if (securities.IsSet && securities.Value == null)
            throw new ArgumentNullException(nameof(securities), "Property is not nullable for class PageableSecurityList.");

        if (paging.IsSet && paging.Value == null)
            throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageableSecurityList.");

        return new PageableSecurityList(securities.Value!, paging.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="PageableSecurityList"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageableSecurityList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, PageableSecurityList pageableSecurityList, JsonSerializerOptions jsonSerializerOptions)
    {
        // The opening brace is already written when WriteProperties throws.
        writer.WriteStartObject();

        WriteProperties(writer, pageableSecurityList, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PageableSecurityList"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageableSecurityList"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, PageableSecurityList pageableSecurityList, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both members are validated before the first name goes out.
        if (pageableSecurityList.Securities == null)
            throw new ArgumentNullException(nameof(pageableSecurityList.Securities), "Property is required for class PageableSecurityList.");

        if (pageableSecurityList.Paging == null)
            throw new ArgumentNullException(nameof(pageableSecurityList.Paging), "Property is required for class PageableSecurityList.");

        writer.WritePropertyName("securities");
        JsonSerializer.Serialize(writer, pageableSecurityList.Securities, jsonSerializerOptions);
        writer.WritePropertyName("paging");
        JsonSerializer.Serialize(writer, pageableSecurityList.Paging, jsonSerializerOptions);
    }
}
