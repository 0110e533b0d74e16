using System.Text;
using System.Collections;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace io.zaldatec.kyc.Client;

/// <summary>
/// Utility functions providing some benefit to API client consumers.
/// </summary>
public static partial class ClientUtils
{
    /// <summary>
    /// An event delegate
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void EventHandler<T>(object sender, T e)
        where T : System.EventArgs;

    /// <summary>
    /// Const for ISO8601 format.
    /// </summary>
    public const string ISO8601_DATETIME_FORMAT = "o";

    /// <summary>
    /// Base URL.
    /// </summary>
    /// <value>The base address.</value>
    public const string BASE_ADDRESS = "https://identservice-staging.example/api/v1";

    /// <summary>
    /// Schema for IDS.
    /// </summary>
    /// <value>The schema.</value>
    public const string SCHEME = "https";

    /// <summary>
    /// Context path for API.
    /// </summary>
    /// <value>The context path.</value>
    public const string CONTEXT_PATH = "/api/v1";

    /// <summary>
    /// Host.
    /// </summary>
    /// <value>The host.</value>
    public const string HOST = "identservice-staging.example";

    /// <summary>
    /// Attempts to deserialize a string to a class that uses the System.Text.Json.Serialization.JsonConverter.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="json"></param>
    /// <param name="options"></param>
    /// <param name="result"></param>
    /// <returns></returns>
    public static bool TryDeserialize<T>(string json, JsonSerializerOptions? options, [NotNullWhen(true)] out T result)
    {
        // Every exception is swallowed and reported as false, so a malformed payload and a
        // converter's ArgumentException look the same to the caller.
        try
        {
            result = JsonSerializer.Deserialize<T>(json, options)!;
            // A literal JSON null deserializes to null and also returns false.
            return result != null;
        }
        catch (System.Exception)
        {
            result = default!;
            return false;
        }
    }

    /// <summary>
    /// Attempts to deserialize a string to a class that uses the System.Text.Json.Serialization.JsonConverter.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="reader"></param>
    /// <param name="options"></param>
    /// <param name="result"></param>
    /// <returns></returns>
    public static bool TryDeserialize<T>(ref Utf8JsonReader reader, JsonSerializerOptions? options, [NotNullWhen(true)] out T result)
    {
        try
        {
            // The reader is passed by ref, so on success it is left on the last token of the value
            // it consumed.
            result = JsonSerializer.Deserialize<T>(ref reader, options)!;
            return result != null;
        }
        catch (System.Exception)
        {
            result = default!;
            return false;
        }
    }

    /// <summary>
    /// Serializes an instance of <see cref="object" /> into a string
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="format"></param>
    /// <returns></returns>
    public static string ParameterToString(object obj, string format = ISO8601_DATETIME_FORMAT)
    {
        // Order matters: the specific cases must come before ICollection and default. Enums go
        // through their value converters so wire strings are used instead of member names.
        switch (obj)
        {
            case DateTime dateTime:
                // The default "o" format is round-trip ISO 8601 and independent of culture.
                return dateTime.ToString(format);
            case DateTimeOffset dateTimeOffset:
                return dateTimeOffset.ToString(format);
            case DateOnly date:
                return date.ToString(format);
            case bool boolean:
                // Lower-case because Convert.ToString would give "True" and "False".
                return boolean ? "true" : "false";
            case Model.AccountHolderTypeEnum accountHolderTypeEnum:
                return Model.AccountHolderTypeEnumValueConverter.ToJsonValue(accountHolderTypeEnum);
            case Model.ErrorCodeEnum errorCodeEnum:
                return Model.ErrorCodeEnumValueConverter.ToJsonValue(errorCodeEnum);
            case Model.IbanNameCheckResultNameMatchEnum ibanNameCheckResultNameMatchEnum:
                return Model.IbanNameCheckResultNameMatchEnumValueConverter.ToJsonValue(ibanNameCheckResultNameMatchEnum);
            case Model.StateEnum stateEnum:
                return Model.StateEnumValueConverter.ToJsonValue(stateEnum);
            // Elements are joined with commas, so a list of 1, 2, 3 gives "1,2,3". Each element
            // uses the default format, not the one passed in. A string is not an ICollection and
            // falls through to default.
            case ICollection collection:
                List<string> entries = new();
                foreach (var entry in collection)
                {
                    entries.Add(ParameterToString(entry));
                }
                return String.Join(",", entries);
            default:
                // Invariant culture keeps 1.5 as "1.5" whatever the thread culture is.
                return Convert.ToString(obj, CultureInfo.InvariantCulture)!;
        };
    }
    /// <summary>
    /// URL encodes a string
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static string UrlEncode(string input)
    {
        if (input == null)
        {
            throw new ArgumentNullException(nameof(input));
        }

        // Longer input is escaped in chunks of at most this many characters and the results are
        // concatenated. For example, 70000 characters become chunks of 32766, 32766 and 4468.
        const int MaxLength = 32766;

        if (input.Length <= MaxLength)
        {
            return Uri.EscapeDataString(input);
        }

        StringBuilder sb = new(input.Length * 2);

        int index = 0;

        while (index < input.Length)
        {
            int length = Math.Min(input.Length - index, MaxLength);
            string subString = input.Substring(index, length);

            sb.Append(Uri.EscapeDataString(subString));
            index += subString.Length;
        }

        return sb.ToString();
    }

