/*
 * Describes a direct debit for a list of orders and a receiver, with sequence and debit types, an
 * execution date and optional batch, profile, redirect and callback settings. All of this sits on
 * top of the inherited auth token. ToString writes each field on its own line for logs.
 */
using obletec.zaldaTec.Contracts.Enums;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace obletec.zaldaTec.Contracts.Requests;

public class DirectDebitWithAccountDetailsRequest : AccessUserRequest,
    IDirectDebitWithAccountDetailsRequest
{
    public SequenceTypeEnum SequenceType { get; set; }

    /// <summary>
    /// null! only quiets nullable warnings; Orders stays null until a caller assigns it, and
    /// ToString then prints nothing after its label.
    /// </summary>
    public List<DirectDebitOrder> Orders { get; set; } = null!;

    /// <summary>
    /// An unset ExecutionDate holds the minimum DateOnly value.
    /// </summary>
    public DateOnly ExecutionDate { get; set; }

    public DirectDebitWithAccountReceiver Receiver { get; set; } = null!;

    public DirectDebitTypeEnum DirectDebitType { get; set; }

    public bool? BatchBookingPreferred { get; set; }

    public string? BatchBookingId { get; set; }

    public string? ProfileId { get; set; }

    public string? RedirectUrl { get; set; }

    /// <summary>
    /// Only this property has an explicit JSON name; the rest follow the serializer's naming
    /// policy.
    /// </summary>
    [JsonPropertyName("callbacks")]
    public Callbacks? Callbacks { get; set; }

    /// <summary>
    /// SequenceType prints after DirectDebitType, and AuthToken is not printed. Orders shows the
    /// List type name, not its entries.
    /// </summary>
    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class DirectDebitWithAccountDetails {\n");
        sb.Append("  Orders: ").Append(Orders).Append('\n');
        sb.Append("  ExecutionDate: ").Append(ExecutionDate).Append('\n');
        sb.Append("  Receiver: ").Append(Receiver).Append('\n');
        sb.Append("  DirectDebitType: ").Append(DirectDebitType).Append('\n');
        sb.Append("  SequenceType: ").Append(SequenceType).Append('\n');
        sb.Append("  BatchBookingPreferred: ").Append(BatchBookingPreferred).Append('\n');
        sb.Append("  BatchBookingId: ").Append(BatchBookingId).Append('\n');
        sb.Append("  ProfileId: ").Append(ProfileId).Append('\n');
        sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append('\n');
        sb.Append("  Callbacks: ").Append(Callbacks).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
