// Part of the stand-in server (see StandIn.cs), not the real banking API; it serves POST /api/tasks/backgroundUpdate, GET /api/tasks and /api/tasks/{id}.
using io.zaldatec.web_form_20.Model;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using ErrorCode = io.zaldatec.access.Model.ErrorCode;
using TaskModel = io.zaldatec.web_form_20.Model.Task;
using TaskStatus = io.zaldatec.web_form_20.Model.TaskStatus;

namespace ZaldaTecStandIn;

/// <summary>
/// A background update task of a user's bank connection.
/// </summary>
public sealed class TaskRecord
{
    public required string Id { get; init; }
    public required string UserId { get; init; }
    public required long ConnectionId { get; init; }
    public DateTime CreatedAt { get; } = DateTime.UtcNow;
    public TaskStatus Status { get; set; } = TaskStatus.NOTYETSTARTED;

    public TaskModel ToModel() => new(Id, CreatedAt, TaskType.BANKCONNECTIONUPDATE, Status, new TaskPayload(ConnectionId));
}

public sealed partial class State
{
    public readonly Dictionary<string, TaskRecord> Tasks = [];

    /// <summary>
    /// Runs an update of the task's connection at its bank: the connection and its accounts are updated now.
    /// </summary>
    public void RunUpdate(TaskRecord task)
    {
        var connection = Connections[task.ConnectionId];
        connection.LastUpdate = DateTime.UtcNow;
        connection.LastUpdateFailed = false;
        foreach (var id in connection.AccountIds)
            Accounts[id].LastSuccessfulUpdate = connection.LastUpdate;
        task.Status = TaskStatus.COMPLETED;
    }
}

public static partial class StandIn
{
    /// <summary>
    /// The background update task and reading the user's tasks under /api/tasks.
    /// </summary>
    static void MapTasks(WebApplication app, State state)
    {
        app.MapPost("/api/tasks/backgroundUpdate", async (HttpContext context) =>
        {
            var body = await Body<BankConnectionUpdateTaskDetails>(context, state);
            return state.With(context, "user", grant =>
            {
                if (state.UserConnection(grant, body.BankConnectionId) == null)
                    return state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Bank connection {body.BankConnectionId} not found.");
                var task = new TaskRecord { Id = Guid.NewGuid().ToString("N"), UserId = grant.UserId!, ConnectionId = body.BankConnectionId };
                state.Tasks[task.Id] = task;
                state.RunUpdate(task);
                return state.Ok(task.ToModel(), StatusCodes.Status201Created);
            });
        });

        app.MapGet("/api/tasks", (HttpContext context) => state.With(context, "user", grant =>
        {
            var (items, paging) = Page(context, state.Tasks.Values.Where(t => t.UserId == grant.UserId).OrderBy(t => t.CreatedAt), field => field switch
            {
                "id" => t => t.Id,
                "createdAt" => t => t.CreatedAt,
                "status" => t => t.Status,
                _ => null,
            });
            return state.Ok(new TasksPage(items.Select(t => t.ToModel()).ToList(), paging));
        }));

        app.MapGet("/api/tasks/{id}", (HttpContext context, string id) => state.With(context, "user", grant =>
            state.Tasks.TryGetValue(id, out var task) && task.UserId == grant.UserId
                ? state.Ok(task.ToModel())
                : state.Error(context, StatusCodes.Status404NotFound, ErrorCode.UNKNOWNENTITY, $"Task '{id}' not found.")));
    }
}
