/*
 * Defines the request body for importing a bank connection and the System.Text.Json converter that
 * reads and writes it. The model keeps the two required values, bankId and bankingInterface, as
 * plain properties. Each optional value is wrapped in an Option, so a value that was never set can
 * be told apart from one that was set. Because the class carries a JsonConverter attribute, the
 * serializer hands both reading and writing to ImportBankConnectionParamsJsonConverter, which uses
 * its own hard-coded JSON names rather than the JsonPropertyName attributes. Read walks the
 * top-level properties, rejects a missing required value and any optional value that ends up set
 * but null, and builds the object through the constructor. Write emits the required pair and then
 * only the optional properties whose Option is set.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

#pragma warning disable 618
namespace io.zaldatec.access.Model
{
    /// <summary>
    /// ImportBankConnectionParams
    /// </summary>
    [JsonConverter(typeof(ImportBankConnectionParamsJsonConverter))]
    public class ImportBankConnectionParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportBankConnectionParams" /> class.
        /// </summary>
        /// <param name="bankId">bankId (required).</param>
        /// <param name="bankingInterface">bankingInterface (required).</param>
        /// <param name="name">name</param>
        /// <param name="loginCredentials">loginCredentials</param>
        /// <param name="storeSecrets">storeSecrets</param>
        /// <param name="skipBalancesDownload">skipBalancesDownload</param>
        /// <param name="skipPositionsDownload">skipPositionsDownload</param>
        /// <param name="loadOwnerData">loadOwnerData</param>
        /// <param name="maxDaysForDownload">maxDaysForDownload</param>
        /// <param name="accountTypes">accountTypes</param>
        /// <param name="accountReferences">accountReferences</param>
        /// <param name="multiStepAuthentication">multiStepAuthentication</param>
        /// <param name="redirectUrl">redirectUrl</param>
        public ImportBankConnectionParams(long bankId, BankingInterface bankingInterface, Option<string?> name = default, Option<List<LoginCredential>?> loginCredentials = default, Option<bool?> storeSecrets = default, Option<bool?> skipBalancesDownload = default, Option<bool?> skipPositionsDownload = default, Option<bool?> loadOwnerData = default, Option<int?> maxDaysForDownload = default, Option<List<AccountType>?> accountTypes = default, Option<List<AccountReference>?> accountReferences = default, Option<MultiStepAuthenticationCallback?> multiStepAuthentication = default, Option<string?> redirectUrl = default)
        {
            // Required values are stored directly and have no unset state, so a bankId of 0 is
            // kept and later written like any other number.
            BankId = bankId;
            BankingInterface = bankingInterface;
            // Optional arguments are stored as the Option they arrive in, so an omitted argument
            // leaves its property in the default state. Write checks IsSet on each of these to
            // decide whether the property appears in the JSON at all. The public setters replace
            // the Option with a new one built around the assigned value, so assigning a property
            // after construction also marks it set, even when the value is null.
            NameOption = name;
            LoginCredentialsOption = loginCredentials;
            StoreSecretsOption = storeSecrets;
            SkipBalancesDownloadOption = skipBalancesDownload;
            SkipPositionsDownloadOption = skipPositionsDownload;
            LoadOwnerDataOption = loadOwnerData;
            MaxDaysForDownloadOption = maxDaysForDownload;
            AccountTypesOption = accountTypes;
            AccountReferencesOption = accountReferences;
            MultiStepAuthenticationOption = multiStepAuthentication;
            RedirectUrlOption = redirectUrl;
        }

        /// <summary>
        /// Gets or sets the BankId
        /// </summary>
        [JsonPropertyName("bankId")]
        public long BankId { get; set; }

        /// <summary>
        /// Gets or sets the BankingInterface
        /// </summary>
        [JsonPropertyName("bankingInterface")]
        public BankingInterface BankingInterface { get; set; }

        /// <summary>
        /// Used to track the state of Name
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> NameOption { get; private set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        [JsonPropertyName("name")]
        public string? Name { get { return this.NameOption; } set { this.NameOption = new Option<string?>(value); } }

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
        /// Used to track the state of MaxDaysForDownload
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<int?> MaxDaysForDownloadOption { get; private set; }

        /// <summary>
        /// Gets or sets the MaxDaysForDownload
        /// </summary>
        [JsonPropertyName("maxDaysForDownload")]
        public int? MaxDaysForDownload { get { return this.MaxDaysForDownloadOption; } set { this.MaxDaysForDownloadOption = new Option<int?>(value); } }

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
    }

    /// <summary>
    /// A Json converter for type <see cref="ImportBankConnectionParams" />
    /// </summary>
    public class ImportBankConnectionParamsJsonConverter : JsonConverter<ImportBankConnectionParams>
    {
        /// <summary>
        /// Deserializes json to <see cref="ImportBankConnectionParams" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="JsonException"></exception>
        public override ImportBankConnectionParams Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // This is the depth of the opening token. The loop uses it to find the matching end
            // token and to pick out only this object's own property names, ignoring those of
            // nested objects.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // Only an object or array start is accepted, and a scalar or null token raises
            // JsonException. An array has no property names at the level checked below. For
            // example, [ {"bankId":1} ] is read through to its end and then fails the bankId
            // required check with ArgumentException.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // The start token is remembered so the loop stops only on the end token of the same
            // kind at the starting depth.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each field starts as a default Option, and the checks after the loop treat one still
            // in that state as absent. bankId and bankingInterface use nullable types here, unlike
            // the model, so that absence and null can both be tested before they are unwrapped.
            Option<long?> bankId = default;
            Option<BankingInterface?> bankingInterface = default;
            Option<string?> name = default;
            Option<List<LoginCredential>?> loginCredentials = default;
            Option<bool?> storeSecrets = default;
            Option<bool?> skipBalancesDownload = default;
            Option<bool?> skipPositionsDownload = default;
            Option<bool?> loadOwnerData = default;
            Option<int?> maxDaysForDownload = default;
            Option<List<AccountType>?> accountTypes = default;
            Option<List<AccountReference>?> accountReferences = default;
            Option<MultiStepAuthenticationCallback?> multiStepAuthentication = default;
            Option<string?> redirectUrl = default;
            // Each Read advances past whatever the previous iteration left, including values that
            // a nested Deserialize call has already consumed.
            while (utf8JsonReader.Read())
            {
                // The loop ends at the closing brace at the starting depth. Closing braces of
                // nested objects have a greater depth and do not stop it.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level inside the starting token are handled.
                // Values of unknown properties are not skipped explicitly. Any nested object or
                // array under them is walked token by token, and its inner names fail this depth
                // test, so they cannot be mistaken for top-level fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // The switch compares names case-sensitively, so "BankId" falls into the
                    // default case and is ignored. If a name appears twice, the later value
                    // overwrites the earlier one.
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves from the property name to its value token, which each case below
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "bankId":
                            // A JSON null leaves bankId unset, so {"bankId": null} is reported as
                            // missing by the required check rather than as null. A string token, a
                            // fractional number or a number outside the long range makes GetInt64
                            // throw.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "bankingInterface":
                            // GetString returns null for a JSON null, which leaves the field
                            // unset. A non-string token such as a number makes GetString throw.
                            // The string is mapped by BankingInterfaceValueConverter, and if that
                            // mapping yields null, the non-null check after the loop rejects it.
                            string? bankingInterfaceRawValue = utf8JsonReader.GetString();
                            if (bankingInterfaceRawValue != null)
                                bankingInterface = new Option<BankingInterface?>(BankingInterfaceValueConverter.FromStringOrDefault(bankingInterfaceRawValue));
                            break;
                        case "name":
                            // Unlike most fields here, null is not filtered. {"name": null} stores
                            // an Option around null, and the non-null check after the loop then
                            // throws ArgumentNullException. The same holds for redirectUrl.
                            name = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "loginCredentials":
                            // Deserialize reads the whole array and leaves the reader on its
                            // closing bracket, so the loop's next Read lands on the following
                            // property. An empty array yields an empty list, which is kept as set.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                loginCredentials = new Option<List<LoginCredential>?>(JsonSerializer.Deserialize<List<LoginCredential>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "storeSecrets":
                            // Only true or false tokens are accepted, and a string such as "true"
                            // makes GetBoolean throw. A JSON null leaves the flag unset, so it is
                            // omitted when the object is written back.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                storeSecrets = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "skipBalancesDownload":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                skipBalancesDownload = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "skipPositionsDownload":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                skipPositionsDownload = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "loadOwnerData":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                loadOwnerData = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "maxDaysForDownload":
                            // GetInt32 throws when the number has a fractional part or does not
                            // fit an int, for example 3000000000.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                maxDaysForDownload = new Option<int?>(utf8JsonReader.GetInt32());
                            break;
                        case "accountTypes":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountTypes = new Option<List<AccountType>?>(JsonSerializer.Deserialize<List<AccountType>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "accountReferences":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountReferences = new Option<List<AccountReference>?>(JsonSerializer.Deserialize<List<AccountReference>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "multiStepAuthentication":
                            // Like the lists, the nested object is read in full by the serializer
                            // with the same options, so any converter registered in those options
                            // for its type takes part.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                multiStepAuthentication = new Option<MultiStepAuthenticationCallback?>(JsonSerializer.Deserialize<MultiStepAuthenticationCallback>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "redirectUrl":
                            redirectUrl = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unrecognized names are ignored, and their values are consumed by the
                        // following iterations of the loop.
                        default:
                            break;
                    }
                }
            }

            // The required checks come first and in this order, so a body missing both fields
            // reports bankId. They throw ArgumentException rather than JsonException.
            if (!bankId.IsSet)
                throw new ArgumentException("Property is required for class ImportBankConnectionParams.", nameof(bankId));
            
            if (!bankingInterface.IsSet)
                throw new ArgumentException("Property is required for class ImportBankConnectionParams.", nameof(bankingInterface));
            
            // For fields that skip JSON null in the loop, these checks fire only if the stored
            // value itself is null. For name and redirectUrl, an explicit JSON null is enough.
            if (bankId.IsSet && bankId.Value == null)
                throw new ArgumentNullException(nameof(bankId), "Property is not nullable for class ImportBankConnectionParams.");
            
            // In the loop, bankingInterface is set only from the result of FromStringOrDefault, so
            // it can be null here only when that mapping returned null for the incoming string.
            if (bankingInterface.IsSet && bankingInterface.Value == null)
                throw new ArgumentNullException(nameof(bankingInterface), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (name.IsSet && name.Value == null)
                throw new ArgumentNullException(nameof(name), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (loginCredentials.IsSet && loginCredentials.Value == null)
                throw new ArgumentNullException(nameof(loginCredentials), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (storeSecrets.IsSet && storeSecrets.Value == null)
                throw new ArgumentNullException(nameof(storeSecrets), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (skipBalancesDownload.IsSet && skipBalancesDownload.Value == null)
                throw new ArgumentNullException(nameof(skipBalancesDownload), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (skipPositionsDownload.IsSet && skipPositionsDownload.Value == null)
                throw new ArgumentNullException(nameof(skipPositionsDownload), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (loadOwnerData.IsSet && loadOwnerData.Value == null)
                throw new ArgumentNullException(nameof(loadOwnerData), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (maxDaysForDownload.IsSet && maxDaysForDownload.Value == null)
                throw new ArgumentNullException(nameof(maxDaysForDownload), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (accountTypes.IsSet && accountTypes.Value == null)
                throw new ArgumentNullException(nameof(accountTypes), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (accountReferences.IsSet && accountReferences.Value == null)
                throw new ArgumentNullException(nameof(accountReferences), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (multiStepAuthentication.IsSet && multiStepAuthentication.Value == null)
                throw new ArgumentNullException(nameof(multiStepAuthentication), "Property is not nullable for class ImportBankConnectionParams.");
            
            if (redirectUrl.IsSet && redirectUrl.Value == null)
                throw new ArgumentNullException(nameof(redirectUrl), "Property is not nullable for class ImportBankConnectionParams.");
            
            // bankId.Value!.Value unwraps the Option and then the Nullable, which the checks above
            // guarantee to hold a value. Optional Options are passed through unchanged, so a
            // property absent from the input stays unset in the result and is left out again if
            // the object is written back.
            return new ImportBankConnectionParams(bankId.Value!.Value, bankingInterface.Value!.Value, name, loginCredentials, storeSecrets, skipBalancesDownload, skipPositionsDownload, loadOwnerData, maxDaysForDownload, accountTypes, accountReferences, multiStepAuthentication, redirectUrl);
        }

        /// <summary>
        /// Serializes a <see cref="ImportBankConnectionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importBankConnectionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, ImportBankConnectionParams importBankConnectionParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // WriteProperties emits only name/value pairs, so the enclosing braces are written
            // here.
            writer.WriteStartObject();

            // If WriteProperties throws, the start of the object has already been written to the
            // writer.
            WriteProperties(writer, importBankConnectionParams, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="ImportBankConnectionParams" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="importBankConnectionParams"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, ImportBankConnectionParams importBankConnectionParams, JsonSerializerOptions jsonSerializerOptions)
        {
            // Reference-typed optional properties that are set but null are rejected before any
            // property is written. Assigning null through a setter, for example Name = null, is
            // enough to reach this.
            if (importBankConnectionParams.NameOption.IsSet && importBankConnectionParams.Name == null)
                throw new ArgumentNullException(nameof(importBankConnectionParams.Name), "Property is required for class ImportBankConnectionParams.");
            
            if (importBankConnectionParams.LoginCredentialsOption.IsSet && importBankConnectionParams.LoginCredentials == null)
                throw new ArgumentNullException(nameof(importBankConnectionParams.LoginCredentials), "Property is required for class ImportBankConnectionParams.");
            
            if (importBankConnectionParams.AccountTypesOption.IsSet && importBankConnectionParams.AccountTypes == null)
                throw new ArgumentNullException(nameof(importBankConnectionParams.AccountTypes), "Property is required for class ImportBankConnectionParams.");
            
            if (importBankConnectionParams.AccountReferencesOption.IsSet && importBankConnectionParams.AccountReferences == null)
                throw new ArgumentNullException(nameof(importBankConnectionParams.AccountReferences), "Property is required for class ImportBankConnectionParams.");
            
            if (importBankConnectionParams.MultiStepAuthenticationOption.IsSet && importBankConnectionParams.MultiStepAuthentication == null)
                throw new ArgumentNullException(nameof(importBankConnectionParams.MultiStepAuthentication), "Property is required for class ImportBankConnectionParams.");
            
            if (importBankConnectionParams.RedirectUrlOption.IsSet && importBankConnectionParams.RedirectUrl == null)
                throw new ArgumentNullException(nameof(importBankConnectionParams.RedirectUrl), "Property is required for class ImportBankConnectionParams.");

            // bankId and bankingInterface are always written, with no set check, since the model
            // has no unset state for them.
            writer.WriteNumber("bankId", importBankConnectionParams.BankId);
            // The enum is turned into its JSON string by BankingInterfaceValueConverter, and Read
            // parses it back through FromStringOrDefault of the same class.
            string? bankingInterfaceRawValue = BankingInterfaceValueConverter.ToJsonValue(importBankConnectionParams.BankingInterface);
            writer.WriteString("bankingInterface", bankingInterfaceRawValue);

            // Each optional property is written only when its Option is set, so one the caller
            // never touched does not appear, not even as null.
            if (importBankConnectionParams.NameOption.IsSet)
                writer.WriteString("name", importBankConnectionParams.Name);

            if (importBankConnectionParams.LoginCredentialsOption.IsSet)
            {
                // For lists and the nested callback object, the name is written first and the
                // serializer then produces the value with the same options.
                writer.WritePropertyName("loginCredentials");
                JsonSerializer.Serialize(writer, importBankConnectionParams.LoginCredentials, jsonSerializerOptions);
            }
            if (importBankConnectionParams.StoreSecretsOption.IsSet)
                writer.WriteBoolean("storeSecrets", importBankConnectionParams.StoreSecretsOption.Value!.Value!);

            if (importBankConnectionParams.SkipBalancesDownloadOption.IsSet)
                writer.WriteBoolean("skipBalancesDownload", importBankConnectionParams.SkipBalancesDownloadOption.Value!.Value!);

            if (importBankConnectionParams.SkipPositionsDownloadOption.IsSet)
                writer.WriteBoolean("skipPositionsDownload", importBankConnectionParams.SkipPositionsDownloadOption.Value!.Value!);

            if (importBankConnectionParams.LoadOwnerDataOption.IsSet)
                writer.WriteBoolean("loadOwnerData", importBankConnectionParams.LoadOwnerDataOption.Value!.Value!);

            // This is written as a JSON integer. As with the flags, the Option must hold a value
            // once it is set.
            if (importBankConnectionParams.MaxDaysForDownloadOption.IsSet)
                writer.WriteNumber("maxDaysForDownload", importBankConnectionParams.MaxDaysForDownloadOption.Value!.Value!);

            if (importBankConnectionParams.AccountTypesOption.IsSet)
            {
                writer.WritePropertyName("accountTypes");
                JsonSerializer.Serialize(writer, importBankConnectionParams.AccountTypes, jsonSerializerOptions);
            }
            if (importBankConnectionParams.AccountReferencesOption.IsSet)
            {
                writer.WritePropertyName("accountReferences");
                JsonSerializer.Serialize(writer, importBankConnectionParams.AccountReferences, jsonSerializerOptions);
            }
            if (importBankConnectionParams.MultiStepAuthenticationOption.IsSet)
            {
                writer.WritePropertyName("multiStepAuthentication");
                // The set-but-null check earlier in this method ensures a null callback object is
                // never handed to the serializer here.
                JsonSerializer.Serialize(writer, importBankConnectionParams.MultiStepAuthentication, jsonSerializerOptions);
            }
            // The property order in the output is fixed by the order of these statements. It does
            // not have to match the order of the input, since Read matches properties by name.
            if (importBankConnectionParams.RedirectUrlOption.IsSet)
                writer.WriteString("redirectUrl", importBankConnectionParams.RedirectUrl);
        }
    }
}
#pragma warning restore 618
