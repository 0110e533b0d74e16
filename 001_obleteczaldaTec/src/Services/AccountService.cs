/*
 * Wraps the generated zaldatec client APIs behind this program's request and response contracts
 * for accounts, daily balances, bank connections and web forms. Each public method gets a new API
 * object from one of the private factory methods, passing the caller's AuthToken. It then turns
 * the request's nullable fields into Option parameters, awaits the call and calls ThrowOnError on
 * the result. Finally it maps the payload with a To...Response extension method. The two named
 * HttpClients and the JSON options are resolved once per instance and shared by every API object,
 * while each token provider is created per call. When the payload is null, the method instead
 * returns a contract response with Success false that still carries the request id.
 */
using obletec.zaldaTec.Authentication;
using obletec.zaldaTec.Contracts.Requests;
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Infrastructure;
using obletec.zaldaTec.Mapping;
using io.zaldatec.access.Api;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Api;
using io.zaldatec.web_form_20.Model;
using Microsoft.Extensions.Logging;

namespace obletec.zaldaTec.Services;

/// <summary>
/// The instance fields hold only shared infrastructure; the user-specific input is the AuthToken
/// carried on each request, so it never lands in instance state.
/// </summary>
public class AccountService
{
    /// <summary>
    /// Kept so that each API object can be given both its own typed logger and the factory itself.
    /// </summary>
    private readonly ILoggerFactory _loggerFactory;
    private readonly HttpClient _httpClient;
    private readonly HttpClient _httpClientWebForm;
    /// <summary>
    /// One options provider is handed to every API object, so the access clients and the web form
    /// clients are all built with the same JSON settings.
    /// </summary>
    private readonly JsonSerializerOptionsProvider _jsonOptionsProvider;
    private readonly ILogger<AccountService> _logger;

    public AccountService(
        ILoggerFactory loggerFactory,
        IHttpClientFactory httpClientFactory,
        JsonSerializerOptionsProvider jsonOptionsProvider)
    {
        _loggerFactory = loggerFactory;
        _logger = loggerFactory.CreateLogger<AccountService>();
        _jsonOptionsProvider = jsonOptionsProvider;

        // The two named clients are resolved once here and reused for every API object this
        // instance creates. Account and bank connection calls go through "zaldatec", and the hosted
        // web form calls go through "zaldatec-webform".
        _httpClient = httpClientFactory.CreateClient("zaldatec");
        _httpClientWebForm = httpClientFactory.CreateClient("zaldatec-webform");
    }

    /// <summary>
    /// Builds a new AccountsApi on each call, binding the given token through a StaticTokenProvider
    /// and reusing the shared "zaldatec" client. A new AccountsApiEvents is created each time, so
    /// no events object is shared between calls.
    /// </summary>
    private AccountsApi GetAccountsApiWithUserToken(string accessToken)
    {
        var accessTokenProvider = new StaticTokenProvider(accessToken);
        return new AccountsApi(
            _loggerFactory.CreateLogger<AccountsApi>(),
            _loggerFactory,
            _httpClient,
            _jsonOptionsProvider,
            new AccountsApiEvents(),
            accessTokenProvider);
    }

    /// <summary>
    /// Same construction as the accounts factory, also over the "zaldatec" client; only
    /// GetBankConnectionAsync uses it.
    /// </summary>
    private BankConnectionsApi GetBankConnectionsApiWithUserToken(string accessToken)
    {
        var accessTokenProvider = new StaticTokenProvider(accessToken);
        return new BankConnectionsApi(
            _loggerFactory.CreateLogger<BankConnectionsApi>(),
            _loggerFactory,
            _httpClient,
            _jsonOptionsProvider,
            new BankConnectionsApiEvents(),
            accessTokenProvider);
    }

    /// <summary>
    /// Serves the two web form operations that create something, the bank connection import and the
    /// update task.
    /// </summary>
    private io.zaldatec.web_form_20.Api.AccountInformationServicesApi GetAccountInformationServicesApiWithUserToken(string accessToken)
    {
        var accessTokenProvider = new StaticTokenProvider(accessToken);
        // This client is given the web form HTTP client, so its requests go through the
        // "zaldatec-webform" configuration.
        return new io.zaldatec.web_form_20.Api.AccountInformationServicesApi(
            _loggerFactory.CreateLogger<io.zaldatec.web_form_20.Api.AccountInformationServicesApi>(),
            _loggerFactory,
            _httpClientWebForm,
            _jsonOptionsProvider,
            new io.zaldatec.web_form_20.Api.AccountInformationServicesApiEvents(),
            accessTokenProvider);
    }

