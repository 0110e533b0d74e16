/*
 * A standing order read from the bank: an account id, a decimal amount with a Currency enum,
 * frequency, import time, start date and day of execution.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// A standing order as the bank reports it.
/// </summary>
public class BankSideStandingOrderDto
{
    public long Id { get; set; }
    public long AccountId { get; set; }
    public decimal Amount { get; set; }
    public Currency Currency { get; set; }
    public BgStandingOrderFrequency Frequency { get; set; }
    public DateTime ImportDate { get; set; }
    public DateOnly StartDate { get; set; }
    public int DayOfExecution { get; set; }
}
