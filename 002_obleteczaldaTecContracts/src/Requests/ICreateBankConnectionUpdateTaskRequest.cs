/*
 * Describes a request to update one existing bank connection, identified by BankConnectionId.
 * Every other setting is nullable and may be left unset.
 */
using obletec.zaldaTec.Contracts.Enums;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface ICreateBankConnectionUpdateTaskRequest
    {
        /// <summary>
        /// This is a non-nullable long, so an unassigned id reads 0 rather than null.
        /// </summary>
        long BankConnectionId { get; set; }

        ImportNewAccountsModeEnum? ImportNewAccountsMode { get; set; } 

        List<WebFormAccountType>? AccountTypes { get; set; }

        List<AllowedInterfacesEnum>? AllowedInterfaces { get; set; }

        bool? SkipBalancesDownload { get; set; }

        bool? SkipPositionsDownload { get; set; }

        bool? LoadOwnerData { get; set; }

        List<ManageSavedSettings>? ManageSavedSettings { get; set; }

        /// <summary>
        /// Uses TaskCallbacks rather than the Callbacks type that the payment and web form requests
        /// use.
        /// </summary>
        TaskCallbacks? Callbacks { get; set; }

        string? ProfileId { get; set; }

        string? RedirectUrl { get; set; }

        UserMetadata? UserMetadata { get; set; }
    }
}
