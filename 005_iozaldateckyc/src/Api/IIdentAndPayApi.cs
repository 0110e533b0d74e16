/*
 * Declares the client contract for an IdentAndPay process, addressed by a Guid processToken: one
 * call creates the process, one reads its result, and one fetches a PDF. Each call has a plain and
 * an OrDefault variant with identical signatures. Each returns its own response interface, which
 * pairs a success status with the same five error statuses. The using brings Option into scope for
 * the PDF call's optional argument.
 */
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Api 
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IIdentAndPayApi : IApi
    {
        IdentAndPayApiEvents Events { get; }

        /// <returns>Process successfully created</returns>
        System.Threading.Tasks.Task<ICreateIdentAndPayApiResponse> CreateIdentAndPayAsync(System.Guid processToken, io.zaldatec.kyc.Model.IdentAndPayCreateParams identAndPayCreateParams, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Same signature as CreateIdentAndPayAsync, taking the same processToken parameter that
        /// the get and PDF calls take, plus the create body.
        /// </summary>
        System.Threading.Tasks.Task<ICreateIdentAndPayApiResponse> CreateIdentAndPayOrDefaultAsync(System.Guid processToken, io.zaldatec.kyc.Model.IdentAndPayCreateParams identAndPayCreateParams, System.Threading.CancellationToken cancellationToken = default);
        /// <returns>OK</returns>
        System.Threading.Tasks.Task<IGetIdentAndPayApiResponse> GetIdentAndPayAsync(System.Guid processToken, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Same signature as GetIdentAndPayAsync; unlike the create calls, it takes only the token
        /// and no body.
        /// </summary>
        System.Threading.Tasks.Task<IGetIdentAndPayApiResponse> GetIdentAndPayOrDefaultAsync(System.Guid processToken, System.Threading.CancellationToken cancellationToken = default);
        /// <returns>OK</returns>
        System.Threading.Tasks.Task<IGetIdentAndPayPdfApiResponse> GetIdentAndPayPdfAsync(System.Guid processToken, Option<string> acceptLanguage = default, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// acceptLanguage is an Option&lt;string&gt; defaulting to default(Option&lt;string&gt;),
        /// so callers may omit it. The OK body of this call is a System.IO.Stream rather than a
        /// model.
        /// </summary>
        System.Threading.Tasks.Task<IGetIdentAndPayPdfApiResponse> GetIdentAndPayPdfOrDefaultAsync(System.Guid processToken, Option<string> acceptLanguage = default, System.Threading.CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Represents a response of the create IdentAndPay operation.
    /// </summary>
    public interface ICreateIdentAndPayApiResponse
        : io.zaldatec.common.Client.IApiResponse
        , io.zaldatec.common.Client.ICreated<io.zaldatec.kyc.Model.IdentAndPayCreateResponse>
        , io.zaldatec.common.Client.IBadRequest<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.IUnauthorized<io.zaldatec.kyc.Model.ErrorMessageUnauthorized>
        , io.zaldatec.common.Client.IForbidden<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.INotFound<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.IInternalServerError<io.zaldatec.kyc.Model.ErrorMessage>

    {
        /// <summary>
        /// Success here is reported as Created carrying IdentAndPayCreateResponse, whereas the get
        /// calls report Ok. The five error flags are the same as in the get and PDF responses.
        /// </summary>
        bool IsCreated { get; }
        bool IsBadRequest { get; }
        bool IsUnauthorized { get; }
        bool IsForbidden { get; }
        bool IsNotFound { get; }
        bool IsInternalServerError { get; }
    }

    /// <summary>
    /// Represents a response of the get IdentAndPay operation.
    /// </summary>
    public interface IGetIdentAndPayApiResponse
        : io.zaldatec.common.Client.IApiResponse
        , io.zaldatec.common.Client.IOk<io.zaldatec.kyc.Model.IdentAndPayResult>
        , io.zaldatec.common.Client.IBadRequest<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.IUnauthorized<io.zaldatec.kyc.Model.ErrorMessageUnauthorized>
        , io.zaldatec.common.Client.IForbidden<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.INotFound<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.IInternalServerError<io.zaldatec.kyc.Model.ErrorMessage>

    {
        /// <summary>
        /// IsOk pairs with IOk&lt;IdentAndPayResult&gt;, the result type of a process read by its
        /// token.
        /// </summary>
        bool IsOk { get; }
        bool IsBadRequest { get; }
        bool IsUnauthorized { get; }
        bool IsForbidden { get; }
        bool IsNotFound { get; }
        bool IsInternalServerError { get; }
    }

    /// <summary>
    /// Represents a response of the get IdentAndPayPdf operation.
    /// </summary>
    public interface IGetIdentAndPayPdfApiResponse
        : io.zaldatec.common.Client.IApiResponse
        , io.zaldatec.common.Client.IOk<System.IO.Stream>
        , io.zaldatec.common.Client.IBadRequest<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.IUnauthorized<io.zaldatec.kyc.Model.ErrorMessageUnauthorized>
        , io.zaldatec.common.Client.IForbidden<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.INotFound<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.IInternalServerError<io.zaldatec.kyc.Model.ErrorMessage>

    {
        /// <summary>
        /// IsOk pairs with IOk&lt;System.IO.Stream&gt;, so a successful PDF response exposes its
        /// content as a stream, not a deserialized model. Error statuses still carry ErrorMessage
        /// or ErrorMessageUnauthorized.
        /// </summary>
        bool IsOk { get; }
        bool IsBadRequest { get; }
        bool IsUnauthorized { get; }
        bool IsForbidden { get; }
        bool IsNotFound { get; }
        bool IsInternalServerError { get; }
    }
}
