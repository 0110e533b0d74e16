/*
 * Reads Web Form tasks for one user, either as a paged list or as one task by id, through a
 * TasksApi built per call around the caller's access token. Both methods follow the same steps as
 * the standing-order calls: ThrowOnError on the result, read the X-Request-Id, then map the Ok
 * payload. When no payload is available, they return a response with Success false.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Api;
using Microsoft.Extensions.Logging;

namespace obletec.zaldaTec.Services
{
    /// <summary>
    /// Lists and reads zaldaTec Web Form 2.0 tasks for one user with that user's access token.
    /// </summary>
    public class TaskService
    {
        private readonly ILoggerFactory _loggerFactory;
        private readonly HttpClient _httpClientWebForm;
        private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
        private readonly ILogger<PaymentService> _logger;

        public TaskService(ILoggerFactory loggerFactory, IHttpClientFactory httpClientFactory, JsonSerializerOptionsProvider jsonOptionsProvider)
        {
            _loggerFactory = loggerFactory;
            _logger = _loggerFactory.CreateLogger<PaymentService>();
            _jsonOptionsProvider = jsonOptionsProvider;
            // Uses the separate "zaldatec-webform" client, so Web Form calls can be configured apart
            // from the Access calls.
            _httpClientWebForm = httpClientFactory.CreateClient("zaldatec-webform");
        }

        /// <summary>
        /// The token is captured in a StaticTokenProvider, so each TasksApi serves only the user
        /// whose token built it, while the HttpClient and JSON options are shared.
        /// </summary>
        private TasksApi GetApiWithUserCredentials(string accessToken)
        {
            return new TasksApi(
                _loggerFactory.CreateLogger<TasksApi>(),
                _loggerFactory,
                _httpClientWebForm,
                _jsonOptionsProvider,
                new TasksApiEvents(),
                new StaticTokenProvider(accessToken)
            );
        }

        public async Task<IGetTasksResponse> GetTasksAsync(
            GetTasksRequest request,
            CancellationToken token = default)
        {
            var api = GetApiWithUserCredentials(request.AuthToken);

            // Order is joined into one comma-separated string, e.g. ["a", "-b"] becomes "a,-b";
            // unlike the standing-order calls, an empty Order list is not treated as absent and
            // passes an Option holding an empty string. Page and PerPage are passed only when
            // non-null.
            var result = await api.GetTasksAsync(
                request.Order == null
                    ? default
                    : new Option<string>(string.Join(",", request.Order)),
                page: request.Page is null ? default : new Option<int>((int) request.Page),
                perPage: request.PerPage is null ? default : new Option<int>((int) request.PerPage),
                cancellationToken: token
            );

            result?.ThrowOnError();
            var requestId = result?.GetXRequestId();

            var data = result?.Ok();
            return data is null
                ? new GetTasksResponse(requestId) { Success = false }
                : data.ToGetTasksResponse(requestId);
        }

        public async Task<ITaskResponse> GetTaskAsync(
            GetTaskRequest request,
            CancellationToken token = default)
        {
            var api = GetApiWithUserCredentials(request.AuthToken);

            // Id is passed directly with no Option wrapping, so every call asks for one specific
            // task.
            var result = await api.GetTaskAsync(
                id: request.Id,
                cancellationToken: token
            );

            // Must come before Ok() so an error reply is handled before mapping; a null result
            // leaves requestId null and falls through to the failed response.
            result?.ThrowOnError();
            var requestId = result?.GetXRequestId();

            var data = result?.Ok();
            return data is null
                ? new TaskResponse(requestId) { Success = false }
                : data.ToTaskResponse(requestId);
        }
    }
}
