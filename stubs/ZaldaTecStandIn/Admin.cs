// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves GET /api/v2/mandatorAdmin/getUserList and POST /api/v2/mandatorAdmin/deleteUsers.
using System.Globalization;
using System.Text.Json;
using io.zaldatec.access.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ZaldaTecStandIn;

public sealed partial class State
{
    /// <summary>
    /// The user's bank connection counts month by month ("yyyy-MM", from start to end, both
    /// included): the connections held at the month's start and at its end.
    /// </summary>
    public List<MonthlyUserStats> MonthlyStats(UserRecord user, DateOnly start, DateOnly end)
    {
        var imports = Connections.Values.Where(c => c.UserId == user.Id).Select(c => DateOnly.FromDateTime(c.ImportDate)).ToList();
        var stats = new List<MonthlyUserStats>();
        for (var month = new DateOnly(start.Year, start.Month, 1); month <= end; month = month.AddMonths(1))
            stats.Add(new MonthlyUserStats(month.ToString("yyyy-MM", CultureInfo.InvariantCulture),
                imports.Count(d => d < month), imports.Count(d => d < month.AddMonths(1))));
        return stats;
    }
}

public static partial class StandIn
{
    /// <summary>
    /// The mandator administration endpoints, for the admin client's token only.
    /// </summary>
    static void MapAdmin(WebApplication app, State state)
    {
        app.MapGet("/api/v2/mandatorAdmin/getUserList", (HttpContext context) => state.With(context, "admin", grant =>
        {
            var userId = Query(context, "userId");
            var (minRegistration, maxRegistration) = (Date(context, "minRegistrationDate"), Date(context, "maxRegistrationDate"));
            var (minDeletion, maxDeletion) = (Date(context, "minDeletionDate"), Date(context, "maxDeletionDate"));
            var (minActive, maxActive) = (Date(context, "minLastActiveDate"), Date(context, "maxLastActiveDate"));
            var (deleted, locked) = (Bool(context, "isDeleted"), Bool(context, "isLocked"));
            var withStats = Bool(context, "includeMonthlyStats") ?? false;
            var statsStart = Month(Query(context, "monthlyStatsStartDate"));
            var statsEnd = Month(Query(context, "monthlyStatsEndDate")) ?? DateOnly.FromDateTime(DateTime.UtcNow);
            var minConnections = Query(context, "minBankConnectionCountInMonthlyStats") is { } min ? int.Parse(min) : 0;
            var stats = state.Users.Values.ToDictionary(u => u.Id, u => withStats ? state.MonthlyStats(u, statsStart ?? u.RegistrationDate, statsEnd) : []);
            var users = state.Users.Values.Where(u => (userId == null || u.Id == userId)
                && In(u.RegistrationDate, minRegistration, maxRegistration) && In(u.DeletionDate, minDeletion, maxDeletion) && In(u.LastActiveDate, minActive, maxActive)
                && (deleted == null || deleted == (u.DeletionDate != null)) && (locked == null || locked == u.IsLocked)
                && (!withStats || minConnections == 0 || stats[u.Id].Any(s => s.MaxBankConnectionCount >= minConnections)));
            var (items, paging) = Page(context, users.OrderBy(u => u.RegistrationDate).ThenBy(u => u.Id), key => key switch
            {
                "userId" => u => u.Id,
                "registrationDate" => u => u.RegistrationDate,
                "deletionDate" => u => u.DeletionDate,
                "lastActiveDate" => u => u.LastActiveDate,
                _ => null,
            });
            // UserInfo carries the id and the registration date; the monthly stats join each user's entry.
            var list = JsonSerializer.SerializeToNode(new PageableUserInfoList(items.Select(u => new UserInfo(u.Id, u.RegistrationDate)).ToList(), paging), state.Json)!;
            if (withStats)
                for (var i = 0; i < items.Count; i++)
                    list["users"]![i]!["monthlyStats"] = JsonSerializer.SerializeToNode(stats[items[i].Id], state.Json);
            return Results.Content(list.ToJsonString(), "application/json");
        }));

        app.MapPost("/api/v2/mandatorAdmin/deleteUsers", async (HttpContext context) =>
        {
            var body = await Body<UserIdentifiersParams>(context, state);
            return state.With(context, "admin", grant =>
            {
                var (deleted, notDeleted) = (new List<string>(), new List<string>());
                foreach (var id in body.UserIds)
                {
                    if (state.ActiveUser(id) is { } user)
                    {
                        state.DeleteUser(user);
                        deleted.Add(id);
                    }
                    else
                        notDeleted.Add(id);
                }
                return state.Ok(new UserIdentifiersList(deleted, notDeleted));
            });
        });

        static bool In(DateOnly? date, DateOnly? min, DateOnly? max) =>
            (min == null || date >= min) && (max == null || date <= max);

        static DateOnly? Month(string? value) =>
            value == null ? null : DateOnly.ParseExact(value + "-01", "yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
}
