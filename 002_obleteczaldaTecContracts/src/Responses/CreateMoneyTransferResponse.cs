/*
 * Response for creating a money transfer. The wrapper only takes a request id, so Data stays null
 * until the caller assigns a CreateMoneyTransferResponseData. That payload exposes the payment's
 * fields through IPaymentDto.
 */
using obletec.zaldaTec.Contracts.Enums;
using obletec.zaldaTec.Contracts.Responses.Objects;

namespace obletec.zaldaTec.Contracts.Responses;

public class CreateMoneyTransferResponse : ApiResponse<CreateMoneyTransferResponseData>
{
    public CreateMoneyTransferResponse(string xrequestId) : base(xrequestId) { }
}

public class CreateMoneyTransferResponseData : IPaymentDto
{
    public long? AccountId { get; set; }
    public decimal Amount { get; set; }
    public long BankId { get; set; }
    public string? BankMessage { get; set; }
    public DateTime? ExecutionDate { get; set; }
    public string? Iban { get; set; }
    public long Id { get; set; }
    public bool InstantPayment { get; set; }
    /// <summary>
    /// The instructed date is date-only, while ExecutionDate and RequestDate also carry a time of
    /// day.
    /// </summary>
    public DateOnly? InstructedExecutionDate { get; set; }
    public string? MsgId { get; set; }
    public int OrderCount { get; set; }
    public DateTime? RequestDate { get; set; }
    public V2OrderInitiationStatus StatusV2 { get; set; }
    public PaymentType Type { get; set; }
};
