/*
 * A payment record in which StatusV2 takes V2OrderInitiationStatus values 1 to 6, while AccountId
 * is nullable and BankId is not.
 */
using obletec.zaldaTec.Contracts.Enums;
using System;

namespace obletec.zaldaTec.Contracts.Responses.Objects
{
    public interface IPaymentDto
    {
        long? AccountId { get; set; }

        decimal Amount { get; set; }

        long BankId { get; set; }

        string BankMessage { get; set; }

        /// <summary>
        /// ExecutionDate and RequestDate are nullable DateTime values, while
        /// InstructedExecutionDate is DateOnly? and carries a date with no time of day.
        /// </summary>
        DateTime? ExecutionDate { get; set; }

        string Iban { get; set; }

        long Id { get; set; }

        bool InstantPayment { get; set; }

        DateOnly? InstructedExecutionDate { get; set; }

        string MsgId { get; set; }

        int OrderCount { get; set; }

        DateTime? RequestDate { get; set; }

        V2OrderInitiationStatus StatusV2 { get; set; }

        PaymentType Type { get; set; }
    }
}
