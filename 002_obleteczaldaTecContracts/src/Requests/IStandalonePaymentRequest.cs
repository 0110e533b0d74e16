/*
 * Standalone payment request in which only Orders is non-nullable, so Sender, dates and callbacks
 * may all be left null. ToString needs nothing beyond object.ToString.
 */
using System;
using System.Collections.Generic;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IStandalonePaymentRequest
    {
        List<StandalonePaymentOrder> Orders { get; set; }

        DateOnly? ExecutionDate { get; set; }

        bool? BatchBookingPreferred { get; set; }

        string? BatchBookingId { get; set; }

        bool? InstantPayment { get; set; }

        string? ProfileId { get; set; }

        string? RedirectUrl { get; set; }

        Callbacks? Callbacks { get; set; }

        Sender? Sender { get; set; }

        bool? AllowTestBank { get; set; }

        string ToString();
    }
}