    /// <summary>
    /// Used only by GetWebFormStatusAsync; it shares the "zaldatec-webform" client with the factory
    /// above but builds a WebFormsApi.
    /// </summary>
    private io.zaldatec.web_form_20.Api.WebFormsApi GetWebFormsApiWithUserToken(string accessToken)
    {
        var accessTokenProvider = new StaticTokenProvider(accessToken);
        return new io.zaldatec.web_form_20.Api.WebFormsApi(
            _loggerFactory.CreateLogger<io.zaldatec.web_form_20.Api.WebFormsApi>(),
            _loggerFactory,
            _httpClientWebForm,
            _jsonOptionsProvider,
            new io.zaldatec.web_form_20.Api.WebFormsApiEvents(),
            accessTokenProvider);
    }

    /// <summary>
    /// Retrieves multiple accounts based on the request parameters
    /// </summary>
    public async Task<Contracts.Responses.IGetAccountsResponse> GetAccountsAsync(GetAccountsRequest request, CancellationToken token = default)
    {
        var accountsApi = GetAccountsApiWithUserToken(request.AuthToken);

        // Create parameters
        var ids = request.Ids != null ? new Option<List<long>>(request.Ids) : new Option<List<long>>();
        // Null and empty strings both count as absent here, while the lists on either side are
        // checked only for null. For example, Search = "" leaves the search unset, but Ids = an
        // empty list is still wrapped and passed as a set Option.
        var search = !string.IsNullOrEmpty(request.Search) ? new Option<string>(request.Search) : new Option<string>();
        var accountTypes = request.AccountTypes != null ? new Option<List<string>>(request.AccountTypes) : new Option<List<string>>();
        var bankConnectionIds = request.BankConnectionIds != null ? new Option<List<long>>(request.BankConnectionIds) : new Option<List<long>>();
        // Nullable values are wrapped whenever HasValue is true, so zero is still sent. For
        // example, MinBalance = 0m yields an Option holding 0, and only null yields the
        // parameterless Option.
        var minLastSuccessfulUpdate = request.MinLastSuccessfulUpdate.HasValue ?
            new Option<DateOnly>(request.MinLastSuccessfulUpdate.Value) : new Option<DateOnly>();
        var maxLastSuccessfulUpdate = request.MaxLastSuccessfulUpdate.HasValue ?
            new Option<DateOnly>(request.MaxLastSuccessfulUpdate.Value) : new Option<DateOnly>();
        var minBalance = request.MinBalance.HasValue ? new Option<decimal>(request.MinBalance.Value) : new Option<decimal>();
        var maxBalance = request.MaxBalance.HasValue ? new Option<decimal>(request.MaxBalance.Value) : new Option<decimal>();

        // The arguments are positional, so their order must match the API method's parameter list.
        // Swapping minBalance and maxBalance, for instance, would still compile but send the
        // bounds the wrong way round.
        var response = await accountsApi.GetAndSearchAllAccountsAsync(
            ids,
            search,
            accountTypes,
            bankConnectionIds,
            minLastSuccessfulUpdate,
            maxLastSuccessfulUpdate,
            minBalance,
            maxBalance,
            cancellationToken: token
        );

        // ThrowOnError runs before the payload is read, so the Success false branch below is
        // reached only when this call returns and Ok() then gives null.
        response.ThrowOnError();
        var accountsListResponse = response?.Ok();
        // The request id is read whether or not a payload came back, so the failure response still
        // carries it.
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (accountsListResponse == null)
        {
            // No ErrorMessage is set on this failure path; callers see only Success false and the
            // request id.
            return new Contracts.Responses.GetAccountsResponse(xRequestId)
            {
                Success = false
            };
        }

        return accountsListResponse.ToGetAccountsResponse(xRequestId);
    }

