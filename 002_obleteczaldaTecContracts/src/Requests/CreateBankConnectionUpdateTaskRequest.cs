/*
 * Describes an update of one bank connection on top of the inherited auth token, with optional
 * account types, interfaces, skip flags, saved-setting modes, callbacks and user metadata.
 * ToString renders the fields line by line and nests the output of TaskCallbacks and UserMetadata.
 */
using obletec.zaldaTec.Contracts.Enums;
using System.Collections.Generic;
using AllowedInterfacesEnum=obletec.zaldaTec.Contracts.Enums.AllowedInterfacesEnum;

namespace obletec.zaldaTec.Contracts.Requests;

public class CreateBankConnectionUpdateTaskRequest : AccessUserRequest, ICreateBankConnectionUpdateTaskRequest
{
    /// <summary>
    /// This id is not nullable, so an unset id reads as 0.
    /// </summary>
    public long BankConnectionId { get; set; }

    public ImportNewAccountsModeEnum? ImportNewAccountsMode { get; set; }

    public List<WebFormAccountType>? AccountTypes { get; set; }

    public List<AllowedInterfacesEnum>? AllowedInterfaces { get; set; }

    public bool? SkipBalancesDownload { get; set; }

    public bool? SkipPositionsDownload { get; set; }

    public bool? LoadOwnerData { get; set; }

    public List<ManageSavedSettings>? ManageSavedSettings { get; set; }

    public TaskCallbacks? Callbacks { get; set; }

    public string? ProfileId { get; set; }

    public string? RedirectUrl { get; set; }

    public UserMetadata? UserMetadata { get; set; }

    /// <summary>
    /// AuthToken is left out. Lists print the List type name rather than their items, since
    /// List&lt;T&gt; does not override ToString. Nested objects add their own multi-line block, and
    /// the extra newline after each block leaves a blank line.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // The header is BankConnectionUpdateTaskDetails, which differs from the type name.
        sb.Append("class BankConnectionUpdateTaskDetails {\n");
        sb.Append("  BankConnectionId: ").Append(BankConnectionId).Append('\n');
        sb.Append("  ImportNewAccountsMode: ").Append(ImportNewAccountsMode).Append('\n');
        sb.Append("  AccountTypes: ").Append(AccountTypes).Append('\n');
        sb.Append("  AllowedInterfaces: ").Append(AllowedInterfaces).Append('\n');
        sb.Append("  SkipBalancesDownload: ").Append(SkipBalancesDownload).Append('\n');
        sb.Append("  SkipPositionsDownload: ").Append(SkipPositionsDownload).Append('\n');
        sb.Append("  LoadOwnerData: ").Append(LoadOwnerData).Append('\n');
        sb.Append("  ManageSavedSettings: ").Append(ManageSavedSettings).Append('\n');
        sb.Append("  Callbacks: ").Append(Callbacks).Append('\n');
        sb.Append("  ProfileId: ").Append(ProfileId).Append('\n');
        sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append('\n');
        sb.Append("  UserMetadata: ").Append(UserMetadata).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
