/*
 * Converts Functionality to and from JSON with System.Text.Json, keeping a property that is absent
 * apart from one that is present. Read walks the tokens of a single object and stores each
 * recognised top-level property in an Option local. A local stays unset unless a usable value is
 * found, and all seventeen locals go to the Functionality constructor. Write opens an object and
 * delegates to WriteProperties, which emits properties in a fixed order and leaves unset ones out,
 * so reading and then writing drops unknown properties and may reorder the rest. Both directions
 * throw when accountSelectionConfiguration is set but null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A Json converter for type <see cref="Functionality" />
    /// </summary>
    public class FunctionalityJsonConverter : JsonConverter<Functionality>
    {
        /// <summary>
        /// The Read method.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override Functionality Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can recognise its own closing
            // token and its direct property names, which sit exactly one level deeper, apart from
            // the tokens of nested values.
            var startingDepth = utf8JsonReader.CurrentDepth;

            // Only an object or an array may start the value; a string, number, boolean or null
            // token reaching this method ends reading with a JsonException. An array is read to
            // its matching EndArray, but property names inside its elements are two levels deeper,
            // so for input like [{"header":"x"}] nothing is collected and every option comes back
            // unset.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            {
                throw new JsonException();
            }

            // The opening token type decides which closing token, EndObject or EndArray, ends the
            // loop below.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every Option starts as default, which the constructor receives as not set; a
            // property that is absent or carries JSON null keeps its local in this state.
            io.zaldatec.common.Client.Option<Functionality.BankBannerEnum?> bankBanner = default;
            io.zaldatec.common.Client.Option<Functionality.ProgressBarEnum?> progressBar = default;
            io.zaldatec.common.Client.Option<BankSearch> bankSearch = default;
            io.zaldatec.common.Client.Option<Functionality.BankLoginHintEnum?> bankLoginHint = default;
            io.zaldatec.common.Client.Option<Functionality.TermsAndConditionsTextEnum?> termsAndConditionsText = default;
            io.zaldatec.common.Client.Option<Functionality.StoreSecretsEnum?> storeSecrets = default;
            io.zaldatec.common.Client.Option<Functionality.StoreSecretsSapEnum?> storeSecretsSap = default;
            io.zaldatec.common.Client.Option<Functionality.BankDetailsEnum?> bankDetails = default;
            io.zaldatec.common.Client.Option<Functionality.HeaderEnum?> header = default;
            io.zaldatec.common.Client.Option<WebFormLanguage> language = default;
            io.zaldatec.common.Client.Option<Functionality.TuvLogoEnum?> tuvLogo = default;
            io.zaldatec.common.Client.Option<bool?> skipConfirmationView = default;
            io.zaldatec.common.Client.Option<bool?> renderAccountSelectionView = default;
            io.zaldatec.common.Client.Option<Functionality.AccountSelectionEnum?> accountSelection = default;
            io.zaldatec.common.Client.Option<AccountSelection> accountSelectionConfiguration = default;
            io.zaldatec.common.Client.Option<bool?> hidePaymentSummary = default;
            io.zaldatec.common.Client.Option<bool?> hidePaymentOverview = default;

            // Each Read advances one token, including every token inside nested values of
            // unrecognised properties; the depth checks below keep those from being mistaken for
            // this object's own members.
            while (utf8JsonReader.Read())
            {
                // Ends only at a closing token of the same kind and at the same depth as the
                // opening one, so the EndObject of a nested unknown object, one level deeper, lets
                // the loop go on.
                if ((startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && startingDepth == utf8JsonReader.CurrentDepth)
                || (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && startingDepth == utf8JsonReader.CurrentDepth))
                {
                    break;
                }

                // Only a property name exactly one level below the opening token belongs to this
                // object; for {"x":{"header":"y"}} the inner header is two levels below the
                // opening token and is passed over.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && startingDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    var propertyName = utf8JsonReader.GetString();
                    // Steps from the property name onto its value token, so each case below reads
                    // the value directly.
                    utf8JsonReader.Read();

                    // A switch on a string compares ordinally, so names are case-sensitive and
                    // "BankBanner" falls to the default case. A name that appears twice overwrites
                    // its local, so the last occurrence wins.
                    switch (propertyName)
                    {
                        case "bankBanner":
                            // GetString returns null for a JSON null token and throws
                            // InvalidOperationException for a number, boolean, object or array
                            // token. On null, the continue jumps to the next loop iteration rather
                            // than just leaving the switch, so bankBanner stays unset; every
                            // enum-typed case below follows this pattern.
                            var bankBankerRawValue = utf8JsonReader.GetString();
                            if (bankBankerRawValue == null)
                                continue;

                            // Whatever BankBannerEnumFromStringOrDefault returns for the raw
                            // string is wrapped as a set option; the string itself is not checked
                            // here.
                            bankBanner = new io.zaldatec.common.Client.Option<Functionality.BankBannerEnum?>(Functionality.BankBannerEnumFromStringOrDefault(bankBankerRawValue));
                            break;
                        case "progressBar":
                            var progressBarRawValue = utf8JsonReader.GetString();
                            if (progressBarRawValue == null)
                                continue;

                            progressBar = new io.zaldatec.common.Client.Option<Functionality.ProgressBarEnum?>(Functionality.ProgressBarEnumFromStringOrDefault(progressBarRawValue));
                            break;
                        case "bankSearch":
                            // A JSON null leaves bankSearch unset. Otherwise
                            // JsonSerializer.Deserialize reads the whole nested value with the
                            // caller's options and leaves the reader on its last token, so the
                            // outer loop's next Read continues after it.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankSearch = new io.zaldatec.common.Client.Option<BankSearch>(JsonSerializer.Deserialize<BankSearch>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "bankLoginHint":
                            var bankLoginHintRawValue = utf8JsonReader.GetString();
                            if (bankLoginHintRawValue == null)
                                continue;

                            bankLoginHint = new io.zaldatec.common.Client.Option<Functionality.BankLoginHintEnum?>(Functionality.BankLoginHintEnumFromStringOrDefault(bankLoginHintRawValue));
                            break;
                        case "termsAndConditionsText":
                            var termsAndConditionsTextRawValue = utf8JsonReader.GetString();
                            if (termsAndConditionsTextRawValue == null)
                                continue;

                            termsAndConditionsText = new io.zaldatec.common.Client.Option<Functionality.TermsAndConditionsTextEnum?>(Functionality.TermsAndConditionsTextEnumFromStringOrDefault(termsAndConditionsTextRawValue));
                            break;
                        case "storeSecrets":
                            var storeSecretsRawValue = utf8JsonReader.GetString();
                            if (storeSecretsRawValue == null)
                                continue;

                            storeSecrets = new io.zaldatec.common.Client.Option<Functionality.StoreSecretsEnum?>(Functionality.StoreSecretsEnumFromStringOrDefault(storeSecretsRawValue));
                            break;
                        case "storeSecretsSap":
                            var storeSecretsSapRawValue = utf8JsonReader.GetString();
                            if (storeSecretsSapRawValue == null)
                                continue;

                            storeSecretsSap = new io.zaldatec.common.Client.Option<Functionality.StoreSecretsSapEnum?>(Functionality.StoreSecretsSapEnumFromStringOrDefault(storeSecretsSapRawValue));
                            break;
                        case "bankDetails":
                            var bankDetailsRawValue = utf8JsonReader.GetString();
                            if (bankDetailsRawValue == null)
                                continue;

                            bankDetails = new io.zaldatec.common.Client.Option<Functionality.BankDetailsEnum?>(Functionality.BankDetailsEnumFromStringOrDefault(bankDetailsRawValue));
                            break;
                        case "header":
                            var headerRawValue = utf8JsonReader.GetString();
                            if (headerRawValue == null)
                                continue;

                            header = new io.zaldatec.common.Client.Option<Functionality.HeaderEnum?>(Functionality.HeaderEnumFromStringOrDefault(headerRawValue));
                            break;
                        case "language":
                            // Handled like bankSearch; because the caller's options are passed on,
                            // any converter registered there for WebFormLanguage is the one used.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                language = new io.zaldatec.common.Client.Option<WebFormLanguage>(JsonSerializer.Deserialize<WebFormLanguage>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "tuvLogo":
                            var tuvLogoRawValue = utf8JsonReader.GetString();
                            if (tuvLogoRawValue == null)
                                continue;

                            tuvLogo = new io.zaldatec.common.Client.Option<Functionality.TuvLogoEnum?>(Functionality.TuvLogoEnumFromStringOrDefault(tuvLogoRawValue));
                            break;
                        case "skipConfirmationView":
                            // A JSON null leaves skipConfirmationView unset. Any other token goes
                            // to GetBoolean, which throws InvalidOperationException unless the
                            // token is true or false, so a quoted "true" is rejected; the other
                            // boolean fields below work the same way.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                skipConfirmationView = new io.zaldatec.common.Client.Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "renderAccountSelectionView":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                renderAccountSelectionView = new io.zaldatec.common.Client.Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "accountSelection":
                            var accountSelectionRawValue = utf8JsonReader.GetString();
                            if (accountSelectionRawValue == null)
                                continue;

                            accountSelection = new io.zaldatec.common.Client.Option<Functionality.AccountSelectionEnum?>(Functionality.AccountSelectionEnumFromStringOrDefault(accountSelectionRawValue));
                            break;
                        case "accountSelectionConfiguration":
                            // Read like bankSearch, but a null result from the nested
                            // deserialization is caught by the check after the loop.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountSelectionConfiguration = new io.zaldatec.common.Client.Option<AccountSelection>(JsonSerializer.Deserialize<AccountSelection>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "hidePaymentSummary":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                hidePaymentSummary = new io.zaldatec.common.Client.Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "hidePaymentOverview":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                hidePaymentOverview = new io.zaldatec.common.Client.Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Unrecognised names are ignored and their values are not stored; if such
                        // a value is an object or array, the loop walks through its tokens one by
                        // one.
                        default:
                            break;
                    }
                }
            }

            // The option is set only for a non-null token, so this throws only when deserializing
            // the nested object itself returns null; an absent or JSON-null
            // accountSelectionConfiguration stays unset and passes.
            if (accountSelectionConfiguration.IsSet && accountSelectionConfiguration.Value == null)
                throw new ArgumentNullException(nameof(accountSelectionConfiguration), "Property is not nullable for class Functionality.");

            // The arguments are positional and must follow the order of the Functionality
            // constructor's parameters. skipConfirmationView and renderAccountSelectionView share
            // the type Option<bool?>, so swapping them would still compile but move the values.
            return new Functionality(bankBanner, progressBar, bankSearch, bankLoginHint, termsAndConditionsText, storeSecrets, storeSecretsSap, bankDetails, header, language, tuvLogo, skipConfirmationView, renderAccountSelectionView, accountSelection, accountSelectionConfiguration, hidePaymentSummary, hidePaymentOverview);
        }

        /// <summary>
        /// The Write method.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="functionality"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Functionality functionality,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write owns the enclosing braces and WriteProperties writes members only, so any
            // direct caller of WriteProperties must start and end the object itself.
            writer.WriteStartObject();

            WriteProperties(writer, functionality, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The Write properties method.
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="functionality"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(
            Utf8JsonWriter writer,
            Functionality functionality,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // The check comes before any member is written, so an invalid instance throws before
            // its properties reach the writer. It is also why the accountSelectionConfiguration
            // block near the end has no null branch.
            if (functionality.AccountSelectionConfigurationOption.IsSet && functionality.AccountSelectionConfiguration == null)
                throw new ArgumentNullException(nameof(functionality.AccountSelectionConfiguration), "Property is required for class Functionality.");

            // An enum option that is unset or holds null is left out of the output.
            if (functionality.BankBannerOption.Value != null)
            {
                // BankBannerOption.Value is a nullable enum, and the second .Value takes the enum
                // itself. BankBannerEnumToJsonValue maps it to its JSON string, and a null result
                // is written as an explicit null instead of being skipped; the other enum blocks
                // below follow this pattern.
                var bankBankerRawValue = Functionality.BankBannerEnumToJsonValue(functionality.BankBannerOption.Value!.Value);
                if (bankBankerRawValue != null)
                    writer.WriteString("bankBanner", bankBankerRawValue);
                else
                    writer.WriteNull("bankBanner");
            }

            if (functionality.ProgressBarOption.Value != null)
            {
                var progressBarRawValue = Functionality.ProgressBarEnumToJsonValue(functionality.ProgressBarOption.Value!.Value);
                if (progressBarRawValue != null)
                    writer.WriteString("progressBar", progressBarRawValue);
                else
                    writer.WriteNull("progressBar");
            }

            // Object and boolean fields are written only when set;
            // set-to-null writes null, unset writes nothing.
            if (functionality.BankSearchOption.IsSet)
            {
                if (functionality.BankSearchOption.Value != null)
                {
                    writer.WritePropertyName("bankSearch");
                    // The nested object goes through the serializer with the caller's options, so
                    // any converter registered there for BankSearch applies. WritePropertyName
                    // must come first because Serialize writes only the value.
                    JsonSerializer.Serialize(writer, functionality.BankSearch, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("bankSearch");
            }

            if (functionality.BankLoginHintOption.Value != null)
            {
                var bankLoginHintRawValue = Functionality.BankLoginHintEnumToJsonValue(functionality.BankLoginHintOption.Value!.Value);
                if (bankLoginHintRawValue != null)
                    writer.WriteString("bankLoginHint", bankLoginHintRawValue);
                else
                    writer.WriteNull("bankLoginHint");
            }

            if (functionality.TermsAndConditionsTextOption.Value != null)
            {
                var termsAndConditionsTextRawValue = Functionality.TermsAndConditionsTextEnumToJsonValue(functionality.TermsAndConditionsTextOption.Value!.Value);
                if (termsAndConditionsTextRawValue != null)
                    writer.WriteString("termsAndConditionsText", termsAndConditionsTextRawValue);
                else
                    writer.WriteNull("termsAndConditionsText");
            }

            if (functionality.StoreSecretsOption.Value != null)
            {
                var storeSecretsRawValue = Functionality.StoreSecretsEnumToJsonValue(functionality.StoreSecretsOption.Value!.Value);
                if (storeSecretsRawValue != null)
                    writer.WriteString("storeSecrets", storeSecretsRawValue);
                else
                    writer.WriteNull("storeSecrets");
            }

            if (functionality.StoreSecretsSapOption.Value != null)
            {
                var storeSecretsSapRawValue = Functionality.StoreSecretsSapEnumToJsonValue(functionality.StoreSecretsSapOption.Value!.Value);
                if (storeSecretsSapRawValue != null)
                    writer.WriteString("storeSecretsSap", storeSecretsSapRawValue);
                else
                    writer.WriteNull("storeSecretsSap");
            }

            if (functionality.BankDetailsOption.Value != null)
            {
                var bankDetailsRawValue = Functionality.BankDetailsEnumToJsonValue(functionality.BankDetailsOption.Value!.Value);
                if (bankDetailsRawValue != null)
                    writer.WriteString("bankDetails", bankDetailsRawValue);
                else
                    writer.WriteNull("bankDetails");
            }

            if (functionality.HeaderOption.Value != null)
            {
                var headerRawValue = Functionality.HeaderEnumToJsonValue(functionality.HeaderOption.Value!.Value);
                if (headerRawValue != null)
                    writer.WriteString("header", headerRawValue);
                else
                    writer.WriteNull("header");
            }

            if (functionality.LanguageOption.IsSet)
            {
                if (functionality.LanguageOption.Value != null)
                {
                    writer.WritePropertyName("language");
                    // As with bankSearch, the name is written first and the serializer supplies
                    // only the value.
                    JsonSerializer.Serialize(writer, functionality.Language, jsonSerializerOptions);
                }
                else
                    writer.WriteNull("language");
            }

            if (functionality.TuvLogoOption.Value != null)
            {
                var tuvLogoRawValue = Functionality.TuvLogoEnumToJsonValue(functionality.TuvLogoOption.Value!.Value);
                if (tuvLogoRawValue != null)
                    writer.WriteString("tuvLogo", tuvLogoRawValue);
                else
                    writer.WriteNull("tuvLogo");
            }

            // Without braces the else pairs with the inner if, so an unset option writes nothing
            // while a set option holding null writes JSON null; the other boolean blocks rely on
            // the same pairing.
            if (functionality.SkipConfirmationViewOption.IsSet)
                if (functionality.SkipConfirmationViewOption.Value != null)
                    writer.WriteBoolean("skipConfirmationView", functionality.SkipConfirmationViewOption.Value.Value);
                else
                    writer.WriteNull("skipConfirmationView");

            if (functionality.RenderAccountSelectionViewOption.IsSet)
                if (functionality.RenderAccountSelectionViewOption.Value != null)
                    writer.WriteBoolean("renderAccountSelectionView", functionality.RenderAccountSelectionViewOption.Value.Value);
                else
                    writer.WriteNull("renderAccountSelectionView");

            if (functionality.AccountSelectionOption.Value != null)
            {
                var accountSelectionRawValue = Functionality.AccountSelectionEnumToJsonValue(functionality.AccountSelectionOption.Value!.Value);
                if (accountSelectionRawValue != null)
                    writer.WriteString("accountSelection", accountSelectionRawValue);
                else
                    writer.WriteNull("accountSelection");
            }

            // No null branch is needed: the check at the top has already thrown for a set option
            // holding null, so a set option here always has an object to serialize.
            if (functionality.AccountSelectionConfigurationOption.IsSet)
            {
                writer.WritePropertyName("accountSelectionConfiguration");
                JsonSerializer.Serialize(writer, functionality.AccountSelectionConfiguration, jsonSerializerOptions);
            }

            if (functionality.HidePaymentSummaryOption.IsSet)
                if (functionality.HidePaymentSummaryOption.Value != null)
                    writer.WriteBoolean("hidePaymentSummary", functionality.HidePaymentSummaryOption.Value.Value);
                else
                    writer.WriteNull("hidePaymentSummary");

            // Members are emitted in the order of these blocks, not the order they were read, so
            // hidePaymentOverview always comes last when present.
            if (functionality.HidePaymentOverviewOption.IsSet)
                if (functionality.HidePaymentOverviewOption.Value != null)
                    writer.WriteBoolean("hidePaymentOverview", functionality.HidePaymentOverviewOption.Value.Value);
                else
                    writer.WriteNull("hidePaymentOverview");
        }
    }
}