    /// <summary>
    /// Retrieves a specific account by ID
    /// </summary>
    public async Task<Contracts.Responses.IGetAccountResponse> GetAccountAsync(GetAccountRequest request, CancellationToken token = default)
    {
        var accountsApi = GetAccountsApiWithUserToken(request.AuthToken);

        // Either a null response or a null Ok() payload from this call ends in the Success false
        // result below.
        var response = await accountsApi.GetAccountOrDefaultAsync(
            request.AccountId,
            cancellationToken: token
        );

        // In this method ThrowOnError is called null-conditionally, so a null response skips it
        // and falls through to the failure result.
        response?.ThrowOnError();
        var accountResponse = response?.Ok();
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (accountResponse == null)
        {
            return new Contracts.Responses.GetAccountResponse(xRequestId)
            {
                Success = false
            };
        }

        return accountResponse.ToGetAccountResponse(xRequestId);
    }

    /// <summary>
    /// Updates the attributes of an existing account
    /// </summary>
    public async Task<Contracts.Responses.IEditAccountResponse> EditAccountAsync(EditAccountRequest request, CancellationToken token = default)
    {
        var accountsApi = GetAccountsApiWithUserToken(request.AuthToken);

        // Each attribute is set only when the request provides it, and an empty AccountName counts
        // as not provided, so this method cannot send an empty name. AccountType is converted by a
        // plain cast of the request's value rather than by a name lookup.
        var accountParams = new AccountParams(
            name: string.IsNullOrEmpty(request.AccountName) ? new Option<string>() : new Option<string>(request.AccountName),
            type: request.AccountType.HasValue ? new Option<AccountType?>((AccountType)request.AccountType.Value) : new Option<AccountType?>(),
            isNew: request.IsNew.HasValue ? new Option<bool?>(request.IsNew.Value) : new Option<bool?>()
        );

        var response = await accountsApi.EditAccountAsync(
            request.AccountId,
            accountParams,
            cancellationToken: token
        );

        response.ThrowOnError();
        var accountResponse = response?.Ok();
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (accountResponse == null)
        {
            return new Contracts.Responses.EditAccountResponse(xRequestId)
            {
                Success = false
            };
        }

        return accountResponse.ToEditAccountResponse(xRequestId);
    }

    /// <summary>
    /// Deletes an account
    /// </summary>
    public async Task<DeleteAccountResponse> DeleteAccountAsync(DeleteAccountRequest request, CancellationToken token = default)
    {
        var accountsApi = GetAccountsApiWithUserToken(request.AuthToken);

        var response = await accountsApi.DeleteAccountAsync(
            request.AccountId,
            cancellationToken: token
        );

        // Null-conditional as in GetAccountAsync, so a null response reaches the branch below
        // rather than failing here.
        response?.ThrowOnError();
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (response == null)
        {
            // A null response is the only case in this method that sets an ErrorMessage.
            return new DeleteAccountResponse(xRequestId)
            {
                Success = false,
                ErrorMessage = "Response is null"
            };
        }

        // With no payload to map, success is taken directly from IsOk on the response.
        return new DeleteAccountResponse(xRequestId)
        {
            Success = response.IsOk
        };
    }

    /// <summary>
    /// Deletes all accounts of all bank connections of the user
    /// </summary>
    public async Task<DeleteAllAccountsResponse> DeleteAllAccountsAsync(DeleteAllAccountsRequest request, CancellationToken token = default)
    {
        var accountsApi = GetAccountsApiWithUserToken(request.AuthToken);

        // DeleteAllAccounts has optional headers but no query parameters
        var response = await accountsApi.DeleteAllAccountsAsync(
            cancellationToken: token
        );

        // The identifier list from Ok() is what gets mapped.
        response.ThrowOnError();
        var identifierListResponse = response?.Ok();
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (identifierListResponse == null)
        {
            // A missing identifier list is reported as "No accounts found" rather than as a failed
            // call.
            return new DeleteAllAccountsResponse(xRequestId)
            {
                Success = false,
                ErrorMessage = "No accounts found"
            };
        }

        return identifierListResponse.ToDeleteAllAccountsResponse(xRequestId);
    }

