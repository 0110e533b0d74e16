using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Mime;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using io.zaldatec.common.Api;
using io.zaldatec.common.Client;
//using io.zaldatec.common.Converters;
using io.zaldatec.access.Client;
using io.zaldatec.access.Model;

namespace io.zaldatec.access.Api;

/// <summary>
/// Categories
/// </summary>
public interface ICategoriesApi : IApi
{
    /// <summary>
    /// Events triggered by the Api
    /// </summary>
    CategoriesApiEvents Events { get; }

    /// <summary>
    /// Logger events
    /// </summary>
    ILogger<CategoriesApi> Logger { get; }

    /// <summary>
    /// An <see cref="ILoggerFactory"/> instance
    /// </summary>
    ILoggerFactory LoggerFactory { get; }

    /// <summary>
    /// A token provider that provides the oauth token based on the context.
    /// </summary>
    TokenProvider<OAuthToken> OauthTokenProvider { get; }

    /// <summary>
    /// Create a category
    /// </summary>
    /// <remarks>
    /// Create a category for the user. A categoryTree must be provided because every category needs to be part of a categoryTree.
    /// </remarks>
    /// <param name="categoryParams"></param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of <see cref="ICreateCategoryApiResponse"/></returns>
    Task<ICreateCategoryApiResponse?> CreateCategoryOrDefaultAsync(CategoryParams categoryParams, Option<string> xRequestId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Create a category
    /// </summary>
    /// <remarks>
    /// Create a category for the user. A categoryTree must be provided because every category needs to be part of a categoryTree.
    /// </remarks>
    /// <param name="categoryParams"></param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <returns>Task of <see cref="ICreateCategoryApiResponse"/></returns>
    Task<ICreateCategoryApiResponse> CreateCategoryAsync(CategoryParams categoryParams, Option<string> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Delete all categories
    /// </summary>
    /// <remarks>
    /// Delete all categories. The deleted categories will be moved to the fallback categories
    /// </remarks>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of <see cref="IDeleteAllCategoriesApiResponse"/></returns>
    Task<IDeleteAllCategoriesApiResponse?> DeleteAllCategoriesOrDefaultAsync(Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Delete all categories
    /// </summary>
    /// <remarks>
    /// Delete all categories. The deleted categories will be moved to the fallback categories
    /// </remarks>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <returns>Task of <see cref="IDeleteAllCategoriesApiResponse"/></returns>
    Task<IDeleteAllCategoriesApiResponse> DeleteAllCategoriesAsync(Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Delete a category
    /// </summary>
    /// <remarks>
    /// Note that the only categories which can be deleted are those which were created by this user, i.e. which have the attribute isCustom set to true.
    /// For all categories which were part of the official zaldaTec categorization (isCustom = false), this parameter will be ignored.
    /// In case that the given category has subcategories or cash flows, they will be moved to a temporary fallback category.
    /// Introduction to this topic: https://docs.zaldatec.io/#categorization-service
    /// </remarks>
    /// <param name="id">The id of the cached category to be deletedCache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of <see cref="IDeleteCategoryApiResponse"/></returns>
    Task<IDeleteCategoryApiResponse?> DeleteCategoryOrDefaultAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Delete a category
    /// </summary>
    /// <remarks>
    /// Note that the only categories which can be deleted are those which were created by this user, i.e. which have the attribute isCustom set to true.
    /// For all categories which were part of the official zaldaTec categorization (isCustom = false), this parameter will be ignored.
    /// In case that the given category has subcategories or cash flows, they will be moved to a temporary fallback category.
    /// Introduction to this topic: https://docs.zaldatec.io/#categorization-service
    /// </remarks>
    /// <param name="id">The id of the cached category to be deletedCache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <returns>Task of <see cref="IDeleteCategoryApiResponse"/></returns>
    Task<IDeleteCategoryApiResponse> DeleteCategoryAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Edit a category
    /// </summary>
    /// <remarks>
    /// Edit a category. Note that this operation's request body is optional, but it must be sent as empty JSON object when you don't want to provide actual parameters, but only the HTTP-method-override header. The HTTP-method-override header is required for some API clients which don't provide a default HTTP-Body for the PATCH HTTP-verb, so the desired body of an operation could get lost.
    /// </remarks>
    /// <param name="id">The id of the cached category to be edited.Cache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="editCategoryParams"></param>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of <see cref="IEditCategoryApiResponse"/></returns>
    Task<IEditCategoryApiResponse?> EditCategoryOrDefaultAsync(long id, EditCategoryParams editCategoryParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Edit a category
    /// </summary>
    /// <remarks>
    /// Edit a category. Note that this operation&#x27;s request body is optional, but it must be sent as empty JSON object when you don&#x27;t want to provide actual parameters, but only the HTTP-method-override header. The HTTP-method-override header is required for some API clients which don&#x27;t provide a default HTTP-Body for the PATCH HTTP-verb, so the desired body of an operation could get lost.
    /// </remarks>
    /// <param name="id">The id of the cached category to be edited.Cache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="editCategoryParams"></param>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the &quot;X-Request-Id&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <returns>Task of <see cref="IEditCategoryApiResponse"/></returns>
    Task<IEditCategoryApiResponse> EditCategoryAsync(long id, EditCategoryParams editCategoryParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Get all(filtered &amp; sorted) categories
    /// </summary>
    /// <remarks>
    /// Get all categories, filtered via the parameters.
    /// </remarks>
    /// <param name="ids">Filter by cache-ids of categories (optional)</param>
    /// <param name="search">If set, all categories will be searched for the given string. Search is done case-insensitively and using wildcards (for instance, searching for \&quot;o\&quot; will give you all categories that contain an \&quot;o\&quot;). (optional)</param>
    /// <param name="isCustom">Filter by whether or not the given category is user-defined. If this is \&quot;true\&quot;, then only categories that were created by this user are returned. If this is \&quot;false\&quot;, then only default categories (from the standard zaldaTec categorization) are returned. (optional)</param>
    /// <param name="page">result page to fetch - counting starts with 1! (optional)</param>
    /// <param name="perPage">number of entries per result page (optional)</param>
    /// <param name="order">List of Strings representing the ordering of results for this resource, starting at the main sorting criterion.Sort by labelName if no criteria are provided for sorting the categories. Note that when you want to sort the categories by labelName and also by other criteria, then you need to place the labelName criteria at the end of the order list.Each sorting criterion is composed of a property name plus a sign(+ / -) indicating the sort direction. The \&quot;+\&quot; sign can be omitted and means ascending sort direction. The permitted sort directions are \&quot;+\&quot; and \&quot;-\&quot;.Valid properties for sorting are: id, isCustom, labelName.The chosen sort properties must guarantee a unique ordering over all requested resource representations.If the list does not include the id property then it will be appended as the last sort property, using the same sort direction as the last sorting criterion.For example, 1) labelName, isCustom+ order categories by labelName, then by isCustom \&quot;ascending\&quot;(ordered by id+ since it wasn&#x27;t part of the quesy params) 2) isCustom+,labelName order categories by isCustom \&quot;ascending\&quot; and then by labelName(ordered by id+ since it wasn&#x27;t part of the quesy params) (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \&quot;X-Request-Id\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of <see cref="IGetAndSearchAllCategoriesApiResponse"/></returns>
    Task<IGetAndSearchAllCategoriesApiResponse?> GetAndSearchAllCategoriesOrDefaultAsync(Option<List<long>> ids = default, Option<string> search = default, Option<bool> isCustom = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get all(filtered &amp; sorted) categories
    /// </summary>
    /// <remarks>
    /// Get all categories, filtered via the parameters.
    /// </remarks>
    /// <param name="ids">Filter by cache-ids of categories (optional)</param>
    /// <param name="search">If set, all categories will be searched for the given string. Search is done case-insensitively and using wildcards (for instance, searching for \\&quot;o\\&quot; will give you all categories that contain an \\&quot;o\\&quot;). (optional)</param>
    /// <param name="isCustom">Filter by whether or not the given category is user-defined. If this is \\&quot;true\\&quot;, then only categories that were created by this user are returned. If this is \\&quot;false\\&quot;, then only default categories (from the standard zaldaTec categorization) are returned. (optional)</param>
    /// <param name="page">result page to fetch - counting starts with 1! (optional)</param>
    /// <param name="perPage">number of entries per result page (optional)</param>
    /// <param name="order">List of Strings representing the ordering of results for this resource, starting at the main sorting criterion.Sort by labelName if no criteria are provided for sorting the categories. Note that when you want to sort the categories by labelName and also by other criteria, then you need to place the labelName criteria at the end of the order list.Each sorting criterion is composed of a property name plus a sign(+ / -) indicating the sort direction. The \\&quot;+\\&quot; sign can be omitted and means ascending sort direction. The permitted sort directions are \\&quot;+\\&quot; and \\&quot;-\\&quot;.Valid properties for sorting are: id, isCustom, labelName.The chosen sort properties must guarantee a unique ordering over all requested resource representations.If the list does not include the id property then it will be appended as the last sort property, using the same sort direction as the last sorting criterion.For example, 1) labelName, isCustom+ order categories by labelName, then by isCustom \\&quot;ascending\\&quot;(ordered by id+ since it wasn&#x27;t part of the quesy params) 2) isCustom+,labelName order categories by isCustom \\&quot;ascending\\&quot; and then by labelName(ordered by id+ since it wasn&#x27;t part of the quesy params) (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \\&quot;X-Request-Id\\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <returns>Task of <see cref="IGetAndSearchAllCategoriesApiResponse"/></returns>
    Task<IGetAndSearchAllCategoriesApiResponse> GetAndSearchAllCategoriesAsync(Option<List<long>> ids = default, Option<string> search = default, Option<bool> isCustom = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Get cash flows
    /// </summary>
    /// <remarks>
    /// Get all cash flows with category assignments, filtered via the parameters.
    /// </remarks>
    /// <param name="search">If set, all cash flows will be searched for the given string. Search is done case-insensitively and using wildcards. By default the search happens on counterpart and purpose. (optional)</param>
    /// <param name="counterpart">If set, only cash flows with a counterpart matching the given string (case-insensitive, wildcards allowed) will be retrieved.This is an alternative to the \&quot;search\&quot; parameter; it only searches the\&quot;counterpart\&quot; property of a cash flow. (optional)</param>
    /// <param name="purpose">If set, only cash flows with a purpose matching the given string (case-insensitive, wildcards allowed) will be retrieved.This is an alternative to the \&quot;search\&quot; parameter; it only searches the \&quot;purpose\&quot; property of a cash flow. (optional)</param>
    /// <param name="currency">If set, only cash flows with the given currency (ISO 4217 currency code) will be retrieved (e.g. \&quot;EUR\&quot;). (optional)</param>
    /// <param name="accountIds">Return cash flows for these internal account ids (optional)</param>
    /// <param name="minBankBookingDate">Only cash flows with a bank booking date after the given date (e.g. \&quot;2012-04-23\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="maxBankBookingDate">Only cash flows with a bank booking date before the given date (e.g. \&quot;2012-04-23\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="minZaldatecBookingDate">only cash flows with a zaldaTec booking date after the given date (e.g. \&quot;2012-04-23\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="maxZaldatecBookingDate">only cash flows with a zaldaTec booking date before the given date (e.g. \&quot;2012-04-23\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="minAmount">Only cash flows with this amount (e.g. \&quot;-100.55\&quot;) or above it will be retrieved. (optional)</param>
    /// <param name="maxAmount">Only cash flows with this amount (e.g. \&quot;-100.55\&quot;) or below it will be retrieved. (optional)</param>
    /// <param name="direction">Choose from whose perspective you wish to see the data. Delivers only cash flows with the specified direction (optional)</param>
    /// <param name="labelIds">Only cashFlows with one of these labels will be retrieved. Its plus or operator.If it&#x27;s need to be combined with and then just add parameter multiple times (optional)</param>
    /// <param name="categoryIds">Return cash flows for these category ids (optional)</param>
    /// <param name="isNew">Filter for new unseen cash flows (optional)</param>
    /// <param name="minImportDate">Minimum import Date for cash flows (optional)</param>
    /// <param name="maxImportDate">Maximum import Date for cash flows (optional)</param>
    /// <param name="includeSubCashFlows">If set to true, sub cash flows will be included (optional)</param>
    /// <param name="order">List of Strings representing the ordering of results for this resource, starting at the main sorting criterion.Sort by bankBookingDate if no criteria are provided for sorting the retrieved cash flows. Note that when you want to sort the cash flows by bankBookingDate and also by other criteria, then you need to place the bankBookingDate criteria at the end of the order list.Each sorting criterion is composed of a property name plus a sign(+ / -) indicating the sort direction. The \&quot;+\&quot; sign can be omitted and means ascending sort direction. The permitted sort directions are \&quot;+\&quot; and \&quot;-\&quot;.Valid properties for sorting are: accountId, id, bankBookingDate, zaldatecBookingDate, importDate, label.id, category.id, zaldatecCategoryId, counterpart, purpose, valueDate, amount. The chosen sort properties must guarantee a unique ordering over all requested resource representations.If the list does not include the id property then it will be appended as the last sort property, using the same sort direction as the last sorting criterion.For example, 1) bankBookingDate, category.id+, valueDate order cashFlows by bankBookingDate, then by category.id, and finally by valueDate(ordered by id+ since it wasn&#x27;t part of the quesy params) 2) category.id+,valueDate, bankBookingDate order cashFlows by category.id, then by valueDate and finally by bankBookingDate(ordered by id+ since it wasn&#x27;t part of the quesy params) (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \&quot;X-Request-Id\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of <see cref="IGetCashFlowsApiResponse"/></returns>
    Task<IGetCashFlowsApiResponse?> GetCashFlowsOrDefaultAsync(Option<string> search = default, Option<string> counterpart = default, Option<string> purpose = default, Option<string> currency = default, Option<List<long>> accountIds = default, Option<DateOnly> minBankBookingDate = default, Option<DateOnly> maxBankBookingDate = default, Option<DateOnly> minZaldatecBookingDate = default, Option<DateOnly> maxZaldatecBookingDate = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<string> direction = default, Option<List<long>> labelIds = default, Option<List<long>> categoryIds = default, Option<bool> isNew = default, Option<DateOnly> minImportDate = default, Option<DateOnly> maxImportDate = default, Option<bool> includeSubCashFlows = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get cash flows
    /// </summary>
    /// <remarks>
    /// Get all cash flows with category assignments, filtered via the parameters.
    /// </remarks>
    /// <param name="search">If set, all cash flows will be searched for the given string. Search is done case-insensitively and using wildcards. By default the search happens on counterpart and purpose. (optional)</param>
    /// <param name="counterpart">If set, only cash flows with a counterpart matching the given string (case-insensitive, wildcards allowed) will be retrieved.This is an alternative to the \\&quot;search\\&quot; parameter; it only searches the\\&quot;counterpart\\&quot; property of a cash flow. (optional)</param>
    /// <param name="purpose">If set, only cash flows with a purpose matching the given string (case-insensitive, wildcards allowed) will be retrieved.This is an alternative to the \\&quot;search\\&quot; parameter; it only searches the \\&quot;purpose\\&quot; property of a cash flow. (optional)</param>
    /// <param name="currency">If set, only cash flows with the given currency (ISO 4217 currency code) will be retrieved (e.g. \\&quot;EUR\\&quot;). (optional)</param>
    /// <param name="accountIds">Return cash flows for these internal account ids (optional)</param>
    /// <param name="minBankBookingDate">Only cash flows with a bank booking date after the given date (e.g. \\&quot;2012-04-23\\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="maxBankBookingDate">Only cash flows with a bank booking date before the given date (e.g. \\&quot;2012-04-23\\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="minZaldatecBookingDate">only cash flows with a zaldaTec booking date after the given date (e.g. \\&quot;2012-04-23\\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="maxZaldatecBookingDate">only cash flows with a zaldaTec booking date before the given date (e.g. \\&quot;2012-04-23\\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="minAmount">Only cash flows with this amount (e.g. \\&quot;-100.55\\&quot;) or above it will be retrieved. (optional)</param>
    /// <param name="maxAmount">Only cash flows with this amount (e.g. \\&quot;-100.55\\&quot;) or below it will be retrieved. (optional)</param>
    /// <param name="direction">Choose from whose perspective you wish to see the data. Delivers only cash flows with the specified direction (optional)</param>
    /// <param name="labelIds">Only cashFlows with one of these labels will be retrieved. Its plus or operator.If it&#x27;s need to be combined with and then just add parameter multiple times (optional)</param>
    /// <param name="categoryIds">Return cash flows for these category ids (optional)</param>
    /// <param name="isNew">Filter for new unseen cash flows (optional)</param>
    /// <param name="minImportDate">Minimum import Date for cash flows (optional)</param>
    /// <param name="maxImportDate">Maximum import Date for cash flows (optional)</param>
    /// <param name="includeSubCashFlows">If set to true, sub cash flows will be included (optional)</param>
    /// <param name="order">List of Strings representing the ordering of results for this resource, starting at the main sorting criterion.Sort by bankBookingDate if no criteria are provided for sorting the retrieved cash flows. Note that when you want to sort the cash flows by bankBookingDate and also by other criteria, then you need to place the bankBookingDate criteria at the end of the order list.Each sorting criterion is composed of a property name plus a sign(+ / -) indicating the sort direction. The \\&quot;+\\&quot; sign can be omitted and means ascending sort direction. The permitted sort directions are \\&quot;+\\&quot; and \\&quot;-\\&quot;.Valid properties for sorting are: accountId, id, bankBookingDate, zaldatecBookingDate, importDate, label.id, category.id, zaldatecCategoryId, counterpart, purpose, valueDate, amount. The chosen sort properties must guarantee a unique ordering over all requested resource representations.If the list does not include the id property then it will be appended as the last sort property, using the same sort direction as the last sorting criterion.For example, 1) bankBookingDate, category.id+, valueDate order cashFlows by bankBookingDate, then by category.id, and finally by valueDate(ordered by id+ since it wasn&#x27;t part of the quesy params) 2) category.id+,valueDate, bankBookingDate order cashFlows by category.id, then by valueDate and finally by bankBookingDate(ordered by id+ since it wasn&#x27;t part of the quesy params) (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \\&quot;X-Request-Id\\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <returns>Task of <see cref="IGetCashFlowsApiResponse"/></returns>
    Task<IGetCashFlowsApiResponse> GetCashFlowsAsync(Option<string> search = default, Option<string> counterpart = default, Option<string> purpose = default, Option<string> currency = default, Option<List<long>> accountIds = default, Option<DateOnly> minBankBookingDate = default, Option<DateOnly> maxBankBookingDate = default, Option<DateOnly> minZaldatecBookingDate = default, Option<DateOnly> maxZaldatecBookingDate = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<string> direction = default, Option<List<long>> labelIds = default, Option<List<long>> categoryIds = default, Option<bool> isNew = default, Option<DateOnly> minImportDate = default, Option<DateOnly> maxImportDate = default, Option<bool> includeSubCashFlows = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// Get a category
    /// </summary>
    /// <remarks>
    /// <br />This returns one category from the cache.<br />Introduction to the topic of caching: https://docs.zaldatec.io/#caching<br />
    /// </remarks>
    /// <param name="id">The id of the cached category to be retrieved. Cache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \&quot;X-Request-Id\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of <see cref="IGetCategoryApiResponse"/></returns>
    Task<IGetCategoryApiResponse?> GetCategoryOrDefaultAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// Get a category
    /// </summary>
    /// <remarks>
    /// &lt;br /&gt;This returns one category from the cache.&lt;br /&gt;Introduction to the topic of caching: https://docs.zaldatec.io/#caching&lt;br /&gt;
    /// </remarks>
    /// <param name="id">The id of the cached category to be retrieved. Cache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \&quot;X-Request-Id\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <returns>Task of <see cref="IGetCategoryApiResponse"/></returns>
    Task<IGetCategoryApiResponse> GetCategoryAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default);
    /// <summary>
    /// trainCategorization
    /// </summary>
    /// <param name="trainCategorizationData"></param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the &quot;X-Request-Id&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of <see cref="ITrainCategorizationApiResponse"/></returns>
    Task<ITrainCategorizationApiResponse?> TrainCategorizationOrDefaultAsync(TrainCategorizationData trainCategorizationData, Option<string> xRequestId = default, CancellationToken cancellationToken = default);

    /// <summary>
    /// trainCategorization
    /// </summary>
    /// <param name="trainCategorizationData"></param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the &quot;X-Request-Id&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <returns>Task of <see cref="ITrainCategorizationApiResponse"/></returns>
    Task<ITrainCategorizationApiResponse> TrainCategorizationAsync(TrainCategorizationData trainCategorizationData, Option<string> xRequestId = default, CancellationToken cancellationToken = default);
}

/// <summary>
/// Categories
/// </summary>
public sealed class CategoriesApi : ICategoriesApi
{
    private JsonSerializerOptions _jsonSerializerOptions;
    /// <summary>
    /// An <see cref="ILoggerFactory"/> instance
    /// </summary>
    public ILoggerFactory LoggerFactory { get; }

    /// <summary>
    /// Logger events
    /// </summary>
    public ILogger<CategoriesApi> Logger { get; }

    /// <summary>
    /// The <see cref="HttpClient"/>
    /// </summary>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// Events triggered by the Api
    /// </summary>
    public CategoriesApiEvents Events { get; }

    /// <summary>
    /// A token provider that provides the oauth token based on the context.
    /// </summary>
    public TokenProvider<OAuthToken> OauthTokenProvider { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CategoriesApi"/> class.
    /// Categories
    /// </summary>
    /// <param name="logger">Logger</param>
    /// <param name="loggerFactory">An instance of <see cref="ILoggerFactory"/></param>
    /// <param name="httpClient">An instance of HttpClient</param>
    /// <param name="jsonSerializerOptionsProvider">An instance of <see cref="JsonSerializerOptionsProvider"/>.</param>
    /// <param name="categoriesApiEvents">Events created by the zaldatec Api</param>
    /// <param name="oauthTokenProvider">Token Provider</param> 
    public CategoriesApi(ILogger<CategoriesApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, CategoriesApiEvents categoriesApiEvents, TokenProvider<OAuthToken> oauthTokenProvider)
    {
        // The options object is shared by every request body and every response parser created by
        // this instance.
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        LoggerFactory = loggerFactory;
        // The logger passed to the constructor is not stored. A new one is created from the
        // factory, so both come from the same factory configuration.
        Logger = loggerFactory.CreateLogger<CategoriesApi>();
        HttpClient = httpClient;
        Events = categoriesApiEvents;
        OauthTokenProvider = oauthTokenProvider;
    }
    /// <summary>
    /// Validate the input parameters before calling CreateCategoryAsync
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateCreateCategory(CategoryParams categoryParams, Option<string> xRequestId)
    {
        // A null body is rejected before any network work, because a request without it could not
        // be serialized meaningfully.
        if(categoryParams == null)
            throw new ArgumentNullException(nameof(categoryParams));
        // An Option that is not set is ignored. Only one that is explicitly set to null is
        // rejected, since its header value would be missing.
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));

    }

    /// <summary>
    /// Logs the server response
    /// </summary>
    private void AfterCreateCategoryDefaultImplementation(ICreateCategoryApiResponse apiResponseLocalVar, CategoryParams categoryParams, Option<string> xRequestId)
    {
        // The first value is the elapsed time in seconds, measured from just before sending until
        // the download time recorded by the response.
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the error thrown by the server
    /// </summary>
    private void OnErrorCreateCategoryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, CategoryParams categoryParams, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Create a category
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="categoryParams"></param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Category</returns>
    public async Task<ICreateCategoryApiResponse?> CreateCategoryOrDefaultAsync(CategoryParams categoryParams, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // Every exception is swallowed here, including validation errors and cancellation, so a
        // null result gives no reason for the failure. The logging and error event in the inner
        // method still run first.
        try
        {
            return await CreateCategoryAsync(categoryParams, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Create a category Create a category for the user. A categoryTree must be provided because every category needs to be part of a categoryTree.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="categoryParams"></param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Category</returns>
    public async Task<ICreateCategoryApiResponse> CreateCategoryAsync(CategoryParams categoryParams, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This is declared outside the try so the catch block can report the path reached so far.
        // If the failure happens before Path is assigned, the reported path is UriBuilder's
        // default "/".
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        // Validation runs inside the try, so an ArgumentNullException is also logged and raised as
        // an error event before it is rethrown.
        try
        { 
            // Unset options are skipped. An option that is set but holds null is rejected here,
            // before any token is fetched or any request is sent.
            ValidateCreateCategory(categoryParams, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // HttpClient.BaseAddress must be configured. If it is null, this line throws, and
                // the exception goes through the error logging and event below. Only scheme, host
                // and port are taken from it, so any path on the base address is replaced by the
                // fixed API path.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/categories";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!)); // header parameter

                // If the body object is a Stream, it is sent as raw bytes without serialization.
                // Any other object is serialized to JSON with the shared serializer options.
                httpRequestMessageLocalVar.Content = (((object)categoryParams) is System.IO.Stream contentStream) ? (HttpContent)new StreamContent(contentStream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(categoryParams, _jsonSerializerOptions));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // A token is fetched twice and both are kept in the list. This means a 429
                // response starts rate limiting on every token used for this request, not just the
                // last one.
                OAuthToken tokenLocalVar1 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                // This token is added to the same list as the first, so both are rate limited if
                // the server answers 429.
                OAuthToken tokenLocalVar2 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                // The Content-Type header can only be set on existing content, so it is skipped
                // when there is no body.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                // The timestamp is taken immediately before sending. The logged duration,
                // DownloadedAt minus RequestedAt, therefore covers the network call and the
                // reading of the body.
                DateTime requestedAtLocalVar = DateTime.UtcNow;

                // Both the response and the request are disposed when these blocks end. The
                // returned response object therefore depends on the string read below, not on the
                // live stream.
                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    // The whole body is read into a string while the response is still open. All
                    // later parsing works from this copy.
                    string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    CreateCategoryApiResponse apiResponseLocalVar = new CreateCategoryApiResponse(LoggerFactory.CreateLogger<CreateCategoryApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/categories", requestedAtLocalVar, _jsonSerializerOptions);

                    // Logging and the event run for every status code, including error codes and
                    // 429, because no status causes a throw here.
                    AfterCreateCategoryDefaultImplementation(apiResponseLocalVar, categoryParams, xRequestId);

                    // Event handlers receive the response before the rate-limit step. An exception
                    // thrown by a handler skips rate limiting and goes to the catch block.
                    Events.ExecuteOnCreateCategory(apiResponseLocalVar);

                    // A 429 response does not throw. It is returned like any other status after
                    // the tokens are put into rate-limit mode, so callers must check StatusCode
                    // themselves.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            // The catch reports the template path and the current builder path, raises the error
            // event, and then rethrows the original exception unchanged.
            OnErrorCreateCategoryDefaultImplementation(e, "/api/v2/categories", uriBuilderLocalVar.Path, categoryParams, xRequestId);
            Events.ExecuteOnErrorCreateCategory(e);
            // A bare throw keeps the original stack trace for callers of the non-OrDefault method.
            throw;
        }
    }
    /// <summary>
    /// Provides a non-null API response.
    /// </summary>
    public class CreateCategoryApiResponse : ApiResponse, ICreateCategoryApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<CreateCategoryApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="JsonSerializerOptions" />
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public CreateCategoryApiResponse(ILogger<CreateCategoryApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) :
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Status is Created
        /// </summary>
        public bool IsCreated => System.Net.HttpStatusCode.Created == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Created response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public Category? Created()
        {
            // Any status other than 201 gives null without parsing. The body is deserialized again
            // on every call; the result is not cached.
            if (!IsCreated)
                return default;

            // RawContent is the string read while sending. Invalid JSON throws from here; use
            // TryCreated to have the failure logged instead.
            return System.Text.Json.JsonSerializer.Deserialize<Category>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryCreated([NotNullWhen(true)] out Category? result)
        {
            // The result starts as null, so it stays null when the status does not match or
            // parsing throws.
            result = null;

            try
            {
                // Parsing errors are caught and logged instead of rethrown, so this method never
                // throws because of the body.
                result = Created();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Created);
            }

            // This returns false both for a different status and for a body that failed to parse;
            // the two cases cannot be told apart here.
            return result != null;
        }

        /// <summary>
        /// Status is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a BadRequest response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? BadRequest()
        {
            // This returns null for any status other than 400. The body is parsed on each call.
            if (!IsBadRequest)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Unauthorized response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Forbidden response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Status is NotFound
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a NotFound response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Status is UnprocessableContent
        /// </summary>
        public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a UnprocessableContent response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = UnprocessableContent();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
            }

            return result != null;
        }

        /// <summary>
        /// Status is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a InternalServerError response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result != null;
        }
        /// <summary>
        /// Deserialization failures are logged with the status they were parsed for and then
        /// swallowed by the caller.
        /// </summary>
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Validate the input parameters before calling DeleteAllCategoriesAsync
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateDeleteAllCategories(Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        // Both headers follow the same rule: leaving them unset is fine, but setting them to null
        // throws.
        if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
            throw new ArgumentNullException(nameof(xHTTPMethodOverride));
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));

    }

    /// <summary>
    /// Logs the server response
    /// </summary>
    private void AfterDeleteAllCategoriesDefaultImplementation(IDeleteAllCategoriesApiResponse apiResponseLocalVar, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the error thrown by the server
    /// </summary>
    private void OnErrorDeleteAllCategoriesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Delete all categories
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IdentifierList</returns>
    public async Task<IDeleteAllCategoriesApiResponse?> DeleteAllCategoriesOrDefaultAsync(Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // A null result means any exception at all; only the inner method's log and event show the
        // cause.
        try
        {
            return await DeleteAllCategoriesAsync(xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Delete all categories Delete all categories. The deleted categories will be moved to the fallback categories
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of IdentifierList</returns>
    public async Task<IDeleteAllCategoriesApiResponse> DeleteAllCategoriesAsync(Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This is declared outside the try so the catch block can read whatever Path holds at the
        // moment of failure.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        { 
            ValidateDeleteAllCategories(xHTTPMethodOverride, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // Only scheme, host and port come from BaseAddress, and it must not be null. Any
                // base path is dropped in favour of the absolute API path.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                // The DELETE here targets the collection path with no id, so it applies to all of
                // the user's categories.
                uriBuilderLocalVar.Path = "/api/v2/categories";

                if (xHTTPMethodOverride.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value!)); // header parameter
                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!)); // header parameter
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Both fetched tokens are recorded so that BeginRateLimit reaches each of them on
                // a 429 response.
                OAuthToken tokenLocalVar1 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                OAuthToken tokenLocalVar2 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // This DELETE sends no body. X-HTTP-Method-Override, if supplied, is sent as a
                // plain header next to the real method.
                httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    DeleteAllCategoriesApiResponse apiResponseLocalVar = new DeleteAllCategoriesApiResponse(LoggerFactory.CreateLogger<DeleteAllCategoriesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/categories", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterDeleteAllCategoriesDefaultImplementation(apiResponseLocalVar, xHTTPMethodOverride, xRequestId);

                    Events.ExecuteOnDeleteAllCategories(apiResponseLocalVar);

                    // A 429 response is returned to the caller, not thrown, once every token
                    // collected above has begun rate limiting.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorDeleteAllCategoriesDefaultImplementation(e, "/api/v2/categories", uriBuilderLocalVar.Path, xHTTPMethodOverride, xRequestId);
            Events.ExecuteOnErrorDeleteAllCategories(e);
            throw;
        }
    }
    /// <summary>
    /// Provides a non-null API response.
    /// </summary>
    public class DeleteAllCategoriesApiResponse : ApiResponse, IDeleteAllCategoriesApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<DeleteAllCategoriesApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="JsonSerializerOptions" />
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public DeleteAllCategoriesApiResponse(ILogger<DeleteAllCategoriesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) :
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Status is Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Ok response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public IdentifierList? Ok()
        {
            // Only a 200 response is parsed; any other status gives null.
            if (!IsOk)
                return default;

            // This is parsed anew on every call from the stored body string.
            return System.Text.Json.JsonSerializer.Deserialize<IdentifierList>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([NotNullWhen(true)] out IdentifierList? result)
        {
            // A status mismatch and a parse failure both leave the result null and the return
            // value false.
            result = null;

            try
            {
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Status is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a BadRequest response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Unauthorized response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Forbidden response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Status is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a InternalServerError response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Validate the input parameters before calling DeleteCategoryAsync
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateDeleteCategory(Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        // The id is a long and needs no null check; only the optional headers are validated.
        if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
            throw new ArgumentNullException(nameof(xHTTPMethodOverride));
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));

    }

    /// <summary>
    /// Logs the server response
    /// </summary>
    private void AfterDeleteCategoryDefaultImplementation(IDeleteCategoryApiResponse apiResponseLocalVar, long id, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the error thrown by the server
    /// </summary>
    private void OnErrorDeleteCategoryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Delete a category
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The id of the cached category to be deletedCache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of </returns>
    public async Task<IDeleteCategoryApiResponse?> DeleteCategoryOrDefaultAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // A null result means any exception at all, including an ArgumentNullException from
        // validation.
        try
        {
            return await DeleteCategoryAsync(id, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Delete a category Note that the only categories which can be deleted are those which were created by this user, i.e. which have the attribute isCustom set to true. For all categories which were part of the official zaldaTec categorization (isCustom &#x3D; false), this parameter will be ignored. In case that the given category has subcategories or cash flows, they will be moved to a temporary fallback category. Introduction to this topic: https://docs.zaldatec.io/#categorization-service
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The id of the cached category to be deletedCache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of </returns>
    public async Task<IDeleteCategoryApiResponse> DeleteCategoryAsync(long id, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This is declared outside the try so the catch block can log the path, whether or not the
        // id substitution has happened yet.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        { 
            ValidateDeleteCategory(xHTTPMethodOverride, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // BaseAddress must be set. Its path part is ignored because Path is overwritten
                // with the absolute API route.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/categories/{id}";

                if (xHTTPMethodOverride.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value!)); // header parameter
                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!)); // header parameter

                // UriBuilder escapes the braces of the "{id}" template when Path is set, so the
                // placeholder has to be matched as "%7Bid%7D". For example, id 42 turns
                // "/api/v2/categories/%7Bid%7D" into "/api/v2/categories/42".
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Each token used in the header is also collected for the rate-limit step after
                // the response.
                OAuthToken tokenLocalVar1 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                OAuthToken tokenLocalVar2 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // This DELETE sends no body and no Content-Type.
                httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    DeleteCategoryApiResponse apiResponseLocalVar = new DeleteCategoryApiResponse(LoggerFactory.CreateLogger<DeleteCategoryApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/categories/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterDeleteCategoryDefaultImplementation(apiResponseLocalVar, id, xHTTPMethodOverride, xRequestId);

                    Events.ExecuteOnDeleteCategory(apiResponseLocalVar);

                    // A 429 response marks each token used for this request as rate limited; the
                    // response is still returned normally.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorDeleteCategoryDefaultImplementation(e, "/api/v2/categories/{id}", uriBuilderLocalVar.Path, id, xHTTPMethodOverride, xRequestId);
            Events.ExecuteOnErrorDeleteCategory(e);
            throw;
        }
    }
    /// <summary>
    /// Provides a non-null API response.
    /// </summary>
    public class DeleteCategoryApiResponse : ApiResponse, IDeleteCategoryApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<DeleteCategoryApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="JsonSerializerOptions" />
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public DeleteCategoryApiResponse(ILogger<DeleteCategoryApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) :
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Status is Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Status is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a BadRequest response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Unauthorized response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Forbidden response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Status is NotFound
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a NotFound response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Status is UnprocessableContent
        /// </summary>
        public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a UnprocessableContent response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = UnprocessableContent();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
            }

            return result != null;
        }

        /// <summary>
        /// Status is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a InternalServerError response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Validate the input parameters before calling EditCategoryAsync
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateEditCategory(EditCategoryParams editCategoryParams, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        // editCategoryParams must not be null, even when no fields change. The same check covers
        // the header options.
        if(editCategoryParams == null)
            throw new ArgumentNullException(nameof(editCategoryParams));
        if (xHTTPMethodOverride.IsSet && xHTTPMethodOverride.Value == null)
            throw new ArgumentNullException(nameof(xHTTPMethodOverride));
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));

    }

    /// <summary>
    /// Logs the server response
    /// </summary>
    private void AfterEditCategoryDefaultImplementation(IEditCategoryApiResponse apiResponseLocalVar, long id, EditCategoryParams editCategoryParams, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the error thrown by the server
    /// </summary>
    private void OnErrorEditCategoryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, EditCategoryParams editCategoryParams, Option<string> xHTTPMethodOverride, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Edit a category
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The id of the cached category to be edited.Cache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="editCategoryParams"></param>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Category</returns>
    public async Task<IEditCategoryApiResponse?> EditCategoryOrDefaultAsync(long id, EditCategoryParams editCategoryParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // A null result covers validation failures, transport errors and cancellation alike.
        try
        {
            return await EditCategoryAsync(id, editCategoryParams, xHTTPMethodOverride, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Edit a category Edit a category. Note that this operation&#x27;s request body is optional, but it must be sent as empty JSON object when you don&#x27;t want to provide actual parameters, but only the HTTP-method-override header. The HTTP-method-override header is required for some API clients which don&#x27;t provide a default HTTP-Body for the PATCH HTTP-verb, so the desired body of an operation could get lost.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The id of the cached category to be edited.Cache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="editCategoryParams"></param>
    /// <param name="xHTTPMethodOverride">Optional header. Allows to override the HTTP method via POST and X-HTTP-Method-Override header. (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Category</returns>
    public async Task<IEditCategoryApiResponse> EditCategoryAsync(long id, EditCategoryParams editCategoryParams, Option<string> xHTTPMethodOverride = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This is kept outside the try so the error handler can read Path even if validation fails
        // first.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        { 
            ValidateEditCategory(editCategoryParams, xHTTPMethodOverride, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // BaseAddress must be non-null, and only its scheme, host and port are reused.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/categories/{id}";

                if (xHTTPMethodOverride.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-HTTP-Method-Override", ClientUtils.ParameterToString(xHTTPMethodOverride.Value!)); // header parameter
                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!)); // header parameter

                // The "{id}" placeholder is stored escaped as "%7Bid%7D" after the Path
                // assignment, so the escaped form is what gets replaced. The id is escaped before
                // it goes into the path.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));
                // A Stream body is passed through unchanged; anything else becomes a JSON string.
                // Because editCategoryParams is validated as non-null, a body is always attached.
                httpRequestMessageLocalVar.Content = (((object)editCategoryParams) is System.IO.Stream contentStream) ? (HttpContent)new StreamContent(contentStream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(editCategoryParams, _jsonSerializerOptions));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Each token used in the header is also collected for the rate-limit step after
                // the response.
                OAuthToken tokenLocalVar1 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                OAuthToken tokenLocalVar2 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                // Content-Type is set on the body's own headers, not the request headers, which is
                // why the content must exist first.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // PATCH is sent with a JSON body. The method-override header is optional and is
                // added only when set.
                httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    EditCategoryApiResponse apiResponseLocalVar = new EditCategoryApiResponse(LoggerFactory.CreateLogger<EditCategoryApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/categories/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterEditCategoryDefaultImplementation(apiResponseLocalVar, id, editCategoryParams, xHTTPMethodOverride, xRequestId);

                    Events.ExecuteOnEditCategory(apiResponseLocalVar);

                    // A 429 response marks each token used for this request as rate limited; the
                    // response is still returned normally.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorEditCategoryDefaultImplementation(e, "/api/v2/categories/{id}", uriBuilderLocalVar.Path, id, editCategoryParams, xHTTPMethodOverride, xRequestId);
            Events.ExecuteOnErrorEditCategory(e);
            throw;
        }
    }
    /// <summary>
    /// Provides a non-null API response.
    /// </summary>
    public class EditCategoryApiResponse : ApiResponse, IEditCategoryApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<EditCategoryApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="JsonSerializerOptions" />
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public EditCategoryApiResponse(ILogger<EditCategoryApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) :
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Status is Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Ok response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public Category? Ok()
        {
            // Only a 200 response is parsed into a Category; otherwise the result is null.
            if (!IsOk)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<Category>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([NotNullWhen(true)] out Category? result)
        {
            result = null;

            try
            {
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Status is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a BadRequest response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Unauthorized response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Forbidden response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Status is NotFound
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a NotFound response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Status is UnprocessableContent
        /// </summary>
        public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a UnprocessableContent response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = UnprocessableContent();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
            }

            return result != null;
        }

        /// <summary>
        /// Status is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a InternalServerError response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Validate the input parameters before calling GetAndSearchAllCategoriesAsync
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateGetAndSearchAllCategories(Option<List<long>> ids, Option<string> search, Option<List<string>> order, Option<string> xRequestId)
    {
        // Value-type options such as isCustom, page and perPage cannot hold null and are not
        // checked here.
        if (ids.IsSet && ids.Value == null)
            throw new ArgumentNullException(nameof(ids));
        if (search.IsSet && search.Value == null)
            throw new ArgumentNullException(nameof(search));
        if (order.IsSet && order.Value == null)
            throw new ArgumentNullException(nameof(order));
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));

    }

    /// <summary>
    /// Logs the server response
    /// </summary>
    private void AfterGetAndSearchAllCategoriesDefaultImplementation(IGetAndSearchAllCategoriesApiResponse apiResponseLocalVar, Option<List<long>> ids, Option<string> search, Option<bool> isCustom, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the error thrown by the server
    /// </summary>
    private void OnErrorGetAndSearchAllCategoriesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<List<long>> ids, Option<string> search, Option<bool> isCustom, Option<int> page, Option<int> perPage, Option<List<string>> order, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Get all(filtered &amp; sorted) categories
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="ids">Filter by cache-ids of categories (optional)</param>
    /// <param name="search">If set, all categories will be searched for the given string. Search is done case-insensitively and using wildcards (for instance, searching for \&quot;o\&quot; will give you all categories that contain an \&quot;o\&quot;). (optional)</param>
    /// <param name="isCustom">Filter by whether or not the given category is user-defined. If this is \&quot;true\&quot;, then only categories that were created by this user are returned. If this is \&quot;false\&quot;, then only default categories (from the standard zaldaTec categorization) are returned. (optional)</param>
    /// <param name="page">result page to fetch - counting starts with 1! (optional)</param>
    /// <param name="perPage">number of entries per result page (optional)</param>
    /// <param name="order">List of Strings representing the ordering of results for this resource, starting at the main sorting criterion.Sort by labelName if no criteria are provided for sorting the categories. Note that when you want to sort the categories by labelName and also by other criteria, then you need to place the labelName criteria at the end of the order list.Each sorting criterion is composed of a property name plus a sign(+ / -) indicating the sort direction. The \&quot;+\&quot; sign can be omitted and means ascending sort direction. The permitted sort directions are \&quot;+\&quot; and \&quot;-\&quot;.Valid properties for sorting are: id, isCustom, labelName.The chosen sort properties must guarantee a unique ordering over all requested resource representations.If the list does not include the id property then it will be appended as the last sort property, using the same sort direction as the last sorting criterion.For example, 1) labelName, isCustom+ order categories by labelName, then by isCustom \&quot;ascending\&quot;(ordered by id+ since it wasn&#x27;t part of the quesy params) 2) isCustom+,labelName order categories by isCustom \&quot;ascending\&quot; and then by labelName(ordered by id+ since it wasn&#x27;t part of the quesy params) (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \&quot;X-Request-Id\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of PageableCategoryList</returns>
    public async Task<IGetAndSearchAllCategoriesApiResponse?> GetAndSearchAllCategoriesOrDefaultAsync(Option<List<long>> ids = default, Option<string> search = default, Option<bool> isCustom = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // A null result covers validation failures, transport errors and cancellation alike.
        try
        {
            return await GetAndSearchAllCategoriesAsync(ids, search, isCustom, page, perPage, order, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Get all(filtered &amp; sorted) categories Get all categories, filtered via the parameters.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="ids">Filter by cache-ids of categories (optional)</param>
    /// <param name="search">If set, all categories will be searched for the given string. Search is done case-insensitively and using wildcards (for instance, searching for \\&quot;o\\&quot; will give you all categories that contain an \\&quot;o\\&quot;). (optional)</param>
    /// <param name="isCustom">Filter by whether or not the given category is user-defined. If this is \\&quot;true\\&quot;, then only categories that were created by this user are returned. If this is \\&quot;false\\&quot;, then only default categories (from the standard zaldaTec categorization) are returned. (optional)</param>
    /// <param name="page">result page to fetch - counting starts with 1! (optional)</param>
    /// <param name="perPage">number of entries per result page (optional)</param>
    /// <param name="order">List of Strings representing the ordering of results for this resource, starting at the main sorting criterion.Sort by labelName if no criteria are provided for sorting the categories. Note that when you want to sort the categories by labelName and also by other criteria, then you need to place the labelName criteria at the end of the order list.Each sorting criterion is composed of a property name plus a sign(+ / -) indicating the sort direction. The \\&quot;+\\&quot; sign can be omitted and means ascending sort direction. The permitted sort directions are \\&quot;+\\&quot; and \\&quot;-\\&quot;.Valid properties for sorting are: id, isCustom, labelName.The chosen sort properties must guarantee a unique ordering over all requested resource representations.If the list does not include the id property then it will be appended as the last sort property, using the same sort direction as the last sorting criterion.For example, 1) labelName, isCustom+ order categories by labelName, then by isCustom \\&quot;ascending\\&quot;(ordered by id+ since it wasn&#x27;t part of the quesy params) 2) isCustom+,labelName order categories by isCustom \\&quot;ascending\\&quot; and then by labelName(ordered by id+ since it wasn&#x27;t part of the quesy params) (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \\&quot;X-Request-Id\\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of PageableCategoryList</returns>
    public async Task<IGetAndSearchAllCategoriesApiResponse> GetAndSearchAllCategoriesAsync(Option<List<long>> ids = default, Option<string> search = default, Option<bool> isCustom = default, Option<int> page = default, Option<int> perPage = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This is kept outside the try so the catch block can read Path; the query string is not
        // passed to the error handler.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        { 
            ValidateGetAndSearchAllCategories(ids, search, order, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // BaseAddress must be non-null, and only its scheme, host and port are reused.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/categories";
                // Parsing an empty string yields a collection whose ToString URL-encodes the
                // pairs. Assigning by key keeps one value per parameter, so a list goes out as a
                // single string produced by ParameterToString.
                var parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);

                if (ids.IsSet)
                    parseQueryStringLocalVar["ids"] = ClientUtils.ParameterToString(ids.Value!);
                if (search.IsSet)
                    parseQueryStringLocalVar["search"] = ClientUtils.ParameterToString(search.Value!);
                if (isCustom.IsSet)
                    parseQueryStringLocalVar["isCustom"] = ClientUtils.ParameterToString(isCustom.Value!);
                if (page.IsSet)
                    parseQueryStringLocalVar["page"] = ClientUtils.ParameterToString(page.Value!);
                if (perPage.IsSet)
                    parseQueryStringLocalVar["perPage"] = ClientUtils.ParameterToString(perPage.Value!);
                // The whole order list becomes one string value under a single "order" key.
                if (order.IsSet)
                    parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value!);

                // When no option is set, the query is empty and the URI has no "?" part.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!)); // header parameter
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Each token used in the header is also collected for the rate-limit step after
                // the response.
                OAuthToken tokenLocalVar1 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                OAuthToken tokenLocalVar2 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // GET with every filter in the query string and no body.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetAndSearchAllCategoriesApiResponse apiResponseLocalVar = new GetAndSearchAllCategoriesApiResponse(LoggerFactory.CreateLogger<GetAndSearchAllCategoriesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/categories", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetAndSearchAllCategoriesDefaultImplementation(apiResponseLocalVar, ids, search, isCustom, page, perPage, order, xRequestId);

                    Events.ExecuteOnGetAndSearchAllCategories(apiResponseLocalVar);

                    // A 429 response marks each token used for this request as rate limited; the
                    // response is still returned normally.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorGetAndSearchAllCategoriesDefaultImplementation(e, "/api/v2/categories", uriBuilderLocalVar.Path, ids, search, isCustom, page, perPage, order, xRequestId);
            Events.ExecuteOnErrorGetAndSearchAllCategories(e);
            throw;
        }
    }
    /// <summary>
    /// Provides a non-null API response.
    /// </summary>
    public class GetAndSearchAllCategoriesApiResponse : ApiResponse, IGetAndSearchAllCategoriesApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GetAndSearchAllCategoriesApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="JsonSerializerOptions" />
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetAndSearchAllCategoriesApiResponse(ILogger<GetAndSearchAllCategoriesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) :
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Status is Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Ok response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public PageableCategoryList? Ok()
        {
            // Only a 200 response is parsed into the page of categories; otherwise the result is
            // null.
            if (!IsOk)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<PageableCategoryList>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([NotNullWhen(true)] out PageableCategoryList? result)
        {
            result = null;

            try
            {
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Status is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a BadRequest response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Unauthorized response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Forbidden response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Status is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a InternalServerError response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Validate the input parameters before calling GetCashFlowsAsync
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateGetCashFlows(Option<string> search, Option<string> counterpart, Option<string> purpose, Option<string> currency, Option<List<long>> accountIds, Option<string> direction, Option<List<long>> labelIds, Option<List<long>> categoryIds, Option<List<string>> order, Option<string> xRequestId)
    {
        // Only reference-type options are checked. Dates, amounts and booleans cannot be null.
        if (search.IsSet && search.Value == null)
            throw new ArgumentNullException(nameof(search));
        if (counterpart.IsSet && counterpart.Value == null)
            throw new ArgumentNullException(nameof(counterpart));
        if (purpose.IsSet && purpose.Value == null)
            throw new ArgumentNullException(nameof(purpose));
        if (currency.IsSet && currency.Value == null)
            throw new ArgumentNullException(nameof(currency));
        if (accountIds.IsSet && accountIds.Value == null)
            throw new ArgumentNullException(nameof(accountIds));
        if (direction.IsSet && direction.Value == null)
            throw new ArgumentNullException(nameof(direction));
        if (labelIds.IsSet && labelIds.Value == null)
            throw new ArgumentNullException(nameof(labelIds));
        if (categoryIds.IsSet && categoryIds.Value == null)
            throw new ArgumentNullException(nameof(categoryIds));
        if (order.IsSet && order.Value == null)
            throw new ArgumentNullException(nameof(order));
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));

    }

    /// <summary>
    /// Logs the server response
    /// </summary>
    private void AfterGetCashFlowsDefaultImplementation(IGetCashFlowsApiResponse apiResponseLocalVar, Option<string> search, Option<string> counterpart, Option<string> purpose, Option<string> currency, Option<List<long>> accountIds, Option<DateOnly> minBankBookingDate, Option<DateOnly> maxBankBookingDate, Option<DateOnly> minZaldatecBookingDate, Option<DateOnly> maxZaldatecBookingDate, Option<decimal> minAmount, Option<decimal> maxAmount, Option<string> direction, Option<List<long>> labelIds, Option<List<long>> categoryIds, Option<bool> isNew, Option<DateOnly> minImportDate, Option<DateOnly> maxImportDate, Option<bool> includeSubCashFlows, Option<List<string>> order, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the error thrown by the server
    /// </summary>
    private void OnErrorGetCashFlowsDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string> search, Option<string> counterpart, Option<string> purpose, Option<string> currency, Option<List<long>> accountIds, Option<DateOnly> minBankBookingDate, Option<DateOnly> maxBankBookingDate, Option<DateOnly> minZaldatecBookingDate, Option<DateOnly> maxZaldatecBookingDate, Option<decimal> minAmount, Option<decimal> maxAmount, Option<string> direction, Option<List<long>> labelIds, Option<List<long>> categoryIds, Option<bool> isNew, Option<DateOnly> minImportDate, Option<DateOnly> maxImportDate, Option<bool> includeSubCashFlows, Option<List<string>> order, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Get cash flows
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="search">If set, all cash flows will be searched for the given string. Search is done case-insensitively and using wildcards. By default the search happens on counterpart and purpose. (optional)</param>
    /// <param name="counterpart">If set, only cash flows with a counterpart matching the given string (case-insensitive, wildcards allowed) will be retrieved.This is an alternative to the \&quot;search\&quot; parameter; it only searches the\&quot;counterpart\&quot; property of a cash flow. (optional)</param>
    /// <param name="purpose">If set, only cash flows with a purpose matching the given string (case-insensitive, wildcards allowed) will be retrieved.This is an alternative to the \&quot;search\&quot; parameter; it only searches the \&quot;purpose\&quot; property of a cash flow. (optional)</param>
    /// <param name="currency">If set, only cash flows with the given currency (ISO 4217 currency code) will be retrieved (e.g. \&quot;EUR\&quot;). (optional)</param>
    /// <param name="accountIds">Return cash flows for these internal account ids (optional)</param>
    /// <param name="minBankBookingDate">Only cash flows with a bank booking date after the given date (e.g. \&quot;2012-04-23\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="maxBankBookingDate">Only cash flows with a bank booking date before the given date (e.g. \&quot;2012-04-23\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="minZaldatecBookingDate">only cash flows with a zaldaTec booking date after the given date (e.g. \&quot;2012-04-23\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="maxZaldatecBookingDate">only cash flows with a zaldaTec booking date before the given date (e.g. \&quot;2012-04-23\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="minAmount">Only cash flows with this amount (e.g. \&quot;-100.55\&quot;) or above it will be retrieved. (optional)</param>
    /// <param name="maxAmount">Only cash flows with this amount (e.g. \&quot;-100.55\&quot;) or below it will be retrieved. (optional)</param>
    /// <param name="direction">Choose from whose perspective you wish to see the data. Delivers only cash flows with the specified direction (optional)</param>
    /// <param name="labelIds">Only cashFlows with one of these labels will be retrieved. Its plus or operator.If it&#x27;s need to be combined with and then just add parameter multiple times (optional)</param>
    /// <param name="categoryIds">Return cash flows for these category ids (optional)</param>
    /// <param name="isNew">Filter for new unseen cash flows (optional)</param>
    /// <param name="minImportDate">Minimum import Date for cash flows (optional)</param>
    /// <param name="maxImportDate">Maximum import Date for cash flows (optional)</param>
    /// <param name="includeSubCashFlows">If set to true, sub cash flows will be included (optional)</param>
    /// <param name="order">List of Strings representing the ordering of results for this resource, starting at the main sorting criterion.Sort by bankBookingDate if no criteria are provided for sorting the retrieved cash flows. Note that when you want to sort the cash flows by bankBookingDate and also by other criteria, then you need to place the bankBookingDate criteria at the end of the order list.Each sorting criterion is composed of a property name plus a sign(+ / -) indicating the sort direction. The \&quot;+\&quot; sign can be omitted and means ascending sort direction. The permitted sort directions are \&quot;+\&quot; and \&quot;-\&quot;.Valid properties for sorting are: accountId, id, bankBookingDate, zaldatecBookingDate, importDate, label.id, category.id, zaldatecCategoryId, counterpart, purpose, valueDate, amount. The chosen sort properties must guarantee a unique ordering over all requested resource representations.If the list does not include the id property then it will be appended as the last sort property, using the same sort direction as the last sorting criterion.For example, 1) bankBookingDate, category.id+, valueDate order cashFlows by bankBookingDate, then by category.id, and finally by valueDate(ordered by id+ since it wasn&#x27;t part of the quesy params) 2) category.id+,valueDate, bankBookingDate order cashFlows by category.id, then by valueDate and finally by bankBookingDate(ordered by id+ since it wasn&#x27;t part of the quesy params) (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \&quot;X-Request-Id\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of CashFlowList</returns>
    public async Task<IGetCashFlowsApiResponse?> GetCashFlowsOrDefaultAsync(Option<string> search = default, Option<string> counterpart = default, Option<string> purpose = default, Option<string> currency = default, Option<List<long>> accountIds = default, Option<DateOnly> minBankBookingDate = default, Option<DateOnly> maxBankBookingDate = default, Option<DateOnly> minZaldatecBookingDate = default, Option<DateOnly> maxZaldatecBookingDate = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<string> direction = default, Option<List<long>> labelIds = default, Option<List<long>> categoryIds = default, Option<bool> isNew = default, Option<DateOnly> minImportDate = default, Option<DateOnly> maxImportDate = default, Option<bool> includeSubCashFlows = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // A null result covers validation failures, transport errors and cancellation alike.
        try
        {
            return await GetCashFlowsAsync(search, counterpart, purpose, currency, accountIds, minBankBookingDate, maxBankBookingDate, minZaldatecBookingDate, maxZaldatecBookingDate, minAmount, maxAmount, direction, labelIds, categoryIds, isNew, minImportDate, maxImportDate, includeSubCashFlows, order, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Get cash flows Get all cash flows with category assignments, filtered via the parameters.
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="search">If set, all cash flows will be searched for the given string. Search is done case-insensitively and using wildcards. By default the search happens on counterpart and purpose. (optional)</param>
    /// <param name="counterpart">If set, only cash flows with a counterpart matching the given string (case-insensitive, wildcards allowed) will be retrieved.This is an alternative to the \\&quot;search\\&quot; parameter; it only searches the\\&quot;counterpart\\&quot; property of a cash flow. (optional)</param>
    /// <param name="purpose">If set, only cash flows with a purpose matching the given string (case-insensitive, wildcards allowed) will be retrieved.This is an alternative to the \\&quot;search\\&quot; parameter; it only searches the \\&quot;purpose\\&quot; property of a cash flow. (optional)</param>
    /// <param name="currency">If set, only cash flows with the given currency (ISO 4217 currency code) will be retrieved (e.g. \\&quot;EUR\\&quot;). (optional)</param>
    /// <param name="accountIds">Return cash flows for these internal account ids (optional)</param>
    /// <param name="minBankBookingDate">Only cash flows with a bank booking date after the given date (e.g. \\&quot;2012-04-23\\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="maxBankBookingDate">Only cash flows with a bank booking date before the given date (e.g. \\&quot;2012-04-23\\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="minZaldatecBookingDate">only cash flows with a zaldaTec booking date after the given date (e.g. \\&quot;2012-04-23\\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="maxZaldatecBookingDate">only cash flows with a zaldaTec booking date before the given date (e.g. \\&quot;2012-04-23\\&quot;) or equal to it will be considered (optional)</param>
    /// <param name="minAmount">Only cash flows with this amount (e.g. \\&quot;-100.55\\&quot;) or above it will be retrieved. (optional)</param>
    /// <param name="maxAmount">Only cash flows with this amount (e.g. \\&quot;-100.55\\&quot;) or below it will be retrieved. (optional)</param>
    /// <param name="direction">Choose from whose perspective you wish to see the data. Delivers only cash flows with the specified direction (optional)</param>
    /// <param name="labelIds">Only cashFlows with one of these labels will be retrieved. Its plus or operator.If it&#x27;s need to be combined with and then just add parameter multiple times (optional)</param>
    /// <param name="categoryIds">Return cash flows for these category ids (optional)</param>
    /// <param name="isNew">Filter for new unseen cash flows (optional)</param>
    /// <param name="minImportDate">Minimum import Date for cash flows (optional)</param>
    /// <param name="maxImportDate">Maximum import Date for cash flows (optional)</param>
    /// <param name="includeSubCashFlows">If set to true, sub cash flows will be included (optional)</param>
    /// <param name="order">List of Strings representing the ordering of results for this resource, starting at the main sorting criterion.Sort by bankBookingDate if no criteria are provided for sorting the retrieved cash flows. Note that when you want to sort the cash flows by bankBookingDate and also by other criteria, then you need to place the bankBookingDate criteria at the end of the order list.Each sorting criterion is composed of a property name plus a sign(+ / -) indicating the sort direction. The \\&quot;+\\&quot; sign can be omitted and means ascending sort direction. The permitted sort directions are \\&quot;+\\&quot; and \\&quot;-\\&quot;.Valid properties for sorting are: accountId, id, bankBookingDate, zaldatecBookingDate, importDate, label.id, category.id, zaldatecCategoryId, counterpart, purpose, valueDate, amount. The chosen sort properties must guarantee a unique ordering over all requested resource representations.If the list does not include the id property then it will be appended as the last sort property, using the same sort direction as the last sorting criterion.For example, 1) bankBookingDate, category.id+, valueDate order cashFlows by bankBookingDate, then by category.id, and finally by valueDate(ordered by id+ since it wasn&#x27;t part of the quesy params) 2) category.id+,valueDate, bankBookingDate order cashFlows by category.id, then by valueDate and finally by bankBookingDate(ordered by id+ since it wasn&#x27;t part of the quesy params) (optional)</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \\&quot;X-Request-Id\\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of CashFlowList</returns>
    public async Task<IGetCashFlowsApiResponse> GetCashFlowsAsync(Option<string> search = default, Option<string> counterpart = default, Option<string> purpose = default, Option<string> currency = default, Option<List<long>> accountIds = default, Option<DateOnly> minBankBookingDate = default, Option<DateOnly> maxBankBookingDate = default, Option<DateOnly> minZaldatecBookingDate = default, Option<DateOnly> maxZaldatecBookingDate = default, Option<decimal> minAmount = default, Option<decimal> maxAmount = default, Option<string> direction = default, Option<List<long>> labelIds = default, Option<List<long>> categoryIds = default, Option<bool> isNew = default, Option<DateOnly> minImportDate = default, Option<DateOnly> maxImportDate = default, Option<bool> includeSubCashFlows = default, Option<List<string>> order = default, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This is kept outside the try so the catch block can read Path after a failure.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        { 
            ValidateGetCashFlows(search, counterpart, purpose, currency, accountIds, direction, labelIds, categoryIds, order, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // BaseAddress must be non-null, and only its scheme, host and port are reused.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/categories/cashFlows";
                // This starts an empty query collection; only the options that are set are added
                // below. Its ToString URL-encodes the names and values.
                var parseQueryStringLocalVar = HttpUtility.ParseQueryString(String.Empty);

                if (search.IsSet)
                    parseQueryStringLocalVar["search"] = ClientUtils.ParameterToString(search.Value!);
                if (counterpart.IsSet)
                    parseQueryStringLocalVar["counterpart"] = ClientUtils.ParameterToString(counterpart.Value!);
                if (purpose.IsSet)
                    parseQueryStringLocalVar["purpose"] = ClientUtils.ParameterToString(purpose.Value!);
                if (currency.IsSet)
                    parseQueryStringLocalVar["currency"] = ClientUtils.ParameterToString(currency.Value!);
                if (accountIds.IsSet)
                    parseQueryStringLocalVar["accountIds"] = ClientUtils.ParameterToString(accountIds.Value!);
                if (minBankBookingDate.IsSet)
                    parseQueryStringLocalVar["minBankBookingDate"] = ClientUtils.ParameterToString(minBankBookingDate.Value!);
                if (maxBankBookingDate.IsSet)
                    parseQueryStringLocalVar["maxBankBookingDate"] = ClientUtils.ParameterToString(maxBankBookingDate.Value!);
                if (minZaldatecBookingDate.IsSet)
                    parseQueryStringLocalVar["minZaldatecBookingDate"] = ClientUtils.ParameterToString(minZaldatecBookingDate.Value!);
                if (maxZaldatecBookingDate.IsSet)
                    parseQueryStringLocalVar["maxZaldatecBookingDate"] = ClientUtils.ParameterToString(maxZaldatecBookingDate.Value!);
                if (minAmount.IsSet)
                    parseQueryStringLocalVar["minAmount"] = ClientUtils.ParameterToString(minAmount.Value!);
                if (maxAmount.IsSet)
                    parseQueryStringLocalVar["maxAmount"] = ClientUtils.ParameterToString(maxAmount.Value!);
                if (direction.IsSet)
                    parseQueryStringLocalVar["direction"] = ClientUtils.ParameterToString(direction.Value!);
                if (labelIds.IsSet)
                    parseQueryStringLocalVar["labelIds"] = ClientUtils.ParameterToString(labelIds.Value!);
                if (categoryIds.IsSet)
                    parseQueryStringLocalVar["categoryIds"] = ClientUtils.ParameterToString(categoryIds.Value!);
                if (isNew.IsSet)
                    parseQueryStringLocalVar["isNew"] = ClientUtils.ParameterToString(isNew.Value!);
                if (minImportDate.IsSet)
                    parseQueryStringLocalVar["minImportDate"] = ClientUtils.ParameterToString(minImportDate.Value!);
                if (maxImportDate.IsSet)
                    parseQueryStringLocalVar["maxImportDate"] = ClientUtils.ParameterToString(maxImportDate.Value!);
                if (includeSubCashFlows.IsSet)
                    parseQueryStringLocalVar["includeSubCashFlows"] = ClientUtils.ParameterToString(includeSubCashFlows.Value!);
                // The order list is sent as one string value under one "order" key.
                if (order.IsSet)
                    parseQueryStringLocalVar["order"] = ClientUtils.ParameterToString(order.Value!);

                // When no filter is set, the request carries no query string and the server
                // applies its own defaults.
                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!)); // header parameter
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Each token used in the header is also collected for the rate-limit step after
                // the response.
                OAuthToken tokenLocalVar1 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                OAuthToken tokenLocalVar2 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // GET with every filter in the query string and no body.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetCashFlowsApiResponse apiResponseLocalVar = new GetCashFlowsApiResponse(LoggerFactory.CreateLogger<GetCashFlowsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/categories/cashFlows", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetCashFlowsDefaultImplementation(apiResponseLocalVar, search, counterpart, purpose, currency, accountIds, minBankBookingDate, maxBankBookingDate, minZaldatecBookingDate, maxZaldatecBookingDate, minAmount, maxAmount, direction, labelIds, categoryIds, isNew, minImportDate, maxImportDate, includeSubCashFlows, order, xRequestId);

                    Events.ExecuteOnGetCashFlows(apiResponseLocalVar);

                    // A 429 response marks each token used for this request as rate limited; the
                    // response is still returned normally.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorGetCashFlowsDefaultImplementation(e, "/api/v2/categories/cashFlows", uriBuilderLocalVar.Path, search, counterpart, purpose, currency, accountIds, minBankBookingDate, maxBankBookingDate, minZaldatecBookingDate, maxZaldatecBookingDate, minAmount, maxAmount, direction, labelIds, categoryIds, isNew, minImportDate, maxImportDate, includeSubCashFlows, order, xRequestId);
            Events.ExecuteOnErrorGetCashFlows(e);
            throw;
        }
    }
    /// <summary>
    /// Provides a non-null API response.
    /// </summary>
    public class GetCashFlowsApiResponse : ApiResponse, IGetCashFlowsApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GetCashFlowsApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="JsonSerializerOptions" />
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetCashFlowsApiResponse(ILogger<GetCashFlowsApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) :
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Status is Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Ok response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public CashFlowList? Ok()
        {
            // Only a 200 response is parsed into the cash-flow list; otherwise the result is null.
            if (!IsOk)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<CashFlowList>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([NotNullWhen(true)] out CashFlowList? result)
        {
            result = null;

            try
            {
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Status is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a BadRequest response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Unauthorized response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Forbidden response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Status is NotFound
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a NotFound response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Status is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a InternalServerError response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Validate the input parameters before calling GetCategoryAsync
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateGetCategory(Option<string> xRequestId)
    {
        // Only the optional request-id header can be invalid here; the id is a value type.
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));

    }

    /// <summary>
    /// Logs the server response
    /// </summary>
    private void AfterGetCategoryDefaultImplementation(IGetCategoryApiResponse apiResponseLocalVar, long id, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the error thrown by the server
    /// </summary>
    private void OnErrorGetCategoryDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, long id, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// Get a category
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The id of the cached category to be retrieved. Cache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \&quot;X-Request-Id\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Category</returns>
    public async Task<IGetCategoryApiResponse?> GetCategoryOrDefaultAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // A null result covers validation failures, transport errors and cancellation alike.
        try
        {
            return await GetCategoryAsync(id, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Get a category &lt;br /&gt;This returns one category from the cache.&lt;br /&gt;Introduction to the topic of caching: https://docs.zaldatec.io/#caching&lt;br /&gt;
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="id">The id of the cached category to be retrieved. Cache-Ids can be retrieved through the GET /categories resource.</param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the \\&quot;X-Request-Id\\&quot;, the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of Category</returns>
    public async Task<IGetCategoryApiResponse> GetCategoryAsync(long id, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This is kept outside the try so the catch block can log the path, with or without the id
        // substituted.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        { 
            ValidateGetCategory(xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // BaseAddress must be non-null, and only its scheme, host and port are reused.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/categories/{id}";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!)); // header parameter

                // The "{id}" placeholder is matched in its escaped form, "%7Bid%7D", because
                // UriBuilder escaped the braces when Path was set.
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7Bid%7D", System.Uri.EscapeDataString(id.ToString()));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Each token used in the header is also collected for the rate-limit step after
                // the response.
                OAuthToken tokenLocalVar1 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                OAuthToken tokenLocalVar2 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // GET with the id in the path and no body.
                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    GetCategoryApiResponse apiResponseLocalVar = new GetCategoryApiResponse(LoggerFactory.CreateLogger<GetCategoryApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/categories/{id}", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterGetCategoryDefaultImplementation(apiResponseLocalVar, id, xRequestId);

                    Events.ExecuteOnGetCategory(apiResponseLocalVar);

                    // A 429 response marks each token used for this request as rate limited; the
                    // response is still returned normally.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorGetCategoryDefaultImplementation(e, "/api/v2/categories/{id}", uriBuilderLocalVar.Path, id, xRequestId);
            Events.ExecuteOnErrorGetCategory(e);
            throw;
        }
    }
    /// <summary>
    /// Provides a non-null API response.
    /// </summary>
    public class GetCategoryApiResponse : ApiResponse, IGetCategoryApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GetCategoryApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="JsonSerializerOptions" />
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public GetCategoryApiResponse(ILogger<GetCategoryApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) :
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Status is Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Ok response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public Category? Ok()
        {
            // Only a 200 response is parsed into a Category; otherwise the result is null.
            if (!IsOk)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<Category>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryOk([NotNullWhen(true)] out Category? result)
        {
            result = null;

            try
            {
                result = Ok();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
            }

            return result != null;
        }

        /// <summary>
        /// Status is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a BadRequest response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Unauthorized response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Forbidden response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Status is NotFound
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a NotFound response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Status is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a InternalServerError response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Validate the input parameters before calling TrainCategorizationAsync
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateTrainCategorization(TrainCategorizationData trainCategorizationData, Option<string> xRequestId)
    {
        // The training data is required, and a null value is rejected before a token is fetched.
        if(trainCategorizationData == null)
            throw new ArgumentNullException(nameof(trainCategorizationData));
        if (xRequestId.IsSet && xRequestId.Value == null)
            throw new ArgumentNullException(nameof(xRequestId));

    }

    /// <summary>
    /// Logs the server response
    /// </summary>
    private void AfterTrainCategorizationDefaultImplementation(ITrainCategorizationApiResponse apiResponseLocalVar, TrainCategorizationData trainCategorizationData, Option<string> xRequestId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Logs the error thrown by the server
    /// </summary>
    private void OnErrorTrainCategorizationDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, TrainCategorizationData trainCategorizationData, Option<string> xRequestId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <summary>
    /// trainCategorization
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="trainCategorizationData"></param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of </returns>
    public async Task<ITrainCategorizationApiResponse?> TrainCategorizationOrDefaultAsync(TrainCategorizationData trainCategorizationData, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // A null result covers validation failures, transport errors and cancellation alike.
        try
        {
            return await TrainCategorizationAsync(trainCategorizationData, xRequestId, cancellationToken).ConfigureAwait(false);
        }
        catch(Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// trainCategorization
    /// </summary>
    /// <exception cref="ApiException">Thrown when fails to make API call</exception>
    /// <param name="trainCategorizationData"></param>
    /// <param name="xRequestId">Optional header. Use it for cross-system tracing of requests. If a request contains the "X-Request-Id", the response will contain the same header value. Can be any String value (max. length 150). (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns>Task of </returns>
    public async Task<ITrainCategorizationApiResponse> TrainCategorizationAsync(TrainCategorizationData trainCategorizationData, Option<string> xRequestId = default, CancellationToken cancellationToken = default)
    {
        // This is kept outside the try so the catch block can read Path after a failure.
        UriBuilder uriBuilderLocalVar = new UriBuilder();
        try
        { 
            ValidateTrainCategorization(trainCategorizationData, xRequestId);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                // BaseAddress must be non-null, and only its scheme, host and port are reused.
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                uriBuilderLocalVar.Path = "/api/v2/categories/trainCategorization";

                if (xRequestId.IsSet)
                    httpRequestMessageLocalVar.Headers.Add("X-Request-Id", ClientUtils.ParameterToString(xRequestId.Value!)); // header parameter

                // A Stream is sent as is; otherwise the training data is serialized to JSON with
                // the shared options.
                httpRequestMessageLocalVar.Content = (((object)trainCategorizationData) is System.IO.Stream contentStream) ? (HttpContent)new StreamContent(contentStream) : new StringContent(System.Text.Json.JsonSerializer.Serialize(trainCategorizationData, _jsonSerializerOptions));
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                // Each token used in the header is also collected for the rate-limit step after
                // the response.
                OAuthToken tokenLocalVar1 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar1);
                tokenLocalVar1.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                OAuthToken tokenLocalVar2 = (await OauthTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false));
                tokenBaseLocalVars.Add(tokenLocalVar2);
                tokenLocalVar2.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                // The content type is attached to the body headers and only when a body is
                // present.
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                // The training data is sent by POST to its own sub-path of the categories route.
                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                DateTime requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string rawContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    TrainCategorizationApiResponse apiResponseLocalVar = new TrainCategorizationApiResponse(LoggerFactory.CreateLogger<TrainCategorizationApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, rawContentLocalVar, "/api/v2/categories/trainCategorization", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterTrainCategorizationDefaultImplementation(apiResponseLocalVar, trainCategorizationData, xRequestId);

                    Events.ExecuteOnTrainCategorization(apiResponseLocalVar);

                    // A 429 response marks each token used for this request as rate limited; the
                    // response is still returned normally.
                    if(apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();
                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception e)
        {
            OnErrorTrainCategorizationDefaultImplementation(e, "/api/v2/categories/trainCategorization", uriBuilderLocalVar.Path, trainCategorizationData, xRequestId);
            Events.ExecuteOnErrorTrainCategorization(e);
            throw;
        }
    }
    /// <summary>
    /// Provides a non-null API response.
    /// </summary>
    public class TrainCategorizationApiResponse : ApiResponse, ITrainCategorizationApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<TrainCategorizationApiResponse> Logger { get; }

        /// <summary>
        /// The <see cref="JsonSerializerOptions" />
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="httpRequestMessage"></param>
        /// <param name="httpResponseMessage"></param>
        /// <param name="rawContent"></param>
        /// <param name="path"></param>
        /// <param name="requestedAt"></param>
        /// <param name="jsonSerializerOptions"></param>
        public TrainCategorizationApiResponse(ILogger<TrainCategorizationApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) :
            base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Status is Ok
        /// </summary>
        public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Status is BadRequest
        /// </summary>
        public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a BadRequest response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? BadRequest()
        {
            if (!IsBadRequest)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryBadRequest([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = BadRequest();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Unauthorized
        /// </summary>
        public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Unauthorized response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public BadCredentialsError? Unauthorized()
        {
            if (!IsUnauthorized)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<BadCredentialsError>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnauthorized([NotNullWhen(true)] out BadCredentialsError? result)
        {
            result = null;

            try
            {
                result = Unauthorized();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Unauthorized);
            }

            return result != null;
        }

        /// <summary>
        /// Status is Forbidden
        /// </summary>
        public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a Forbidden response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? Forbidden()
        {
            if (!IsForbidden)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryForbidden([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = Forbidden();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.Forbidden);
            }

            return result != null;
        }

        /// <summary>
        /// Status is NotFound
        /// </summary>
        public bool IsNotFound => System.Net.HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a NotFound response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? NotFound()
        {
            if (!IsNotFound)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryNotFound([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = NotFound();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.NotFound);
            }

            return result != null;
        }

        /// <summary>
        /// Status is UnprocessableContent
        /// </summary>
        public bool IsUnprocessableContent => System.Net.HttpStatusCode.UnprocessableEntity == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a UnprocessableContent response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? UnprocessableContent()
        {
            if (!IsUnprocessableContent)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryUnprocessableContent([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = UnprocessableContent();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.UnprocessableEntity);
            }

            return result != null;
        }

        /// <summary>
        /// Status is InternalServerError
        /// </summary>
        public bool IsInternalServerError => System.Net.HttpStatusCode.InternalServerError == StatusCode;

        /// <summary>
        /// Returns the data if the server returned a InternalServerError response.
        /// The parsing of the response is lazy and happens upon the first call of this method.
        /// </summary>
        /// <returns></returns>
        public ErrorMessage? InternalServerError()
        {
            if (!IsInternalServerError)
                return default;

            return System.Text.Json.JsonSerializer.Deserialize<ErrorMessage>(RawContent!, _jsonSerializerOptions);
        }
        
        /// <summary>
        /// Returns if true if the response can be parsed to the specifed type.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public bool TryInternalServerError([NotNullWhen(true)] out ErrorMessage? result)
        {
            result = null;

            try
            {
                result = InternalServerError();
            }
            catch(Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.InternalServerError);
            }

            return result != null;
        }
        private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }
}
