// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves no endpoint and holds the query and paging helpers its handlers share.
using System.Globalization;
using io.zaldatec.common.Model;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

public static partial class StandIn
{
    /// <summary>
    /// A query parameter, or null when absent or empty.
    /// </summary>
    public static string? Query(HttpContext context, string key) =>
        context.Request.Query[key].ToString() is { Length: > 0 } value ? value : null;

    /// <summary>
    /// A list parameter, which the generated clients send comma-separated; null when absent.
    /// </summary>
    public static List<string>? Csv(HttpContext context, string key) =>
        Query(context, key)?.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();

    public static List<long>? Ids(HttpContext context, string key) => Csv(context, key)?.Select(long.Parse).ToList();

    public static decimal? Decimal(HttpContext context, string key) =>
        Query(context, key) is { } value ? decimal.Parse(value, CultureInfo.InvariantCulture) : null;

    public static DateOnly? Date(HttpContext context, string key) =>
        Query(context, key) is { } value ? DateOnly.Parse(value[..10], CultureInfo.InvariantCulture) : null;

    public static bool? Bool(HttpContext context, string key) =>
        Query(context, key) is { } value ? bool.Parse(value) : null;

    /// <summary>
    /// Orders the items by the "order" parameter ("field,asc,other,desc"; a field the resource
    /// doesn't know is refused), then cuts the page asked for (page from 1, perPage 20 unless given).
    /// </summary>
    public static (List<T> Items, Paging Paging) Page<T>(HttpContext context, IEnumerable<T> items, Func<string, Func<T, object?>?> orderKey)
    {
        var sequence = items.ToList().AsEnumerable();
        var tokens = Csv(context, "order") ?? [];
        IOrderedEnumerable<T>? ordered = null;
        for (var i = 0; i < tokens.Count; i++)
        {
            var key = orderKey(tokens[i]) ?? throw new ArgumentException($"Unknown order field '{tokens[i]}'.");
            var descending = i + 1 < tokens.Count && tokens[i + 1].Equals("desc", StringComparison.OrdinalIgnoreCase);
            if (i + 1 < tokens.Count && tokens[i + 1] is "asc" or "desc" or "ASC" or "DESC")
                i++;
            ordered = ordered == null
                ? (descending ? sequence.OrderByDescending(key) : sequence.OrderBy(key))
                : (descending ? ordered.ThenByDescending(key) : ordered.ThenBy(key));
        }
        var all = (ordered ?? sequence).ToList();
        var page = int.Parse(Query(context, "page") ?? "1");
        var perPage = int.Parse(Query(context, "perPage") ?? "20");
        if (page < 1 || perPage < 1)
            throw new ArgumentException("page and perPage must be positive.");
        var pageCount = Math.Max(1, (all.Count + perPage - 1) / perPage);
        return (all.Skip((page - 1) * perPage).Take(perPage).ToList(), new Paging(page, perPage, pageCount, all.Count));
    }
}
