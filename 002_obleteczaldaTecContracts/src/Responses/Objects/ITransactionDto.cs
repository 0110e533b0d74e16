/*
 * Describes one account transaction, with its amounts and currencies, several dates, counterpart
 * details, category, labels, and parent and child links.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses.Objects;
using System;
using System.Collections.Generic;
using System.Reflection.Metadata;

namespace obletec.zaldaTec.Contracts.Responses.Objects
{
    public interface ITransactionDto
    {
        long AccountId { get; set; }

        /// <summary>
        /// A decimal keeps base-10 amounts exact, so 0.10 + 0.20 equals 0.30, which a double would
        /// not give.
        /// </summary>
        decimal Amount { get; set; }

        /// <summary>
        /// BankBookingDate and ZaldatecBookingDate are separate dates and may differ.
        /// </summary>
        DateOnly BankBookingDate { get; set; }

        string BankTransactionCode { get; set; }

        string BankTransactionCodeDescription { get; set; }

        CategoryDto Category { get; set; }

        CertisTransactionDataDto CertisData { get; set; }

        /// <summary>
        /// Children holds long ids and ParentId is a nullable long, so a transaction can link up to
        /// one parent and down to several children.
        /// </summary>
        List<long>? Children { get; set; }

        decimal? CompensationAmount { get; set; }

        string CounterpartAccountNumber { get; set; }

        string CounterpartBankName { get; set; }

        string CounterpartBic { get; set; }

        string CounterpartBlz { get; set; }

        string CounterpartCreditorId { get; set; }

        string CounterpartCustomerReference { get; set; }

        string CounterpartDebitorId { get; set; }

        string CounterpartIban { get; set; }

        string CounterpartMandateReference { get; set; }

        string CounterpartName { get; set; }

        Currency? Currency { get; set; }

        string DifferentCreditor { get; set; }

        string DifferentDebitor { get; set; }

        string EndToEndReference { get; set; }

        decimal? FeeAmount { get; set; }

        Currency? FeeCurrency { get; set; }

        /// <summary>
        /// DateOnly is a value type, so if unassigned it reads 0001-01-01 rather than null.
        /// </summary>
        DateOnly ZaldatecBookingDate { get; set; }

        long Id { get; set; }

        DateTime ImportDate { get; set; }

        bool IsAdjustingEntry { get; set; }

        bool IsNew { get; set; }

        bool IsPotentialDuplicate { get; set; }

        List<LabelDto> Labels { get; set; }

        /// <summary>
        /// OriginalAmount and OriginalCurrency are each nullable on their own, and the interface
        /// does not require both to be set together.
        /// </summary>
        decimal? OriginalAmount { get; set; }

        Currency? OriginalCurrency { get; set; }

        long? ParentId { get; set; }

        /// <summary>
        /// Non-nullable reference annotations such as CategoryDto and PaypalTransactionDataDto are
        /// checked only at compile time, so an implementation can still hold null.
        /// </summary>
        PaypalTransactionDataDto PaypalData { get; set; }

        string Primanota { get; set; }

        string Purpose { get; set; }

        string SepaPurposeCode { get; set; }

        string Type { get; set; }

        string TypeCodeSwift { get; set; }

        string TypeCodeZka { get; set; }

        DateOnly ValueDate { get; set; }
    }
}
