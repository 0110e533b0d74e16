using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Api;

/// <summary>
/// Provides the events raised by the IBAN name check API.
/// </summary>
public class IBANNameCheckApiEvents
{
    /// <summary>
    /// Raised after a response to CreateIbanNameCheck has been received.
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnCreateIbanNameCheck;

    /// <summary>
    /// Raised when CreateIbanNameCheck fails.
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorCreateIbanNameCheck;

    /// <summary>
    /// Handlers run synchronously on the calling thread inside the request's try block. An
    /// exception in a handler therefore triggers the error path and is rethrown to the caller.
    /// </summary>
    internal void ExecuteOnCreateIbanNameCheck(IBANNameCheckApi.CreateIbanNameCheckApiResponse apiResponse)
    {
        OnCreateIbanNameCheck?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// Handlers receive the exception before the API rethrows it.
    /// </summary>
    internal void ExecuteOnErrorCreateIbanNameCheck(Exception exception)
    {
        OnErrorCreateIbanNameCheck?.Invoke(this, new ExceptionEventArgs(exception));
    }
}
