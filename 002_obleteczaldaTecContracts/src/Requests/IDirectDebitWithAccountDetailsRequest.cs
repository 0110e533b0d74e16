/*
 * Describes a direct debit request. SequenceType, Orders, ExecutionDate, Receiver and
 * DirectDebitType are non-nullable, and the rest are optional.
 */
using obletec.zaldaTec.Contracts.Enums;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IDirectDebitWithAccountDetailsRequest
    {
        SequenceTypeEnum SequenceType { get; set; }

        List<DirectDebitOrder> Orders { get; set; }

        /// <summary>
        /// DateOnly is a value type, so an unset date reads 0001-01-01 rather than null.
        /// </summary>
        DateOnly ExecutionDate{ get; set; }

        DirectDebitWithAccountReceiver Receiver { get; set; }

        DirectDebitTypeEnum DirectDebitType { get; set; }

        bool? BatchBookingPreferred { get; set; }

        string? BatchBookingId { get; set; }

        string? ProfileId { get; set; }

        string? RedirectUrl { get; set; }

        /// <summary>
        /// The attribute sets the System.Text.Json property name to callbacks, overriding any
        /// naming policy.
        /// </summary>
        [JsonPropertyName("callbacks")]
        Callbacks? Callbacks { get; set; }

        string ToString();
    }
}
