using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;

/// <summary>
/// Defines the TransactionDirectionJsonConverter
/// </summary>
public class TransactionDirectionJsonConverter : JsonConverter<TransactionDirection>
{
    /// <summary>
    /// Returns TransactionDirection from the Json object 
    /// </summary>
    public override TransactionDirection Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        => (reader.GetString() is string rawValue ? TransactionDirectionValueConverter.FromStringOrDefault(rawValue) : null) ?? throw new JsonException();

    /// <summary>
    /// Writes TransactionDirection as a Json object 
    /// </summary>
    public override void Write(Utf8JsonWriter writer, TransactionDirection transactionDirection, JsonSerializerOptions options) => writer.WriteStringValue(transactionDirection.ToString());
}
