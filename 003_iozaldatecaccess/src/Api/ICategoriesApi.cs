/*
 * Declares the asynchronous contract for categories: creating, editing, deleting one or all,
 * fetching one, searching, training categorization and querying cash flows. Each operation is an
 * Async and OrDefaultAsync pair with identical parameters and response type. The delete and edit
 * calls take xHTTPMethodOverride, while create and train do not. No method here takes the pSU
 * strings that the account and bank connection deletes use.
 */
namespace io.zaldatec.access.Api;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using io.zaldatec.common.Api;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;
using io.zaldatec.common.Client;

public interface ICategoriesApi : IApi
{
    /// <summary>
    /// Exposes a CategoriesApiEvents object, the only property this interface adds.
    /// </summary>
    CategoriesApiEvents Events { get; }

    /// <summary>
    /// Creation takes CategoryParams while editing takes EditCategoryParams, so the two bodies are
    /// separate types.
    /// </summary>
    Task<ICreateCategoryApiResponse> CreateCategoryAsync(CategoryParams categoryParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<ICreateCategoryApiResponse> CreateCategoryOrDefaultAsync(CategoryParams categoryParams, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Has no filter at all, only xHTTPMethodOverride and xRequestId.
    /// </summary>
    Task<IDeleteAllCategoriesApiResponse> DeleteAllCategoriesAsync(Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteAllCategoriesApiResponse> DeleteAllCategoriesOrDefaultAsync(Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteCategoryApiResponse> DeleteCategoryAsync(long id, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IDeleteCategoryApiResponse> DeleteCategoryOrDefaultAsync(long id, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IEditCategoryApiResponse> EditCategoryAsync(long id, EditCategoryParams editCategoryParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IEditCategoryApiResponse> EditCategoryOrDefaultAsync(long id, EditCategoryParams editCategoryParams, Option<string?> xHTTPMethodOverride = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// isCustom is an optional bool filter beside ids and search, followed by the same page,
    /// perPage and order shape as the bank searches.
    /// </summary>
    Task<IGetAndSearchAllCategoriesApiResponse> GetAndSearchAllCategoriesAsync(Option<List<long>?> ids = default, Option<string?> search = default, Option<bool> isCustom = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetAndSearchAllCategoriesApiResponse> GetAndSearchAllCategoriesOrDefaultAsync(Option<List<long>?> ids = default, Option<string?> search = default, Option<bool> isCustom = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Cash flows are queried through this category client. Two separate booking-date ranges exist,
    /// one by bank and one by Zaldatec, and must not be mixed up. Each min/max pair is independent
    /// and optional, and includeSubCashFlows is an optional flag.
    /// </summary>
    Task<IGetCashFlowsApiResponse> GetCashFlowsAsync(Option<string?> search = default, Option<string?> counterpart = default, Option<string?> purpose = default, Option<string?> currency = default, Option<List<long>?> accountIds = default, Option<DateOnly> minBankBookingDate = default, Option<DateOnly> maxBankBookingDate = default, Option<DateOnly> minZaldatecBookingDate = default, Option<DateOnly> maxZaldatecBookingDate = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<string?> direction = default, Option<List<long>?> labelIds = default, Option<List<long>?> categoryIds = default, Option<bool> isNew = default, Option<DateOnly> minImportDate = default, Option<DateOnly> maxImportDate = default, Option<bool> includeSubCashFlows = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes the same twenty optional arguments, in the same order, as GetCashFlowsAsync.
    /// minImportDate and maxImportDate form a third date range beside the two booking-date ranges.
    /// direction is a plain string and isNew a bool. There is order but no page or perPage. With
    /// this many slots, named arguments keep a value from landing in the wrong bound.
    /// </summary>
    Task<IGetCashFlowsApiResponse> GetCashFlowsOrDefaultAsync(Option<string?> search = default, Option<string?> counterpart = default, Option<string?> purpose = default, Option<string?> currency = default, Option<List<long>?> accountIds = default, Option<DateOnly> minBankBookingDate = default, Option<DateOnly> maxBankBookingDate = default, Option<DateOnly> minZaldatecBookingDate = default, Option<DateOnly> maxZaldatecBookingDate = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<string?> direction = default, Option<List<long>?> labelIds = default, Option<List<long>?> categoryIds = default, Option<bool> isNew = default, Option<DateOnly> minImportDate = default, Option<DateOnly> maxImportDate = default, Option<bool> includeSubCashFlows = default, Option<List<string>?> order = default, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Fetches by a required long id; xRequestId is the only optional string.
    /// </summary>
    Task<IGetCategoryApiResponse> GetCategoryAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<IGetCategoryApiResponse> GetCategoryOrDefaultAsync(long id, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Takes a required TrainCategorizationData object and, like create, no xHTTPMethodOverride.
    /// </summary>
    Task<ITrainCategorizationApiResponse> TrainCategorizationAsync(TrainCategorizationData trainCategorizationData, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
    Task<ITrainCategorizationApiResponse> TrainCategorizationOrDefaultAsync(TrainCategorizationData trainCategorizationData, Option<string?> xRequestId = default, CancellationToken cancellationToken = default);
}
