using System.Text;

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
/// <summary>
/// Contains all possible properties to configure your client.
/// </summary>
public class ClientConfigurationParams : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ClientConfigurationParams" /> class.
    /// </summary>
    /// <param name="userNotificationCallbackUrl">Configures a URL for receiving asynchronous push notifications (via HTTP POST requests) for certain events. To turn off push notifications, set to an empty string..</param>
    /// <param name="userSynchronizationCallbackUrl">Configures a URL for receiving a notification whenever a user’s data has completely been retrieved (after an SCA) or a single request has been generated (after an non-SCA). To turn off sync event notifications, set to an empty string..</param>
    /// <param name="refreshTokensValidityPeriod">Configures for how many seconds refresh tokens will remain valid for. This defines how long a refresh token can be used to get new access tokens. The specified value must be between 1 hour and 6 months..</param>
    /// <param name="userAccessTokensValidityPeriod">Configures for how many seconds user access tokens will remain valid for. This defines how long user access tokens will remain valid. Note that changing this value only affects new generated tokens, and does not modify the validity period of existing tokens. The specified value must be between 5 minutes and 48 hours, and the value of this parameter should always be equal or higher than the value of the ‘refreshTokensValidityPeriod’..</param>
    /// <param name="clientAccessTokensValidityPeriod">Configures for how many seconds client access tokens will remain valid for. This defines how long client access tokens will remain valid. Note that changing this value only affects new generated tokens, and does not modify the validity period of existing tokens. The specified value must be between 5 minutes and 48 hours..</param>
    /// <param name="finTSProductRegistrationNumber">Configures the FinTS Product Registration Number that is sent to the bank upon logins. This number is required for FinTS connections to German banks..</param>
    /// <param name="betaBanksEnabled">Configures whether &#x60;EXTERNAL_TEST&#x60;, &#x60;DEMO&#x60; and &#x60;NOT_SUPPORTED&#x60; banks are available through this client..</param>
    /// <param name="preferredConsentType">preferredConsentType.</param>
    /// <param name="userAutoVerificationEnabled">Configures whether the client consents to have the users verified automatically. Disabling this here, allows breaking the resource ownership chain..</param>
    /// <param name="businessBanksEnabled">Configures whether business banks are available through this client..</param>
    [JsonConstructor]
    public ClientConfigurationParams(Option<string?> userNotificationCallbackUrl = default, Option<string?> userSynchronizationCallbackUrl = default, Option<int?> refreshTokensValidityPeriod = default, Option<int?> userAccessTokensValidityPeriod = default, Option<int?> clientAccessTokensValidityPeriod = default, Option<string?> finTSProductRegistrationNumber = default, Option<bool?> betaBanksEnabled = default, Option<PreferredConsentType?> preferredConsentType = default, Option<bool?> userAutoVerificationEnabled = default, Option<bool?> businessBanksEnabled = default)
    {
        // Each Option is stored exactly as passed. An omitted argument stays at default, so it is
        // kept apart from one that was passed with a value. The converter's Read relies on this to
        // carry over which fields appeared in the JSON.
        UserNotificationCallbackUrlOption = userNotificationCallbackUrl;
        UserSynchronizationCallbackUrlOption = userSynchronizationCallbackUrl;
        RefreshTokensValidityPeriodOption = refreshTokensValidityPeriod;
        UserAccessTokensValidityPeriodOption = userAccessTokensValidityPeriod;
        ClientAccessTokensValidityPeriodOption = clientAccessTokensValidityPeriod;
        FinTSProductRegistrationNumberOption = finTSProductRegistrationNumber;
        BetaBanksEnabledOption = betaBanksEnabled;
        PreferredConsentTypeOption = preferredConsentType;
        UserAutoVerificationEnabledOption = userAutoVerificationEnabled;
        BusinessBanksEnabledOption = businessBanksEnabled;
    }

    /// <summary>
    /// Used to track the state of PreferredConsentType
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<PreferredConsentType?> PreferredConsentTypeOption { get; private set; }

    /// <summary>
    /// Gets or Sets PreferredConsentType
    /// </summary>
    [JsonPropertyName("preferredConsentType")]
    public PreferredConsentType? PreferredConsentType { get { return this.PreferredConsentTypeOption; } set { this.PreferredConsentTypeOption = new Option<PreferredConsentType?>(value); } }

    /// <summary>
    /// Used to track the state of UserNotificationCallbackUrl
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> UserNotificationCallbackUrlOption { get; private set; }

    /// <summary>
    /// Configures a URL for receiving asynchronous push notifications (via HTTP POST requests) for certain events. To turn off push notifications, set to an empty string.
    /// </summary>
    /// <value>Configures a URL for receiving asynchronous push notifications (via HTTP POST requests) for certain events. To turn off push notifications, set to an empty string.</value>
    [JsonPropertyName("userNotificationCallbackUrl")]
    public string? UserNotificationCallbackUrl { get { return this.UserNotificationCallbackUrlOption; } set { this.UserNotificationCallbackUrlOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of UserSynchronizationCallbackUrl
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> UserSynchronizationCallbackUrlOption { get; private set; }

    /// <summary>
    /// Configures a URL for receiving a notification whenever a user’s data has completely been retrieved (after an SCA) or a single request has been generated (after an non-SCA). To turn off sync event notifications, set to an empty string.
    /// </summary>
    /// <value>Configures a URL for receiving a notification whenever a user’s data has completely been retrieved (after an SCA) or a single request has been generated (after an non-SCA). To turn off sync event notifications, set to an empty string.</value>
    [JsonPropertyName("userSynchronizationCallbackUrl")]
    public string? UserSynchronizationCallbackUrl { get { return this.UserSynchronizationCallbackUrlOption; } set { this.UserSynchronizationCallbackUrlOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of RefreshTokensValidityPeriod
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> RefreshTokensValidityPeriodOption { get; private set; }

    /// <summary>
    /// Configures for how many seconds refresh tokens will remain valid for. This defines how long a refresh token can be used to get new access tokens. The specified value must be between 1 hour and 6 months.
    /// </summary>
    /// <value>Configures for how many seconds refresh tokens will remain valid for. This defines how long a refresh token can be used to get new access tokens. The specified value must be between 1 hour and 6 months.</value>
    [JsonPropertyName("refreshTokensValidityPeriod")]
    public int? RefreshTokensValidityPeriod { get { return this.RefreshTokensValidityPeriodOption; } set { this.RefreshTokensValidityPeriodOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of UserAccessTokensValidityPeriod
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> UserAccessTokensValidityPeriodOption { get; private set; }

    /// <summary>
    /// Configures for how many seconds user access tokens will remain valid for. This defines how long user access tokens will remain valid. Note that changing this value only affects new generated tokens, and does not modify the validity period of existing tokens. The specified value must be between 5 minutes and 48 hours, and the value of this parameter should always be equal or higher than the value of the ‘refreshTokensValidityPeriod’.
    /// </summary>
    /// <value>Configures for how many seconds user access tokens will remain valid for. This defines how long user access tokens will remain valid. Note that changing this value only affects new generated tokens, and does not modify the validity period of existing tokens. The specified value must be between 5 minutes and 48 hours, and the value of this parameter should always be equal or higher than the value of the ‘refreshTokensValidityPeriod’.</value>
    [JsonPropertyName("userAccessTokensValidityPeriod")]
    public int? UserAccessTokensValidityPeriod { get { return this.UserAccessTokensValidityPeriodOption; } set { this.UserAccessTokensValidityPeriodOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of ClientAccessTokensValidityPeriod
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<int?> ClientAccessTokensValidityPeriodOption { get; private set; }

    /// <summary>
    /// Configures for how many seconds client access tokens will remain valid for. This defines how long client access tokens will remain valid. Note that changing this value only affects new generated tokens, and does not modify the validity period of existing tokens. The specified value must be between 5 minutes and 48 hours.
    /// </summary>
    /// <value>Configures for how many seconds client access tokens will remain valid for. This defines how long client access tokens will remain valid. Note that changing this value only affects new generated tokens, and does not modify the validity period of existing tokens. The specified value must be between 5 minutes and 48 hours.</value>
    [JsonPropertyName("clientAccessTokensValidityPeriod")]
    public int? ClientAccessTokensValidityPeriod { get { return this.ClientAccessTokensValidityPeriodOption; } set { this.ClientAccessTokensValidityPeriodOption = new Option<int?>(value); } }

    /// <summary>
    /// Used to track the state of FinTSProductRegistrationNumber
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<string?> FinTSProductRegistrationNumberOption { get; private set; }

    /// <summary>
    /// Configures the FinTS Product Registration Number that is sent to the bank upon logins. This number is required for FinTS connections to German banks.
    /// </summary>
    /// <value>Configures the FinTS Product Registration Number that is sent to the bank upon logins. This number is required for FinTS connections to German banks.</value>
    [JsonPropertyName("finTSProductRegistrationNumber")]
    public string? FinTSProductRegistrationNumber { get { return this.FinTSProductRegistrationNumberOption; } set { this.FinTSProductRegistrationNumberOption = new Option<string?>(value); } }

    /// <summary>
    /// Used to track the state of BetaBanksEnabled
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> BetaBanksEnabledOption { get; private set; }

    /// <summary>
    /// Configures whether `EXTERNAL_TEST`, `DEMO` and `NOT_SUPPORTED` banks are available through this client.
    /// </summary>
    /// <value>Configures whether `EXTERNAL_TEST`, `DEMO` and `NOT_SUPPORTED` banks are available through this client.</value>
    [JsonPropertyName("betaBanksEnabled")]
    public bool? BetaBanksEnabled { get { return this.BetaBanksEnabledOption; } set { this.BetaBanksEnabledOption = new Option<bool?>(value); } }

    /// <summary>
    /// Used to track the state of UserAutoVerificationEnabled
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> UserAutoVerificationEnabledOption { get; private set; }

    /// <summary>
    /// Configures whether the client consents to have the users verified automatically. Disabling this here, allows breaking the resource ownership chain.
    /// </summary>
    /// <value>Configures whether the client consents to have the users verified automatically. Disabling this here, allows breaking the resource ownership chain.</value>
    [JsonPropertyName("userAutoVerificationEnabled")]
    public bool? UserAutoVerificationEnabled { get { return this.UserAutoVerificationEnabledOption; } set { this.UserAutoVerificationEnabledOption = new Option<bool?>(value); } }

    /// <summary>
    /// Used to track the state of BusinessBanksEnabled
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<bool?> BusinessBanksEnabledOption { get; private set; }

    /// <summary>
    /// Configures whether business banks are available through this client.
    /// </summary>
    /// <value>Configures whether business banks are available through this client.</value>
    [JsonPropertyName("businessBanksEnabled")]
    public bool? BusinessBanksEnabled { get { return this.BusinessBanksEnabledOption; } set { this.BusinessBanksEnabledOption = new Option<bool?>(value); } }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Every field is printed whether or not it was set. A null or unset value prints nothing
        // after the colon, because StringBuilder.Append ignores null. The output therefore cannot
        // tell an unset field from a null one.
        StringBuilder sb = new StringBuilder();
        sb.Append("class ClientConfigurationParams {\n");
        // The two callback URLs are printed in full. An empty string, which turns the callbacks
        // off, also shows as nothing after the colon.
        sb.Append("  UserNotificationCallbackUrl: ").Append(UserNotificationCallbackUrl).Append("\n");
        sb.Append("  UserSynchronizationCallbackUrl: ").Append(UserSynchronizationCallbackUrl).Append("\n");
        sb.Append("  RefreshTokensValidityPeriod: ").Append(RefreshTokensValidityPeriod).Append("\n");
        sb.Append("  UserAccessTokensValidityPeriod: ").Append(UserAccessTokensValidityPeriod).Append("\n");
        sb.Append("  ClientAccessTokensValidityPeriod: ").Append(ClientAccessTokensValidityPeriod).Append("\n");
        sb.Append("  FinTSProductRegistrationNumber: ").Append(FinTSProductRegistrationNumber).Append("\n");
        sb.Append("  BetaBanksEnabled: ").Append(BetaBanksEnabled).Append("\n");
        // The consent type prints through the enum's own ToString, not the JSON text that the
        // converter's Write produces for it.
        sb.Append("  PreferredConsentType: ").Append(PreferredConsentType).Append("\n");
        sb.Append("  UserAutoVerificationEnabled: ").Append(UserAutoVerificationEnabled).Append("\n");
        sb.Append("  BusinessBanksEnabled: ").Append(BusinessBanksEnabled).Append("\n");
        sb.Append("}\n");
        return sb.ToString();
    }

    /// <summary>
    /// To validate all properties of the instance
    /// </summary>
    /// <param name="validationContext">Validation context</param>
    /// <returns>Validation Result</returns>
    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // This is the upper length bound: 25 characters pass and 26 fail. A null number skips
        // every check in this method, so an unset or null field always validates.
        if (this.FinTSProductRegistrationNumber != null && this.FinTSProductRegistrationNumber.Length > 25)
        {
            // This is yielded, not returned, so the checks after it still run. One value can
            // produce several results.
            yield return new ValidationResult("Invalid value for FinTSProductRegistrationNumber, length must be less than 25.", new [] { "FinTSProductRegistrationNumber" });
        }

        if (this.FinTSProductRegistrationNumber != null && this.FinTSProductRegistrationNumber.Length < 0)
        {
            yield return new ValidationResult("Invalid value for FinTSProductRegistrationNumber, length must be greater than 0.", new [] { "FinTSProductRegistrationNumber" });
        }

        // FinTSProductRegistrationNumber (string) pattern
        if(this.FinTSProductRegistrationNumberOption.Value != null)
        {
            // CultureInvariant keeps matching independent of the current thread culture. A new
            // Regex is built on each validation pass that reaches this line.
            Regex regexFinTSProductRegistrationNumber = new Regex(@"[0-9A-F]*", RegexOptions.CultureInvariant);
            if (this.FinTSProductRegistrationNumberOption.Value != null && false == regexFinTSProductRegistrationNumber.Match(this.FinTSProductRegistrationNumberOption.Value).Success)
            {
                // Concatenating the Regex calls its ToString, which returns the pattern text. The
                // message therefore shows the pattern literally.
                yield return new ValidationResult("Invalid value for FinTSProductRegistrationNumber, must match a pattern of " + regexFinTSProductRegistrationNumber, new [] { "FinTSProductRegistrationNumber" });
            }
        }
    }
}
}
