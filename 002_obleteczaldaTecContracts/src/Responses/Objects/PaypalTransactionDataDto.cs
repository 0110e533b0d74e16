/*
 * Holds optional PayPal transaction details: an invoice number, fee, net amount, subtype and the
 * PaidTo and PaidWith string lists.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

public class PaypalTransactionDataDto
{
    public string? InvoiceNumber { get; set; }

    public decimal? Fee { get; set; }

    public decimal? Net { get; set; }

    public string? Subtype { get; set; }

    public List<string>? PaidTo { get; set; }

    public List<string>? PaidWith { get; set; }

    /// <summary>
    /// Lists print as the List type name, not their entries. A null fee or net amount prints
    /// nothing after its label.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class PaypalTransactionData {\n");
        sb.Append("  InvoiceNumber: ").Append(InvoiceNumber).Append('\n');
        sb.Append("  Fee: ").Append(Fee).Append('\n');
        sb.Append("  Net: ").Append(Net).Append('\n');
        sb.Append("  Subtype: ").Append(Subtype).Append('\n');
        sb.Append("  PaidTo: ").Append(PaidTo).Append('\n');
        sb.Append("  PaidWith: ").Append(PaidWith).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
