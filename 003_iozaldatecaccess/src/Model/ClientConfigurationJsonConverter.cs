/*
 * Converts ClientConfiguration to and from JSON with System.Text.Json, using explicit token
 * handling in both directions. Read walks the token stream once and stores each recognised
 * property in an Option local, which lets it tell an absent property from a present one. It then
 * rejects missing required values and set-but-null values before calling the ClientConfiguration
 * constructor. Write opens an object and hands off to WriteProperties, which first checks the
 * reference-typed and optional members and then emits each property under the same names Read
 * switches on. Enum-like members travel as strings through their value converter classes, while
 * lists and the EnabledProducts object go through JsonSerializer with the caller's options.
 */
using io.zaldatec.common.Client;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// The converter keeps no fields. Each call works only on its arguments and method locals, so
    /// one instance can serve any number of calls.
    /// </summary>
    public class ClientConfigurationJsonConverter : JsonConverter<ClientConfiguration>
    {
        /// <summary>
        /// Deserializes json to <see cref="ClientConfiguration"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override ClientConfiguration Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token anchors the whole loop. The configuration's own
            // property names sit exactly one level deeper, and the loop ends at the closing token
            // back at this depth. For example, starting on a StartObject at depth 0, "aisEnabled"
            // is read at depth 1. A name inside a nested value such as {"extra": {"a": 1}} appears
            // at depth 2 and is passed over.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array opening is accepted as the current token. Any other token
            // throws JsonException before any state is built.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembers which kind of container was opened, so the loop stops only at the matching
            // close token.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each property gets an Option local that stays default, meaning not set, until its
            // JSON property is read. The checks after the loop rely on IsSet to tell a missing
            // property from one that was present. The wrapped types are nullable, so a set Option
            // can also hold null, and that case is rejected separately.
            Option<bool?> pfmServicesEnabled = default;
            Option<bool?> isAutomaticBatchUpdateEnabled = default;
            Option<bool?> isDevelopmentModeEnabled = default;
            Option<bool?> isNonEuroAccountsSupported = default;
            Option<NonEuroAccountHandling?> nonEuroAccountHandling = default;
            Option<bool?> isAutoCategorizationEnabled = default;
            Option<MandatorLicense?> mandatorLicense = default;
            Option<PreferredConsentType?> preferredConsentType = default;
            Option<int?> refreshTokensValidityPeriod = default;
            Option<int?> userAccessTokensValidityPeriod = default;
            Option<int?> clientAccessTokensValidityPeriod = default;
            Option<int?> maxUserLoginAttempts = default;
            Option<int?> transactionImportLimitation = default;
            Option<bool?> isUserAutoVerificationEnabled = default;
            Option<bool?> isMandatorAdmin = default;
            Option<bool?> isWebScrapingEnabled = default;
            Option<bool?> aisEnabled = default;
            Option<bool?> paymentsEnabled = default;
            Option<bool?> isStandalonePaymentsEnabled = default;
            // Lists and EnabledProducts are reference types, so their Option carries the reference
            // directly. The constructor call later unwraps them with one Value instead of the two
            // used for nullable value types.
            Option<List<string>> availableBankGroups = default;
            Option<List<Product>> products = default;
            Option<EnabledProducts> enabledProducts = default;
            Option<bool?> aisViaWebForm = default;
            Option<bool?> pisViaWebForm = default;
            Option<bool?> pisStandaloneViaWebForm = default;
            Option<bool?> betaBanksEnabled = default;
            Option<bool?> categoryRestrictionsEnabled = default;
            Option<bool?> businessBanksEnabled = default;
            Option<List<Category>> categoryRestrictions = default;
            Option<List<AccountType>> accountTypeRestrictions = default;
            Option<List<string>> corsAllowedOrigins = default;
            // These three strings are the only properties with no required check below. They are
            // handed to the constructor still wrapped in their Option, so whether each was present
            // carries over into the built object.
            Option<string?> userNotificationCallbackUrl = default;
            Option<string?> userSynchronizationCallbackUrl = default;
            Option<string?> finTSProductRegistrationNumber = default;

            // Each pass advances one token. Values under known list or object properties are
            // consumed whole by JsonSerializer. Tokens under unknown properties are stepped
            // through one at a time and ignored by the depth test.
            while (utf8JsonReader.Read())
            {
                // Stopping on the close token at the starting depth leaves the reader positioned
                // on it. That is where System.Text.Json expects a converter to leave the reader
                // when Read returns. Closing tokens of nested containers have a greater depth and
                // do not stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // The same stop rule applies when an array was opened: only the EndArray at the
                // starting depth ends the loop.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names that are direct children of the starting container are
                // handled. Names at deeper levels belong to nested values and fall through without
                // effect.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == (utf8JsonReader.CurrentDepth - 1))
                {
                    // GetString on a PropertyName token returns the unescaped name, so a name
                    // written with JSON escape sequences still matches its case label.
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Moves onto the property's value token, which is where each case below starts
                    // reading. For arrays and objects, JsonSerializer.Deserialize then consumes
                    // through the matching end token.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive, as a C# string switch is. A property
                    // spelled "AisEnabled" would fall to default, leave aisEnabled unset and later
                    // fail the required check. A property that appears twice is assigned twice, so
                    // the last occurrence wins.
                    switch (localVarJsonPropertyName)
                    {
                        // A JSON null leaves the Option unset rather than setting it to null. A
                        // null for this field therefore surfaces later as the "Property is
                        // required" ArgumentException, not as the not-nullable one. Any token
                        // other than true or false makes GetBoolean throw
                        // InvalidOperationException. The other boolean cases below follow this
                        // same rule.
                        case "pfmServicesEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                pfmServicesEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isAutomaticBatchUpdateEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isAutomaticBatchUpdateEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isDevelopmentModeEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isDevelopmentModeEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isNonEuroAccountsSupported":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isNonEuroAccountsSupported = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Enum-like values arrive as JSON strings. GetString returns null for a
                        // JSON null, which leaves the Option unset. Otherwise the text is mapped
                        // by NonEuroAccountHandlingValueConverter.FromStringOrDefault and the
                        // result is wrapped. A number or boolean token here makes GetString throw
                        // InvalidOperationException.
                        case "nonEuroAccountHandling":
                            string? nonEuroAccountHandlingRawValue = utf8JsonReader.GetString();
                            if (nonEuroAccountHandlingRawValue != null)
                                nonEuroAccountHandling = new Option<NonEuroAccountHandling?>(NonEuroAccountHandlingValueConverter.FromStringOrDefault(nonEuroAccountHandlingRawValue));
                            break;
                        case "isAutoCategorizationEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isAutoCategorizationEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Same string-to-enum path as nonEuroAccountHandling, with
                        // MandatorLicenseValueConverter doing the mapping.
                        case "mandatorLicense":
                            string? mandatorLicenseRawValue = utf8JsonReader.GetString();
                            if (mandatorLicenseRawValue != null)
                                mandatorLicense = new Option<MandatorLicense?>(MandatorLicenseValueConverter.FromStringOrDefault(mandatorLicenseRawValue));
                            break;
                        // Same string-to-enum path, with PreferredConsentTypeValueConverter doing
                        // the mapping.
                        case "preferredConsentType":
                            string? preferredConsentTypeRawValue = utf8JsonReader.GetString();
                            if (preferredConsentTypeRawValue != null)
                                preferredConsentType = new Option<PreferredConsentType?>(PreferredConsentTypeValueConverter.FromStringOrDefault(preferredConsentTypeRawValue));
                            break;
                        // GetInt32 needs a Number token that fits a 32-bit signed integer. A value
                        // such as 2147483648 or 1.5 throws FormatException, and a quoted "3600"
                        // throws InvalidOperationException. A JSON null leaves the Option unset,
                        // as with the booleans; the other integer cases below behave the same way.
                        case "refreshTokensValidityPeriod":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                refreshTokensValidityPeriod = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "userAccessTokensValidityPeriod":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                userAccessTokensValidityPeriod = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "clientAccessTokensValidityPeriod":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                clientAccessTokensValidityPeriod = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "maxUserLoginAttempts":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                maxUserLoginAttempts = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "transactionImportLimitation":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                transactionImportLimitation = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "isUserAutoVerificationEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isUserAutoVerificationEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isMandatorAdmin":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isMandatorAdmin = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isWebScrapingEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isWebScrapingEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "aisEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                aisEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "paymentsEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paymentsEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isStandalonePaymentsEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isStandalonePaymentsEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // The reader sits on the StartArray here. JsonSerializer.Deserialize reads
                        // the whole array with the caller's options and leaves the reader on its
                        // EndArray. That token is one level deeper than the start, so the loop
                        // neither stops on it nor treats the array's contents as top-level names.
                        // JSON null is kept out by the test above.
                        case "availableBankGroups":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                availableBankGroups = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!); ;
                            break;
                        // Product elements are read by whatever converter the options supply for
                        // Product, so their JSON shape is decided outside this class.
                        case "products":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                products = new Option<List<Product>>(JsonSerializer.Deserialize<List<Product>>(ref utf8JsonReader, jsonSerializerOptions)!); ;
                            break;
                        // EnabledProducts is a single object rather than a list. Deserialize
                        // consumes from its StartObject through its EndObject, so its inner
                        // property names never reach the depth test.
                        case "enabledProducts":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                enabledProducts = new Option<EnabledProducts>(JsonSerializer.Deserialize<EnabledProducts>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "aisViaWebForm":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                aisViaWebForm = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "pisViaWebForm":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                pisViaWebForm = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "pisStandaloneViaWebForm":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                pisStandaloneViaWebForm = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "betaBanksEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                betaBanksEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "categoryRestrictionsEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                categoryRestrictionsEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "businessBanksEnabled":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                businessBanksEnabled = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // The Category and AccountType lists go through JsonSerializer like the
                        // other lists. The JSON form of their elements depends on how those types
                        // are handled under the given options.
                        case "categoryRestrictions":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                categoryRestrictions = new Option<List<Category>>(JsonSerializer.Deserialize<List<Category>>(ref utf8JsonReader, jsonSerializerOptions)!); ;
                            break;
                        case "accountTypeRestrictions":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountTypeRestrictions = new Option<List<AccountType>>(JsonSerializer.Deserialize<List<AccountType>>(ref utf8JsonReader, jsonSerializerOptions)!); ;
                            break;
                        case "corsAllowedOrigins":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                corsAllowedOrigins = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions)!); ;
                            break;
                        // Unlike the other cases, there is no null test here. A JSON null makes
                        // GetString return null, and the Option is set holding null, which the
                        // not-nullable check after the loop rejects. Leaving the property out
                        // keeps the Option unset, and that is accepted. The null-forgiving
                        // operator only affects compiler warnings.
                        case "userNotificationCallbackUrl":
                            userNotificationCallbackUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Same present-versus-null rule as userNotificationCallbackUrl.
                        case "userSynchronizationCallbackUrl":
                            userSynchronizationCallbackUrl = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Same present-versus-null rule as userNotificationCallbackUrl.
                        case "finTSProductRegistrationNumber":
                            finTSProductRegistrationNumber = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Unknown property names are ignored. If the value just read opens an
                        // object or array, later passes walk through its tokens without acting on
                        // them, because none of its names sit at the child depth.
                        default:
                            break;
                    }
                }
            }

            // Required checks run in declaration order, so when several properties are missing,
            // only the first one is reported. That starts with pfmServicesEnabled, named as the
            // ParamName of the ArgumentException. The three callback and registration strings have
            // no check here.
            if (!pfmServicesEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(pfmServicesEnabled));

            if (!isAutomaticBatchUpdateEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(isAutomaticBatchUpdateEnabled));

            if (!isDevelopmentModeEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(isDevelopmentModeEnabled));

            if (!isNonEuroAccountsSupported.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(isNonEuroAccountsSupported));

            // For the enum-like properties, an absent property and a JSON null both end here,
            // because their cases store nothing when GetString returns null.
            if (!nonEuroAccountHandling.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(nonEuroAccountHandling));

            if (!isAutoCategorizationEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(isAutoCategorizationEnabled));

            if (!mandatorLicense.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(mandatorLicense));

            if (!preferredConsentType.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(preferredConsentType));

            if (!refreshTokensValidityPeriod.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(refreshTokensValidityPeriod));

            if (!userAccessTokensValidityPeriod.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(userAccessTokensValidityPeriod));

            if (!clientAccessTokensValidityPeriod.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(clientAccessTokensValidityPeriod));

            if (!maxUserLoginAttempts.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(maxUserLoginAttempts));

            if (!transactionImportLimitation.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(transactionImportLimitation));

            if (!isUserAutoVerificationEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(isUserAutoVerificationEnabled));

            if (!isMandatorAdmin.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(isMandatorAdmin));

            if (!isWebScrapingEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(isWebScrapingEnabled));

            if (!aisEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(aisEnabled));

            if (!paymentsEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(paymentsEnabled));

            if (!isStandalonePaymentsEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(isStandalonePaymentsEnabled));

            // The lists and EnabledProducts are required as well, so leaving one out, or sending
            // null for it, stops deserialization here.
            if (!availableBankGroups.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(availableBankGroups));

            if (!products.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(products));

            if (!enabledProducts.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(enabledProducts));

            if (!aisViaWebForm.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(aisViaWebForm));

            if (!pisViaWebForm.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(pisViaWebForm));

            if (!pisStandaloneViaWebForm.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(pisStandaloneViaWebForm));

            if (!betaBanksEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(betaBanksEnabled));

            if (!categoryRestrictionsEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(categoryRestrictionsEnabled));

            if (!businessBanksEnabled.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(businessBanksEnabled));

            if (!categoryRestrictions.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(categoryRestrictions));

            if (!accountTypeRestrictions.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(accountTypeRestrictions));

            if (!corsAllowedOrigins.IsSet)
                throw new ArgumentException("Property is required for class ClientConfiguration.", nameof(corsAllowedOrigins));

            // Set-but-null values are rejected next with ArgumentNullException. Properties that
            // are unset are skipped by these checks; for the required ones that case was already
            // rejected above, and for the three optional strings it is allowed.
            if (pfmServicesEnabled.IsSet && pfmServicesEnabled.Value == null)
                throw new ArgumentNullException(nameof(pfmServicesEnabled), "Property is not nullable for class ClientConfiguration.");

            if (isAutomaticBatchUpdateEnabled.IsSet && isAutomaticBatchUpdateEnabled.Value == null)
                throw new ArgumentNullException(nameof(isAutomaticBatchUpdateEnabled), "Property is not nullable for class ClientConfiguration.");

            if (isDevelopmentModeEnabled.IsSet && isDevelopmentModeEnabled.Value == null)
                throw new ArgumentNullException(nameof(isDevelopmentModeEnabled), "Property is not nullable for class ClientConfiguration.");

            if (isNonEuroAccountsSupported.IsSet && isNonEuroAccountsSupported.Value == null)
                throw new ArgumentNullException(nameof(isNonEuroAccountsSupported), "Property is not nullable for class ClientConfiguration.");

            if (nonEuroAccountHandling.IsSet && nonEuroAccountHandling.Value == null)
                throw new ArgumentNullException(nameof(nonEuroAccountHandling), "Property is not nullable for class ClientConfiguration.");

            if (isAutoCategorizationEnabled.IsSet && isAutoCategorizationEnabled.Value == null)
                throw new ArgumentNullException(nameof(isAutoCategorizationEnabled), "Property is not nullable for class ClientConfiguration.");

            if (mandatorLicense.IsSet && mandatorLicense.Value == null)
                throw new ArgumentNullException(nameof(mandatorLicense), "Property is not nullable for class ClientConfiguration.");

            if (preferredConsentType.IsSet && preferredConsentType.Value == null)
                throw new ArgumentNullException(nameof(preferredConsentType), "Property is not nullable for class ClientConfiguration.");

            if (refreshTokensValidityPeriod.IsSet && refreshTokensValidityPeriod.Value == null)
                throw new ArgumentNullException(nameof(refreshTokensValidityPeriod), "Property is not nullable for class ClientConfiguration.");

            if (userAccessTokensValidityPeriod.IsSet && userAccessTokensValidityPeriod.Value == null)
                throw new ArgumentNullException(nameof(userAccessTokensValidityPeriod), "Property is not nullable for class ClientConfiguration.");

            if (clientAccessTokensValidityPeriod.IsSet && clientAccessTokensValidityPeriod.Value == null)
                throw new ArgumentNullException(nameof(clientAccessTokensValidityPeriod), "Property is not nullable for class ClientConfiguration.");

            if (maxUserLoginAttempts.IsSet && maxUserLoginAttempts.Value == null)
                throw new ArgumentNullException(nameof(maxUserLoginAttempts), "Property is not nullable for class ClientConfiguration.");

            if (transactionImportLimitation.IsSet && transactionImportLimitation.Value == null)
                throw new ArgumentNullException(nameof(transactionImportLimitation), "Property is not nullable for class ClientConfiguration.");

            if (isUserAutoVerificationEnabled.IsSet && isUserAutoVerificationEnabled.Value == null)
                throw new ArgumentNullException(nameof(isUserAutoVerificationEnabled), "Property is not nullable for class ClientConfiguration.");

            if (isMandatorAdmin.IsSet && isMandatorAdmin.Value == null)
                throw new ArgumentNullException(nameof(isMandatorAdmin), "Property is not nullable for class ClientConfiguration.");

            if (isWebScrapingEnabled.IsSet && isWebScrapingEnabled.Value == null)
                throw new ArgumentNullException(nameof(isWebScrapingEnabled), "Property is not nullable for class ClientConfiguration.");

            if (aisEnabled.IsSet && aisEnabled.Value == null)
                throw new ArgumentNullException(nameof(aisEnabled), "Property is not nullable for class ClientConfiguration.");

            if (paymentsEnabled.IsSet && paymentsEnabled.Value == null)
                throw new ArgumentNullException(nameof(paymentsEnabled), "Property is not nullable for class ClientConfiguration.");

            if (isStandalonePaymentsEnabled.IsSet && isStandalonePaymentsEnabled.Value == null)
                throw new ArgumentNullException(nameof(isStandalonePaymentsEnabled), "Property is not nullable for class ClientConfiguration.");

            if (availableBankGroups.IsSet && availableBankGroups.Value == null)
                throw new ArgumentNullException(nameof(availableBankGroups), "Property is not nullable for class ClientConfiguration.");

            if (products.IsSet && products.Value == null)
                throw new ArgumentNullException(nameof(products), "Property is not nullable for class ClientConfiguration.");

            if (enabledProducts.IsSet && enabledProducts.Value == null)
                throw new ArgumentNullException(nameof(enabledProducts), "Property is not nullable for class ClientConfiguration.");

            if (aisViaWebForm.IsSet && aisViaWebForm.Value == null)
                throw new ArgumentNullException(nameof(aisViaWebForm), "Property is not nullable for class ClientConfiguration.");

            if (pisViaWebForm.IsSet && pisViaWebForm.Value == null)
                throw new ArgumentNullException(nameof(pisViaWebForm), "Property is not nullable for class ClientConfiguration.");

            if (pisStandaloneViaWebForm.IsSet && pisStandaloneViaWebForm.Value == null)
                throw new ArgumentNullException(nameof(pisStandaloneViaWebForm), "Property is not nullable for class ClientConfiguration.");

            if (betaBanksEnabled.IsSet && betaBanksEnabled.Value == null)
                throw new ArgumentNullException(nameof(betaBanksEnabled), "Property is not nullable for class ClientConfiguration.");

            if (categoryRestrictionsEnabled.IsSet && categoryRestrictionsEnabled.Value == null)
                throw new ArgumentNullException(nameof(categoryRestrictionsEnabled), "Property is not nullable for class ClientConfiguration.");

            if (businessBanksEnabled.IsSet && businessBanksEnabled.Value == null)
                throw new ArgumentNullException(nameof(businessBanksEnabled), "Property is not nullable for class ClientConfiguration.");

            if (categoryRestrictions.IsSet && categoryRestrictions.Value == null)
                throw new ArgumentNullException(nameof(categoryRestrictions), "Property is not nullable for class ClientConfiguration.");

            if (accountTypeRestrictions.IsSet && accountTypeRestrictions.Value == null)
                throw new ArgumentNullException(nameof(accountTypeRestrictions), "Property is not nullable for class ClientConfiguration.");

            if (corsAllowedOrigins.IsSet && corsAllowedOrigins.Value == null)
                throw new ArgumentNullException(nameof(corsAllowedOrigins), "Property is not nullable for class ClientConfiguration.");

            // An explicit JSON null for userNotificationCallbackUrl ends here, because its case
            // stores GetString's result without a null test. The two checks that follow do the
            // same for the other optional strings.
            if (userNotificationCallbackUrl.IsSet && userNotificationCallbackUrl.Value == null)
                throw new ArgumentNullException(nameof(userNotificationCallbackUrl), "Property is not nullable for class ClientConfiguration.");

            if (userSynchronizationCallbackUrl.IsSet && userSynchronizationCallbackUrl.Value == null)
                throw new ArgumentNullException(nameof(userSynchronizationCallbackUrl), "Property is not nullable for class ClientConfiguration.");

            if (finTSProductRegistrationNumber.IsSet && finTSProductRegistrationNumber.Value == null)
                throw new ArgumentNullException(nameof(finTSProductRegistrationNumber), "Property is not nullable for class ClientConfiguration.");

            // All required Options are set and non-null by this point. Value-typed ones are
            // unwrapped twice (Option.Value, then Nullable.Value) and reference-typed ones once.
            // The three strings are passed as Option objects so the constructor learns whether
            // each was present. Arguments must follow the constructor's parameter order exactly:
            // many neighbours share bool or int, so a swap would still compile but assign values
            // to the wrong members.
            return new ClientConfiguration(pfmServicesEnabled.Value!.Value!, isAutomaticBatchUpdateEnabled.Value!.Value!, isDevelopmentModeEnabled.Value!.Value!, isNonEuroAccountsSupported.Value!.Value!, nonEuroAccountHandling.Value!.Value!, isAutoCategorizationEnabled.Value!.Value!, mandatorLicense.Value!.Value!, preferredConsentType.Value!.Value!, refreshTokensValidityPeriod.Value!.Value!, userAccessTokensValidityPeriod.Value!.Value!, clientAccessTokensValidityPeriod.Value!.Value!, maxUserLoginAttempts.Value!.Value!, transactionImportLimitation.Value!.Value!, isUserAutoVerificationEnabled.Value!.Value!, isMandatorAdmin.Value!.Value!, isWebScrapingEnabled.Value!.Value!, aisEnabled.Value!.Value!, paymentsEnabled.Value!.Value!, isStandalonePaymentsEnabled.Value!.Value!, availableBankGroups.Value!, products.Value!, enabledProducts.Value!, aisViaWebForm.Value!.Value!, pisViaWebForm.Value!.Value!, pisStandaloneViaWebForm.Value!.Value!, betaBanksEnabled.Value!.Value!, categoryRestrictionsEnabled.Value!.Value!, businessBanksEnabled.Value!.Value!, categoryRestrictions.Value!, accountTypeRestrictions.Value!, corsAllowedOrigins.Value!, userNotificationCallbackUrl, userSynchronizationCallbackUrl, finTSProductRegistrationNumber);
        }

        /// <summary>
        /// Serializes a <see cref="ClientConfiguration"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientConfiguration"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ClientConfiguration clientConfiguration, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write supplies the enclosing braces. WriteProperties writes only name-value pairs,
            // so it needs the writer to be positioned inside an object already.
            writer.WriteStartObject();

            WriteProperties(writer, clientConfiguration, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ClientConfiguration"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="clientConfiguration"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, ClientConfiguration clientConfiguration, JsonSerializerOptions jsonSerializerOptions)
        {
            // The reference-typed members are checked before anything is written by
            // WriteProperties. A null list or EnabledProducts therefore throws
            // ArgumentNullException before any property of this object is emitted. The booleans,
            // integers and enums are written without such checks.
            if (clientConfiguration.AvailableBankGroups == null)
                throw new ArgumentNullException(nameof(clientConfiguration.AvailableBankGroups), "Property is required for class ClientConfiguration.");

            if (clientConfiguration.Products == null)
                throw new ArgumentNullException(nameof(clientConfiguration.Products), "Property is required for class ClientConfiguration.");

            if (clientConfiguration.EnabledProducts == null)
                throw new ArgumentNullException(nameof(clientConfiguration.EnabledProducts), "Property is required for class ClientConfiguration.");

            if (clientConfiguration.CategoryRestrictions == null)
                throw new ArgumentNullException(nameof(clientConfiguration.CategoryRestrictions), "Property is required for class ClientConfiguration.");

            if (clientConfiguration.AccountTypeRestrictions == null)
                throw new ArgumentNullException(nameof(clientConfiguration.AccountTypeRestrictions), "Property is required for class ClientConfiguration.");

            if (clientConfiguration.CorsAllowedOrigins == null)
                throw new ArgumentNullException(nameof(clientConfiguration.CorsAllowedOrigins), "Property is required for class ClientConfiguration.");

            // An optional string may be absent, but if its Option is set it must hold a value. A
            // set Option holding null throws here instead of being written as a JSON null.
            if (clientConfiguration.UserNotificationCallbackUrlOption.IsSet && clientConfiguration.UserNotificationCallbackUrl == null)
                throw new ArgumentNullException(nameof(clientConfiguration.UserNotificationCallbackUrl), "Property is required for class ClientConfiguration.");

            if (clientConfiguration.UserSynchronizationCallbackUrlOption.IsSet && clientConfiguration.UserSynchronizationCallbackUrl == null)
                throw new ArgumentNullException(nameof(clientConfiguration.UserSynchronizationCallbackUrl), "Property is required for class ClientConfiguration.");

            if (clientConfiguration.FinTSProductRegistrationNumberOption.IsSet && clientConfiguration.FinTSProductRegistrationNumber == null)
                throw new ArgumentNullException(nameof(clientConfiguration.FinTSProductRegistrationNumber), "Property is required for class ClientConfiguration.");

            // The property names written here are the same strings as the case labels in Read.
            // Renaming one side without the other makes Read ignore the property and then fail its
            // required check.
            writer.WriteBoolean("pfmServicesEnabled", clientConfiguration.PfmServicesEnabled);

            writer.WriteBoolean("isAutomaticBatchUpdateEnabled", clientConfiguration.IsAutomaticBatchUpdateEnabled);

            writer.WriteBoolean("isDevelopmentModeEnabled", clientConfiguration.IsDevelopmentModeEnabled);

            writer.WriteBoolean("isNonEuroAccountsSupported", clientConfiguration.IsNonEuroAccountsSupported);

            // The enum-like value is turned into its JSON text by the value converter and written
            // as a JSON string. That is the form Read passes to FromStringOrDefault.
            var nonEuroAccountHandlingRawValue = NonEuroAccountHandlingValueConverter.ToJsonValue(clientConfiguration.NonEuroAccountHandling);
            writer.WriteString("nonEuroAccountHandling", nonEuroAccountHandlingRawValue);

            writer.WriteBoolean("isAutoCategorizationEnabled", clientConfiguration.IsAutoCategorizationEnabled);

            var mandatorLicenseRawValue = MandatorLicenseValueConverter.ToJsonValue(clientConfiguration.MandatorLicense);
            writer.WriteString("mandatorLicense", mandatorLicenseRawValue);

            var preferredConsentTypeRawValue = PreferredConsentTypeValueConverter.ToJsonValue(clientConfiguration.PreferredConsentType);
            writer.WriteString("preferredConsentType", preferredConsentTypeRawValue);

            // Integers are written as JSON numbers, the token type the GetInt32 calls in Read
            // require.
            writer.WriteNumber("refreshTokensValidityPeriod", clientConfiguration.RefreshTokensValidityPeriod);

            writer.WriteNumber("userAccessTokensValidityPeriod", clientConfiguration.UserAccessTokensValidityPeriod);

            writer.WriteNumber("clientAccessTokensValidityPeriod", clientConfiguration.ClientAccessTokensValidityPeriod);

            writer.WriteNumber("maxUserLoginAttempts", clientConfiguration.MaxUserLoginAttempts);

            writer.WriteNumber("transactionImportLimitation", clientConfiguration.TransactionImportLimitation);

            writer.WriteBoolean("isUserAutoVerificationEnabled", clientConfiguration.IsUserAutoVerificationEnabled);

            writer.WriteBoolean("isMandatorAdmin", clientConfiguration.IsMandatorAdmin);

            writer.WriteBoolean("isWebScrapingEnabled", clientConfiguration.IsWebScrapingEnabled);

            writer.WriteBoolean("aisEnabled", clientConfiguration.AisEnabled);

            writer.WriteBoolean("paymentsEnabled", clientConfiguration.PaymentsEnabled);

            writer.WriteBoolean("isStandalonePaymentsEnabled", clientConfiguration.IsStandalonePaymentsEnabled);

            // Lists and EnabledProducts go through JsonSerializer with the options passed in, so
            // converters registered there apply to their elements, as in Read. WritePropertyName
            // must come first because Serialize writes only the value.
            writer.WritePropertyName("availableBankGroups");
            JsonSerializer.Serialize(writer, clientConfiguration.AvailableBankGroups, jsonSerializerOptions);
            writer.WritePropertyName("products");
            JsonSerializer.Serialize(writer, clientConfiguration.Products, jsonSerializerOptions);
            writer.WritePropertyName("enabledProducts");
            JsonSerializer.Serialize(writer, clientConfiguration.EnabledProducts, jsonSerializerOptions);
            // Property order in the output follows the order of calls in this method, while Read
            // accepts the properties in any order.
            writer.WriteBoolean("aisViaWebForm", clientConfiguration.AisViaWebForm);

            writer.WriteBoolean("pisViaWebForm", clientConfiguration.PisViaWebForm);

            writer.WriteBoolean("pisStandaloneViaWebForm", clientConfiguration.PisStandaloneViaWebForm);

            writer.WriteBoolean("betaBanksEnabled", clientConfiguration.BetaBanksEnabled);

            writer.WriteBoolean("categoryRestrictionsEnabled", clientConfiguration.CategoryRestrictionsEnabled);

            writer.WriteBoolean("businessBanksEnabled", clientConfiguration.BusinessBanksEnabled);

            // Restriction lists and CORS origins use the same name-then-serialize pattern as the
            // lists above.
            writer.WritePropertyName("categoryRestrictions");
            JsonSerializer.Serialize(writer, clientConfiguration.CategoryRestrictions, jsonSerializerOptions);
            writer.WritePropertyName("accountTypeRestrictions");
            JsonSerializer.Serialize(writer, clientConfiguration.AccountTypeRestrictions, jsonSerializerOptions);
            writer.WritePropertyName("corsAllowedOrigins");
            JsonSerializer.Serialize(writer, clientConfiguration.CorsAllowedOrigins, jsonSerializerOptions);
            // Optional strings are written only when their Option is set. An absent value produces
            // no property at all, so Read leaves the matching Option unset again. The check at the
            // top ensures the written value is not null.
            if (clientConfiguration.UserNotificationCallbackUrlOption.IsSet)
                writer.WriteString("userNotificationCallbackUrl", clientConfiguration.UserNotificationCallbackUrl);

            if (clientConfiguration.UserSynchronizationCallbackUrlOption.IsSet)
                writer.WriteString("userSynchronizationCallbackUrl", clientConfiguration.UserSynchronizationCallbackUrl);

            if (clientConfiguration.FinTSProductRegistrationNumberOption.IsSet)
                writer.WriteString("finTSProductRegistrationNumber", clientConfiguration.FinTSProductRegistrationNumber);
        }
    }
}