    /// <summary>
    /// Retrieves multiple entities of daily balances from different accounts based on the request parameters
    /// </summary>
    public async Task<Contracts.Responses.IGetDailyBalancesResponse> GetDailyBalancesAsync(GetDailyBalancesRequest request, CancellationToken token = default)
    {
        var accountsApi = GetAccountsApiWithUserToken(request.AuthToken);

        // Create parameters
        var accountIds = request.AccountIds != null ? new Option<List<long>>(request.AccountIds) : new Option<List<long>>();
        // Dates are passed as DateOnly exactly as given; this method does not check that StartDate
        // comes before EndDate.
        var startDate = request.StartDate.HasValue ? new Option<DateOnly>(request.StartDate.Value) : new Option<DateOnly>();
        var endDate = request.EndDate.HasValue ? new Option<DateOnly>(request.EndDate.Value) : new Option<DateOnly>();
        var withProjection = request.WithProjection.HasValue ? new Option<bool>(request.WithProjection.Value) : new Option<bool>();
        // Page and PerPage are passed through unchanged whenever they have a value, zero included.
        // Order, like AccountIds, is wrapped whenever it is non-null, even if empty.
        var page = request.Page.HasValue ? new Option<int>(request.Page.Value) : new Option<int>();
        var perPage = request.PerPage.HasValue ? new Option<int>(request.PerPage.Value) : new Option<int>();
        var order = request.Order != null ? new Option<List<string>>(request.Order) : new Option<List<string>>();

        // The arguments are positional here too, so the order accountIds, startDate, endDate,
        // withProjection, page, perPage, order must stay in line with the API method.
        var response = await accountsApi.GetDailyBalancesAsync(
            accountIds,
            startDate,
            endDate,
            withProjection,
            page,
            perPage,
            order,
            cancellationToken: token
        );

        response.ThrowOnError();
        var dailyBalanceListResponse = response?.Ok();
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (dailyBalanceListResponse == null)
        {
            return new Contracts.Responses.GetDailyBalancesResponse(xRequestId)
            {
                Success = false
            };
        }

        return dailyBalanceListResponse.ToGetDailyBalancesResponse(xRequestId);
    }

    /// <summary>
    /// Creates a web form to import a bank connection (Web Form 2.0 API)
    /// </summary>
    public async Task<Contracts.Responses.IGetWebFormBankUrlResponse> CreateForBankConnectionImportAsync(Contracts.Requests.GetWebFormBankUrlRequest request, CancellationToken token = default)
    {
        // This goes through the web form client, so the request uses the "zaldatec-webform"
        // configuration rather than "zaldatec".
        var accountInformationApi = GetAccountInformationServicesApiWithUserToken(request.AuthToken);

        // Build bank import details with optional parameters
        var bankImportDetails = new io.zaldatec.web_form_20.Model.BankConnectionImportDetails(
            bank: request.Bank != null ? new Option<ImportBankDetails>(new ImportBankDetails(
                id: request.Bank.Id.HasValue ? new Option<long?>(request.Bank.Id.Value) : new Option<long?>(),
                search: string.IsNullOrEmpty(request.Bank.Search) ? new Option<string>() : new Option<string>(request.Bank.Search)
            )) : new Option<ImportBankDetails>(),
            bankConnectionName: string.IsNullOrEmpty(request.BankConnectionName) ? new Option<string>() : new Option<string>(request.BankConnectionName),
            skipBalancesDownload: request.SkipBalancesDownload.HasValue ? new Option<bool?>(request.SkipBalancesDownload.Value) : new Option<bool?>(),
            skipPositionsDownload: request.SkipPositionsDownload.HasValue ? new Option<bool?>(request.SkipPositionsDownload.Value) : new Option<bool?>(),
            loadOwnerData: request.LoadOwnerData.HasValue ? new Option<bool?>(request.LoadOwnerData.Value) : new Option<bool?>(),
            maxDaysForDownload: request.MaxDaysForDownload.HasValue ? new Option<int?>(request.MaxDaysForDownload.Value) : new Option<int?>(),
            accountTypes: request.AccountTypes != null && request.AccountTypes.Any() ? new Option<List<io.zaldatec.web_form_20.Model.WebFormAccountType>>(request.AccountTypes.Select(x => (io.zaldatec.web_form_20.Model.WebFormAccountType)x).ToList()) : new Option<List<io.zaldatec.web_form_20.Model.WebFormAccountType>>(),
            allowedInterfaces: request.AllowedInterfaces != null && request.AllowedInterfaces.Any() ? new Option<List<io.zaldatec.web_form_20.Model.AllowedInterface>>(request.AllowedInterfaces.Select(x => (io.zaldatec.web_form_20.Model.AllowedInterface)x).ToList()) : new Option<List<io.zaldatec.web_form_20.Model.AllowedInterface>>(),
            callbacks: request.Callbacks != null ? new Option<io.zaldatec.web_form_20.Model.Callbacks>(new io.zaldatec.web_form_20.Model.Callbacks(
                finalised: string.IsNullOrEmpty(request.Callbacks.Finalised) ? new Option<string>() : new Option<string>(request.Callbacks.Finalised)
            )) : new Option<io.zaldatec.web_form_20.Model.Callbacks>(),
            profileId: string.IsNullOrEmpty(request.ProfileId) ? new Option<string>() : new Option<string>(request.ProfileId),
            redirectUrl: string.IsNullOrEmpty(request.RedirectUrl) ? new Option<string>() : new Option<string>(request.RedirectUrl),
            allowTestBank: request.AllowTestBank.HasValue ? new Option<bool?>(request.AllowTestBank.Value) : new Option<bool?>()
        );

        // In the details built above, Bank and Callbacks are created only when the request object
        // is non-null, and the strings inside them are left unset when null or empty. So a Bank
        // with neither Id nor Search still sends an ImportBankDetails with both fields unset.
        // Lists count as absent when null or empty, unlike GetAccountsAsync, so AccountTypes = an
        // empty list is not sent. Enum lists are converted element by element with a plain cast.
        var response = await accountInformationApi.CreateForBankConnectionImportAsync(
            bankConnectionImportDetails: bankImportDetails,
            cancellationToken: token
        );

        response.ThrowOnError();
        // The payload is read with Created() here rather than Ok(); a null result produces the
        // failure response below.
        var webForm = response?.Created();
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (webForm == null)
        {
            return new Contracts.Responses.GetWebFormBankUrlResponse(xRequestId)
            {
                Success = false
            };
        }

        return webForm.ToGetWebFormBankUrlResponse(xRequestId);
    }

