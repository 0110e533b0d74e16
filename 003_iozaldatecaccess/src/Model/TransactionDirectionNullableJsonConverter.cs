using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;

/// <summary>
/// Defines the TransactionDirectionNullableJsonConverter
/// </summary>
public class TransactionDirectionNullableJsonConverter : JsonConverter<TransactionDirection?>
{
    /// <summary>
    /// Returns TransactionDirection from the Json object 
    /// </summary>
    public override TransactionDirection? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // GetString throws InvalidOperationException on a number or boolean token.
        string? rawValue = reader.GetString();
        // A null token and unrecognized text both end in JsonException, so Read never returns null
        // despite the nullable type.
        if ((rawValue == null ? null : TransactionDirectionValueConverter.FromStringOrDefault(rawValue)) is TransactionDirection value) return value;
        throw new JsonException();
    }

    /// <summary>
    /// Writes TransactionDirection as a Json object 
    /// </summary>
    public override void Write(Utf8JsonWriter writer, TransactionDirection? transactionDirection, JsonSerializerOptions options)
        => writer.WriteStringValue(transactionDirection?.ToString() ?? "null");
}
