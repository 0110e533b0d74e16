/*
 * Declares the client contract for creating an IBAN name check. IIBANNameCheckApi inherits the
 * HttpClient from IApi and adds an events object and two create methods. Both methods yield an
 * ICreateIbanNameCheckApiResponse, which joins the shared response interface with one typed
 * interface per HTTP status the call can report.
 */
namespace io.zaldatec.kyc.Api 
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IIBANNameCheckApi : IApi
    {
        IBANNameCheckApiEvents Events { get; }

        System.Threading.Tasks.Task<ICreateIbanNameCheckApiResponse> CreateIbanNameCheckAsync(io.zaldatec.kyc.Model.IbanNameCheckCreateParams ibanNameCheckCreateParams, System.Threading.CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the same parameters and returns the same response type as CreateIbanNameCheckAsync
        /// above.
        /// </summary>
        System.Threading.Tasks.Task<ICreateIbanNameCheckApiResponse> CreateIbanNameCheckOrDefaultAsync(io.zaldatec.kyc.Model.IbanNameCheckCreateParams ibanNameCheckCreateParams, System.Threading.CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// Represents a response of the create IBANNameCheck operation.
    /// </summary>
    public interface ICreateIbanNameCheckApiResponse
        : io.zaldatec.common.Client.IApiResponse
        , io.zaldatec.common.Client.ICreated<io.zaldatec.kyc.Model.IbanNameCheckCreateResult>
        , io.zaldatec.common.Client.IBadRequest<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.IUnauthorized<io.zaldatec.kyc.Model.ErrorMessageUnauthorized>
        , io.zaldatec.common.Client.IForbidden<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.INotFound<io.zaldatec.kyc.Model.ErrorMessage>
        , io.zaldatec.common.Client.IInternalServerError<io.zaldatec.kyc.Model.ErrorMessage>

    {
        /// <summary>
        /// Each flag matches one status interface in the base list by name. Unauthorized bodies use
        /// ErrorMessageUnauthorized, and the other error statuses share ErrorMessage.
        /// </summary>
        bool IsCreated { get; }
        bool IsBadRequest { get; }
        bool IsUnauthorized { get; }
        bool IsForbidden { get; }
        bool IsNotFound { get; }
        bool IsInternalServerError { get; }
    }
}
