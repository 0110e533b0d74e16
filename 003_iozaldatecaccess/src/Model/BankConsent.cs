/*
 * Holds a bank consent with a required status and expiry time plus an optional flag for importing
 * new accounts, and converts it to and from JSON by hand. Read walks the tokens of one object and
 * fills an Option slot for each known key. It then checks the required keys before calling the
 * constructor. Write opens an object and lets WriteProperties emit the pairs. The flag's Option
 * records whether it was given, and that decides whether it is written back out.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// BankConsent
    /// </summary>
    [JsonConverter(typeof(BankConsentJsonConverter))]
    public class BankConsent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankConsent" /> class.
        /// </summary>
        /// <param name="status">status (required).</param>
        /// <param name="expiresAt">expiresAt (required).</param>
        /// <param name="supportsImportNewAccounts">supportsImportNewAccounts.</param>
        [JsonConstructor]
        public BankConsent(BankConsentStatus status, DateTime expiresAt, Option<bool?> supportsImportNewAccounts = default)
        {
            Status = status;
            ExpiresAt = expiresAt;
            // The Option is stored unchanged, so its IsSet state, whether it came from Read or
            // from the caller, later decides whether WriteProperties emits the key.
            SupportsImportNewAccountsOption = supportsImportNewAccounts;
        }

        /// <summary>
        /// Gets or sets the Status
        /// </summary>
        [JsonPropertyName("status")]
        public BankConsentStatus Status { get; set; }

        /// <summary>
        /// Gets or sets the ExpiresAt
        /// </summary>
        [JsonPropertyName("expiresAt")]
        public DateTime ExpiresAt { get; set; }

        /// <summary>
        /// Used to track the state of SupportsImportNewAccounts
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SupportsImportNewAccountsOption { get; private set; }

        /// <summary>
        /// Gets or sets the SupportsImportNewAccounts
        /// </summary>
        [JsonPropertyName("supportsImportNewAccounts")]
        public bool? SupportsImportNewAccounts { get { return this.SupportsImportNewAccountsOption; } set { this.SupportsImportNewAccountsOption = new Option<bool?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="BankConsent" />
    /// </summary>
    public class BankConsentJsonConverter : JsonConverter<BankConsent>
    {
        /// <summary>
        /// Deserializes json to <see cref="BankConsent" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override BankConsent Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. The loop uses it to find the matching closing token and
            // to accept only keys one level down, so keys inside nested values are ignored.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Anything other than an object or array start, such as a bare string or number, is
            // rejected before any token is consumed.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            Option<BankConsentStatus?> status = default;
            Option<DateTime?> expiresAt = default;
            Option<bool?> supportsImportNewAccounts = default;

            // Each pass reads one token, so values of unknown keys are walked token by token until
            // the closing token at the starting depth. An array start has no key one level down,
            // so nothing is filled and the required checks below throw.
            while (utf8JsonReader.Read())
            {
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the key to its value, so each case below sees the value token.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "status":
                            // A JSON null leaves the slot untouched, so "status": null ends in the
                            // required-property error rather than the not-nullable one. A repeated
                            // key overwrites the earlier value.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                status = new Option<BankConsentStatus?>(JsonSerializer.Deserialize<BankConsentStatus>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "expiresAt":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                expiresAt = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "supportsImportNewAccounts":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                supportsImportNewAccounts = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        default:
                            break;
                    }
                }
            }

            // Example: an object with expiresAt but no status throws ArgumentException naming
            // status. Status is checked first, so when both are missing only status is reported.
            if (!status.IsSet)
                throw new ArgumentException("Property is required for class BankConsent.", nameof(status));

            if (!expiresAt.IsSet)
                throw new ArgumentException("Property is required for class BankConsent.", nameof(expiresAt));

            if (status.Value == null)
                throw new ArgumentNullException(nameof(status), "Property is not nullable for class BankConsent.");

            if (expiresAt.Value == null)
                throw new ArgumentNullException(nameof(expiresAt), "Property is not nullable for class BankConsent.");

            // Unwraps the Option and then the Nullable for the two required values. The flag is
            // passed as its Option, so the new object keeps whether the key was read.
            return new BankConsent(status.Value!.Value!, expiresAt.Value!.Value!, supportsImportNewAccounts);
        }

        /// <summary>
        /// Serializes a <see cref="BankConsent" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConsent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, BankConsent bankConsent, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            WriteProperties(writer, bankConsent, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="BankConsent" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="bankConsent"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, BankConsent bankConsent, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WritePropertyName("status");
            // Status and ExpiresAt are always written, in whatever format the converters from the
            // options and types produce.
            JsonSerializer.Serialize(writer, bankConsent.Status, jsonSerializerOptions);

            writer.WritePropertyName("expiresAt");
            JsonSerializer.Serialize(writer, bankConsent.ExpiresAt, jsonSerializerOptions);

            // The flag is written only when its Option is set and holds a value. Assigning null
            // through the setter marks it set, but it is still left out rather than written as
            // null.
            if (bankConsent.SupportsImportNewAccountsOption.IsSet && bankConsent.SupportsImportNewAccountsOption.Value != null)
                writer.WriteBoolean("supportsImportNewAccounts", bankConsent.SupportsImportNewAccountsOption.Value!.Value);
        }
    }
}
