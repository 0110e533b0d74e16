/*
 * Exposes two administrative user operations, listing users with filters and deleting users, on
 * top of a generated MandatorAdministrationApi client. GetMandatorApiAsync builds that client on
 * first use from the shared logger factory, the named HttpClient, the JSON options and an admin
 * token provider from the token cache, then reuses it. Each public method turns its request into
 * the client's Option-wrapped parameters, runs ThrowOnError, reads the X-Request-Id and the Ok
 * payload, and maps that payload to a response contract. An absent payload yields a response with
 * Success set to false that still carries the request id.
 */
using io.zaldatec.access.Api;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using obletec.zaldaTec.Options;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using System.Net.Http;

namespace obletec.zaldaTec.Services
{
    public class AdminService
    {
        /// <summary>
        /// Starts as null and is filled by the first call to GetMandatorApiAsync, so always reach
        /// the client through that method rather than this field.
        /// </summary>
        private MandatorAdministrationApi _mandatorApi = null!;
        private readonly ILoggerFactory _loggerFactory;
        private readonly HttpClient _httpClient;
        private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
        private readonly ITokenProviderCache _tokenCache;

        public AdminService(
            ILoggerFactory loggerFactory,
            IHttpClientFactory httpClientFactory,
            JsonSerializerOptionsProvider jsonOptionsProvider,
            IOptions<ZaldaTecOptions> options,
            ITokenProviderCache tokenCache)
        {
            _loggerFactory = loggerFactory;
            _jsonOptionsProvider = jsonOptionsProvider;
            // The named client "zaldatec" is created once per AdminService and handed to the API
            // client, so both share one HttpClient.
            _httpClient = httpClientFactory.CreateClient("zaldatec");
            _tokenCache = tokenCache;
        }

        private MandatorAdministrationApi GetMandatorApiAsync()
        {
            if (_mandatorApi is not null)
                return _mandatorApi;

            // The admin token provider is fetched only when the client is first built, and the
            // cached client keeps using that same provider afterwards.
            var tokenProvider = _tokenCache.GetOrCreateForAdmin();
            _mandatorApi = new MandatorAdministrationApi(
                _loggerFactory.CreateLogger<MandatorAdministrationApi>(),
                _loggerFactory,
                _httpClient,
                _jsonOptionsProvider,
                new MandatorAdministrationApiEvents(),
                tokenProvider);
            return _mandatorApi;
        }

        public async Task<IGetAllUsersResponse> GetAllUsersAsync(GetAllUsersRequest request, CancellationToken token = default)
        {
            // Each nullable filter becomes a filled Option when it has a value and an empty Option
            // when it is null, which leaves it unset. For example, PerPage = 50 becomes
            // Option<int>(50), while a null MinRegistrationDate becomes new Option<DateOnly>().
            // The string filters also treat "" as unset. No request id is sent.
            IGetUserListApiResponse? apiResponse = await this.GetMandatorApiAsync()
                .GetUserListAsync(
                    minRegistrationDate: request.MinRegistrationDate is not null ? new Option<DateOnly>((DateOnly)request.MinRegistrationDate) : new Option<DateOnly>(),
                    maxRegistrationDate: request.MaxRegistrationDate is not null ? new Option<DateOnly>((DateOnly)request.MaxRegistrationDate) : new Option<DateOnly>(),
                    minDeletionDate: request.MinDeletionDate is not null ? new Option<DateOnly>((DateOnly)request.MinDeletionDate) : new Option<DateOnly>(),
                    maxDeletionDate: request.MaxDeletionDate is not null ? new Option<DateOnly>((DateOnly)request.MaxDeletionDate) : new Option<DateOnly>(),
                    minLastActiveDate: request.MinLastActiveDate is not null ? new Option<DateOnly>((DateOnly)request.MinLastActiveDate) : new Option<DateOnly>(),
                    maxLastActiveDate: request.MaxLastActiveDate is not null ? new Option<DateOnly>((DateOnly)request.MaxLastActiveDate) : new Option<DateOnly>(),
                    includeMonthlyStats: request.IncludeMonthlyStats is not null ? new Option<bool>((bool)request.IncludeMonthlyStats) : new Option<bool>(),
                    monthlyStatsStartDate: request.MonthlyStatsStartDate is not (null or "") ? new Option<string>(request.MonthlyStatsStartDate) : new Option<string>(),
                    monthlyStatsEndDate: request.MonthlyStatsEndDate is not (null or "") ? new Option<string>(request.MonthlyStatsEndDate) : new Option<string>(),
                    minBankConnectionCountInMonthlyStats: request.MinBankConnectionCountInMonthlyStats is not null ? new Option<int>((int)request.MinBankConnectionCountInMonthlyStats) : new Option<int>(),
                    userId: request.UserId is not (null or "") ? new Option<string>(request.UserId) : new Option<string>(),
                    isDeleted: request.IsDeleted is not null ? new Option<bool>((bool)request.IsDeleted) : new Option<bool>(),
                    isLocked: request.IsLocked is not null ? new Option<bool>((bool)request.IsLocked) : new Option<bool>(),
                    page: request.Page is not null ? new Option<int>((int)request.Page) : new Option<int>(),
                    perPage: request.PerPage is not null ? new Option<int>((int)request.PerPage) : new Option<int>(),
                    order: request.Order is not null ? new Option<List<string>>(request.Order) : new Option<List<string>>(),
                    xRequestId: new Option<string>(),
                    cancellationToken: token);

            // If the call returned null, the null-conditional chain leaves both xRequestId and
            // userList null, which leads to the failure response below.
            apiResponse?.ThrowOnError();
            string? xRequestId = apiResponse?.GetXRequestId();
            PageableUserInfoList? userList = apiResponse?.Ok();

            // A missing Ok payload is reported as Success = false instead of an exception, keeping
            // the request id for tracing.
            if (userList is null)
                return new GetAllUsersResponse(xRequestId) { Success = false };

            return userList.ToGetAllUsersResponse(xRequestId);
        }

        public async Task<IDeleteUserResponse> DeleteUserAsync(DeleteUserRequest request, CancellationToken token = default)
        {
            // All requested ids go out in a single UserIdentifiersParams call. The empty Option
            // means no X-Request-Id header value is supplied.
            IDeleteUsersApiResponse? apiResponse = await this.GetMandatorApiAsync()
                .DeleteUsersAsync(
                    new UserIdentifiersParams(request.UserIds),
                    new Option<string>(),
                    token);

            apiResponse?.ThrowOnError();
            string? xRequestId = apiResponse?.GetXRequestId();
            UserIdentifiersList? deletedUsers = apiResponse?.Ok();

            // The same null handling applies as in GetAllUsersAsync: no payload yields Success =
            // false with whatever request id was read.
            if (deletedUsers is null)
                return new DeleteUserResponse(xRequestId) { Success = false };

            return deletedUsers.ToDeleteUserResponse(xRequestId);
        }
    }
}
