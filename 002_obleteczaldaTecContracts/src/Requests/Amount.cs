/*
 * Pairs a decimal value with a currency and prints both for logs.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests;

public class Amount
{
    public Currency Currency { get; set; }

    public decimal Value { get; set; }

    /// <summary>
    /// Prints Value before Currency; a value of 12.50 keeps its two decimals but uses the current
    /// culture's separator.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class Amount {\n");
        sb.Append("  Value: ").Append(Value).Append('\n');
        sb.Append("  Currency: ").Append(Currency).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
