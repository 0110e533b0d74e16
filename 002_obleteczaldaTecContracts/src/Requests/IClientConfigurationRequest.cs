/*
 * Describes a client configuration change in which every setting is nullable, so null can mark a
 * setting as not supplied while false or 0 stays an explicit value.
 * IClientConfigurationResponseData declares the matching fields as non-nullable.
 */
using obletec.zaldaTec.Contracts.Enums;

namespace obletec.zaldaTec.Contracts.Requests
{
    public interface IClientConfigurationRequest
    {
        PreferredConsentType? PreferredConsentType { get; set; }
        
        string? UserNotificationCallbackUrl { get; set; }
        
        string? UserSynchronizationCallbackUrl { get; set; } 
        
        int? RefreshTokensValidityPeriod { get; set; }
        
        int? UserAccessTokensValidityPeriod { get; set; } 
        
        int? ClientAccessTokensValidityPeriod { get; set; } 
        
        string? FinTSProductRegistrationNumber { get; set; } 
        
        bool? BetaBanksEnabled { get; set; } 
        
        bool? UserAutoVerificationEnabled { get; set; } 
        
        bool? BusinessBanksEnabled { get; set; }
        
        /// <summary>
        /// Redeclaring ToString adds no duty beyond object.ToString, which every implementation
        /// already inherits.
        /// </summary>
        string ToString();
    }
    
    
    
}
