/*
 * Holds a request body that pairs a bank connection id and a banking interface with a set of
 * optional download and login settings, and converts it to and from JSON. Each optional setting is
 * kept in an Option wrapper that records whether it was given at all, apart from its value, so an
 * absent field and a supplied one stay distinct. ConnectInterfaceParamsJsonConverter.Read walks
 * the JSON tokens into local Options, enforces the two required fields, and passes the Options
 * straight to the constructor. Write emits bankConnectionId and bankingInterface every time, and
 * each optional field only when its Option is set, so a read followed by a write reproduces the
 * recognised optional keys that held non-null values.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common;
using io.zaldatec.common.Model;
using io.zaldatec.common.Client;
//using FileParameter = io.zaldatec.common.Client.FileParameter;
//using OpenAPIDateConverter = io.zaldatec.common.Client.OpenAPIDateConverter;


namespace io.zaldatec.access.Model
{
    /// <summary>
    /// BankConnectionId and BankingInterface are plain properties; every other member is a pair of
    /// a hidden ...Option property that tracks presence and a public property whose setter wraps
    /// any assigned value, null included, in a new Option. Assigning through a public property
    /// therefore always marks that field as present. The Option properties have private setters, so
    /// within this class only the constructor and those public setters change presence, and none of
    /// them can mark a field absent again.
    /// </summary>
    public class ConnectInterfaceParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectInterfaceParams" /> class.
        /// </summary>
        [JsonConstructor]
        public ConnectInterfaceParams(long bankConnectionId, BankingInterface bankingInterface, Option<BankingInterface?> sourceBankingInterface = default, Option<List<LoginCredential>> loginCredentials = default, Option<bool?> storeSecrets = default, Option<bool?> skipBalancesDownload = default, Option<bool?> skipPositionsDownload = default, Option<bool?> loadOwnerData = default, Option<List<AccountType>> accountTypes = default, Option<List<AccountReference>> accountReferences = default, Option<MultiStepAuthenticationCallback> multiStepAuthentication = default, Option<string> redirectUrl = default, Option<int?> maxDaysForDownload = default)
        {
            // The two required values are stored directly with no checks; the converter ensures
            // both were present before calling, but a caller building the object by hand may pass
            // any long, including 0.
            this.BankConnectionId = bankConnectionId;
            this.BankingInterface = bankingInterface;
            // Optional arguments default to default(Option), which the converter's IsSet checks
            // treat as absent, so a field left out here is also left out of the JSON that Write
            // produces. The Options are stored exactly as passed, keeping the IsSet state the
            // reader built.
            this.SourceBankingInterfaceOption = sourceBankingInterface;
            this.LoginCredentialsOption = loginCredentials;
            this.StoreSecretsOption = storeSecrets;
            this.SkipBalancesDownloadOption = skipBalancesDownload;
            this.SkipPositionsDownloadOption = skipPositionsDownload;
            this.LoadOwnerDataOption = loadOwnerData;
            this.AccountTypesOption = accountTypes;
            this.AccountReferencesOption = accountReferences;
            this.MultiStepAuthenticationOption = multiStepAuthentication;
            this.RedirectUrlOption = redirectUrl;
            this.MaxDaysForDownloadOption = maxDaysForDownload;
        }

        /// <summary>
        /// Gets or Sets BankingInterface
        /// </summary>
        [JsonPropertyName("bankingInterface")]
        public BankingInterface BankingInterface { get; set; }

        /// <summary>
        /// Used to track the state of SourceBankingInterface
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<BankingInterface?> SourceBankingInterfaceOption { get; private set; }

        /// <summary>
        /// Gets or Sets SourceBankingInterface
        /// </summary>
        [JsonPropertyName("sourceBankingInterface")]
        public BankingInterface? SourceBankingInterface { get { return this.SourceBankingInterfaceOption; } set { this.SourceBankingInterfaceOption = new Option<BankingInterface?>(value); } }

        /// <summary>
        /// Gets or Sets BankConnectionId
        /// </summary>
        [JsonPropertyName("bankConnectionId")]
        public long BankConnectionId { get; set; }

        /// <summary>
        /// Used to track the state of LoginCredentials
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<LoginCredential>> LoginCredentialsOption { get; private set; }

        /// <summary>
        /// Gets or Sets LoginCredentials
        /// </summary>
        [JsonPropertyName("loginCredentials")]
        public List<LoginCredential> LoginCredentials { get { return this.LoginCredentialsOption; } set { this.LoginCredentialsOption = new Option<List<LoginCredential>>(value); } }

        /// <summary>
        /// Used to track the state of StoreSecrets
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> StoreSecretsOption { get; private set; }

        /// <summary>
        /// Gets or Sets StoreSecrets
        /// </summary>
        [JsonPropertyName("storeSecrets")]
        public bool? StoreSecrets { get { return this.StoreSecretsOption; } set { this.StoreSecretsOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of SkipBalancesDownload
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SkipBalancesDownloadOption { get; private set; }

        /// <summary>
        /// Gets or Sets SkipBalancesDownload
        /// </summary>
        [JsonPropertyName("skipBalancesDownload")]
        public bool? SkipBalancesDownload { get { return this.SkipBalancesDownloadOption; } set { this.SkipBalancesDownloadOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of SkipPositionsDownload
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> SkipPositionsDownloadOption { get; private set; }

        /// <summary>
        /// Gets or Sets SkipPositionsDownload
        /// </summary>
        [JsonPropertyName("skipPositionsDownload")]
        public bool? SkipPositionsDownload { get { return this.SkipPositionsDownloadOption; } set { this.SkipPositionsDownloadOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of LoadOwnerData
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> LoadOwnerDataOption { get; private set; }

        /// <summary>
        /// Gets or Sets LoadOwnerData
        /// </summary>
        [JsonPropertyName("loadOwnerData")]
        public bool? LoadOwnerData { get { return this.LoadOwnerDataOption; } set { this.LoadOwnerDataOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of AccountTypes
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<AccountType>> AccountTypesOption { get; private set; }

        /// <summary>
        /// Gets or Sets AccountTypes
        /// </summary>
        [JsonPropertyName("accountTypes")]
        public List<AccountType> AccountTypes { get { return this.AccountTypesOption; } set { this.AccountTypesOption = new Option<List<AccountType>>(value); } }

        /// <summary>
        /// Used to track the state of AccountReferences
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<AccountReference>> AccountReferencesOption { get; private set; }

        /// <summary>
        /// Gets or Sets AccountReferences
        /// </summary>
        [JsonPropertyName("accountReferences")]
        public List<AccountReference> AccountReferences { get { return this.AccountReferencesOption; } set { this.AccountReferencesOption = new Option<List<AccountReference>>(value); } }

        /// <summary>
        /// Used to track the state of MultiStepAuthentication
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<MultiStepAuthenticationCallback> MultiStepAuthenticationOption { get; private set; }

        /// <summary>
        /// Gets or Sets MultiStepAuthentication
        /// </summary>
        [JsonPropertyName("multiStepAuthentication")]
        public MultiStepAuthenticationCallback MultiStepAuthentication { get { return this.MultiStepAuthenticationOption; } set { this.MultiStepAuthenticationOption = new Option<MultiStepAuthenticationCallback>(value); } }

        /// <summary>
        /// Used to track the state of RedirectUrl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RedirectUrlOption { get; private set; }

        /// <summary>
        /// Gets or Sets RedirectUrl
        /// </summary>
        [JsonPropertyName("redirectUrl")]
        public string RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of MaxDaysForDownload
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> MaxDaysForDownloadOption { get; private set; }

        /// <summary>
        /// Gets or Sets MaxDaysForDownload
        /// </summary>
        [JsonPropertyName("maxDaysForDownload")]
        public int? MaxDaysForDownload { get { return this.MaxDaysForDownloadOption; } set { this.MaxDaysForDownloadOption = new Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line listing of every property, one per line, whether or not its
            // Option is set. StringBuilder.Append(object) appends nothing for null, so an unset or
            // null field shows an empty value, for example "  StoreSecrets: " followed by the
            // newline.
            StringBuilder sb = new StringBuilder();
            sb.Append("class ConnectInterfaceParams {\n");
            sb.Append("  BankConnectionId: ").Append(BankConnectionId).Append("\n");
            sb.Append("  BankingInterface: ").Append(BankingInterface).Append("\n");
            sb.Append("  SourceBankingInterface: ").Append(SourceBankingInterface).Append("\n");
            // List members are appended through object.ToString, and List<T> does not override it,
            // so these lines show the list's type name rather than its elements.
            sb.Append("  LoginCredentials: ").Append(LoginCredentials).Append("\n");
            sb.Append("  StoreSecrets: ").Append(StoreSecrets).Append("\n");
            sb.Append("  SkipBalancesDownload: ").Append(SkipBalancesDownload).Append("\n");
            sb.Append("  SkipPositionsDownload: ").Append(SkipPositionsDownload).Append("\n");
            sb.Append("  LoadOwnerData: ").Append(LoadOwnerData).Append("\n");
            sb.Append("  AccountTypes: ").Append(AccountTypes).Append("\n");
            sb.Append("  AccountReferences: ").Append(AccountReferences).Append("\n");
            sb.Append("  MultiStepAuthentication: ").Append(MultiStepAuthentication).Append("\n");
            sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append("\n");
            sb.Append("  MaxDaysForDownload: ").Append(MaxDaysForDownload).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No constraints are declared for any property, so DataAnnotations validation of this
            // object yields zero results and always succeeds; the required and non-null rules are
            // enforced by the JSON converter instead.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="ConnectInterfaceParams" />
    /// </summary>
    public class ConnectInterfaceParamsJsonConverter : JsonConverter<ConnectInterfaceParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="ConnectInterfaceParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        public override ConnectInterfaceParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can recognise its own closing
            // token and pick out direct child property names while ignoring names inside nested
            // values of unrecognised keys.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted; any other starting token, such as a bare
            // number, throws JsonException. An array start gets past here, but property names
            // inside an array's objects sit two levels deeper and never pass the depth test, so
            // that input ends at the required bankConnectionId check with ArgumentException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so the loop stops at an end token of the same kind, and at the same
            // depth, as the token it started on.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Every field starts as an unset Option and becomes set only when its key is met with
            // a usable value, which lets the checks after the loop tell missing keys from supplied
            // ones. The required fields use nullable element types here so the same set-but-null
            // checks can be applied to them.
            Option<long?> bankConnectionId = default;
            Option<BankingInterface?> bankingInterface = default;
            Option<BankingInterface?> sourceBankingInterface = default;
            Option<List<LoginCredential>> loginCredentials = default;
            Option<bool?> storeSecrets = default;
            Option<bool?> skipBalancesDownload = default;
            Option<bool?> skipPositionsDownload = default;
            Option<bool?> loadOwnerData = default;
            Option<List<AccountType>> accountTypes = default;
            Option<List<AccountReference>> accountReferences = default;
            Option<MultiStepAuthenticationCallback> multiStepAuthentication = default;
            Option<string> redirectUrl = default;
            Option<int?> maxDaysForDownload = default;

            // Tokens are consumed one at a time until the matching end token is reached; breaking
            // there leaves the reader on the object's closing token, which is where a
            // JsonConverter's Read must leave it.
            while (utf8JsonReader.Read())
            {
                // Example: an object starting at depth 0 ends at the EndObject whose CurrentDepth
                // is also 0; EndObject tokens of nested objects have greater depths and do not
                // stop the loop.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the starting token belong to this
                // object. With a start at depth 0, top-level names are at depth 1; names inside a
                // nested value of an unknown key are at depth 2 or more and are passed over token
                // by token.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? localVarJsonPropertyName = utf8JsonReader.GetString();
                    // Advances from the name to its value token, so every case below reads the
                    // value at the reader's current position.
                    utf8JsonReader.Read();

                    // Keys are matched case-sensitively against the camelCase names, so a
                    // differently cased key falls into default and is ignored. When a key repeats,
                    // a later non-null value replaces the earlier one, but a later null only
                    // triggers continue, so {"storeSecrets":true,"storeSecrets":null} keeps true.
                    switch (localVarJsonPropertyName)
                    {
                        case "bankConnectionId":
                            // A JSON null leaves the Option unset, and continue (which inside a
                            // switch targets the enclosing while) moves on to the next token. A
                            // null id is thus reported by the required check below as missing,
                            // with ArgumentException, not as null.
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetInt64 throws when the token is not a number or does not fit a
                            // long: 1.5 or 9223372036854775808 raise FormatException, and a quoted
                            // "42" raises InvalidOperationException.
                            bankConnectionId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "bankingInterface":
                            // GetString returns null for a JSON null, which leaves the Option
                            // unset exactly as an absent key would; a number or boolean token here
                            // makes GetString throw InvalidOperationException. Text that is read
                            // is mapped to the enum by
                            // BankingInterfaceValueConverter.FromStringOrDefault.
                            string? bankingInterfaceRawValue = utf8JsonReader.GetString();
                            if (bankingInterfaceRawValue == null)
                                continue;

                            bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        case "sourceBankingInterface":
                            // Same handling as bankingInterface, but this key is optional, so a
                            // null or missing value just leaves the Option unset with no error
                            // later.
                            string? sourceBankingInterfaceRawValue = utf8JsonReader.GetString();
                            if (sourceBankingInterfaceRawValue == null)
                                continue;

                            sourceBankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(sourceBankingInterfaceRawValue));
                            break;
                        case "loginCredentials":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the loop's next Read moves past it and the
                            // items' property names never reach the depth test. The null-forgiving
                            // operator relies on the JSON null having been excluded just above.
                            loginCredentials = new Option<List<LoginCredential>>(JsonSerializer.Deserialize<List<LoginCredential>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "storeSecrets":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetBoolean accepts only the literal tokens true and false; a quoted
                            // "true" or a number throws InvalidOperationException.
                            storeSecrets = new Option<bool?>(utf8JsonReader.GetBoolean());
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

                            // Same pattern as loginCredentials; the caller's serializer options
                            // are passed on so any converters registered there also apply to each
                            // element.
                            accountTypes = new Option<List<AccountType>>(JsonSerializer.Deserialize<List<AccountType>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "accountReferences":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            accountReferences = new Option<List<AccountReference>>(JsonSerializer.Deserialize<List<AccountReference>>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "multiStepAuthentication":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // The nested callback object is read in full by the serializer with
                            // the same options, leaving the reader on its closing brace.
                            multiStepAuthentication = new Option<MultiStepAuthenticationCallback>(JsonSerializer.Deserialize<MultiStepAuthenticationCallback>(ref utf8JsonReader, jsonSerializerOptions)!);
                            break;
                        case "redirectUrl":
                            // There is no null test for this key: a JSON null makes GetString
                            // return null, the Option becomes set with a null value, and the
                            // checks after the loop throw ArgumentNullException. So
                            // {"redirectUrl":null} fails, while {"storeSecrets":null} is treated
                            // as absent.
                            redirectUrl = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "maxDaysForDownload":
                            if (utf8JsonReader.TokenType == JsonTokenType.Null)
                                continue;

                            // GetInt32 rejects values outside the int range, so 3000000000 throws
                            // FormatException; no range is checked here, so 0 and negative numbers
                            // are accepted unchanged.
                            maxDaysForDownload = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        // Unrecognised keys are ignored and the reader stays on their value. If
                        // that value is an object or array, the loop walks through its tokens, and
                        // their property names sit deeper and fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // A key that never appeared, or appeared only as null, leaves its Option unset and is
            // reported here as missing. bankConnectionId is checked first, so
            // {"bankingInterface":"x"} fails on bankConnectionId before bankingInterface is looked
            // at.
            if (!bankConnectionId.IsSet)
                throw new ArgumentException("Property is required for class ConnectInterfaceParams.", nameof(bankConnectionId));

            if (!bankingInterface.IsSet)
                throw new ArgumentException("Property is required for class ConnectInterfaceParams.", nameof(bankingInterface));

            // Each guard rejects a field whose Option was set while holding null; the checks run
            // in the order written, so only the first offending field is named in the exception.
            if (bankConnectionId.IsSet && bankConnectionId.Value == null)
                throw new ArgumentNullException(nameof(bankConnectionId), "Property is not nullable for class ConnectInterfaceParams.");

            // If FromStringOrDefault returns null for the raw text, bankingInterface is set but
            // null and fails here with ArgumentNullException rather than at the required check
            // above.
            if (bankingInterface.IsSet && bankingInterface.Value == null)
                throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class ConnectInterfaceParams.");

            if (sourceBankingInterface.IsSet && sourceBankingInterface.Value == null)
                throw new ArgumentNullException(nameof(sourceBankingInterface), "Property is not nullable for class ConnectInterfaceParams.");

            if (loginCredentials.IsSet && loginCredentials.Value == null)
                throw new ArgumentNullException(nameof(loginCredentials), "Property is not nullable for class ConnectInterfaceParams.");

            if (storeSecrets.IsSet && storeSecrets.Value == null)
                throw new ArgumentNullException(nameof(storeSecrets), "Property is not nullable for class ConnectInterfaceParams.");

            if (skipBalancesDownload.IsSet && skipBalancesDownload.Value == null)
                throw new ArgumentNullException(nameof(skipBalancesDownload), "Property is not nullable for class ConnectInterfaceParams.");

            if (skipPositionsDownload.IsSet && skipPositionsDownload.Value == null)
                throw new ArgumentNullException(nameof(skipPositionsDownload), "Property is not nullable for class ConnectInterfaceParams.");

            if (loadOwnerData.IsSet && loadOwnerData.Value == null)
                throw new ArgumentNullException(nameof(loadOwnerData), "Property is not nullable for class ConnectInterfaceParams.");

            if (accountTypes.IsSet && accountTypes.Value == null)
                throw new ArgumentNullException(nameof(accountTypes), "Property is not nullable for class ConnectInterfaceParams.");

            if (accountReferences.IsSet && accountReferences.Value == null)
                throw new ArgumentNullException(nameof(accountReferences), "Property is not nullable for class ConnectInterfaceParams.");

            if (multiStepAuthentication.IsSet && multiStepAuthentication.Value == null)
                throw new ArgumentNullException(nameof(multiStepAuthentication), "Property is not nullable for class ConnectInterfaceParams.");

            if (redirectUrl.IsSet && redirectUrl.Value == null)
                throw new ArgumentNullException(nameof(redirectUrl), "Property is not nullable for class ConnectInterfaceParams.");

            if (maxDaysForDownload.IsSet && maxDaysForDownload.Value == null)
                throw new ArgumentNullException(nameof(maxDaysForDownload), "Property is not nullable for class ConnectInterfaceParams.");

            // The required values are unwrapped from Option and then from Nullable, which the
            // checks above guarantee to be present and non-null. The optional Options go to the
            // constructor as built, so unset ones stay unset and Write will omit them.
            return new ConnectInterfaceParams(bankConnectionId.Value!.Value, bankingInterface.Value!.Value!, sourceBankingInterface, loginCredentials, storeSecrets, skipBalancesDownload, skipPositionsDownload, loadOwnerData, accountTypes, accountReferences, multiStepAuthentication, redirectUrl, maxDaysForDownload);
        }

        /// <summary>
        /// Serializes a <see cref="ConnectInterfaceParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="connectInterfaceParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ConnectInterfaceParams connectInterfaceParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write only adds the surrounding braces; the fields themselves are written by
            // WriteProperties, which writes into an object the caller has already opened.
            writer.WriteStartObject();

            WriteProperties(writer, connectInterfaceParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes a <see cref="ConnectInterfaceParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="connectInterfaceParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ConnectInterfaceParams connectInterfaceParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Reference-typed optional fields that are marked set but hold null, which is what
            // assigning null through their public setters produces, are rejected with
            // ArgumentNullException before any property of this object is written.
            if (connectInterfaceParams.LoginCredentialsOption.IsSet && connectInterfaceParams.LoginCredentials == null)
                throw new ArgumentNullException(nameof(connectInterfaceParams.LoginCredentials), "Property is required for class ConnectInterfaceParams.");

            if (connectInterfaceParams.AccountTypesOption.IsSet && connectInterfaceParams.AccountTypes == null)
                throw new ArgumentNullException(nameof(connectInterfaceParams.AccountTypes), "Property is required for class ConnectInterfaceParams.");

            if (connectInterfaceParams.AccountReferencesOption.IsSet && connectInterfaceParams.AccountReferences == null)
                throw new ArgumentNullException(nameof(connectInterfaceParams.AccountReferences), "Property is required for class ConnectInterfaceParams.");

            if (connectInterfaceParams.MultiStepAuthenticationOption.IsSet && connectInterfaceParams.MultiStepAuthentication == null)
                throw new ArgumentNullException(nameof(connectInterfaceParams.MultiStepAuthentication), "Property is required for class ConnectInterfaceParams.");

            if (connectInterfaceParams.RedirectUrlOption.IsSet && connectInterfaceParams.RedirectUrl == null)
                throw new ArgumentNullException(nameof(connectInterfaceParams.RedirectUrl), "Property is required for class ConnectInterfaceParams.");

            // bankConnectionId is written every time as a number, so a value of 0 appears as 0 and
            // is never left out.
            writer.WriteNumber("bankConnectionId", connectInterfaceParams.BankConnectionId);

            // bankingInterface is also always written; when ToJsonValue yields null the key is
            // kept with a JSON null, and Read would later report that as a missing required
            // property.
            var bankingInterfaceRawValue = BankingInterfaceValueConverter.ToJsonValue(connectInterfaceParams.BankingInterface);
            if (bankingInterfaceRawValue != null)
                writer.WriteString("bankingInterface", bankingInterfaceRawValue);
            else
                writer.WriteNull("bankingInterface");
            // Written only when set. The Nullable is unwrapped with .Value, so a set-but-null
            // value, for example after SourceBankingInterface = null, throws
            // InvalidOperationException instead of writing null.
            if (connectInterfaceParams.SourceBankingInterfaceOption.IsSet)
            {
                var sourceBankingInterfaceRawValue = BankingInterfaceValueConverter.ToJsonValue(connectInterfaceParams.SourceBankingInterface!.Value);
                if (sourceBankingInterfaceRawValue != null)
                    writer.WriteString("sourceBankingInterface", sourceBankingInterfaceRawValue);
                else
                    writer.WriteNull("sourceBankingInterface");
            }

            // Lists and the callback object go through JsonSerializer with the caller's options,
            // so converters registered there decide the element format; an empty list is written
            // as [].
            if (connectInterfaceParams.LoginCredentialsOption.IsSet)
            {
                writer.WritePropertyName("loginCredentials");
                JsonSerializer.Serialize(writer, connectInterfaceParams.LoginCredentials, jsonSerializerOptions);
            }
            // The boolean fields unwrap Option.Value and then Nullable.Value, and no null check
            // precedes them as it does for the reference-typed fields above. A set Option holding
            // null, as after StoreSecrets = null, throws InvalidOperationException here.
            if (connectInterfaceParams.StoreSecretsOption.IsSet)
                writer.WriteBoolean("storeSecrets", connectInterfaceParams.StoreSecretsOption.Value!.Value);

            if (connectInterfaceParams.SkipBalancesDownloadOption.IsSet)
                writer.WriteBoolean("skipBalancesDownload", connectInterfaceParams.SkipBalancesDownloadOption.Value!.Value);

            if (connectInterfaceParams.SkipPositionsDownloadOption.IsSet)
                writer.WriteBoolean("skipPositionsDownload", connectInterfaceParams.SkipPositionsDownloadOption.Value!.Value);

            if (connectInterfaceParams.LoadOwnerDataOption.IsSet)
                writer.WriteBoolean("loadOwnerData", connectInterfaceParams.LoadOwnerDataOption.Value!.Value);

            if (connectInterfaceParams.AccountTypesOption.IsSet)
            {
                writer.WritePropertyName("accountTypes");
                JsonSerializer.Serialize(writer, connectInterfaceParams.AccountTypes, jsonSerializerOptions);
            }
            if (connectInterfaceParams.AccountReferencesOption.IsSet)
            {
                writer.WritePropertyName("accountReferences");
                JsonSerializer.Serialize(writer, connectInterfaceParams.AccountReferences, jsonSerializerOptions);
            }
            if (connectInterfaceParams.MultiStepAuthenticationOption.IsSet)
            {
                writer.WritePropertyName("multiStepAuthentication");
                JsonSerializer.Serialize(writer, connectInterfaceParams.MultiStepAuthentication, jsonSerializerOptions);
            }
            // The check at the start of this method has already rejected a set-but-null
            // redirectUrl, so the value written here is always a string.
            if (connectInterfaceParams.RedirectUrlOption.IsSet)
                writer.WriteString("redirectUrl", connectInterfaceParams.RedirectUrl);

            // Unwrapped the same way as the boolean fields. Because the value is an int, it always
            // fits the GetInt32 call that Read uses to read it back.
            if (connectInterfaceParams.MaxDaysForDownloadOption.IsSet)
                writer.WriteNumber("maxDaysForDownload", connectInterfaceParams.MaxDaysForDownloadOption.Value!.Value);
        }
    }
}
