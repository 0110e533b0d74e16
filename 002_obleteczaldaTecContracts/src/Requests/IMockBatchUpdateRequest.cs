/*
 * Mock bank connection updates plus a flag for triggering notifications, and both may be null.
 */
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IMockBatchUpdateRequest
    {
        List<MockBankConnectionUpdate>? MockBankConnectionUpdates { get; set; }

        bool? TriggerNotifications { get; set; }
    }
}
