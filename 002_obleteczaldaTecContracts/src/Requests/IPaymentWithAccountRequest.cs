/*
 * Payment request from a given account, in which Orders and Sender are non-nullable and the other
 * settings are nullable.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IPaymentWithAccountRequest
    {
        List<PaymentWithAccountOrder> Orders { get; set; }

        PaymentWithAccountSender Sender { get; set; }

        DateOnly? ExecutionDate { get; set; }

        bool? BatchBookingPreferred { get; set; }

        string? BatchBookingId { get; set; }

        string? ProfileId { get; set; }

        string? RedirectUrl { get; set; }

        Callbacks? Callbacks { get; set; }

        /// <summary>
        /// The attribute sets the System.Text.Json name to instantPayment, overriding any naming
        /// policy.
        /// </summary>
        [JsonPropertyName("instantPayment")]
        bool? InstantPayment { get; set; }
        /// <summary>
        /// Redeclared only, because object.ToString already satisfies it.
        /// </summary>
        string ToString();
        
    }
}
