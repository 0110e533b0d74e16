using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Api;

    /// <summary>
    /// Event arguments wrapper for BanksApi events
    /// </summary>
    public class BanksApiEvents
    {
    /// <summary>
    /// Event for when /api/v1/banks/groups?search succeeds
    /// </summary>
    public event EventHandler<ApiResponseEventArgs> OnGetAndSearchAllBankGroups;
    
    /// <summary>
    /// Event for when /api/v1/banks/groups?search fails
    /// </summary>
    public event EventHandler<ExceptionEventArgs> OnErrorGetAndSearchAllBankGroups;

    /// <summary>
    /// Invoke event if defined for when /api/v1/banks/groups?search succeeds
    /// </summary>
    /// <param name="apiResponse"></param>
    internal void ExecuteOnGetAndSearchAllBankGroups(BanksApi.GetAndSearchAllBankGroupsApiResponse apiResponse)
    {
        // The ?. reads the delegate once, so a handler removed on another thread between the null
        // check and the call cannot cause a NullReferenceException; with no subscribers nothing is
        // allocated or raised.
        OnGetAndSearchAllBankGroups?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    
    /// <summary>
    /// Invoke event if defined for when /api/v1/banks/groups?search fails
    /// </summary>
    /// <param name="exception"></param>
    internal void ExecuteOnErrorGetAndSearchAllBankGroups(Exception exception)
    {
        // Handlers run synchronously on the caller's thread in subscription order; an exception
        // thrown by one stops the rest and propagates back into the request path.
        OnErrorGetAndSearchAllBankGroups?.Invoke(this, new ExceptionEventArgs(exception));
    }
    
    /// <summary>
    /// Event for when /api/v1/banks?search succeeds
    /// </summary>
    public event EventHandler<ApiResponseEventArgs> OnGetAndSearchAllBanks;
    
    /// <summary>
    /// Event for when /api/v1/banks?search fails
    /// </summary>
    public event EventHandler<ExceptionEventArgs> OnErrorGetAndSearchAllBanks;

    /// <summary>
    /// Invoke event if defined for when /api/v1/banks?search succeeds
    /// </summary>
    /// <param name="apiResponse"></param>
    internal void ExecuteOnGetAndSearchAllBanks(BanksApi.GetAndSearchAllBanksApiResponse apiResponse)
    {
        // The response is wrapped in the shared ApiResponseEventArgs, so handlers must cast it
        // back to GetAndSearchAllBanksApiResponse to read typed data.
        OnGetAndSearchAllBanks?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    
    /// <summary>
    /// Invoke event if defined for when /api/v1/banks?search fails
    /// </summary>
    /// <param name="exception"></param>
    internal void ExecuteOnErrorGetAndSearchAllBanks(Exception exception)
    {
        // The exception is passed through as given; raising this event does not rethrow or swallow
        // it.
        OnErrorGetAndSearchAllBanks?.Invoke(this, new ExceptionEventArgs(exception));
    }
    
    /// <summary>
    /// Event for when /api/v1/banks/{id} succeeds
    /// </summary>
    public event EventHandler<ApiResponseEventArgs> OnGetBank;
    
    /// <summary>
    /// Event for when /api/v1/banks/{id} fails
    /// </summary>
    public event EventHandler<ExceptionEventArgs> OnErrorGetBank;

    /// <summary>
    /// Invoke event if defined for when /api/v1/banks/{id} succeeds
    /// </summary>
    /// <param name="apiResponse"></param>
    internal void ExecuteOnGetBank(BanksApi.GetBankApiResponse apiResponse)
    {
        // The sender is this events object, not the BanksApi instance that made the call.
        OnGetBank?.Invoke(this, new ApiResponseEventArgs(apiResponse));
    }
    
    /// <summary>
    /// Invoke event if defined for when /api/v1/banks/{id} fails
    /// </summary>
    /// <param name="exception"></param>
    internal void ExecuteOnErrorGetBank(Exception exception)
    {
        // Only raised when this method is called; subscribing alone does not catch errors.
        OnErrorGetBank?.Invoke(this, new ExceptionEventArgs(exception));
    }
    }