    /// <summary>
    /// Encodes a string using Base64
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static string Base64Encode(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

    /// <summary>
    /// Converts stream to byte array
    /// </summary>
    /// <param name="inputStream">Input stream to be converted</param>
    /// <returns>Byte array</returns>
    public static byte[] ReadAsBytes(Stream inputStream)
    {
        using MemoryStream ms = new();

        inputStream.CopyTo(ms);

        return ms.ToArray();
    }

    /// <summary>
    /// Select the Content-Type header's value from the given content-type array:
    /// if JSON type exists in the given array, use it;
    /// otherwise use the first one defined in 'consumes'
    /// </summary>
    /// <param name="contentTypes"></param>
    /// <returns></returns>
    public static string? SelectHeaderContentType(string[] contentTypes)
    {
        if (contentTypes.Length == 0)
        {
            return null;
        }

        foreach (var contentType in contentTypes)
        {
            if (IsJsonMime(contentType))
            {
                return contentType;
            }
        }

        // When no JSON type is among the candidates, the first entry wins.
        return contentTypes[0];
    }

    /// <summary>
    /// Select the Accept header's value from the given accepts array:
    /// if JSON exists in the given array, use it;
    /// otherwise use all of the given types joined by ",".
    /// </summary>
    /// <param name="accepts"></param>
    /// <returns></returns>
    public static string? SelectHeaderAccept(string[] accepts)
    {
        if (accepts.Length == 0)
        {
            return null;
        }

        // Matched case-insensitively, but the lower-case value is returned. Vendor types such as
        // application/vnd.x+json don't count here. Without a match, ["text/plain",
        // "application/xml"] gives "text/plain,application/xml".
        if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
        {
            return "application/json";
        }

        return String.Join(",", accepts);
    }
    /// <summary>
    /// Matches application/json or any type/subtype ending in +json, case-insensitive, optionally
    /// followed by ;-parameters.
    /// </summary>
    [GeneratedRegex(@"(?i)^(application/json|[^;/ \t]+/[^;/ \t]+[+]json)[ \t]*(;.*)?$")]
    private static partial Regex JsonRegex();
    /// <summary>
    /// Check if the given MIME is a JSON MIME.
    /// JSON MIME examples:
    ///   application/json
    ///   application/json; charset=UTF8
    ///   APPLICATION/JSON
    ///   application/vnd.company+json
    /// </summary>
    /// <param name="mime">MIME</param>
    /// <returns>Returns True if MIME type is json.</returns>
    public static bool IsJsonMime(string mime)
    {
        if (String.IsNullOrWhiteSpace(mime))
        {
            return false;
        }

        return JsonRegex().IsMatch(mime) || mime.Equals("application/json-patch+json");
    }

    /// <summary>
    /// Returns a string value of the discriminator by moving through the
    /// properties at the root of the object.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="discriminator"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    /// <see href="https://www.rfc-editor.org/rfc/rfc8259#section-8.2"/>
    public static string? GetDiscriminator(Utf8JsonReader utf8JsonReader, string discriminator)
    {
        // Utf8JsonReader is a struct passed by value, so scanning this copy leaves the caller's
        // reader where it was for the real deserialization.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only properties at the root of the object are considered; a nested property with the
            // same name is ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                if (propertyName != null
                    && propertyName.Equals(discriminator))
                {
                    // The first matching root property wins. GetString throws
                    // InvalidOperationException if its value is neither a string nor null.
                    return utf8JsonReader.GetString();
                }
            }
        }

        // Reached when the closing token is hit without finding the discriminator.
        throw new JsonException("The specified discriminator was not found.");
    }
}