    /// <summary>
    /// Updates a bank connection (Web Form 2.0 API)
    /// </summary>
    public async Task<Contracts.Responses.ITaskResponse> CreateBankConnectionUpdateTaskAsync(Contracts.Requests.CreateBankConnectionUpdateTaskRequest request, CancellationToken token = default)
    {
        var accountInformationApi = GetAccountInformationServicesApiWithUserToken(request.AuthToken);

        // Create bank connection update task details using Web Form 2.0 API models
        var bankConnectionUpdateTaskDetails = new io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails(
            bankConnectionId: request.BankConnectionId,
            importNewAccountsMode: new Option<io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnum?>(
                request.ImportNewAccountsMode.HasValue
                    ? (io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnum)request.ImportNewAccountsMode.Value
                    : io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnum.SKIP
            ),
            accountTypes: request.AccountTypes != null && request.AccountTypes.Any()
                ? new Option<List<io.zaldatec.web_form_20.Model.WebFormAccountType>>(
                    request.AccountTypes.Select(x => (io.zaldatec.web_form_20.Model.WebFormAccountType)x).ToList())
                : new Option<List<io.zaldatec.web_form_20.Model.WebFormAccountType>>(),
            loadOwnerData: request.LoadOwnerData.HasValue
                ? new Option<bool?>(request.LoadOwnerData.Value)
                : new Option<bool?>(),
            skipBalancesDownload: request.SkipBalancesDownload.HasValue
                ? new Option<bool?>(request.SkipBalancesDownload.Value)
                : new Option<bool?>(),
            skipPositionsDownload: request.SkipPositionsDownload.HasValue
                ? new Option<bool?>(request.SkipPositionsDownload.Value)
                : new Option<bool?>(),
            allowedInterfaces: request.AllowedInterfaces != null && request.AllowedInterfaces.Any()
                ? new Option<List<io.zaldatec.web_form_20.Model.AllowedInterface>>(
                    request.AllowedInterfaces.Select(x => (io.zaldatec.web_form_20.Model.AllowedInterface)x).ToList())
                : new Option<List<io.zaldatec.web_form_20.Model.AllowedInterface>>(),
            manageSavedSettings: request.ManageSavedSettings != null && request.ManageSavedSettings.Any()
                ? new Option<List<io.zaldatec.web_form_20.Model.ManageSavedSettings>>(
                    request.ManageSavedSettings.Select(x => (io.zaldatec.web_form_20.Model.ManageSavedSettings)x).ToList())
                : new Option<List<io.zaldatec.web_form_20.Model.ManageSavedSettings>>(),
            callbacks: request.Callbacks != null ? new Option<io.zaldatec.web_form_20.Model.TaskCallbacks>(new io.zaldatec.web_form_20.Model.TaskCallbacks(
                finalised: string.IsNullOrEmpty(request.Callbacks.Finalised) ? new Option<string>() : new Option<string>(request.Callbacks.Finalised),
                webFormRequired: string.IsNullOrEmpty(request.Callbacks.WebFormRequired) ? new Option<string>() : new Option<string>(request.Callbacks.WebFormRequired)
            )) : new Option<io.zaldatec.web_form_20.Model.TaskCallbacks>(),
            userMetadata: request.UserMetadata != null ? new Option<io.zaldatec.web_form_20.Model.UserMetadata>(new io.zaldatec.web_form_20.Model.UserMetadata(
                ipAddress: request.UserMetadata.IpAddress ?? string.Empty,
                deviceOs: request.UserMetadata.DeviceOs ?? string.Empty,
                userAgent: request.UserMetadata.UserAgent ?? string.Empty
            )) : new Option<io.zaldatec.web_form_20.Model.UserMetadata>(),
            profileId: string.IsNullOrEmpty(request.ProfileId) ? new Option<string>() : new Option<string>(request.ProfileId),
            redirectUrl: string.IsNullOrEmpty(request.RedirectUrl) ? new Option<string>() : new Option<string>(request.RedirectUrl)
        );

        // In the details above, ImportNewAccountsMode is always sent: when the request omits it,
        // SKIP is used, so leaving it out is not the same as leaving it unset. UserMetadata, when
        // present, sends its null fields as empty strings rather than leaving them out; for
        // example, a null DeviceOs becomes "". ManageSavedSettings, like the other lists, is left
        // out when null or empty.
        var response = await accountInformationApi.CreateBankConnectionUpdateTaskAsync(
            bankConnectionUpdateTaskDetails: bankConnectionUpdateTaskDetails,
            cancellationToken: token
        );

        response.ThrowOnError();
        // As with the import, the task is read through Created() rather than Ok().
        var taskResult = response?.Created();

        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (taskResult == null)
        {
            return new Contracts.Responses.TaskResponse(xRequestId)
            {
                Success = false
            };
        }

        return taskResult.ToTaskResponse(xRequestId);
    }

