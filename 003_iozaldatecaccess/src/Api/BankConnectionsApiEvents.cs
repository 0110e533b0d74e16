/*
 * Lets callers watch ten bank-connection operations through one pair of public events each: a
 * response event and an error event. Each internal Execute method wraps either the operation's
 * typed response in the shared ApiResponseEventArgs or an exception in ExceptionEventArgs. It then
 * raises the matching event with this instance as sender. The only state is the subscriber lists
 * held by the events. Subscribing and raising are independent, so handlers attached at any time
 * before an Execute call receive it.
 */
using System;
using System.Net.Mime;

using io.zaldatec.access.Api;

namespace io.zaldatec.access.Api
{
    /// <summary>
    /// Resource client events
    /// </summary>
    public class BankConnectionsApiEvents
    {
      /// <summary>
      /// Triggered when API response is returned
      /// </summary>
      public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnConnectInterface;
      /// <summary>
      /// Trigger on API error
      /// </summary>
      public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorConnectInterface;
      /// <summary>
      /// Only code in the same assembly can call this, so outside code can subscribe to the event
      /// but cannot raise it. The typed response is placed in the shared args type, so one handler
      /// signature fits all ten response events.
      /// </summary>
      internal void ExecuteOnConnectInterface(BankConnectionsApi.ConnectInterfaceApiResponse apiResponse)
      {
          // The null-conditional invoke reads the delegate once. With no subscribers it does
          // nothing, and the args object is not even created.
          OnConnectInterface?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
      }

