/*
 * Reads and writes a payment page object holding a list of payments and a paging block. Read
 * consumes tokens up to the end token at the starting depth and records the "payments" and
 * "paging" members found one level down, deserializing each with the supplied options. It then
 * rejects a missing or null member with an ArgumentException, or an ArgumentNullException when
 * deserialization returned null, before building the instance. Write brackets WriteProperties with
 * object start and end tokens, and WriteProperties throws on a null member before writing
 * anything.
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
/// PageablePaymentResources
/// </summary>
[JsonConverter(typeof(PageablePaymentResourcesJsonConverter))]
public class PageablePaymentResources
{
    /// <summary>
    /// Initializes a new instance of the <see cref="PageablePaymentResources" /> class.
    /// </summary>
    /// <param name="payments">payments (required).</param>
    /// <param name="paging">paging (required).</param>
    public PageablePaymentResources(List<Payment> payments, Paging paging)
    {
        // The arguments are stored as given; nothing stops null here, but Write rejects a null
        // Payments or Paging.
        Payments = payments;
        Paging = paging;
    }

    /// <summary>
    /// Gets or sets the Payments
    /// </summary>
    [JsonPropertyName("payments")]
    public List<Payment> Payments { get; set; }

    /// <summary>
    /// Gets or sets the Paging
    /// </summary>
    [JsonPropertyName("paging")]
    public Paging Paging { get; set; }
}

/// <summary>
/// A <see cref="JsonConverter{PageablePaymentResources}"/> for JSON serialization and deserialization.
/// </summary>
public class PageablePaymentResourcesJsonConverter : JsonConverter<PageablePaymentResources>
{
    /// <summary>
    /// Deserializes json to <see cref="PageablePaymentResources"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override PageablePaymentResources Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth at entry; for a top-level object this is 0, its members' names are at 1, and the
        // closing brace returns to 0.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // A token other than an object or array start, for example a number, is refused with
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // The opening kind decides which closing token ends the loop.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // These holders change only on a non-null member value, so after the loop IsSet means the
        // member was present and not JSON null.
        Option<List<Payment>?> payments = default;
        Option<Paging?> paging = default;

        while (utf8JsonReader.Read())
        {
            // This matches only the brace that closes the starting object; braces inside member
            // values sit deeper and do not match.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // An array's elements are values, so no name is ever found at depth + 1 and the loop
            // ends without data, leading to the required-property exception.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test keeps names that belong to unknown members' nested objects from being
            // taken as this object's own.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances to the value token so Deserialize begins there; afterwards the reader
                // rests on the value's last token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "payments":
                        // A null token leaves payments unset, so an explicit null is reported as
                        // missing. Of repeated members, the last non-null one is kept.
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            payments = new Option<List<Payment>?>(JsonSerializer.Deserialize<List<Payment>>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    case "paging":
                        if (utf8JsonReader.TokenType != JsonTokenType.Null)
                            paging = new Option<Paging>(JsonSerializer.Deserialize<Paging>(ref utf8JsonReader, jsonSerializerOptions)!);
                        break;
                    // Other members are tolerated, and their tokens are consumed by the remaining
                    // loop passes.
                    default:
                        break;
                }
            }
        }

        // The same check fires if the reader runs out of data before the closing token, since
        // whatever was gathered is then checked.
        if (!payments.IsSet)
            throw new ArgumentException("Property is required for class PageablePaymentResources.", nameof(payments));

        if (!paging.IsSet)
            throw new ArgumentException("Property is required for class PageablePaymentResources.", nameof(paging));

        // This is reached only if the serializer produced null from a token that was not JSON
        // null.
        if (payments.IsSet && payments.Value == null)
            throw new ArgumentNullException(nameof(payments), "Property is not nullable for class PageablePaymentResources.");

        if (paging.IsSet && paging.Value == null)
            throw new ArgumentNullException(nameof(paging), "Property is not nullable for class PageablePaymentResources.");

        return new PageablePaymentResources(payments.Value!, paging.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="PageablePaymentResources"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageablePaymentResources"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, PageablePaymentResources pageablePaymentResources, JsonSerializerOptions jsonSerializerOptions)
    {
        // An exception from WriteProperties comes after this opening brace has been written.
        writer.WriteStartObject();

        WriteProperties(writer, pageablePaymentResources, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PageablePaymentResources"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="pageablePaymentResources"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, PageablePaymentResources pageablePaymentResources, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both null checks precede any output from this method, so a failure writes no member
        // name.
        if (pageablePaymentResources.Payments == null)
            throw new ArgumentNullException(nameof(pageablePaymentResources.Payments), "Property is required for class PageablePaymentResources.");

        if (pageablePaymentResources.Paging == null)
            throw new ArgumentNullException(nameof(pageablePaymentResources.Paging), "Property is required for class PageablePaymentResources.");

        // Payments is always written first and paging second; both nested values are serialized
        // with the caller's options.
        writer.WritePropertyName("payments");
        JsonSerializer.Serialize(writer, pageablePaymentResources.Payments, jsonSerializerOptions);
        writer.WritePropertyName("paging");
        JsonSerializer.Serialize(writer, pageablePaymentResources.Paging, jsonSerializerOptions);
    }
}