    /// <summary>
    /// Checks the status of a web form by retrieving the current web form details
    /// </summary>
    public async Task<Contracts.Responses.IGetWebFormBankUrlResponse> GetWebFormStatusAsync(Contracts.Requests.GetWebFormStatusRequest request, CancellationToken token = default)
    {
        // Use the correct WebFormsApi for Web Form 2.0 API
        var webFormsApi = GetWebFormsApiWithUserToken(request.AuthToken);
        // The lookup is by WebFormId alone; the token from the request selects the user.
        var response = await webFormsApi.GetWebFormAsync(
            id: request.WebFormId,
            cancellationToken: token
        );

        response.ThrowOnError();
        // Ok() is used here, where the creation method uses Created().
        var webForm = response?.Ok();
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (webForm == null)
        {
            return new Contracts.Responses.GetWebFormBankUrlResponse(xRequestId)
            {
                Success = false
            };
        }

        // The status result is mapped to the same contract type and by the same mapper as
        // CreateForBankConnectionImportAsync, so creating and checking a web form return one
        // response shape.
        return webForm.ToGetWebFormBankUrlResponse(xRequestId);
    }

    /// <summary>
    /// Retrieves a specific bank connection by ID
    /// </summary>
    public async Task<Contracts.Responses.IGetBankConnectionResponse> GetBankConnectionAsync(Contracts.Requests.GetBankConnectionRequest request, CancellationToken token = default)
    {
        // Bank connection reads use the access API client over the "zaldatec" HTTP client.
        var bankConnectionsApi = GetBankConnectionsApiWithUserToken(request.AuthToken);

        var response = await bankConnectionsApi.GetBankConnectionAsync(
            request.BankConnectionId,
            cancellationToken: token
        );

        response.ThrowOnError();
        // As in the other reads, a null Ok() payload after ThrowOnError returns leads to the
        // Success false response below.
        var bankConnectionResponse = response?.Ok();
        var xRequestId = response?.GetXRequestId();

        // Convert API response to contract response
        if (bankConnectionResponse == null)
        {
            return new Contracts.Responses.GetBankConnectionResponse(xRequestId)
            {
                Success = false
            };
        }

        return bankConnectionResponse.ToGetBankConnectionResponse(xRequestId);
    }
}
