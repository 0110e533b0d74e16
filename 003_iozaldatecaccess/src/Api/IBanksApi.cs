/*
 * Declares lookups for banks and bank groups: searching groups, searching banks and fetching one
 * bank by id. Each is an Async and OrDefaultAsync pair with identical signatures. Both searches
 * take page and perPage ints and an order list of strings ahead of xRequestId.
 */
namespace io.zaldatec.access.Api;

using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using io.zaldatec.common.Api;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

public interface IBanksApi : IApi
{
    BanksApiEvents Events { get; }

    /// <summary>
    /// The test-bank flag is named testBanks here but isTestBank on the bank search, so named
    /// arguments must use each spelling as declared.
    /// </summary>
    Task<IGetAndSearchAllBankGroupsApiResponse> GetAndSearchAllBankGroupsAsync(Option<List<long>?> ids = default, Option<List<string>?> location = default, Option<bool> testBanks = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetAndSearchAllBankGroupsApiResponse> GetAndSearchAllBankGroupsOrDefaultAsync(Option<List<long>?> ids = default, Option<List<string>?> location = default, Option<bool> testBanks = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Seven filters precede page, perPage, order and xRequestId, all of them optional. A
    /// positional call can easily put a value in the wrong filter, so named arguments are safer.
    /// </summary>
    Task<IGetAndSearchAllBanksApiResponse> GetAndSearchAllBanksAsync(Option<List<long>?> ids = default, Option<string?> search = default, Option<List<string>?> supportedBankingInterfaces = default, Option<List<string>?> location = default, Option<List<long>?> tppAuthenticationGroupIds = default, Option<List<long>?> bankGroupIds = default, Option<bool> isTestBank = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetAndSearchAllBanksApiResponse> GetAndSearchAllBanksOrDefaultAsync(Option<List<long>?> ids = default, Option<string?> search = default, Option<List<string>?> supportedBankingInterfaces = default, Option<List<string>?> location = default, Option<List<long>?> tppAuthenticationGroupIds = default, Option<List<long>?> bankGroupIds = default, Option<bool> isTestBank = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Fetches by a required long id; xRequestId is the only optional string.
    /// </summary>
    Task<IGetBankApiResponse> GetBankAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetBankApiResponse> GetBankOrDefaultAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
}
