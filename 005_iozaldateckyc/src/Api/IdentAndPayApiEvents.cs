using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Api;

/// <summary>
/// Provides the events raised by the ident-and-pay API.
/// </summary>
public class IdentAndPayApiEvents
{
    /// <summary>
    /// Raised after a response to CreateIdentAndPay has been received.
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnCreateIdentAndPay;

    /// <summary>
    /// Raised when CreateIdentAndPay fails.
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorCreateIdentAndPay;

    /// <summary>
    /// Handlers run synchronously with the caller, so a slow handler delays the return of the API
    /// call.
    /// </summary>
    internal void ExecuteOnCreateIdentAndPay(IdentAndPayApi.CreateIdentAndPayApiResponse apiResponse)
    {
        OnCreateIdentAndPay?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// This is raised with the exception that the API call failed with.
    /// </summary>
    internal void ExecuteOnErrorCreateIdentAndPay(Exception exception)
    {
        OnErrorCreateIdentAndPay?.Invoke(this, new ExceptionEventArgs(exception));
    }

    /// <summary>
    /// Raised after a response to GetIdentAndPay has been received.
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnGetIdentAndPay;

    /// <summary>
    /// Raised when GetIdentAndPay fails.
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetIdentAndPay;

    /// <summary>
    /// Subscribing a handler once on this singleton covers every API instance resolved from the
    /// container.
    /// </summary>
    internal void ExecuteOnGetIdentAndPay(IdentAndPayApi.GetIdentAndPayApiResponse apiResponse)
    {
        OnGetIdentAndPay?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    internal void ExecuteOnErrorGetIdentAndPay(Exception exception)
    {
        OnErrorGetIdentAndPay?.Invoke(this, new ExceptionEventArgs(exception));
    }

    /// <summary>
    /// Raised after a response to GetIdentAndPayPdf has been received.
    /// </summary>
    public event EventHandler<ApiResponseEventArgs>? OnGetIdentAndPayPdf;

    /// <summary>
    /// Raised when GetIdentAndPayPdf fails.
    /// </summary>
    public event EventHandler<ExceptionEventArgs>? OnErrorGetIdentAndPayPdf;

    /// <summary>
    /// The event arguments carry the response object, so handlers can inspect its status and raw
    /// content.
    /// </summary>
    internal void ExecuteOnGetIdentAndPayPdf(IdentAndPayApi.GetIdentAndPayPdfApiResponse apiResponse)
    {
        OnGetIdentAndPayPdf?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }

    /// <summary>
    /// The event has no subscribers by default, and raising it with none attached does nothing.
    /// </summary>
    internal void ExecuteOnErrorGetIdentAndPayPdf(Exception exception)
    {
        OnErrorGetIdentAndPayPdf?.Invoke(this, new ExceptionEventArgs(exception));
    }
}
