/*
 * Provides JSON reading and writing for the pending-transaction page model, whose instances are
 * created through its two-argument constructor. Read scans tokens from the opening object to its
 * matching end and collects the top-level "pendingTransactions" and "paging" members via
 * JsonSerializer. It verifies after the scan that both were present and non-null. Write emits an
 * object whose two members are checked and written by WriteProperties.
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
/// A <see cref="JsonConverter{PageablePendingTransactionResources}"/> for JSON serialization and deserialization.
/// </summary>
public class PageablePendingTransactionResourcesJsonConverter : JsonConverter<PageablePendingTransactionResources>
{
    /// <summary>
    /// Deserializes json to <see cref="PageablePendingTransactionResources"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override PageablePendingTransactionResources Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The entry depth tells this object's own member names, one level deeper, and its own end
        // token, at this depth, apart from nested ones.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Input must begin at an object or array start; otherwise JsonException is thrown before
        // any token is consumed.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each holder is set only when its member carries a non-null value, and the IsSet checks
        // below read that fact.
        Option<List<PendingTransaction>?> pendingTransactions = default;
        Option<Paging?> paging = default;

        while (utf8JsonReader.Read())
        {
            // Nested end braces, such as those inside pending transaction elements of an unknown
            // member, are deeper and do not end the scan.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names never appear directly inside an array, so an array input gathers nothing and
            // fails the required check for pendingTransactions.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // For a top-level object at depth 0, only names at depth 1 qualify; anything deeper is
            // left for the loop to step over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves past the name onto the value so Deserialize starts at its first token and
                // stops on its last one.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "pendingTransactions":
                        // A JSON null is skipped, so it surfaces as a missing property. A repeated
                        // member keeps the last non-null value.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            pendingTransactions = new Option<List<PendingTransaction>?>(JsonSerializer.Deserialize<List<PendingTransaction>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "paging":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    // Unrecognised members are skipped without error.
                    default:
                        break;
                }
            }
        }

        // Missing members are reported in declaration order, so pendingTransactions is named first
        // when both are absent. This also covers input that ends before the closing token.
        if (!pendingTransactions.IsSet)
            throw new ArgumentException("Property is required for class PageablePendingTransactionResources.", nameof(pendingTransactions));

        if (!paging.IsSet)
            throw new ArgumentException("Property is required for class PageablePendingTransactionResources.", nameof(paging));

        // This fires only when deserializing a non-null token yielded null.
        if (pendingTransactions.IsSet && pendingTransactions.Value == null)
            throw new ArgumentNullException(nameof(pendingTransactions), "Property is not nullable for class PageablePendingTransactionResources.");

        if (paging.IsSet && paging.Value == null)
            throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageablePendingTransactionResources.");

        return new PageablePendingTransactionResources(pendingTransactions.Value!, paging.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="PageablePendingTransactionResources"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageablePendingTransactionResources"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, PageablePendingTransactionResources pageablePendingTransactionResources, JsonSerializerOptions jsonSerializerOptions)
    {
        // If WriteProperties throws, this opening brace has already been written.
        writer.WriteStartObject();

        WriteProperties(writer, pageablePendingTransactionResources, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PageablePendingTransactionResources"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageablePendingTransactionResources"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, PageablePendingTransactionResources pageablePendingTransactionResources, JsonSerializerOptions jsonSerializerOptions)
    {
        // Nulls are rejected before any name is written, so no partial member reaches the writer.
        if (pageablePendingTransactionResources.PendingTransactions == null)
            throw new ArgumentNullException(nameof(pageablePendingTransactionResources.PendingTransactions), "Property is required for class PageablePendingTransactionResources.");

        if (pageablePendingTransactionResources.Paging == null)
            throw new ArgumentNullException(nameof(pageablePendingTransactionResources.Paging), "Property is required for class PageablePendingTransactionResources.");

        // The list is written first and paging second, each through JsonSerializer with the same
        // options.
        writer.WritePropertyName("pendingTransactions");
        JsonSerializer.Serialize(writer, pageablePendingTransactionResources.PendingTransactions, jsonSerializerOptions);
        writer.WritePropertyName("paging");
        JsonSerializer.Serialize(writer, pageablePendingTransactionResources.Paging, jsonSerializerOptions);
    }
}
