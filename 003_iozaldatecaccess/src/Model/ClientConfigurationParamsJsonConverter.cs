/*
 * Converts ClientConfigurationParams to and from JSON while keeping apart properties that were
 * absent and properties that were present, using the Option wrappers the model stores. Read walks
 * the tokens from the opening token to its matching closing token at the same depth and gathers
 * only direct child properties into Option locals. After the loop it rejects any set Option that
 * holds null, then hands all ten Options to the constructor. Write wraps WriteProperties in an
 * object, and WriteProperties writes only the properties whose Option is set, so absent fields
 * stay absent in the output. The enum property goes through PreferredConsentTypeValueConverter in
 * both directions.
 */
using System.Text;

using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A Json converter for type <see cref="ClientConfigurationParams" />
    /// </summary>
    public class ClientConfigurationParamsJsonConverter : JsonConverter<ClientConfigurationParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientConfigurationParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ClientConfigurationParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The starting depth is recorded so that closing tokens of nested objects or arrays do
            // not end the loop, and so that only property names one level below the start are
            // read.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token. Any other token type, such as a
            // bare string or number, throws JsonException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local starts unset. A property missing from the JSON therefore stays unset in
            // the built object, and WriteProperties will leave it out again.
            Option<string?> userNotificationCallbackUrl = default;
            Option<string?> userSynchronizationCallbackUrl = default;
            Option<int?> refreshTokensValidityPeriod = default;
            Option<int?> userAccessTokensValidityPeriod = default;
            Option<int?> clientAccessTokensValidityPeriod = default;
            Option<string?> finTSProductRegistrationNumber = default;
            Option<bool?> betaBanksEnabled = default;
            Option<PreferredConsentType?> preferredConsentType = default;
            Option<bool?> userAutoVerificationEnabled = default;
            Option<bool?> businessBanksEnabled = default;

            while (utf8JsonReader.Read())
            {
                // This stops at the closing token of the same object. The depth comparison keeps
                // an EndObject of a nested value from ending the read early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // For example, if the object starts at depth 0, its own property names are at
                // depth 1 and are read here. Names inside a nested object value sit at depth 2 and
                // are skipped.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves the reader from the property name onto its value token. Every
                    // case below reads from that value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "userNotificationCallbackUrl":
                            // For a JSON null token GetString returns null, which makes a set
                            // Option holding null that the check after the loop rejects. For a
                            // number or boolean token, GetString throws InvalidOperationException.
                            userNotificationCallbackUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "userSynchronizationCallbackUrl":
                            userSynchronizationCallbackUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "refreshTokensValidityPeriod":
                            // A null token leaves the Option unset, so an explicit null is treated
                            // like a missing property. Calling GetInt32 on a null token would
                            // throw.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            // GetInt32 throws FormatException when the number does not fit in an
                            // Int32, for example 3000000000 or 1.5.
                            refreshTokensValidityPeriod = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "userAccessTokensValidityPeriod":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            userAccessTokensValidityPeriod = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "clientAccessTokensValidityPeriod":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            clientAccessTokensValidityPeriod = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "finTSProductRegistrationNumber":
                            finTSProductRegistrationNumber = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "betaBanksEnabled":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            betaBanksEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "preferredConsentType":
                            // A null token yields null here and leaves the Option unset. A
                            // non-string token makes GetString throw.
                            string? preferredConsentTypeRawValue = utf8JsonReader.GetString();
                            if (preferredConsentTypeRawValue == null)
                                break;
                            // If the converter gives back null, the Option is still set, and the
                            // check after the loop throws.
                            preferredConsentType = new Option<PreferredConsentType?>(PreferredConsentTypeValueConverter.FromStringOrDefault(preferredConsentTypeRawValue));
                            break;
                        case "userAutoVerificationEnabled":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            userAutoVerificationEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "businessBanksEnabled":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                break;
                            businessBanksEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Unknown property names are ignored. If such a value is an object or
                        // array, the loop keeps stepping through its tokens, and the depth check
                        // keeps its inner names from being read.
                        default:
                            break;
                    }
                }
            }

            // The int and bool cases never store null, so in practice these checks can fail only
            // for the three string properties and for preferredConsentType.
            if (userNotificationCallbackUrl.IsSet && userNotificationCallbackUrl.Value == null)
                throw new ArgumentNullException(nameof(userNotificationCallbackUrl), "Property is not nullable for class ClientConfigurationParams.");

            if (userSynchronizationCallbackUrl.IsSet && userSynchronizationCallbackUrl.Value == null)
                throw new ArgumentNullException(nameof(userSynchronizationCallbackUrl), "Property is not nullable for class ClientConfigurationParams.");

            if (refreshTokensValidityPeriod.IsSet && refreshTokensValidityPeriod.Value == null)
                throw new ArgumentNullException(nameof(refreshTokensValidityPeriod), "Property is not nullable for class ClientConfigurationParams.");

            if (userAccessTokensValidityPeriod.IsSet && userAccessTokensValidityPeriod.Value == null)
                throw new ArgumentNullException(nameof(userAccessTokensValidityPeriod), "Property is not nullable for class ClientConfigurationParams.");

            if (clientAccessTokensValidityPeriod.IsSet && clientAccessTokensValidityPeriod.Value == null)
                throw new ArgumentNullException(nameof(clientAccessTokensValidityPeriod), "Property is not nullable for class ClientConfigurationParams.");

            if (finTSProductRegistrationNumber.IsSet && finTSProductRegistrationNumber.Value == null)
                throw new ArgumentNullException(nameof(finTSProductRegistrationNumber), "Property is not nullable for class ClientConfigurationParams.");

            if (betaBanksEnabled.IsSet && betaBanksEnabled.Value == null)
                throw new ArgumentNullException(nameof(betaBanksEnabled), "Property is not nullable for class ClientConfigurationParams.");

            if (preferredConsentType.IsSet && preferredConsentType.Value == null)
                throw new ArgumentNullException(nameof(preferredConsentType), "Property is not nullable for class ClientConfigurationParams.");

            if (userAutoVerificationEnabled.IsSet && userAutoVerificationEnabled.Value == null)
                throw new ArgumentNullException(nameof(userAutoVerificationEnabled), "Property is not nullable for class ClientConfigurationParams.");

            if (businessBanksEnabled.IsSet && businessBanksEnabled.Value == null)
                throw new ArgumentNullException(nameof(businessBanksEnabled), "Property is not nullable for class ClientConfigurationParams.");

            // The Options are passed through unchanged, so the new object keeps the same set or
            // unset state that was read.
            return new ClientConfigurationParams(userNotificationCallbackUrl, userSynchronizationCallbackUrl, refreshTokensValidityPeriod, userAccessTokensValidityPeriod, clientAccessTokensValidityPeriod, finTSProductRegistrationNumber, betaBanksEnabled, preferredConsentType, userAutoVerificationEnabled, businessBanksEnabled);
        }

        /// <summary>
        /// Serializes a <see cref="ClientConfigurationParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientConfigurationParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ClientConfigurationParams clientConfigurationParams, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // Property writing is kept separate from the enclosing braces so that the properties
            // can also be written into an object that another writer has already started.
            WriteProperties(writer, clientConfigurationParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientConfigurationParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientConfigurationParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ClientConfigurationParams clientConfigurationParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // These checks run before anything is written. A set string Option can hold null when
            // null is assigned through the public setter, and that case throws here rather than
            // writing a JSON null.
            if (clientConfigurationParams.UserNotificationCallbackUrlOption.IsSet && clientConfigurationParams.UserNotificationCallbackUrl == null)
                throw new ArgumentNullException(nameof(clientConfigurationParams.UserNotificationCallbackUrl), "Property is required for class ClientConfigurationParams.");

            if (clientConfigurationParams.UserSynchronizationCallbackUrlOption.IsSet && clientConfigurationParams.UserSynchronizationCallbackUrl == null)
                throw new ArgumentNullException(nameof(clientConfigurationParams.UserSynchronizationCallbackUrl), "Property is required for class ClientConfigurationParams.");

            if (clientConfigurationParams.FinTSProductRegistrationNumberOption.IsSet && clientConfigurationParams.FinTSProductRegistrationNumber == null)
                throw new ArgumentNullException(nameof(clientConfigurationParams.FinTSProductRegistrationNumber), "Property is required for class ClientConfigurationParams.");

            // Only set Options are written. An empty string is still written as "" and so stays
            // different from an unset property.
            if (clientConfigurationParams.UserNotificationCallbackUrlOption.IsSet)
                writer.WriteString("userNotificationCallbackUrl", clientConfigurationParams.UserNotificationCallbackUrl);

            if (clientConfigurationParams.UserSynchronizationCallbackUrlOption.IsSet)
                writer.WriteString("userSynchronizationCallbackUrl", clientConfigurationParams.UserSynchronizationCallbackUrl);

            // The int and bool properties have no null check beforehand. If null was assigned
            // through the setter, the Option is set, and reading Value on the empty nullable
            // throws InvalidOperationException.
            if (clientConfigurationParams.RefreshTokensValidityPeriodOption.IsSet)
                writer.WriteNumber("refreshTokensValidityPeriod", clientConfigurationParams.RefreshTokensValidityPeriodOption.Value!.Value);

            if (clientConfigurationParams.UserAccessTokensValidityPeriodOption.IsSet)
                writer.WriteNumber("userAccessTokensValidityPeriod", clientConfigurationParams.UserAccessTokensValidityPeriodOption.Value!.Value);

            if (clientConfigurationParams.ClientAccessTokensValidityPeriodOption.IsSet)
                writer.WriteNumber("clientAccessTokensValidityPeriod", clientConfigurationParams.ClientAccessTokensValidityPeriodOption.Value!.Value);

            if (clientConfigurationParams.FinTSProductRegistrationNumberOption.IsSet)
                writer.WriteString("finTSProductRegistrationNumber", clientConfigurationParams.FinTSProductRegistrationNumber);

            if (clientConfigurationParams.BetaBanksEnabledOption.IsSet)
                writer.WriteBoolean("betaBanksEnabled", clientConfigurationParams.BetaBanksEnabledOption.Value!.Value);

            if (clientConfigurationParams.PreferredConsentTypeOption.IsSet)
            {
                // The enum value is turned into its JSON string by the converter. A null value
                // assigned through the setter throws at the Value access instead.
                var preferredConsentTypeRawValue = PreferredConsentTypeValueConverter.ToJsonValue(clientConfigurationParams.PreferredConsentType!.Value!);
                writer.WriteString("preferredConsentType", preferredConsentTypeRawValue);
            }

            if (clientConfigurationParams.UserAutoVerificationEnabledOption.IsSet)
                writer.WriteBoolean("userAutoVerificationEnabled", clientConfigurationParams.UserAutoVerificationEnabledOption.Value!.Value);

            // The properties are written in a fixed order that differs from the order of the
            // constructor parameters. Reading does not depend on order, so a round trip still
            // gives the same values.
            if (clientConfigurationParams.BusinessBanksEnabledOption.IsSet)
                writer.WriteBoolean("businessBanksEnabled", clientConfigurationParams.BusinessBanksEnabledOption.Value!.Value);
        }
    }
}
