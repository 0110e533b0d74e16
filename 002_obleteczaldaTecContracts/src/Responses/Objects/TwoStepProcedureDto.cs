/*
 * Describes one two-step procedure by id, name, challenge type and an implicit-execute flag, and
 * prints them line by line.
 */
namespace obletec.zaldaTec.Contracts.Responses.Objects;

public class TwoStepProcedureDto
{
    public string? ProcedureId { get; set; }

    public string? ProcedureName { get; set; }

    /// <summary>
    /// ImplicitExecute is not nullable, so an absent value reads as false and prints as False.
    /// </summary>
    public bool ImplicitExecute { get; set; }

    public string? ProcedureChallengeType { get; set; }

    public override string ToString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("class TwoStepProcedure {\n");
        sb.Append("  ProcedureId: ").Append(ProcedureId).Append('\n');
        sb.Append("  ProcedureName: ").Append(ProcedureName).Append('\n');
        sb.Append("  ImplicitExecute: ").Append(ImplicitExecute).Append('\n');
        sb.Append("  ProcedureChallengeType: ").Append(ProcedureChallengeType).Append('\n');
        sb.Append("}\n");
        return sb.ToString();
    }
}
