/*
 * Models a bank account record and converts it to and from JSON through a custom System.Text.Json
 * converter attached to the class. Eight values are required and kept as plain properties. Ten
 * others are each held in an Option, so the model can tell a value that was never given from one
 * that was assigned. AccountJsonConverter.Read collects every key into local Options, rejects
 * missing required or null-valued ones, and then calls the constructor. Write and WriteProperties
 * always emit the required values and emit optional ones only when their Option is set. The import
 * date is written with the shared ImportDateFormat pattern but read with the serializer's own
 * DateTime handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using io.zaldatec.common.Client;


namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Account
    /// </summary>
    [JsonConverter(typeof(AccountJsonConverter))]
    public class Account
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Account" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="importDate">importDate (required).</param>
        /// <param name="bankConnectionId">bankConnectionId (required).</param>
        /// <param name="accountNumber">accountNumber (required).</param>
        /// <param name="accountType">accountType (required).</param>
        /// <param name="isNew">isNew (required).</param>
        /// <param name="interfaces">interfaces (required).</param>
        /// <param name="isSeized">isSeized (required).</param>
        /// <param name="accountName">accountName</param>
        /// <param name="iban">iban</param>
        /// <param name="subAccountNumber">subAccountNumber</param>
        /// <param name="accountHolderName">accountHolderName</param>
        /// <param name="accountHolderId">accountHolderId</param>
        /// <param name="accountCurrency">accountCurrency</param>
        /// <param name="balance">balance</param>
        /// <param name="overdraft">overdraft</param>
        /// <param name="overdraftLimit">overdraftLimit</param>
        /// <param name="availableFunds">availableFunds</param>
        public Account(long id, DateTime importDate, long bankConnectionId, string accountNumber, AccountType accountType, bool isNew, List<AccountInterface> interfaces, bool isSeized, Option<string?> accountName = default, Option<string?> iban = default, Option<string?> subAccountNumber = default, Option<string?> accountHolderName = default, Option<string?> accountHolderId = default, Option<string?> accountCurrency = default, Option<decimal?> balance = default, Option<decimal?> overdraft = default, Option<decimal?> overdraftLimit = default, Option<decimal?> availableFunds = default)
        {
            // Required values are stored as given, with no null checks here; a null accountNumber
            // or interfaces is only caught when WriteProperties runs.
            Id = id;
            ImportDate = importDate;
            BankConnectionId = bankConnectionId;
            AccountNumber = accountNumber;
            AccountType = accountType;
            IsNew = isNew;
            Interfaces = interfaces;
            IsSeized = isSeized;
            // Optional arguments are stored as the Option they arrived in, so one the caller
            // leaves at its default stays unset and is later omitted by Write. The public setters
            // of the matching properties instead wrap every assigned value, null included, in a
            // new Option, which marks it as set.
            AccountNameOption = accountName;
            IbanOption = iban;
            SubAccountNumberOption = subAccountNumber;
            AccountHolderNameOption = accountHolderName;
            AccountHolderIdOption = accountHolderId;
            AccountCurrencyOption = accountCurrency;
            // WriteProperties reads the four decimal amounts through .Value!.Value. One that is
            // set to null therefore fails there with InvalidOperationException from
            // Nullable<decimal>.Value.
            BalanceOption = balance;
            OverdraftOption = overdraft;
            OverdraftLimitOption = overdraftLimit;
            AvailableFundsOption = availableFunds;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the ImportDate
        /// </summary>
        [JsonPropertyName("importDate")]
        public DateTime ImportDate { get; set; }

        /// <summary>
        /// Gets or sets the BankConnectionId
        /// </summary>
        [JsonPropertyName("bankConnectionId")]
        public long BankConnectionId { get; set; }

        /// <summary>
        /// Gets or sets the AccountNumber
        /// </summary>
        [JsonPropertyName("accountNumber")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets the AccountType
        /// </summary>
        [JsonPropertyName("accountType")]
        public AccountType AccountType { get; set; }

        /// <summary>
        /// Gets or sets the IsNew
        /// </summary>
        [JsonPropertyName("isNew")]
        public bool IsNew { get; set; }

        /// <summary>
        /// Gets or sets the Interfaces
        /// </summary>
        [JsonPropertyName("interfaces")]
        public List<AccountInterface> Interfaces { get; set; }

        /// <summary>
        /// Gets or sets the IsSeized
        /// </summary>
        [JsonPropertyName("isSeized")]
        public bool IsSeized { get; set; }

        /// <summary>
        /// Used to track the state of AccountName
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> AccountNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountName
        /// </summary>
        [JsonPropertyName("accountName")]
        public string? AccountName { get { return this.AccountNameOption; } set { this.AccountNameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Iban
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> IbanOption { get; private set; }

        /// <summary>
        /// Gets or sets the Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string? Iban { get { return this.IbanOption; } set { this.IbanOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of SubAccountNumber
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> SubAccountNumberOption { get; private set; }

        /// <summary>
        /// Gets or sets the SubAccountNumber
        /// </summary>
        [JsonPropertyName("subAccountNumber")]
        public string? SubAccountNumber { get { return this.SubAccountNumberOption; } set { this.SubAccountNumberOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of AccountHolderName
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> AccountHolderNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountHolderName
        /// </summary>
        [JsonPropertyName("accountHolderName")]
        public string? AccountHolderName { get { return this.AccountHolderNameOption; } set { this.AccountHolderNameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of AccountHolderId
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> AccountHolderIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountHolderId
        /// </summary>
        [JsonPropertyName("accountHolderId")]
        public string? AccountHolderId { get { return this.AccountHolderIdOption; } set { this.AccountHolderIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of AccountCurrency
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<string?> AccountCurrencyOption { get; private set; }

        /// <summary>
        /// Gets or sets the AccountCurrency
        /// </summary>
        [JsonPropertyName("accountCurrency")]
        public string? AccountCurrency { get { return this.AccountCurrencyOption; } set { this.AccountCurrencyOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Balance
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<decimal?> BalanceOption { get; private set; }

        /// <summary>
        /// Gets or sets the Balance
        /// </summary>
        [JsonPropertyName("balance")]
        public decimal? Balance { get { return this.BalanceOption; } set { this.BalanceOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Used to track the state of Overdraft
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<decimal?> OverdraftOption { get; private set; }

        /// <summary>
        /// Gets or sets the Overdraft
        /// </summary>
        [JsonPropertyName("overdraft")]
        public decimal? Overdraft { get { return this.OverdraftOption; } set { this.OverdraftOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Used to track the state of OverdraftLimit
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<decimal?> OverdraftLimitOption { get; private set; }

        /// <summary>
        /// Gets or sets the OverdraftLimit
        /// </summary>
        [JsonPropertyName("overdraftLimit")]
        public decimal? OverdraftLimit { get { return this.OverdraftLimitOption; } set { this.OverdraftLimitOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Used to track the state of AvailableFunds
        /// </summary>
        [JsonIgnore]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public Option<decimal?> AvailableFundsOption { get; private set; }

        /// <summary>
        /// Gets or sets the AvailableFunds
        /// </summary>
        [JsonPropertyName("availableFunds")]
        public decimal? AvailableFunds { get { return this.AvailableFundsOption; } set { this.AvailableFundsOption = new Option<decimal?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="Account"/>
    /// </summary>
    public class AccountJsonConverter : JsonConverter<Account>
    {
        /// <summary>
        /// Deserializes json to <see cref="Account"/>
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Account Read(
            ref Utf8JsonReader utf8JsonReader,
            Type typeToConvert,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Depth of the opening token. This object's property names sit one level deeper, and
            // its matching end token comes back to this same depth; the loop uses both facts to
            // tell this object's tokens from those of nested values.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be positioned on the opening token when Read is called; any
            // other token type throws JsonException before anything is read.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // Remembered so that the loop stops only at an end token of the same kind as the
            // start.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            
            // There is one Option per JSON key, each left at its default. A case below assigns it
            // only when its key appears, and the checks after the loop use IsSet to tell present
            // keys from absent ones. If a key appears twice, the last assignment wins.
            Option<long?> idOption = default;
            Option<DateTime?> importDateOption = default;
            Option<long?> bankConnectionIdOption = default;
            Option<string?> accountNumberOption = default;
            Option<AccountType?> accountTypeOption = default;
            Option<bool?> isNewOption = default;
            Option<List<AccountInterface>?> interfacesOption = default;
            Option<bool?> isSeizedOption = default;
            Option<string?> accountNameOption = default;
            Option<string?> ibanOption = default;
            Option<string?> subAccountNumberOption = default;
            Option<string?> accountHolderNameOption = default;
            Option<string?> accountHolderIdOption = default;
            Option<string?> accountCurrencyOption = default;
            Option<decimal?> balanceOption = default;
            Option<decimal?> overdraftOption = default;
            Option<decimal?> overdraftLimitOption = default;
            Option<decimal?> availableFundsOption = default;
            // Each pass advances one token. Tokens inside nested values are walked over and
            // ignored because of the depth test below, except where a case hands the reader to
            // JsonSerializer, which leaves it on the last token of that value.
            while (utf8JsonReader.Read())
            {
                // Stops at this object's own closing brace; the closing brace of a nested object
                // has a greater depth and is passed over.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // With an array start, only the matching EndArray ends the loop. Property names
                // inside the array's elements sit two levels down, so none are read, and the
                // required check for id then throws.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start token belong to this
                // account. For example, with the start at depth 0, an "id" inside an unknown key's
                // object value such as "extra": {"id": 5} sits at depth 2 and is ignored.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the name to its value token, so every case below reads the value
                    // directly.
                    utf8JsonReader.Read();

                    // Matching is exact and case-sensitive, so "Id" or "ID" falls to the default
                    // branch and is ignored.
                    switch (propertyName)
                    {
                        // For the number fields, a JSON null leaves the Option unset. A null id is
                        // therefore reported by the missing-property check rather than the
                        // not-nullable check.
                        case "id":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                idOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        // The date is parsed by the serializer with the caller's options, not with
                        // ImportDateFormat, so that pattern affects output only.
                        case "importDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                importDateOption = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "bankConnectionId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankConnectionIdOption = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        // GetString returns null for a JSON null. A null accountNumber therefore
                        // marks the Option as set with a null value and is rejected later as not
                        // nullable rather than as missing. A number or other non-string token
                        // makes GetString throw InvalidOperationException.
                        case "accountNumber":
                            accountNumberOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // A JSON null leaves accountType unset and leads to the missing-property
                        // ArgumentException. Any other string is passed to FromStringOrDefault,
                        // and a null result from it is caught by the not-nullable check.
                        case "accountType":
                            string? accountTypeRawValue = utf8JsonReader.GetString();
                            if (accountTypeRawValue != null)
                                accountTypeOption = new Option<AccountType?>(AccountTypeValueConverter.FromStringOrDefault(accountTypeRawValue));
                            break;
                        case "isNew":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isNewOption = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // The whole array is handed to the serializer with the same options. Each
                        // element becomes an AccountInterface, and the reader is left on the
                        // closing bracket so the outer loop moves on to the next key.
                        case "interfaces":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                interfacesOption = new Option<List<AccountInterface>?>(JsonSerializer.Deserialize<List<AccountInterface>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "isSeized":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isSeizedOption = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        // Optional strings are set even when the JSON value is null, and the
                        // checks after the loop turn that into ArgumentNullException; to leave one
                        // out, the key must be absent.
                        case "accountName":
                            accountNameOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "iban":
                            ibanOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "subAccountNumber":
                            subAccountNumberOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "accountHolderName":
                            accountHolderNameOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "accountHolderId":
                            accountHolderIdOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        case "accountCurrency":
                            accountCurrencyOption = new Option<string?>(utf8JsonReader.GetString()!);
                            break;
                        // Optional amounts treat a JSON null like an absent key, so a null balance
                        // simply yields an Account whose BalanceOption is unset. A quoted number
                        // makes GetDecimal throw InvalidOperationException.
                        case "balance":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                balanceOption = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "overdraft":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                overdraftOption = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "overdraftLimit":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                overdraftLimitOption = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "availableFunds":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                availableFundsOption = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        // Unknown keys are ignored. Their value token is not skipped here, but any
                        // names nested inside it fail the depth test.
                        default:
                            break;
                    }
                }
            }

            // All missing-key checks run before any null check, so a document that lacks isNew and
            // holds a null iban reports isNew. For example, {"id":1} sets only id and throws
            // ArgumentException with ParamName importDate. These are ArgumentException, not
            // JsonException.
            if (!idOption.IsSet)
                throw new ArgumentException("Property is required for class Account.", "id");

            if (!importDateOption.IsSet)
                throw new ArgumentException("Property is required for class Account.", "importDate");

            if (!bankConnectionIdOption.IsSet)
                throw new ArgumentException("Property is required for class Account.", "bankConnectionId");

            if (!accountNumberOption.IsSet)
                throw new ArgumentException("Property is required for class Account.", "accountNumber");

            if (!accountTypeOption.IsSet)
                throw new ArgumentException("Property is required for class Account.", "accountType");

            if (!isNewOption.IsSet)
                throw new ArgumentException("Property is required for class Account.", "isNew");

            if (!interfacesOption.IsSet)
                throw new ArgumentException("Property is required for class Account.", "interfaces");

            if (!isSeizedOption.IsSet)
                throw new ArgumentException("Property is required for class Account.", "isSeized");

            // The cases for the number, date, boolean and decimal fields skip JSON null, so Read
            // never sets those Options to null. These checks matter mainly for the string fields,
            // which store GetString's null, and for accountType.
            if (idOption.IsSet && idOption.Value == null)
                throw new ArgumentNullException("id", "Property is not nullable for class Account.");

            if (importDateOption.IsSet && importDateOption.Value == null)
                throw new ArgumentNullException("importDate", "Property is not nullable for class Account.");

            if (bankConnectionIdOption.IsSet && bankConnectionIdOption.Value == null)
                throw new ArgumentNullException("bankConnectionId", "Property is not nullable for class Account.");

            if (accountNumberOption.IsSet && accountNumberOption.Value == null)
                throw new ArgumentNullException("accountNumber", "Property is not nullable for class Account.");

            if (accountTypeOption.IsSet && accountTypeOption.Value == null)
                throw new ArgumentNullException("accountType", "Property is not nullable for class Account.");

            if (isNewOption.IsSet && isNewOption.Value == null)
                throw new ArgumentNullException("isNew", "Property is not nullable for class Account.");

            if (interfacesOption.IsSet && interfacesOption.Value == null)
                throw new ArgumentNullException("interfaces", "Property is not nullable for class Account.");

            if (isSeizedOption.IsSet && isSeizedOption.Value == null)
                throw new ArgumentNullException("isSeized", "Property is not nullable for class Account.");

            // An optional string given as JSON null ends here: "iban": null throws
            // ArgumentNullException with ParamName iban, while leaving the key out is accepted.
            if (accountNameOption.IsSet && accountNameOption.Value == null)
                throw new ArgumentNullException("accountName", "Property is not nullable for class Account.");

            if (ibanOption.IsSet && ibanOption.Value == null)
                throw new ArgumentNullException("iban", "Property is not nullable for class Account.");

            if (subAccountNumberOption.IsSet && subAccountNumberOption.Value == null)
                throw new ArgumentNullException("subAccountNumber", "Property is not nullable for class Account.");

            if (accountHolderNameOption.IsSet && accountHolderNameOption.Value == null)
                throw new ArgumentNullException("accountHolderName", "Property is not nullable for class Account.");

            if (accountHolderIdOption.IsSet && accountHolderIdOption.Value == null)
                throw new ArgumentNullException("accountHolderId", "Property is not nullable for class Account.");

            if (accountCurrencyOption.IsSet && accountCurrencyOption.Value == null)
                throw new ArgumentNullException("accountCurrency", "Property is not nullable for class Account.");

            if (balanceOption.IsSet && balanceOption.Value == null)
                throw new ArgumentNullException("balance", "Property is not nullable for class Account.");

            if (overdraftOption.IsSet && overdraftOption.Value == null)
                throw new ArgumentNullException("overdraft", "Property is not nullable for class Account.");

            if (overdraftLimitOption.IsSet && overdraftLimitOption.Value == null)
                throw new ArgumentNullException("overdraftLimit", "Property is not nullable for class Account.");

            if (availableFundsOption.IsSet && availableFundsOption.Value == null)
                throw new ArgumentNullException("availableFunds", "Property is not nullable for class Account.");

            // Required values are unwrapped from their Options, which the checks above have proved
            // set and non-null. The optional Options are passed through unchanged, so absent keys
            // stay unset on the new Account and are omitted again when it is written.
            return new Account(idOption.Value!.Value, importDateOption.Value!.Value, bankConnectionIdOption.Value!.Value, accountNumberOption.Value!, accountTypeOption.Value!.Value, isNewOption.Value!.Value, interfacesOption.Value!, isSeizedOption.Value!.Value, accountNameOption, ibanOption, subAccountNumberOption, accountHolderNameOption, accountHolderIdOption, accountCurrencyOption, balanceOption, overdraftOption, overdraftLimitOption, availableFundsOption);
        }

        /// <summary>
        /// Serializes a <see cref="Account"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="account"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(
            Utf8JsonWriter writer,
            Account account,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // Write wraps WriteProperties in braces. WriteProperties alone emits only name/value
            // pairs, so a caller using it directly must already have an object open on the writer.
            writer.WriteStartObject();

            WriteProperties(writer, account, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes properties of <see cref="Account"/>
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="account"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(
            Utf8JsonWriter writer,
            Account account,
            JsonSerializerOptions jsonSerializerOptions)
        {
            // All validation runs before any property is written, so a failing account leaves none
            // of its properties on the writer, though Write has already opened the object.
            // Required string and list values must be non-null, and optional strings must be
            // non-null when their Option is set.
            if (account.AccountNumber == null)
                throw new ArgumentNullException(nameof(account.AccountNumber), "Property is required for class Account.");

            if (account.Interfaces == null)
                throw new ArgumentNullException(nameof(account.Interfaces), "Property is required for class Account.");

            if (account.AccountNameOption.IsSet && account.AccountName == null)
                throw new ArgumentNullException(nameof(account.AccountName), "Property is required for class Account.");

            if (account.IbanOption.IsSet && account.Iban == null)
                throw new ArgumentNullException(nameof(account.Iban), "Property is required for class Account.");

            if (account.SubAccountNumberOption.IsSet && account.SubAccountNumber == null)
                throw new ArgumentNullException(nameof(account.SubAccountNumber), "Property is required for class Account.");

            if (account.AccountHolderNameOption.IsSet && account.AccountHolderName == null)
                throw new ArgumentNullException(nameof(account.AccountHolderName), "Property is required for class Account.");

            if (account.AccountHolderIdOption.IsSet && account.AccountHolderId == null)
                throw new ArgumentNullException(nameof(account.AccountHolderId), "Property is required for class Account.");

            if (account.AccountCurrencyOption.IsSet && account.AccountCurrency == null)
                throw new ArgumentNullException(nameof(account.AccountCurrency), "Property is required for class Account.");

            // Required values are always emitted, in this fixed order; the value-typed id,
            // bankConnectionId, isNew and isSeized need no checks.
            writer.WriteNumber("id", account.Id);
            // The shared pattern gives seven fraction digits. Its K adds Z for a Utc DateTime, an
            // offset such as +02:00 for a Local one, and nothing for Unspecified.
            writer.WriteString("importDate", account.ImportDate.ToString(ImportDateFormat));
            writer.WriteNumber("bankConnectionId", account.BankConnectionId);
            writer.WriteString("accountNumber", account.AccountNumber);

            // The enum is converted to its JSON string by AccountTypeValueConverter, and the
            // result is written under accountType.
            string accountTypeRawValue = AccountTypeValueConverter.ToJsonValue(account.AccountType);
            writer.WriteString("accountType", accountTypeRawValue);

            writer.WriteBoolean("isNew", account.IsNew);
            // The name is written first and the list is then serialized as its value with the
            // caller's options, so each AccountInterface is handled by whatever those options
            // supply for that type.
            writer.WritePropertyName("interfaces");
            JsonSerializer.Serialize(writer, account.Interfaces, jsonSerializerOptions);
            writer.WriteBoolean("isSeized", account.IsSeized);
            // Optional keys are emitted only when set, and an unset Option produces no key at all;
            // the checks above ensure that a set string is never written as null here.
            if (account.AccountNameOption.IsSet)
                writer.WriteString("accountName", account.AccountName);

            if (account.IbanOption.IsSet)
                writer.WriteString("iban", account.Iban);

            if (account.SubAccountNumberOption.IsSet)
                writer.WriteString("subAccountNumber", account.SubAccountNumber);

            if (account.AccountHolderNameOption.IsSet)
                writer.WriteString("accountHolderName", account.AccountHolderName);

            if (account.AccountHolderIdOption.IsSet)
                writer.WriteString("accountHolderId", account.AccountHolderId);

            if (account.AccountCurrencyOption.IsSet)
                writer.WriteString("accountCurrency", account.AccountCurrency);

            // Each decimal is unwrapped twice, first from the Option and then from
            // Nullable<decimal>. One that is set to null throws InvalidOperationException here,
            // since the null checks above cover only the strings.
            if (account.BalanceOption.IsSet)
                writer.WriteNumber("balance", account.BalanceOption.Value!.Value);

            if (account.OverdraftOption.IsSet)
                writer.WriteNumber("overdraft", account.OverdraftOption.Value!.Value);

            if (account.OverdraftLimitOption.IsSet)
                writer.WriteNumber("overdraftLimit", account.OverdraftLimitOption.Value!.Value);

            if (account.AvailableFundsOption.IsSet)
                writer.WriteNumber("availableFunds", account.AvailableFundsOption.Value!.Value);
        }
        
        /// <summary>
        /// Static and settable, so the pattern is shared by every AccountJsonConverter and a change
        /// affects all later writes; Read never uses it.
        /// </summary>
        public static string ImportDateFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";
    }
}
