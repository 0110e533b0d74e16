namespace io.zaldatec.access.Api;

/// <summary>
/// Each operation has a success event and an error event, both raised synchronously on the calling
/// thread through internal Execute methods, so a handler that throws propagates into the caller
/// that raised it.
/// </summary>
public class PaymentsApiEvents
{
	#region Event Handlers

	/// <summary>
	/// Called after CreateDirectDebit has completed.
	/// </summary>
	public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs>? OnCreateDirectDebit;

	/// <summary>
	/// Quick access to the response of CreateDirectDebit.
	/// </summary>
	/// <param name="apiResponse"></param>
	internal void ExecuteOnCreateDirectDebit(global::io.zaldatec.access.Api.PaymentsApi.CreateDirectDebitApiResponse apiResponse)
	{
		// The null-conditional invoke reads the delegate once, so a subscriber removed on another
		// thread between the check and the call cannot cause a NullReferenceException; with no
		// subscribers the event args are never allocated.
		OnCreateDirectDebit?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
	}

	/// <summary>
	/// Called when CreateDirectDebit has finally failed.
	/// </summary>
	public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs>? OnErrorCreateDirectDebit;

	/// <summary>
	/// Quick access to the exception that occurred during the execution of CreateDirectDebit.
	/// </summary>
	/// <param name="exception"></param>
	internal void ExecuteOnErrorCreateDirectDebit(Exception exception)
	{
		// Handlers receive the exception object itself rather than a copy, and this method only
		// reports it: whether the failure is rethrown is decided by the caller.
		OnErrorCreateDirectDebit?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
	}

	/// <summary>
	/// Called after CreateMoneyTransfer has completed.
	/// </summary>
	public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs>? OnCreateMoneyTransfer;

	/// <summary>
	/// Quick access to the response of CreateMoneyTransfer.
	/// </summary>
	/// <param name="apiResponse"></param>
	internal void ExecuteOnCreateMoneyTransfer(global::io.zaldatec.access.Api.PaymentsApi.CreateMoneyTransferApiResponse apiResponse)
	{
		// The typed response is wrapped in the shared ApiResponseEventArgs, so subscribers must
		// cast it back to CreateMoneyTransferApiResponse to read operation-specific data.
		OnCreateMoneyTransfer?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
	}

	/// <summary>
	/// Called when CreateMoneyTransfer has finally failed.
	/// </summary>
	public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs>? OnErrorCreateMoneyTransfer;

	/// <summary>
	/// Quick access to the exception that occurred during the execution of CreateMoneyTransfer.
	/// </summary>
	/// <param name="exception"></param>
	internal void ExecuteOnErrorCreateMoneyTransfer(Exception exception)
	{
		OnErrorCreateMoneyTransfer?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
	}

	/// <summary>
	/// Called after GetPayments has completed.
	/// </summary>
	public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs>? OnGetPayments;

	/// <summary>
	/// Quick access to the response of GetPayments.
	/// </summary>
	/// <param name="apiResponse"></param>
	internal void ExecuteOnGetPayments(global::io.zaldatec.access.Api.PaymentsApi.GetPaymentsApiResponse apiResponse)
	{
		// Multiple subscribers run in the order they were added; if one throws, the ones after it
		// are not called.
		OnGetPayments?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
	}

	/// <summary>
	/// Called when GetPayments has finally failed.
	/// </summary>
	public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs>? OnErrorGetPayments;

	/// <summary>
	/// Quick access to the exception that occurred during the execution of GetPayments.
	/// </summary>
	/// <param name="exception"></param>
	internal void ExecuteOnErrorGetPayments(Exception exception)
	{
		OnErrorGetPayments?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
	}

	/// <summary>
	/// Called after SubmitPayment has completed.
	/// </summary>
	public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs>? OnSubmitPayment;

	/// <summary>
	/// Quick access to the response of SubmitPayment.
	/// </summary>
	/// <param name="apiResponse"></param>
	internal void ExecuteOnSubmitPayment(global::io.zaldatec.access.Api.PaymentsApi.SubmitPaymentApiResponse apiResponse)
	{
		OnSubmitPayment?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
	}

	/// <summary>
	/// Called when SubmitPayment has finally failed.
	/// </summary>
	public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs>? OnErrorSubmitPayment;

	/// <summary>
	/// Quick access to the exception that occurred during the execution of SubmitPayment.
	/// </summary>
	/// <param name="exception"></param>
	internal void ExecuteOnErrorSubmitPayment(Exception exception)
	{
		// The sender passed to every handler is this events object, not the API client that made
		// the request.
		OnErrorSubmitPayment?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
	}
	#endregion Event Handlers
}
