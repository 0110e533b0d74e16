// STAND-IN SERVER, not the real banking API. The access API, the Web Form 2.0 API and the KYC API
// that the library calls can't be had here, so this small ASP.NET Core program serves the endpoints
// the library's jobs call, from one process, with its state in memory: every answer is computed from
// the requests it got. It writes and reads the generated clients' own models with their converters.
using System.Text.Json;
using io.zaldatec.access.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace ZaldaTecStandIn;

/// <summary>
/// Builds the stand-in web application; each job's endpoints are mapped in a file of their own.
/// </summary>
public static partial class StandIn
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        var app = builder.Build();
        var state = new State(app.Configuration.GetSection("StandIn"), JsonOptions());

        // Every answer carries a request id: the caller's, or a new one.
        app.Use(async (context, next) =>
        {
            var requestId = context.Request.Headers["X-Request-ID"].FirstOrDefault() ?? Guid.NewGuid().ToString();
            context.Items["requestId"] = requestId;
            context.Response.Headers["X-Request-Id"] = requestId;
            try
            {
                await next();
            }
            catch (Exception e) when (e is ArgumentException or JsonException or FormatException or InvalidOperationException)
            {
                // A body or parameter the API can't read is answered as a bad request.
                await state.Error(context, StatusCodes.Status400BadRequest, ErrorCode.BADREQUEST, e.Message).ExecuteAsync(context);
            }
        });

        MapTokens(app, state);
        MapUsers(app, state);
        MapWebForms(app, state);
        MapAccounts(app, state);
        MapAdmin(app, state);
        MapBanks(app, state);
        MapBankConnections(app, state);
        MapTasks(app, state);
        MapTransactions(app, state);
        MapMock(app, state);
        MapPayments(app, state);
        MapStandingOrders(app, state);
        MapConfiguration(app, state);
        MapIdent(app, state);
        return app;
    }

    /// <summary>
    /// Reads a request body with the generated clients' converters.
    /// </summary>
    static async Task<T> Body<T>(HttpContext context, State state) =>
        (await JsonSerializer.DeserializeAsync<T>(context.Request.Body, state.Json))!;

    /// <summary>
    /// The converters of the three generated clients in one options object, as the library joins them.
    /// </summary>
    static JsonSerializerOptions JsonOptions()
    {
        var services = new ServiceCollection();
        var options = new JsonSerializerOptions();
        foreach (var converters in new[] { new io.zaldatec.access.Client.HostConfiguration(services).JsonOptions.Converters, new io.zaldatec.web_form_20.Client.HostConfiguration(services).JsonOptions.Converters, new io.zaldatec.kyc.Client.HostConfiguration(services).JsonOptions.Converters })
            foreach (var converter in converters)
                options.Converters.Add(converter);
        return options;
    }
}
