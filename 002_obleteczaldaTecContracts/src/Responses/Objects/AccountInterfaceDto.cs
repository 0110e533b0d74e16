using System.Text;
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// Capabilities starts as an empty list, so it is never null unless set to null explicitly.
/// </summary>
public class AccountInterfaceDto
{
    /// <summary>
    /// The online banking interface that is utilized to access the account.
    /// </summary>
    /// <value>The online banking interface that is utilized to access the account.</value>
    public BankingInterface BankingInterface { get; set; }

    /// <summary>
    /// Gets or Sets Status
    /// </summary>
    public AccountStatus Status { get; set; }

    /// <summary>
    /// Gets or Sets Capabilities
    /// </summary>
    public List<AccountCapability> Capabilities { get; set; } = new List<AccountCapability>();

    /// <summary>
    /// Gets or Sets PaymentCapabilities
    /// </summary>
    public AccountInterfacePaymentCapabilitiesDto? PaymentCapabilities { get; set; }

    /// <summary>
    /// Format: date-time  Timestamp of the most recent successful update of the account data via this interface. This timestamp is only changed when zaldaTec has successfully downloaded data from the bank. Example: An account might be updated successfully, but the update of its transactions fails. In this case, the lastSuccessfulUpdate property would be updated, but not the lastUpdateAttempt property.
    /// </summary>
    /// <value>Format: date-time  Timestamp of the most recent successful update of the account data via this interface. This timestamp is only changed when zaldaTec has successfully downloaded data from the bank. Example: An account might be updated successfully, but the update of its transactions fails. In this case, the lastSuccessfulUpdate property would be updated, but not the lastUpdateAttempt property.</value>
    public DateTime? LastSuccessfulUpdate { get; set; }

    /// <summary>
    /// Format: date-time  Timestamp of the most recent attempted update of the account data via this interface. This timestamp is changed always when zaldaTec has tried to download new data from the bank, even if there were no new data or an error occured. Example: An account might be updated successfully, but the update of its transactions fails. In this case, the lastSuccessfulUpdate property would be updated, but not the lastUpdateAttempt property.
    /// </summary>
    /// <value>Format: date-time  Timestamp of the most recent attempted update of the account data via this interface. This timestamp is changed always when zaldaTec has tried to download new data from the bank, even if there were no new data or an error occured. Example: An account might be updated successfully, but the update of its transactions fails. In this case, the lastSuccessfulUpdate property would be updated, but not the lastUpdateAttempt property.</value>
    public DateTime? LastUpdateAttempt { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // The header names AccountInterface, not the class, so log searches have to use that text.
        StringBuilder sb = new StringBuilder();
        sb.Append("class AccountInterface {\n");
        // Enums print by name, or as a plain number for a value outside the defined members.
        sb.Append("  BankingInterface: ").Append(BankingInterface).Append("\n");
        sb.Append("  Status: ").Append(Status).Append("\n");
        // Prints the list type name, not its values, because List<T> keeps object.ToString.
        sb.Append("  Capabilities: ").Append(Capabilities).Append("\n");
        // Appends the result of the object's ToString, or nothing when PaymentCapabilities is
        // null.
        sb.Append("  PaymentCapabilities: ").Append(PaymentCapabilities).Append("\n");
        // Timestamps print through DateTime.ToString in the current culture, so the format varies
        // with the machine locale; a null value prints nothing.
        sb.Append("  LastSuccessfulUpdate: ").Append(LastSuccessfulUpdate).Append("\n");
        sb.Append("  LastUpdateAttempt: ").Append(LastUpdateAttempt).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }
}