      /// <summary>
      /// This reports the failure to subscribers and returns normally; it does not throw the
      /// exception itself.
      /// </summary>
      internal void ExecuteOnErrorConnectInterface(Exception exception)
      {
          // Handlers run synchronously in the order they were added. If one throws, the later
          // handlers are skipped and that exception reaches whoever called this method.
          OnErrorConnectInterface?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
      }
        /// <summary>
        /// Triggered when API response is returned
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnDeleteAllBankConnections;
        /// <summary>
        /// Trigger on API error
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorDeleteAllBankConnections;
        /// <summary>
        /// Same response pattern as the connect-interface pair, for the operation that deletes all
        /// bank connections.
        /// </summary>
        internal void ExecuteOnDeleteAllBankConnections(BankConnectionsApi.DeleteAllBankConnectionsApiResponse apiResponse)
        {
            OnDeleteAllBankConnections?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// With no error subscribers, the exception passed in is dropped here without any effect.
        /// </summary>
        internal void ExecuteOnErrorDeleteAllBankConnections(Exception exception)
        {
            OnErrorDeleteAllBankConnections?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when API response is returned
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnDeleteBankConnection;
        /// <summary>
        /// Trigger on API error
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorDeleteBankConnection;
        /// <summary>
        /// Response hook for deleting a single bank connection; the sender is always this events
        /// object, not the API client.
        /// </summary>
        internal void ExecuteOnDeleteBankConnection(BankConnectionsApi.DeleteBankConnectionApiResponse apiResponse)
        {
            OnDeleteBankConnection?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Error hook for deleting a single bank connection, following the same short-circuit rule
        /// when nobody is subscribed.
        /// </summary>
        internal void ExecuteOnErrorDeleteBankConnection(Exception exception)
        {
            OnErrorDeleteBankConnection?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }
      /// <summary>
      /// Triggered when API response is returned
      /// </summary>
      public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnDeleteConsent;
      /// <summary>
      /// Trigger on API error
      /// </summary>
      public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorDeleteConsent;
      /// <summary>
      /// Raises the consent-deletion response event with the typed consent-deletion response
      /// wrapped in the common args.
      /// </summary>
      internal void ExecuteOnDeleteConsent(BankConnectionsApi.DeleteConsentApiResponse apiResponse)
      {
          OnDeleteConsent?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
      }

      /// <summary>
      /// Error counterpart for consent deletion; the exception object is handed to subscribers as
      /// given.
      /// </summary>
      internal void ExecuteOnErrorDeleteConsent(Exception exception)
      {
          OnErrorDeleteConsent?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
      }
      /// <summary>
      /// Triggered when API response is returned
      /// </summary>
      public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnEditBankConnection;
      /// <summary>
      /// Trigger on API error
      /// </summary>
      public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorEditBankConnection;
      /// <summary>
      /// Response hook for editing a bank connection; handlers attached after this call returns do
      /// not see this response.
      /// </summary>
      internal void ExecuteOnEditBankConnection(BankConnectionsApi.EditBankConnectionApiResponse apiResponse)
      {
          OnEditBankConnection?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
      }

      /// <summary>
      /// Error hook for editing a bank connection.
      /// </summary>
      internal void ExecuteOnErrorEditBankConnection(Exception exception)
      {
          OnErrorEditBankConnection?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
      }
        /// <summary>
        /// Triggered when API response is returned
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetAllBankConnections;
        /// <summary>
        /// Trigger on API error
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetAllBankConnections;
        /// <summary>
        /// Response hook for listing all bank connections; the whole response object is passed, not
        /// a copy of its contents.
        /// </summary>
        internal void ExecuteOnGetAllBankConnections(BankConnectionsApi.GetAllBankConnectionsApiResponse apiResponse)
        {
            OnGetAllBankConnections?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Error hook for listing all bank connections.
        /// </summary>
        internal void ExecuteOnErrorGetAllBankConnections(Exception exception)
        {
            OnErrorGetAllBankConnections?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when API response is returned
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnGetBankConnection;
        /// <summary>
        /// Trigger on API error
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorGetBankConnection;
        /// <summary>
        /// Response hook for reading one bank connection.
        /// </summary>
        internal void ExecuteOnGetBankConnection(BankConnectionsApi.GetBankConnectionApiResponse apiResponse)
        {
            OnGetBankConnection?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Error hook for reading one bank connection.
        /// </summary>
        internal void ExecuteOnErrorGetBankConnection(Exception exception)
        {
            OnErrorGetBankConnection?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }
        /// <summary>
        /// Triggered when API response is returned
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnImportBankConnection;
        /// <summary>
        /// Trigger on API error
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorImportBankConnection;
        /// <summary>
        /// Response hook for importing a bank connection.
        /// </summary>
        internal void ExecuteOnImportBankConnection(BankConnectionsApi.ImportBankConnectionApiResponse apiResponse)
        {
            OnImportBankConnection?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Error hook for importing a bank connection.
        /// </summary>
        internal void ExecuteOnErrorImportBankConnection(Exception exception)
        {
            OnErrorImportBankConnection?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }
      /// <summary>
      /// Triggered when API response is returned
      /// </summary>
      public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnRemoveInterface;
      /// <summary>
      /// Trigger on API error
      /// </summary>
      public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorRemoveInterface;
      /// <summary>
      /// Response hook for removing an interface.
      /// </summary>
      internal void ExecuteOnRemoveInterface(BankConnectionsApi.RemoveInterfaceApiResponse apiResponse)
      {
          OnRemoveInterface?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
      }

      /// <summary>
      /// Error hook for removing an interface.
      /// </summary>
      internal void ExecuteOnErrorRemoveInterface(Exception exception)
      {
          OnErrorRemoveInterface?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
      }
        /// <summary>
        /// Triggered when API response is returned
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ApiResponseEventArgs> OnUpdateBankConnection;
        /// <summary>
        /// Trigger on API error
        /// </summary>
        public event EventHandler<io.zaldatec.common.Client.ExceptionEventArgs> OnErrorUpdateBankConnection;
        /// <summary>
        /// Response hook for updating a bank connection.
        /// </summary>
        internal void ExecuteOnUpdateBankConnection(BankConnectionsApi.UpdateBankConnectionApiResponse apiResponse)
        {
            OnUpdateBankConnection?.Invoke(this, new io.zaldatec.common.Client.ApiResponseEventArgs(apiResponse));
        }

        /// <summary>
        /// Error hook for updating a bank connection, the last of the ten pairs.
        /// </summary>
        internal void ExecuteOnErrorUpdateBankConnection(Exception exception)
        {
            OnErrorUpdateBankConnection?.Invoke(this, new io.zaldatec.common.Client.ExceptionEventArgs(exception));
        }
      /// <summary>
      /// Needs no setup: every event starts with no subscribers, so all Execute calls are no-ops
      /// until handlers are added.
      /// </summary>
      public BankConnectionsApiEvents()
      {
      }
   }
}
