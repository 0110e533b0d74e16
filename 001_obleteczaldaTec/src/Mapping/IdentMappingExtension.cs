/*
 * Maps a created IBAN name check result from the KYC library into the contract response. Every
 * check result item is projected to a DTO that holds its reference and a converted result, and the
 * customer reference is copied alongside.
 */
using obletec.zaldaTec.Contracts.Responses;
using obletec.zaldaTec.Contracts.Responses.Objects;
using io.zaldatec.kyc.Model;

namespace obletec.zaldaTec.Mapping;

public static class IdentMappingExtension
{
    public static IbanNameCheckResponse ToIbanNameCheckResponse(this IbanNameCheckCreateResult webFormResponse, string? xRequestId = null)
    {
        return new IbanNameCheckResponse(xRequestId)
        {
            Data = new IbanNameCheckResponseData()
            {
                CheckResults = webFormResponse.CheckResults.Select(result => new IbanNameCheckItemDto()
                {
                    CheckReference = result.CheckReference,
                    CheckResult = ToIbanNameCheckResultDto(result.CheckResult)
                }).ToList(),
                CustomerReference = webFormResponse.CustomerReference
            }
        };
    }

    /// <summary>
    /// A null NameMatch stays null, and any other value is cast by its underlying number to the
    /// contract enum. MatchedName and Error are copied as they are, so an erroring check keeps its
    /// error text next to a possibly null match.
    /// </summary>
    public static IbanNameCheckResultDto ToIbanNameCheckResultDto(this IbanNameCheckResult result)
    {
        return new IbanNameCheckResultDto
        {
            NameMatch = result.NameMatch != null ? (obletec.zaldaTec.Contracts.Enums.IbanNameCheckResultNameMatch)result.NameMatch : null,
            MatchedName = result.MatchedName,
            Error = result.Error
        };
    }
}
