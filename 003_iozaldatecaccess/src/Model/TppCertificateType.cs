using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Buffers;
using System.ComponentModel.DataAnnotations;
using static System.Runtime.InteropServices.JavaScript.JSType;

namespace io.zaldatec.access.Model;

/// <summary>
/// TppCertificateType
/// </summary>
[SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum TppCertificateType
{
    QWAC = 1,

    QSEALC = 2
}

/// <summary>
/// Converts <see cref="TppCertificateType"/> to and from the JSON value
/// </summary>
public static class TppCertificateTypeValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="TppCertificateType"/> enum.
    /// Throws a NotImplementedException if the given value is unknown.
    /// </summary>
    public static TppCertificateType FromString(string value)
    {
        // Matching is ordinal and case-sensitive, so "qwac" counts as unknown. A null value throws
        // NullReferenceException.
        if (value.Equals("QWAC"))
            return TppCertificateType.QWAC;

        if (value.Equals("QSEALC"))
            return TppCertificateType.QSEALC;

        throw new NotImplementedException($"Could not convert value to type TppCertificateType: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a nullable <see cref="TppCertificateType"/> enum.
    /// Returns null if the given value is unknown.
    /// </summary>
    public static TppCertificateType? FromStringOrDefault(string value)
    {
        // Uses the same matching as FromString, but an unknown value returns null so the caller
        // decides how to fail.
        if (value.Equals("QWAC"))
            return TppCertificateType.QWAC;

        if (value.Equals("QSEALC"))
            return TppCertificateType.QSEALC;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="TppCertificateType"/> enum to the corresponding JSON value.
    /// </summary>
    public static string ToJsonValue(TppCertificateType value)
    {
        if (value == TppCertificateType.QWAC)
            return "QWAC";

        if (value == TppCertificateType.QSEALC)
            return "QSEALC";

        // Reached only by an enum value cast from a number outside the two named members.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

/// <summary>
/// Parses a <see cref="TppCertificateType"/> to and from the JSON type
/// </summary>
public class TppCertificateTypeJsonConverter : JsonConverter<TppCertificateType>
{
    /// <summary>
    /// Deserializes Json into the <see cref="TppCertificateType"/> enum
    /// </summary>
    public override TppCertificateType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var stringValue = reader.GetString();
        // A null token or unknown text throws JsonException. A token that is neither a string nor
        // null makes GetString throw InvalidOperationException.
        return (stringValue != null ? TppCertificateTypeValueConverter.FromStringOrDefault(stringValue) : null) ?? throw new JsonException();
    }

    /// <summary>
    /// Serializes the <see cref="TppCertificateType"/> enum into Json
    /// </summary>
    public override void Write(Utf8JsonWriter writer, TppCertificateType tppCertificateType, JsonSerializerOptions options)
    {
        // Writes the member name, which for both members equals the text the parsers accept.
        writer.WriteStringValue(tppCertificateType.ToString());
    }
}

/// <summary>
/// Parses a nullable <see cref="TppCertificateType"/> to and from the JSON type
/// </summary>
public class TppCertificateTypeNullableJsonConverter : JsonConverter<TppCertificateType?>
{
    /// <summary>
    /// Deserializes Json into a nullable <see cref="TppCertificateType"/> enum
    /// </summary>
    public override TppCertificateType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var stringValue = reader.GetString();
        return (stringValue != null ? TppCertificateTypeValueConverter.FromStringOrDefault(stringValue) : null) ?? throw new JsonException();
    }

    /// <summary>
    /// Serializes a nullable <see cref="TppCertificateType"/> enum into Json
    /// </summary>
    public override void Write(Utf8JsonWriter writer, TppCertificateType? tppCertificateType, JsonSerializerOptions options)
    {
        // A null value is written as the string "null", not as a JSON null token.
        writer.WriteStringValue((tppCertificateType?.ToString() ?? "null"));
    }
}
