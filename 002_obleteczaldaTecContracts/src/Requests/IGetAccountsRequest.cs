/*
 * Filter for listing accounts in which every criterion is nullable. Min and Max pairs bound
 * LastSuccessfulUpdate as DateOnly and the balance as decimal.
 */
using System;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IGetAccountsRequest
    {
        List<long>? Ids { get; set; }

        string? Search { get; set; }

        List<string>? AccountTypes { get; set; }

        List<long>? BankConnectionIds { get; set; }

        DateOnly? MinLastSuccessfulUpdate { get; set; }

        DateOnly? MaxLastSuccessfulUpdate { get; set; }

        decimal? MinBalance { get; set; }

        decimal? MaxBalance { get; set; }
    }
}
