using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace io.zaldatec.web_form_20.Client;

    /// <summary>
    /// Utility functions providing some benefit to API client consumers.
    /// </summary>
    public static partial class ClientUtils
    {
        /// <summary>
        /// An event delegate to be used by the API client consumers.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        public delegate void EventHandler<T>(object sender, T e) where T : EventArgs;

        /// <summary>
        /// Tries to deserialize the given JSON string.
        /// </summary>
        /// <param name="json">The JSON string to deserialize.</param>
        /// <param name="options">The serializer options.</param>
        /// <param name="result">The deserialized value.</param>
        public static bool TryDeserialize<T>(string json, JsonSerializerOptions options, [NotNullWhen(true)] out T? result)
        {
            // Any exception during deserialization is swallowed and reported as false, so callers
            // cannot tell malformed JSON from a JSON null.
            try
            {
                result = JsonSerializer.Deserialize<T>(json, options);
                // A JSON literal null deserializes to null and counts as failure, which keeps
                // result non-null whenever true is returned.
                return result != null;
            }
            catch (Exception)
            {
                result = default(T);
                return false;
            }
        }

        /// <summary>
        /// Tries to deserialize the value at the reader's current position.
        /// </summary>
        /// <param name="reader">The JSON reader.</param>
        /// <param name="options">The serializer options.</param>
        /// <param name="result">The deserialized value.</param>
        public static bool TryDeserialize<T>(ref Utf8JsonReader reader, JsonSerializerOptions options, [NotNullWhen(true)] out T? result)
        {
            // Same contract as the string overload; on failure the reader may already have moved
            // past part of the input.
            try
            {
                result = JsonSerializer.Deserialize<T>(ref reader, options);
                // A null value counts as failure, so true always comes with a non-null result.
                return result != null;
            }
            catch (Exception)
            {
                result = default(T);
                return false;
            }
        }

        /// <summary>
        /// The base address for the API endpoint.
        /// </summary>
        public const string BASE_ADDRESS = "https://webform-sandbox.example";

        /// <summary>
        /// Returns a string representation of the given <paramref name="obj" />
        /// suitable for an HTTP request parameter.
        /// </summary>
        /// <param name="obj">The object to serialize.</param>
        /// <param name="format">The format to use when serializing DateTime objects.</param>
        /// <returns>The parameter value as a string.</returns>
        public static string ParameterToString(object obj, string format = ISO8601_DATETIME_FORMAT)
        {
            // Arms are tried top to bottom, so the specific types are matched before the
            // ICollection arm and the invariant-culture fallback. Enumerated options are written
            // as their wire values rather than their C# member names. Dates use the given format,
            // by default "o" (round-trip ISO 8601).
            return obj switch
            {
                DateTime dt => dt.ToString(format),
                DateTimeOffset dto => dto.ToString(format),
                DateOnly dateOnly => dateOnly.ToString(format),
                bool boolean => boolean ? "true" : "false",
                io.zaldatec.web_form_20.Model.AccountSelection.ModeEnum modeEnum => io.zaldatec.web_form_20.Model.AccountSelection.ModeEnumToJsonValue(modeEnum),
                io.zaldatec.web_form_20.Model.WebFormAccountType webFormAccountType => Model.WebFormAccountTypeValueConverter.ToJsonValue(webFormAccountType),
                io.zaldatec.web_form_20.Model.AllowedInterface allowedInterface => Model.AllowedInterfaceValueConverter.ToJsonValue(allowedInterface),
                io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnum bankConnectionUpdateTaskDetailsImportNewAccountsModeEnum => io.zaldatec.web_form_20.Model.BankConnectionUpdateTaskDetails.ImportNewAccountsModeEnumToJsonValue(bankConnectionUpdateTaskDetailsImportNewAccountsModeEnum),
                io.zaldatec.web_form_20.Model.CountryCode countryCode => Model.CountryCodeValueConverter.ToJsonValue(countryCode),
                io.zaldatec.common.Model.Currency currency => io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(currency),
                io.zaldatec.web_form_20.Model.DirectDebitWithAccountDetails.DirectDebitTypeEnum directDebitWithAccountDetailsDirectDebitTypeEnum => io.zaldatec.web_form_20.Model.DirectDebitWithAccountDetails.DirectDebitTypeEnumToJsonValue(directDebitWithAccountDetailsDirectDebitTypeEnum),
                io.zaldatec.web_form_20.Model.DirectDebitWithAccountDetails.SequenceTypeEnum directDebitWithAccountDetailsSequenceTypeEnum => io.zaldatec.web_form_20.Model.DirectDebitWithAccountDetails.SequenceTypeEnumToJsonValue(directDebitWithAccountDetailsSequenceTypeEnum),
                io.zaldatec.web_form_20.Model.Error.CodeEnum codeEnum => io.zaldatec.web_form_20.Model.Error.CodeEnumToJsonValue(codeEnum),
                io.zaldatec.web_form_20.Model.Functionality.BankBannerEnum functionalityBankBannerEnum => io.zaldatec.web_form_20.Model.Functionality.BankBannerEnumToJsonValue(functionalityBankBannerEnum),
                io.zaldatec.web_form_20.Model.Functionality.ProgressBarEnum functionalityProgressBarEnum => io.zaldatec.web_form_20.Model.Functionality.ProgressBarEnumToJsonValue(functionalityProgressBarEnum),
                io.zaldatec.web_form_20.Model.Functionality.BankLoginHintEnum functionalityBankLoginHintEnum => io.zaldatec.web_form_20.Model.Functionality.BankLoginHintEnumToJsonValue(functionalityBankLoginHintEnum),
                io.zaldatec.web_form_20.Model.Functionality.TermsAndConditionsTextEnum functionalityTermsAndConditionsTextEnum => io.zaldatec.web_form_20.Model.Functionality.TermsAndConditionsTextEnumToJsonValue(functionalityTermsAndConditionsTextEnum),
                io.zaldatec.web_form_20.Model.Functionality.StoreSecretsEnum functionalityStoreSecretsEnum => io.zaldatec.web_form_20.Model.Functionality.StoreSecretsEnumToJsonValue(functionalityStoreSecretsEnum),
                io.zaldatec.web_form_20.Model.Functionality.StoreSecretsSapEnum functionalityStoreSecretsSapEnum => io.zaldatec.web_form_20.Model.Functionality.StoreSecretsSapEnumToJsonValue(functionalityStoreSecretsSapEnum),
                io.zaldatec.web_form_20.Model.Functionality.BankDetailsEnum functionalityBankDetailsEnum => io.zaldatec.web_form_20.Model.Functionality.BankDetailsEnumToJsonValue(functionalityBankDetailsEnum),
                io.zaldatec.web_form_20.Model.Functionality.HeaderEnum functionalityHeaderEnum => io.zaldatec.web_form_20.Model.Functionality.HeaderEnumToJsonValue(functionalityHeaderEnum),
                io.zaldatec.web_form_20.Model.Functionality.TuvLogoEnum functionalityTuvLogoEnum => io.zaldatec.web_form_20.Model.Functionality.TuvLogoEnumToJsonValue(functionalityTuvLogoEnum),
                io.zaldatec.web_form_20.Model.Functionality.AccountSelectionEnum functionalityAccountSelectionEnum => io.zaldatec.web_form_20.Model.Functionality.AccountSelectionEnumToJsonValue(functionalityAccountSelectionEnum),
                io.zaldatec.web_form_20.Model.WebFormLanguage.SelectorEnum webFormLanguageSelectorEnum => io.zaldatec.web_form_20.Model.WebFormLanguage.SelectorEnumToJsonValue(webFormLanguageSelectorEnum),
                io.zaldatec.web_form_20.Model.WebFormLanguage.LockedEnum webFormLanguageLockedEnum => io.zaldatec.web_form_20.Model.WebFormLanguage.LockedEnumToJsonValue(webFormLanguageLockedEnum),
                io.zaldatec.web_form_20.Model.ManageSavedSettings manageSavedSettings => Model.ManageSavedSettingsValueConverter.ToJsonValue(manageSavedSettings),
                io.zaldatec.web_form_20.Model.Payload.ErrorCodeEnum payloadErrorCodeEnum => io.zaldatec.web_form_20.Model.Payload.ErrorCodeEnumToJsonValue(payloadErrorCodeEnum),
                io.zaldatec.web_form_20.Model.StandingOrderDetails.FrequencyEnum standingOrderDetailsFrequencyEnum => io.zaldatec.web_form_20.Model.StandingOrderDetails.FrequencyEnumToJsonValue(standingOrderDetailsFrequencyEnum),
                io.zaldatec.web_form_20.Model.TaskPayload.ErrorCodeEnum taskPayloadErrorCodeEnum => io.zaldatec.web_form_20.Model.TaskPayload.ErrorCodeEnumToJsonValue(taskPayloadErrorCodeEnum),
                io.zaldatec.web_form_20.Model.TaskStatus taskStatus => Model.TaskStatusValueConverter.ToJsonValue(taskStatus),
                io.zaldatec.web_form_20.Model.TaskType taskType => Model.TaskTypeValueConverter.ToJsonValue(taskType),
                io.zaldatec.web_form_20.Model.WebFormStatus webFormStatus => Model.WebFormStatusValueConverter.ToJsonValue(webFormStatus),
                io.zaldatec.web_form_20.Model.WebFormType webFormType => Model.WebFormTypeValueConverter.ToJsonValue(webFormType),
                ICollection collection => string.Join(",", collection.Cast<object>().Select(o => ParameterToString(o))),
                _ => Convert.ToString(obj, CultureInfo.InvariantCulture)!
            };
        }

        /// <summary>
        /// Encodes a string in a URL friendly format. Path segment reserved characters such as '+', '/' are encoded.
        /// </summary>
        /// <param name="input">The string to encode.</param>
        /// <returns>The encoded string.</returns>
        public static string UrlEncode(string input)
        {
            ArgumentNullException.ThrowIfNull(input);

            // Uri.EscapeDataString rejects very long input, so strings longer than 32766 (0x7ffe)
            // characters are escaped in chunks of at most this size and the results concatenated.
            // Example: a 70000-character string is escaped as pieces of 32766, 32766 and 2468
            // characters.
            const int splitLength = 0x7ffe;

            // Short strings skip the StringBuilder entirely; an empty string reaches this branch
            // and yields an empty result.
            if (input.Length <= splitLength) return Uri.EscapeDataString(input);

            // Escaped text is usually longer than the input, so the builder starts at twice the
            // input length to limit regrowth; heavily escaped input may still grow it.
            var builder = new System.Text.StringBuilder(input.Length * 2);
            var index = 0;
            while (index < input.Length)
            {
                // The last chunk takes whatever remains, so the loop ends exactly at input.Length.
                var length = Math.Min(input.Length - index, splitLength);
                // A chunk boundary can fall between the two halves of a surrogate pair, which
                // Uri.EscapeDataString handles differently from a whole pair.
                var subString = input.Substring(index, length);

                builder.Append(Uri.EscapeDataString(subString));
                index += subString.Length;
            }
            return builder.ToString();
        }

        /// <summary>
        /// Encodes a string as Base64 using UTF-8.
        /// </summary>
        /// <param name="text">The string to encode.</param>
        /// <returns>The Base64 encoded string.</returns>
        public static string Base64Encode(string text)
        {
            // UTF-8 is used so that non-ASCII characters become multi-byte sequences before
            // encoding; an empty string gives an empty result.
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// ISO 8601 format specifier for DateTime serialization.
        /// </summary>
        public const string ISO8601_DATETIME_FORMAT = "o";

        /// <summary>
        /// Reads the given stream to its end and returns its contents.
        /// </summary>
        /// <param name="inputStream">The stream to read.</param>
        /// <returns>The bytes read from the stream.</returns>
        public static byte[] ReadAsBytes(Stream inputStream)
        {
            // The whole stream is buffered in memory; reading starts at the stream's current
            // position, and the stream itself is left open.
            using (var ms = new MemoryStream())
            {
                inputStream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Select the Content-Type header's value from the given content-type array:
        /// if JSON is present, select JSON; otherwise, select the first one.
        /// </summary>
        /// <param name="contentTypes">The Content-Type array to select from.</param>
        /// <returns>The Content-Type header to use.</returns>
        public static string? SelectHeaderContentType(string[] contentTypes)
        {
            // An empty array yields null, meaning no Content-Type header is chosen.
            if (contentTypes.Length == 0)
                return null;

            // The first JSON type in array order wins, even if a non-JSON type comes earlier.
            foreach (var contentType in contentTypes)
            {
                if (IsJsonMime(contentType))
                    return contentType;
            }

            // Without any JSON type, the first entry is used as given.
            return contentTypes[0]; // use the first content type specified in 'consumes'
        }

        /// <summary>
        /// Select the Accept header's value from the given accepts array:
        /// if JSON is in the array select JSON, otherwise join the array for Accept.
        /// </summary>
        /// <param name="accepts">The Accept array to select from.</param>
        /// <returns>JSON if present, otherwise the Accept array joined.</returns>
        public static string? SelectHeaderAccept(string[] accepts)
        {
            if (accepts.Length == 0)
                return null;

            // The match is case-insensitive, but the returned value is always the lowercase
            // "application/json" rather than the caller's spelling.
            if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
                return "application/json";

            // Without JSON, every accepted type is sent as one comma-separated Accept value.
            return string.Join(",", accepts);
        }

        /// <summary>
        /// Matches application/json or any type/subtype ending in "+json", case-insensitively,
        /// optionally followed by whitespace and a parameter list starting with ';'. Example:
        /// "application/vnd.x+json; charset=utf-8" matches, "text/plain" does not.
        /// </summary>
        [GeneratedRegex(@"(?i)^(application/json|[^;/ \t]+/[^;/ \t]+[+]json)[ \t]*(;.*)?$")]
        private static partial Regex JsonRegex();

        /// <summary>
        /// Check if the given MIME is a JSON MIME.
        /// JSON MIME examples:
        ///   application/json
        ///   application/json; charset=UTF8
        ///   APPLICATION/JSON
        ///   application/vnd.company+json
        ///   application/json-patch+json
        /// </summary>
        /// <param name="mime">MIME</param>
        /// <returns>Returns True if MIME type is json.</returns>
        public static bool IsJsonMime(string mime)
        {
            if (string.IsNullOrWhiteSpace(mime))
                return false;

            // Blank or null input is rejected before the regex runs.
            return JsonRegex().IsMatch(mime) || mime.Equals("application/json-patch+json");
        }

        /// <summary>
        /// Gets the discriminator value from the JSON at the reader's current position.
        /// </summary>
        /// <param name="utf8JsonReader">The JSON reader to search.</param>
        /// <param name="discriminator">The discriminator property name to search for.</param>
        /// <returns>A string that represents the discriminator value or throws if the discriminator cannot be found.</returns>
        public static string GetDiscriminator(Utf8JsonReader utf8JsonReader, string discriminator)
        {
            // The reader is a struct passed by value, so this scan advances only a copy and the
            // caller's reader keeps its position for the real deserialization.
            var originalDepth = utf8JsonReader.CurrentDepth;

            // The reader must already sit on the opening token; any other token type throws at
            // once.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startObjectOrArray = utf8JsonReader.TokenType;

            while (utf8JsonReader.Read())
            {
                // The loop stops at the end token matching the start token at the starting depth;
                // reaching it without a match falls through to the exception below.
                if (startObjectOrArray == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && originalDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startObjectOrArray == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && originalDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names one level below the starting token are compared, so a
                // property with the same name inside a nested object or array is never taken as
                // the discriminator.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && originalDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? key = utf8JsonReader.GetString();

                    // Moves from the property name onto its value; the value is skipped on a
                    // mismatch, and if it is itself an object or array its contents are walked by
                    // the loop at deeper depths.
                    utf8JsonReader.Read();

                    // The name comparison is ordinal and case-sensitive.
                    if (key != null && key.Equals(discriminator))
                        return utf8JsonReader.GetString()!;
                }
            }

            throw new JsonException($"The specified discriminator was not found.");
        }

        /// <summary>
        /// Context path for the API endpoint.
        /// </summary>
        public const string CONTEXT_PATH = "";

        /// <summary>
        /// Schema definition for the API endpoint.
        /// </summary>
        public const string SCHEME = "https";

        /// <summary>
        /// Host definition for the API endpoint.
        /// </summary>
        public const string HOST = "webform-sandbox.example";
    }
