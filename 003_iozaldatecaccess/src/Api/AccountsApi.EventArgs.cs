/*
 * Publishes one success event and one error event for each of six account operations. Each
 * internal Execute method wraps either a typed operation response or an exception in the matching
 * event-args object. It then raises the event with this instance as sender. Anyone can subscribe,
 * but because the raisers are internal, only code inside this assembly can fire the events.
 */
using System;
using io.zaldatec.common.Client;
//using io.zaldatec.access.Request;


namespace io.zaldatec.access.Api;

public class AccountsApiEvents
{
    public event EventHandler<ApiResponseEventArgs>? OnDeleteAccount;
    public event EventHandler<ExceptionEventArgs>? OnErrorDeleteAccount;
    /// <summary>
    /// The parameter type limits this raiser to delete-account responses, even though subscribers
    /// receive the shared ApiResponseEventArgs wrapper.
    /// </summary>
    internal void ExecuteOnDeleteAccount(AccountsApi.DeleteAccountApiResponse apiResponse)
    {
        // The null-conditional call makes raising a no-op when nobody has subscribed. If a handler
        // throws, the exception reaches the caller of this method and later handlers are skipped.
        OnDeleteAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    internal void ExecuteOnErrorDeleteAccount(Exception exception)
    {
        // The exception is only handed to ExceptionEventArgs; this method neither logs nor
        // rethrows it, so with no subscriber it reports nothing.
        OnErrorDeleteAccount?.Invoke(this, new ExceptionEventArgs(exception));
    }

    public event EventHandler<ApiResponseEventArgs>? OnDeleteAllAccounts;
    public event EventHandler<ExceptionEventArgs>? OnErrorDeleteAllAccounts;
    internal void ExecuteOnDeleteAllAccounts(AccountsApi.DeleteAllAccountsApiResponse apiResponse)
    {
        OnDeleteAllAccounts?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    internal void ExecuteOnErrorDeleteAllAccounts(Exception exception)
    {
        OnErrorDeleteAllAccounts?.Invoke(this, new ExceptionEventArgs(exception));
    }

    public event EventHandler<ApiResponseEventArgs>? OnEditAccount;
    public event EventHandler<ExceptionEventArgs>? OnErrorEditAccount;
    internal void ExecuteOnEditAccount(AccountsApi.EditAccountApiResponse apiResponse)
    {
        OnEditAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    internal void ExecuteOnErrorEditAccount(Exception exception)
    {
        OnErrorEditAccount?.Invoke(this, new ExceptionEventArgs(exception));
    }

    public event EventHandler<ApiResponseEventArgs>? OnGetAccount;
    public event EventHandler<ExceptionEventArgs>? OnErrorGetAccount;
    internal void ExecuteOnGetAccount(AccountsApi.GetAccountApiResponse apiResponse)
    {
        OnGetAccount?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    internal void ExecuteOnErrorGetAccount(Exception exception)
    {
        OnErrorGetAccount?.Invoke(this, new ExceptionEventArgs(exception));
    }

    public event EventHandler<ApiResponseEventArgs>? OnGetAndSearchAllAccounts;
    public event EventHandler<ExceptionEventArgs>? OnErrorGetAndSearchAllAccounts;
    internal void ExecuteOnGetAndSearchAllAccounts(AccountsApi.GetAndSearchAllAccountsApiResponse apiResponse)
    {
        OnGetAndSearchAllAccounts?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    internal void ExecuteOnErrorGetAndSearchAllAccounts(Exception exception)
    {
        OnErrorGetAndSearchAllAccounts?.Invoke(this, new ExceptionEventArgs(exception));
    }

    public event EventHandler<ApiResponseEventArgs>? OnGetDailyBalances;
    public event EventHandler<ExceptionEventArgs>? OnErrorGetDailyBalances;
    internal void ExecuteOnGetDailyBalances(AccountsApi.GetDailyBalancesApiResponse apiResponse)
    {
        OnGetDailyBalances?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    /// <summary>
    /// Failures are raised on a separate event from success, so a handler attached only to
    /// OnGetDailyBalances never sees errors.
    /// </summary>
    internal void ExecuteOnErrorGetDailyBalances(Exception exception)
    {
        OnErrorGetDailyBalances?.Invoke(this, new ExceptionEventArgs(exception));
    }
}
