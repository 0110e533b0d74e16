using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace io.zaldatec.access.Client;

/// <summary>
/// Utility functions providing some benefit to API client consumers.
/// </summary>
public static partial class ClientUtils
{
    /// <summary>
    /// The format to use for DateTime serialization
    /// </summary>
    public const string ISO8601_DATETIME_FORMAT = "o";

    /// <summary>
    /// If parameter is DateTime, output in a formatted string (default ISO 8601), customizable with Configuration.DateTime.
    /// If parameter is a list, join the list with ",".
    /// Otherwise just return the string.
    /// </summary>
    /// <param name="obj">The parameter (header, path, query, form).</param>
    /// <param name="format">The DateTime serialization format.</param>
    /// <returns>Formatted string.</returns>
    public static string ParameterToString(object obj, string format = ISO8601_DATETIME_FORMAT)
    {
        // 003 passes no enum parameters, so no value-converter cases are needed here.
        switch (obj)
        {
            case DateTime dateTime:
                return dateTime.ToString(format);
            case DateTimeOffset dateTimeOffset:
                return dateTimeOffset.ToString(format);
            case DateOnly date:
                return date.ToString(format);
            case bool boolean:
                return boolean ? "true" : "false";
            case ICollection collection:
                List<string> entries = new();
                foreach (var entry in collection)
                {
                    entries.Add(ParameterToString(entry));
                }
                return String.Join(",", entries);
            default:
                return Convert.ToString(obj, CultureInfo.InvariantCulture)!;
        };
    }

    /// <summary>
    /// Select the Content-Type header's value from the given content-type array:
    /// if JSON type exists in the given array, use it;
    /// otherwise use the first one defined in 'consumes'
    /// </summary>
    /// <param name="contentTypes">The Content-Type array to select from.</param>
    /// <returns>The Content-Type header to use.</returns>
    public static string? SelectHeaderContentType(params string[] contentTypes)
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

        return contentTypes[0];
    }

    /// <summary>
    /// Select the Accept header's value from the given accepts array:
    /// if JSON exists in the given array, use it;
    /// otherwise use all of them (joining into a string)
    /// </summary>
    /// <param name="accepts">The accepts array to select from.</param>
    /// <returns>The Accept header to use.</returns>
    public static string? SelectHeaderAccept(params string[] accepts)
    {
        if (accepts.Length == 0)
        {
            return null;
        }

        if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
        {
            return "application/json";
        }

        return String.Join(",", accepts);
    }

    [GeneratedRegex(@"(?i)^(application/json|[^;/ \t]+/[^;/ \t]+[+]json)[ \t]*(;.*)?$")]
    private static partial Regex JsonRegex();

    /// <summary>
    /// Check if the given MIME is a JSON MIME.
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
}
