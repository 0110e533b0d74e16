namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Balance, income and spending of one day.
/// </summary>
public class DailyBalancesDto
{
    public DateOnly Date { get; set; }
    public decimal Balance { get; set; }
    public decimal Income { get; set; }
    public decimal Spending { get; set; }
    public decimal InternalAdjustingEntries { get; set; }
    public List<long> Transactions { get; set; } = null!;
}
