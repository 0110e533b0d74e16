/*
 * One interface of a bank connection with its consent, last updates, stored login credentials and
 * two-step procedures; the lists are non-nullable, while the consent and update results may be
 * null.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Responses.Objects;

/// <summary>
/// An interface of a bank connection.
/// </summary>
public class BankConnectionInterfaceDto
{
    public BankConsentDto? AisConsent { get; set; }
    public BankingInterface BankingInterface { get; set; }
    public string? DefaultTwoStepProcedureId { get; set; }
    public UpdateResultDto? LastAutoUpdate { get; set; }
    public UpdateResultDto? LastManualUpdate { get; set; }
    public List<LoginCredentialResourceDto> LoginCredentials { get; set; } = null!;
    public int MaxDaysForDownload { get; set; }
    public List<TwoStepProcedureDto> TwoStepProcedures { get; set; } = null!;
    public bool UserActionRequired { get; set; }
}
