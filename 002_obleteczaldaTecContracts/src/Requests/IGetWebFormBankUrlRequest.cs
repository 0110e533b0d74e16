/*
 * Parameters for obtaining a web form bank URL. Only Bank is non-nullable, and AccountTypes and
 * AllowedInterfaces take lists of enum values.
 */
using obletec.zaldaTec.Contracts.Enums;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IGetWebFormBankUrlRequest
    {
        ImportBankDetails Bank { get; set; }

        string? BankConnectionName { get; set; }

        bool? SkipBalancesDownload { get; set; }

        bool? SkipPositionsDownload { get; set; }

        bool? LoadOwnerData { get; set; }

        int? MaxDaysForDownload { get; set; }

        List<WebFormAccountType>? AccountTypes { get; set; }

        List<AllowedInterfacesEnum>? AllowedInterfaces { get; set; }

        Callbacks? Callbacks { get; set; }

        string? ProfileId { get; set; }

        string? RedirectUrl { get; set; }

        /// <summary>
        /// AllowTestBank is a nullable bool, so an implementation can leave it out rather than send
        /// false.
        /// </summary>
        bool? AllowTestBank { get; set; }
    }
}
