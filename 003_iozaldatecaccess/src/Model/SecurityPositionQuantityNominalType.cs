using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model;

/// <summary>
/// SecurityPositionQuantityNominalType
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "RedundantNameQualifier")]
public enum SecurityPositionQuantityNominalType
{
    UNIT = 1,

    FAMT = 2
}

/// <summary>
/// A Json converter for type <see cref="SecurityPositionQuantityNominalType" />
/// </summary>
public static class SecurityPositionQuantityNominalTypeValueConverter
{
    /// <summary>
    /// Converts the <see cref="string"/> to the corresponding <see cref="SecurityPositionQuantityNominalType"/>
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="SecurityPositionQuantityNominalType"/></returns>
    /// <exception cref="NotImplementedException"></exception>
    public static SecurityPositionQuantityNominalType FromString(string value)
    {
        // Equals is ordinal and case-sensitive: only "UNIT" and "FAMT" match, and "unit" falls
        // through to the exception.
        if (value.Equals("UNIT"))
            return SecurityPositionQuantityNominalType.UNIT;

        if (value.Equals("FAMT"))
            return SecurityPositionQuantityNominalType.FAMT;

        // An unrecognised string throws NotImplementedException here. FromStringOrDefault returns
        // null for the same input.
        throw new NotImplementedException($"Could not convert value to type SecurityPositionQuantityNominalType: '{value}'");
    }

    /// <summary>
    /// Converts the <see cref="string"/> to the corresponding <see cref="SecurityPositionQuantityNominalType"/>?
    /// </summary>
    /// <param name="value"></param>
    /// <returns><see cref="SecurityPositionQuantityNominalType"/>?</returns>
    public static SecurityPositionQuantityNominalType? FromStringOrDefault(string value)
    {
        if (value.Equals("UNIT"))
            return SecurityPositionQuantityNominalType.UNIT;

        if (value.Equals("FAMT"))
            return SecurityPositionQuantityNominalType.FAMT;

        // A null result tells callers the string was not recognised. SecurityJsonConverter turns
        // this into an ArgumentNullException, and the JsonConverters below turn it into a
        // JsonException.
        return null;
    }

    /// <summary>
    /// Converts the <see cref="SecurityPositionQuantityNominalType"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns>Json value</returns>
    /// <exception cref="NotImplementedException"></exception>
    public static string ToJsonValue(SecurityPositionQuantityNominalType value)
    {
        if (value == SecurityPositionQuantityNominalType.UNIT)
            return "UNIT";

        if (value == SecurityPositionQuantityNominalType.FAMT)
            return "FAMT";

        // Reached only for a value outside the two named members, such as an integer cast to the
        // enum.
        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}

/// <summary>
/// A Json converter for type <see cref="SecurityPositionQuantityNominalType" />
/// </summary>
public class SecurityPositionQuantityNominalTypeJsonConverter : JsonConverter<SecurityPositionQuantityNominalType>
{
    /// <summary>
    /// Returns a <see cref="SecurityPositionQuantityNominalType"/> from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns><see cref="SecurityPositionQuantityNominalType"/></returns>
    /// <exception cref="JsonException"></exception>
    public override SecurityPositionQuantityNominalType Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // GetString throws InvalidOperationException if the current token is neither a string nor
        // null.
        string? rawValue = reader.GetString();
        SecurityPositionQuantityNominalType? result = rawValue == null 
            ? null
            : SecurityPositionQuantityNominalTypeValueConverter.FromStringOrDefault(rawValue);

        // Both a JSON null and an unrecognised string end here as JsonException.
        if (result == null)
            throw new JsonException();

        return result.Value;
    }

    /// <summary>
    /// Writes the <see cref="SecurityPositionQuantityNominalType"/> as a Json object
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="securityPositionQuantityNominalType"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, SecurityPositionQuantityNominalType securityPositionQuantityNominalType, JsonSerializerOptions options)
    {
        // Writes the member name, which matches the wire strings only while the member names equal
        // "UNIT" and "FAMT".
        writer.WriteStringValue(securityPositionQuantityNominalType.ToString());
    }
}

/// <summary>
/// A Json converter for type <see cref="SecurityPositionQuantityNominalType" />
/// </summary>
public class SecurityPositionQuantityNominalTypeNullableJsonConverter : JsonConverter<SecurityPositionQuantityNominalType?>
{
    /// <summary>
    /// Returns a <see cref="SecurityPositionQuantityNominalType"/> from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns><see cref="SecurityPositionQuantityNominalType"/></returns>
    /// <exception cref="JsonException"></exception>
    public override SecurityPositionQuantityNominalType? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        string? rawValue = reader.GetString();
        SecurityPositionQuantityNominalType? result = rawValue == null 
            ? null
            : SecurityPositionQuantityNominalTypeValueConverter.FromStringOrDefault(rawValue);

        if (result == null)
            throw new JsonException();

        return result.Value;
    }

    /// <summary>
    /// Writes the <see cref="SecurityPositionQuantityNominalType"/> as a Json object
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="securityPositionQuantityNominalType"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, SecurityPositionQuantityNominalType? securityPositionQuantityNominalType, JsonSerializerOptions options)
    {
        writer.WriteStringValue(securityPositionQuantityNominalType?.ToString() ?? "null");
    }
}
