/*
 * Models the request body for updating a bank connection and reads and writes it with a
 * hand-written System.Text.Json converter. Two members, bankConnectionId and bankingInterface, are
 * plain values that Read requires and Write always emits. Every other member sits in an Option
 * wrapper, so a property left out of the JSON can be told apart from one that was given. Read
 * walks the direct members of one JSON object into local Options, applies the required and
 * non-null rules, and only then calls the constructor. Write opens an object and delegates to
 * WriteProperties, which emits the two required members and then only the Options that are set.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// UpdateBankConnectionParams
    /// </summary>
    [JsonConverter(typeof(UpdateBankConnectionParamsJsonConverter))]
    public class UpdateBankConnectionParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateBankConnectionParams" /> class.
        /// </summary>
        /// <param name="bankConnectionId">bankConnectionId (required).</param>
        /// <param name="bankingInterface">bankingInterface (required).</param>
        /// <param name="loginCredentials">loginCredentials</param>
        /// <param name="storeSecrets">storeSecrets</param>
        /// <param name="importNewAccounts">importNewAccounts</param>
        /// <param name="skipBalancesDownload">skipBalancesDownload</param>
        /// <param name="skipPositionsDownload">skipPositionsDownload</param>
        /// <param name="loadOwnerData">loadOwnerData</param>
        /// <param name="accountTypes">accountTypes</param>
        /// <param name="accountReferences">accountReferences</param>
        /// <param name="redirectUrl">redirectUrl</param>
        /// <param name="multiStepAuthentication">multiStepAuthentication</param>
        public UpdateBankConnectionParams(long bankConnectionId, BankingInterface bankingInterface, Option<List<LoginCredential>?> loginCredentials = default, Option<bool?> storeSecrets = default, Option<bool?> importNewAccounts = default, Option<bool?> skipBalancesDownload = default, Option<bool?> skipPositionsDownload = default, Option<bool?> loadOwnerData = default, Option<List<AccountType>?> accountTypes = default, Option<List<AccountReference>?> accountReferences = default, Option<string?> redirectUrl = default, Option<MultiStepAuthenticationCallback?> multiStepAuthentication = default)
        {
            // The two required values are stored directly, with no set or unset tracking, so every
            // instance carries them and WriteProperties writes them without any IsSet test.
            BankConnectionId = bankConnectionId;
            BankingInterface = bankingInterface;
            // Each optional argument defaults to default(Option<…>), which Read and
            // WriteProperties treat as not supplied, and it is stored here unchanged. A later
            // assignment through a plain property such as LoginCredentials wraps whatever is
            // assigned, null included, in a new Option. WriteProperties then either writes that
            // value or rejects the null.
            LoginCredentialsOption = loginCredentials;
            StoreSecretsOption = storeSecrets;
            ImportNewAccountsOption = importNewAccounts;
            SkipBalancesDownloadOption = skipBalancesDownload;
            SkipPositionsDownloadOption = skipPositionsDownload;
            LoadOwnerDataOption = loadOwnerData;
            AccountTypesOption = accountTypes;
            AccountReferencesOption = accountReferences;
            RedirectUrlOption = redirectUrl;
            // The parameter order of this constructor is relied on by the positional call at the
            // end of Read, so any reordering here must be mirrored there.
            MultiStepAuthenticationOption = multiStepAuthentication;
        }

        /// <summary>
        /// Gets or sets the BankConnectionId
        /// </summary>
        [JsonPropertyName("bankConnectionId")]
        public long BankConnectionId { get; set; }

        /// <summary>
        /// Gets or sets the BankingInterface
        /// </summary>
        [JsonPropertyName("bankingInterface")]
        public BankingInterface BankingInterface { get; set; }

        /// <summary>
        /// Used to track the state of LoginCredentials
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<LoginCredential>?> LoginCredentialsOption { get; private set; }

        /// <summary>
        /// Gets or sets the LoginCredentials
        /// </summary>
        [JsonPropertyName("loginCredentials")]
        public List<LoginCredential>? LoginCredentials { get { return this.LoginCredentialsOption; } set { this.LoginCredentialsOption = new Option<List<LoginCredential>?>(value); } }

        /// <summary>
        /// Used to track the state of StoreSecrets
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> StoreSecretsOption { get; private set; }

        /// <summary>
        /// Gets or sets the StoreSecrets
        /// </summary>
        [JsonPropertyName("storeSecrets")]
        public bool? StoreSecrets { get { return this.StoreSecretsOption; } set { this.StoreSecretsOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of ImportNewAccounts
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> ImportNewAccountsOption { get; private set; }

        /// <summary>
        /// Gets or sets the ImportNewAccounts
        /// </summary>
        [JsonPropertyName("importNewAccounts")]
        public bool? ImportNewAccounts { get { return this.ImportNewAccountsOption; } set { this.ImportNewAccountsOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of SkipBalancesDownload
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> SkipBalancesDownloadOption { get; private set; }

        /// <summary>
        /// Gets or sets the SkipBalancesDownload
        /// </summary>
        [JsonPropertyName("skipBalancesDownload")]
        public bool? SkipBalancesDownload { get { return this.SkipBalancesDownloadOption; } set { this.SkipBalancesDownloadOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of SkipPositionsDownload
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> SkipPositionsDownloadOption { get; private set; }

        /// <summary>
        /// Gets or sets the SkipPositionsDownload
        /// </summary>
        [JsonPropertyName("skipPositionsDownload")]
        public bool? SkipPositionsDownload { get { return this.SkipPositionsDownloadOption; } set { this.SkipPositionsDownloadOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of LoadOwnerData
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<bool?> LoadOwnerDataOption { get; private set; }

        /// <summary>
        /// Gets or sets the LoadOwnerData
        /// </summary>
        [JsonPropertyName("loadOwnerData")]
        public bool? LoadOwnerData { get { return this.LoadOwnerDataOption; } set { this.LoadOwnerDataOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of AccountTypes
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<AccountType>?> AccountTypesOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountTypes
        /// </summary>
        [JsonPropertyName("accountTypes")]
        public List<AccountType>? AccountTypes { get { return this.AccountTypesOption; } set { this.AccountTypesOption = new Option<List<AccountType>?>(value); } }

        /// <summary>
        /// Used to track the state of AccountReferences
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<List<AccountReference>?> AccountReferencesOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountReferences
        /// </summary>
        [JsonPropertyName("accountReferences")]
        public List<AccountReference>? AccountReferences { get { return this.AccountReferencesOption; } set { this.AccountReferencesOption = new Option<List<AccountReference>?>(value); } }

        /// <summary>
        /// Used to track the state of RedirectUrl
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> RedirectUrlOption { get; private set; }

        /// <summary>
        /// Gets or sets the RedirectUrl
        /// </summary>
        [JsonPropertyName("redirectUrl")]
        public string? RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of MultiStepAuthentication
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<MultiStepAuthenticationCallback?> MultiStepAuthenticationOption { get; private set; }

        /// <summary>
        /// Gets or sets the MultiStepAuthentication
        /// </summary>
        [JsonPropertyName("multiStepAuthentication")]
        public MultiStepAuthenticationCallback? MultiStepAuthentication { get { return this.MultiStepAuthenticationOption; } set { this.MultiStepAuthenticationOption = new Option<MultiStepAuthenticationCallback?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="UpdateBankConnectionParams" />
    /// </summary>
    public class UpdateBankConnectionParamsJsonConverter : JsonConverter<UpdateBankConnectionParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="UpdateBankConnectionParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override UpdateBankConnectionParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. Names of the direct members sit one level
            // deeper, and the matching end token comes back to this depth. For a top-level object
            // this is 0 and its member names are at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object start or an array start is accepted. Any other current token, such as
            // a bare number, string or null, fails with JsonException before anything else is
            // read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // This is remembered so that the loop below stops only at an end token of the same
            // kind and at the same depth as the token it started on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every local starts at default and is replaced only when its property appears with a
            // usable value. The checks after the loop depend on this to tell a missing property
            // from a supplied one. The required pair is read into nullable Options so that a value
            // that is present but null can also be detected.
            Option<long?> bankConnectionId = default;
            Option<BankingInterface?> bankingInterface = default;
            Option<List<LoginCredential>?> loginCredentials = default;
            Option<bool?> storeSecrets = default;
            Option<bool?> importNewAccounts = default;
            Option<bool?> skipBalancesDownload = default;
            Option<bool?> skipPositionsDownload = default;
            Option<bool?> loadOwnerData = default;
            Option<List<AccountType>?> accountTypes = default;
            Option<List<AccountReference>?> accountReferences = default;
            Option<string?> redirectUrl = default;
            Option<MultiStepAuthenticationCallback?> multiStepAuthentication = default;

            // The reader advances one token at a time until the matching end token. Tokens inside
            // nested values that no case consumes, such as the value of an unknown property, are
            // passed over here because their names fail the depth test.
            while (utf8JsonReader.Read())
            {
                // An EndObject at a deeper depth closes a nested value and does not stop the loop.
                // Only the end token of the object Read started on does.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only direct members of the starting object are handled. Example: in
                // {"extra":{"bankConnectionId":7}} the inner name is at depth 2, not 1, so 7 is
                // never taken as the top-level id.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves from the name to its value, so each case sees the value's first
                    // token. For lists and objects that token is the start token, which
                    // JsonSerializer.Deserialize then consumes through to its end.
                    utf8JsonReader.Read();

                    // Names are compared ordinally and case-sensitively, without consulting the
                    // options. A member spelled "BankConnectionId" falls to default and is
                    // ignored.
                    switch (propertyName)
                    {
                        case "bankConnectionId":
                            // The continue resumes the while loop, not the switch, so a JSON null
                            // leaves the Option unset. For this required member, that later
                            // becomes the missing-property ArgumentException.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetInt64 throws InvalidOperationException for a non-number token. It
                            // throws FormatException for a number with a fraction, such as 1.5, or
                            // one outside the long range, such as 9223372036854775808.
                            bankConnectionId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "bankingInterface":
                            // GetString returns null for a JSON null, which is then skipped like
                            // the other nulls. It throws InvalidOperationException for a
                            // non-string token such as a number.
                            string? bankingInterfaceRawValue = utf8JsonReader.GetString();
                            if (bankingInterfaceRawValue == null)
                                continue;

                            // The text is mapped through
                            // BankingInterfaceValueConverter.FromStringOrDefault. If that mapping
                            // ever yields null, the Option is still set, and the non-null check
                            // after the loop rejects it.
                            bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        case "loginCredentials":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // The whole array is deserialized with the caller's options. This
                            // leaves the reader on the array's EndArray, so the next loop pass
                            // starts after this value.
                            loginCredentials = new Option<List<LoginCredential>?>(JsonSerializer.Deserialize<List<LoginCredential>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "storeSecrets":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetBoolean accepts only the true and false tokens. A quoted "true"
                            // or a number such as 1 throws InvalidOperationException.
                            storeSecrets = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "importNewAccounts":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            importNewAccounts = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "skipBalancesDownload":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            skipBalancesDownload = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "skipPositionsDownload":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            skipPositionsDownload = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "loadOwnerData":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            loadOwnerData = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "accountTypes":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // An empty array here gives an empty list. That list counts as set,
                            // and WriteProperties later writes it back as [].
                            accountTypes = new Option<List<AccountType>?>(JsonSerializer.Deserialize<List<AccountType>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "accountReferences":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            accountReferences = new Option<List<AccountReference>?>(JsonSerializer.Deserialize<List<AccountReference>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "redirectUrl":
                            // Unlike the other cases, there is no null skip here. A JSON null
                            // gives a set Option holding null, which the check after the loop
                            // turns into ArgumentNullException. An explicit null for storeSecrets,
                            // by contrast, just leaves that member unset.
                            redirectUrl = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "multiStepAuthentication":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // The nested callback object is read with the caller's options, and
                            // the reader is left on its EndObject.
                            multiStepAuthentication = new Option<MultiStepAuthenticationCallback?>(JsonSerializer.Deserialize<MultiStepAuthenticationCallback>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        default:
                            // Unknown names are ignored. If their value is an object or array, its
                            // tokens are walked through by the loop, and any names inside it fail
                            // the depth test.
                            break;
                    }
                }
            }

            // The required checks run before the non-null checks, and they raise ArgumentException
            // rather than JsonException. Example: {"bankConnectionId":42,"storeSecrets":true}
            // passes this check and then fails the next one, naming bankingInterface.
            if (!bankConnectionId.IsSet)
                throw new ArgumentException("Property is required for class UpdateBankConnectionParams.", nameof(bankConnectionId));

            if (!bankingInterface.IsSet)
                throw new ArgumentException("Property is required for class UpdateBankConnectionParams.", nameof(bankingInterface));

            // Presence alone is not enough: a set Option holding null is refused too. For the
            // required pair, this is what keeps the two .Value.Value unwraps in the return call
            // from throwing.
            if (bankConnectionId.IsSet && bankConnectionId.Value == null)
                throw new ArgumentNullException(nameof(bankConnectionId), "Property is not nullable for class UpdateBankConnectionParams.");

            if (bankingInterface.IsSet && bankingInterface.Value == null)
                throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class UpdateBankConnectionParams.");

            // The optional members follow one rule: absent is allowed, but set with null is not.
            if (loginCredentials.IsSet && loginCredentials.Value == null)
                throw new ArgumentNullException(nameof(loginCredentials), "Property is not nullable for class UpdateBankConnectionParams.");

            if (storeSecrets.IsSet && storeSecrets.Value == null)
                throw new ArgumentNullException(nameof(storeSecrets), "Property is not nullable for class UpdateBankConnectionParams.");

            if (importNewAccounts.IsSet && importNewAccounts.Value == null)
                throw new ArgumentNullException(nameof(importNewAccounts), "Property is not nullable for class UpdateBankConnectionParams.");

            if (skipBalancesDownload.IsSet && skipBalancesDownload.Value == null)
                throw new ArgumentNullException(nameof(skipBalancesDownload), "Property is not nullable for class UpdateBankConnectionParams.");

            if (skipPositionsDownload.IsSet && skipPositionsDownload.Value == null)
                throw new ArgumentNullException(nameof(skipPositionsDownload), "Property is not nullable for class UpdateBankConnectionParams.");

            if (loadOwnerData.IsSet && loadOwnerData.Value == null)
                throw new ArgumentNullException(nameof(loadOwnerData), "Property is not nullable for class UpdateBankConnectionParams.");

            if (accountTypes.IsSet && accountTypes.Value == null)
                throw new ArgumentNullException(nameof(accountTypes), "Property is not nullable for class UpdateBankConnectionParams.");

            if (accountReferences.IsSet && accountReferences.Value == null)
                throw new ArgumentNullException(nameof(accountReferences), "Property is not nullable for class UpdateBankConnectionParams.");

            if (redirectUrl.IsSet && redirectUrl.Value == null)
                throw new ArgumentNullException(nameof(redirectUrl), "Property is not nullable for class UpdateBankConnectionParams.");

            if (multiStepAuthentication.IsSet && multiStepAuthentication.Value == null)
                throw new ArgumentNullException(nameof(multiStepAuthentication), "Property is not nullable for class UpdateBankConnectionParams.");

            // By this point both required Options are set and non-null. The optional Options are
            // handed over unchanged, so members missing from the JSON stay unset in the new
            // instance.
            return new UpdateBankConnectionParams(bankConnectionId.Value.Value, bankingInterface.Value.Value, loginCredentials, storeSecrets, importNewAccounts, skipBalancesDownload, skipPositionsDownload, loadOwnerData, accountTypes, accountReferences, redirectUrl, multiStepAuthentication);
        }

        /// <summary>
        /// Serializes a <see cref="UpdateBankConnectionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateBankConnectionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, UpdateBankConnectionParams updateBankConnectionParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write always produces a JSON object, even though Read also accepts starting on an
            // array.
            writer.WriteStartObject();

            // WriteProperties writes members only, with no braces, so every call to it must sit
            // between a start object and an end object, as it does here.
            WriteProperties(writer, updateBankConnectionParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="UpdateBankConnectionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="updateBankConnectionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, UpdateBankConnectionParams updateBankConnectionParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Set reference-type Options that hold null are rejected before any member is written.
            // When this is reached through Write, the writer then holds only the opening brace.
            if (updateBankConnectionParams.LoginCredentialsOption.IsSet && updateBankConnectionParams.LoginCredentials == null)
                throw new ArgumentNullException(nameof(updateBankConnectionParams.LoginCredentials), "Property is required for class UpdateBankConnectionParams.");

            if (updateBankConnectionParams.AccountTypesOption.IsSet && updateBankConnectionParams.AccountTypes == null)
                throw new ArgumentNullException(nameof(updateBankConnectionParams.AccountTypes), "Property is required for class UpdateBankConnectionParams.");

            if (updateBankConnectionParams.AccountReferencesOption.IsSet && updateBankConnectionParams.AccountReferences == null)
                throw new ArgumentNullException(nameof(updateBankConnectionParams.AccountReferences), "Property is required for class UpdateBankConnectionParams.");

            if (updateBankConnectionParams.RedirectUrlOption.IsSet && updateBankConnectionParams.RedirectUrl == null)
                throw new ArgumentNullException(nameof(updateBankConnectionParams.RedirectUrl), "Property is required for class UpdateBankConnectionParams.");

            if (updateBankConnectionParams.MultiStepAuthenticationOption.IsSet && updateBankConnectionParams.MultiStepAuthentication == null)
                throw new ArgumentNullException(nameof(updateBankConnectionParams.MultiStepAuthentication), "Property is required for class UpdateBankConnectionParams.");

            // The two required members are written first and unconditionally. The order of the
            // output follows the order of these statements.
            writer.WriteNumber("bankConnectionId", updateBankConnectionParams.BankConnectionId);

            // The bankingInterface value is written as the JSON string that
            // BankingInterfaceValueConverter.ToJsonValue returns for it.
            var bankingInterfaceRawValue = BankingInterfaceValueConverter.ToJsonValue(updateBankConnectionParams.BankingInterface);
            writer.WriteString("bankingInterface", bankingInterfaceRawValue);
            
            // Only set Options are written. An unset one is left out entirely instead of being
            // written as null, so reading the output back with Read leaves it unset again.
            if (updateBankConnectionParams.LoginCredentialsOption.IsSet)
            {
                writer.WritePropertyName("loginCredentials");
                JsonSerializer.Serialize(writer, updateBankConnectionParams.LoginCredentials, jsonSerializerOptions);
            }
            // A set boolean Option must hold a value. It has no guard above, so a null inside it
            // makes the nullable unwrap here throw InvalidOperationException.
            if (updateBankConnectionParams.StoreSecretsOption.IsSet)
                writer.WriteBoolean("storeSecrets", updateBankConnectionParams.StoreSecretsOption.Value!.Value!);

            if (updateBankConnectionParams.ImportNewAccountsOption.IsSet)
                writer.WriteBoolean("importNewAccounts", updateBankConnectionParams.ImportNewAccountsOption.Value!.Value!);

            if (updateBankConnectionParams.SkipBalancesDownloadOption.IsSet)
                writer.WriteBoolean("skipBalancesDownload", updateBankConnectionParams.SkipBalancesDownloadOption.Value!.Value!);

            if (updateBankConnectionParams.SkipPositionsDownloadOption.IsSet)
                writer.WriteBoolean("skipPositionsDownload", updateBankConnectionParams.SkipPositionsDownloadOption.Value!.Value!);

            if (updateBankConnectionParams.LoadOwnerDataOption.IsSet)
                writer.WriteBoolean("loadOwnerData", updateBankConnectionParams.LoadOwnerDataOption.Value!.Value!);

            if (updateBankConnectionParams.AccountTypesOption.IsSet)
            {
                writer.WritePropertyName("accountTypes");
                JsonSerializer.Serialize(writer, updateBankConnectionParams.AccountTypes, jsonSerializerOptions);
            }
            if (updateBankConnectionParams.AccountReferencesOption.IsSet)
            {
                writer.WritePropertyName("accountReferences");
                JsonSerializer.Serialize(writer, updateBankConnectionParams.AccountReferences, jsonSerializerOptions);
            }
            // If RedirectUrl is set, it is non-null by this point, because the guard at the top
            // has already rejected a set null.
            if (updateBankConnectionParams.RedirectUrlOption.IsSet)
                writer.WriteString("redirectUrl", updateBankConnectionParams.RedirectUrl);

            // The callback is serialized with the caller's options, after all the other members,
            // as the last member of the object.
            if (updateBankConnectionParams.MultiStepAuthenticationOption.IsSet)
            {
                writer.WritePropertyName("multiStepAuthentication");
                JsonSerializer.Serialize(writer, updateBankConnectionParams.MultiStepAuthentication, jsonSerializerOptions);
            }
        }
    }
}
