/*
 * Maps a transaction record to and from JSON through a custom System.Text.Json converter attached
 * to the class. Ten fields are required value types that are stored directly. Every other field is
 * kept in an Option wrapper, so a field that was never given can be told apart from one given as
 * null, and each plain property reads and writes through its Option. TransactionJsonConverter.Read
 * walks the tokens of one object and fills a local Option for each known property name. It then
 * checks the ten required fields before calling the constructor. Write emits the ten required
 * fields unconditionally and each optional field only when its Option is set and holds a non-null
 * value.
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
    /// Transaction
    /// </summary>
    [JsonConverter(typeof(TransactionJsonConverter))]
    public class Transaction
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Transaction" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="accountId">accountId (required).</param>
        /// <param name="valueDate">valueDate (required).</param>
        /// <param name="bankBookingDate">bankBookingDate (required).</param>
        /// <param name="zaldatecBookingDate">zaldatecBookingDate (required).</param>
        /// <param name="amount">amount (required).</param>
        /// <param name="isPotentialDuplicate">isPotentialDuplicate (required).</param>
        /// <param name="isAdjustingEntry">isAdjustingEntry (required).</param>
        /// <param name="isNew">isNew (required).</param>
        /// <param name="importDate">importDate (required).</param>
        /// <param name="parentId">parentId.</param>
        /// <param name="currency">currency.</param>
        /// <param name="purpose">purpose.</param>
        /// <param name="counterpartName">counterpartName.</param>
        /// <param name="counterpartAccountNumber">counterpartAccountNumber.</param>
        /// <param name="counterpartIban">counterpartIban.</param>
        /// <param name="counterpartBlz">counterpartBlz.</param>
        /// <param name="counterpartBic">counterpartBic.</param>
        /// <param name="counterpartBankName">counterpartBankName.</param>
        /// <param name="counterpartMandateReference">counterpartMandateReference.</param>
        /// <param name="counterpartCustomerReference">counterpartCustomerReference.</param>
        /// <param name="counterpartCreditorId">counterpartCreditorId.</param>
        /// <param name="counterpartDebitorId">counterpartDebitorId.</param>
        /// <param name="type">type.</param>
        /// <param name="typeCodeZka">typeCodeZka.</param>
        /// <param name="typeCodeSwift">typeCodeSwift.</param>
        /// <param name="sepaPurposeCode">sepaPurposeCode.</param>
        /// <param name="bankTransactionCode">bankTransactionCode.</param>
        /// <param name="bankTransactionCodeDescription">bankTransactionCodeDescription.</param>
        /// <param name="primanota">primanota.</param>
        /// <param name="category">category.</param>
        /// <param name="labels">labels.</param>
        /// <param name="children">children.</param>
        /// <param name="paypalData">paypalData.</param>
        /// <param name="certisData">certisData.</param>
        /// <param name="endToEndReference">endToEndReference.</param>
        /// <param name="compensationAmount">compensationAmount.</param>
        /// <param name="originalAmount">originalAmount.</param>
        /// <param name="originalCurrency">originalCurrency.</param>
        /// <param name="feeAmount">feeAmount.</param>
        /// <param name="feeCurrency">feeCurrency.</param>
        /// <param name="differentDebitor">differentDebitor.</param>
        /// <param name="differentCreditor">differentCreditor.</param>
        [JsonConstructor]
        public Transaction(long id, long accountId, DateOnly valueDate, DateOnly bankBookingDate, DateOnly zaldatecBookingDate, decimal amount, bool isPotentialDuplicate, bool isAdjustingEntry, bool isNew, DateTime importDate, Option<long?> parentId = default, Option<io.zaldatec.common.Model.Currency?> currency = default, Option<string?> purpose = default, Option<string?> counterpartName = default, Option<string?> counterpartAccountNumber = default, Option<string?> counterpartIban = default, Option<string?> counterpartBlz = default, Option<string?> counterpartBic = default, Option<string?> counterpartBankName = default, Option<string?> counterpartMandateReference = default, Option<string?> counterpartCustomerReference = default, Option<string?> counterpartCreditorId = default, Option<string?> counterpartDebitorId = default, Option<string?> type = default, Option<string?> typeCodeZka = default, Option<string?> typeCodeSwift = default, Option<string?> sepaPurposeCode = default, Option<string?> bankTransactionCode = default, Option<string?> bankTransactionCodeDescription = default, Option<string?> primanota = default, Option<Category?> category = default, Option<List<Label>?> labels = default, Option<List<long>?> children = default, Option<PaypalTransactionData?> paypalData = default, Option<CertisTransactionData?> certisData = default, Option<string?> endToEndReference = default, Option<decimal?> compensationAmount = default, Option<decimal?> originalAmount = default, Option<io.zaldatec.common.Model.Currency?> originalCurrency = default, Option<decimal?> feeAmount = default, Option<io.zaldatec.common.Model.Currency?> feeCurrency = default, Option<string?> differentDebitor = default, Option<string?> differentCreditor = default)
        {
            // The ten required values go straight into plain properties with no Option behind
            // them. A Transaction built in code therefore cannot mark them as absent, and
            // WriteProperties writes them every time, even when they still hold their type's
            // default, such as 0 or false.
            Id = id;
            AccountId = accountId;
            ValueDate = valueDate;
            BankBookingDate = bankBookingDate;
            ZaldatecBookingDate = zaldatecBookingDate;
            Amount = amount;
            IsPotentialDuplicate = isPotentialDuplicate;
            IsAdjustingEntry = isAdjustingEntry;
            IsNew = isNew;
            ImportDate = importDate;
            // Optional values are stored as the Option passed in. An omitted argument keeps the
            // default, unset Option, and an explicit one keeps whatever state it carries. Each
            // public property, such as ParentId, returns its Option through an implicit
            // conversion. On assignment it wraps the new value in a fresh Option, so setting a
            // property to null still marks it as set.
            ParentIdOption = parentId;
            CurrencyOption = currency;
            PurposeOption = purpose;
            CounterpartNameOption = counterpartName;
            CounterpartAccountNumberOption = counterpartAccountNumber;
            CounterpartIbanOption = counterpartIban;
            CounterpartBlzOption = counterpartBlz;
            CounterpartBicOption = counterpartBic;
            CounterpartBankNameOption = counterpartBankName;
            CounterpartMandateReferenceOption = counterpartMandateReference;
            CounterpartCustomerReferenceOption = counterpartCustomerReference;
            CounterpartCreditorIdOption = counterpartCreditorId;
            CounterpartDebitorIdOption = counterpartDebitorId;
            TypeOption = type;
            TypeCodeZkaOption = typeCodeZka;
            TypeCodeSwiftOption = typeCodeSwift;
            SepaPurposeCodeOption = sepaPurposeCode;
            BankTransactionCodeOption = bankTransactionCode;
            BankTransactionCodeDescriptionOption = bankTransactionCodeDescription;
            PrimanotaOption = primanota;
            CategoryOption = category;
            LabelsOption = labels;
            ChildrenOption = children;
            PaypalDataOption = paypalData;
            CertisDataOption = certisData;
            EndToEndReferenceOption = endToEndReference;
            CompensationAmountOption = compensationAmount;
            OriginalAmountOption = originalAmount;
            OriginalCurrencyOption = originalCurrency;
            FeeAmountOption = feeAmount;
            FeeCurrencyOption = feeCurrency;
            DifferentDebitorOption = differentDebitor;
            DifferentCreditorOption = differentCreditor;
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the AccountId
        /// </summary>
        [JsonPropertyName("accountId")]
        public long AccountId { get; set; }

        /// <summary>
        /// Gets or sets the ValueDate
        /// </summary>
        [JsonPropertyName("valueDate")]
        public DateOnly ValueDate { get; set; }

        /// <summary>
        /// Gets or sets the BankBookingDate
        /// </summary>
        [JsonPropertyName("bankBookingDate")]
        public DateOnly BankBookingDate { get; set; }

        /// <summary>
        /// Gets or sets the ZaldatecBookingDate
        /// </summary>
        [JsonPropertyName("zaldatecBookingDate")]
        public DateOnly ZaldatecBookingDate { get; set; }

        /// <summary>
        /// Gets or sets the Amount
        /// </summary>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets the IsPotentialDuplicate
        /// </summary>
        [JsonPropertyName("isPotentialDuplicate")]
        public bool IsPotentialDuplicate { get; set; }

        /// <summary>
        /// Gets or sets the IsAdjustingEntry
        /// </summary>
        [JsonPropertyName("isAdjustingEntry")]
        public bool IsAdjustingEntry { get; set; }

        /// <summary>
        /// Gets or sets the IsNew
        /// </summary>
        [JsonPropertyName("isNew")]
        public bool IsNew { get; set; }

        /// <summary>
        /// Gets or sets the ImportDate
        /// </summary>
        [JsonPropertyName("importDate")]
        public DateTime ImportDate { get; set; }

        /// <summary>
        /// Used to track the state of ParentId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> ParentIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the ParentId
        /// </summary>
        [JsonPropertyName("parentId")]
        public long? ParentId { get { return this.ParentIdOption; } set { this.ParentIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Used to track the state of Currency
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<io.zaldatec.common.Model.Currency?> CurrencyOption { get; private set; }

        /// <summary>
        /// Gets or sets the Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public io.zaldatec.common.Model.Currency? Currency { get { return this.CurrencyOption; } set { this.CurrencyOption = new Option<io.zaldatec.common.Model.Currency?>(value); } }

        /// <summary>
        /// Used to track the state of Purpose
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PurposeOption { get; private set; }

        /// <summary>
        /// Gets or sets the Purpose
        /// </summary>
        [JsonPropertyName("purpose")]
        public string? Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartName
        /// </summary>
        [JsonPropertyName("counterpartName")]
        public string? CounterpartName { get { return this.CounterpartNameOption; } set { this.CounterpartNameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartAccountNumber
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartAccountNumberOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartAccountNumber
        /// </summary>
        [JsonPropertyName("counterpartAccountNumber")]
        public string? CounterpartAccountNumber { get { return this.CounterpartAccountNumberOption; } set { this.CounterpartAccountNumberOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartIban
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartIbanOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartIban
        /// </summary>
        [JsonPropertyName("counterpartIban")]
        public string? CounterpartIban { get { return this.CounterpartIbanOption; } set { this.CounterpartIbanOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBlz
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartBlzOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartBlz
        /// </summary>
        [JsonPropertyName("counterpartBlz")]
        public string? CounterpartBlz { get { return this.CounterpartBlzOption; } set { this.CounterpartBlzOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBic
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartBicOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartBic
        /// </summary>
        [JsonPropertyName("counterpartBic")]
        public string? CounterpartBic { get { return this.CounterpartBicOption; } set { this.CounterpartBicOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartBankName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartBankNameOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartBankName
        /// </summary>
        [JsonPropertyName("counterpartBankName")]
        public string? CounterpartBankName { get { return this.CounterpartBankNameOption; } set { this.CounterpartBankNameOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartMandateReference
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartMandateReferenceOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartMandateReference
        /// </summary>
        [JsonPropertyName("counterpartMandateReference")]
        public string? CounterpartMandateReference { get { return this.CounterpartMandateReferenceOption; } set { this.CounterpartMandateReferenceOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartCustomerReference
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartCustomerReferenceOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartCustomerReference
        /// </summary>
        [JsonPropertyName("counterpartCustomerReference")]
        public string? CounterpartCustomerReference { get { return this.CounterpartCustomerReferenceOption; } set { this.CounterpartCustomerReferenceOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartCreditorId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartCreditorIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartCreditorId
        /// </summary>
        [JsonPropertyName("counterpartCreditorId")]
        public string? CounterpartCreditorId { get { return this.CounterpartCreditorIdOption; } set { this.CounterpartCreditorIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CounterpartDebitorId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartDebitorIdOption { get; private set; }

        /// <summary>
        /// Gets or sets the CounterpartDebitorId
        /// </summary>
        [JsonPropertyName("counterpartDebitorId")]
        public string? CounterpartDebitorId { get { return this.CounterpartDebitorIdOption; } set { this.CounterpartDebitorIdOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Type
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TypeOption { get; private set; }

        /// <summary>
        /// Gets or sets the Type
        /// </summary>
        [JsonPropertyName("type")]
        public string? Type { get { return this.TypeOption; } set { this.TypeOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of TypeCodeZka
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TypeCodeZkaOption { get; private set; }

        /// <summary>
        /// Gets or sets the TypeCodeZka
        /// </summary>
        [JsonPropertyName("typeCodeZka")]
        public string? TypeCodeZka { get { return this.TypeCodeZkaOption; } set { this.TypeCodeZkaOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of TypeCodeSwift
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TypeCodeSwiftOption { get; private set; }

        /// <summary>
        /// Gets or sets the TypeCodeSwift
        /// </summary>
        [JsonPropertyName("typeCodeSwift")]
        public string? TypeCodeSwift { get { return this.TypeCodeSwiftOption; } set { this.TypeCodeSwiftOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of SepaPurposeCode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SepaPurposeCodeOption { get; private set; }

        /// <summary>
        /// Gets or sets the SepaPurposeCode
        /// </summary>
        [JsonPropertyName("sepaPurposeCode")]
        public string? SepaPurposeCode { get { return this.SepaPurposeCodeOption; } set { this.SepaPurposeCodeOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of BankTransactionCode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BankTransactionCodeOption { get; private set; }

        /// <summary>
        /// Gets or sets the BankTransactionCode
        /// </summary>
        [JsonPropertyName("bankTransactionCode")]
        public string? BankTransactionCode { get { return this.BankTransactionCodeOption; } set { this.BankTransactionCodeOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of BankTransactionCodeDescription
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BankTransactionCodeDescriptionOption { get; private set; }

        /// <summary>
        /// Gets or sets the BankTransactionCodeDescription
        /// </summary>
        [JsonPropertyName("bankTransactionCodeDescription")]
        public string? BankTransactionCodeDescription { get { return this.BankTransactionCodeDescriptionOption; } set { this.BankTransactionCodeDescriptionOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Primanota
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PrimanotaOption { get; private set; }

        /// <summary>
        /// Gets or sets the Primanota
        /// </summary>
        [JsonPropertyName("primanota")]
        public string? Primanota { get { return this.PrimanotaOption; } set { this.PrimanotaOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of Category
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Category?> CategoryOption { get; private set; }

        /// <summary>
        /// Gets or sets the Category
        /// </summary>
        [JsonPropertyName("category")]
        public Category? Category { get { return this.CategoryOption; } set { this.CategoryOption = new Option<Category?>(value); } }

        /// <summary>
        /// Used to track the state of Labels
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<Label>?> LabelsOption { get; private set; }

        /// <summary>
        /// Gets or sets the Labels
        /// </summary>
        [JsonPropertyName("labels")]
        public List<Label>? Labels { get { return this.LabelsOption; } set { this.LabelsOption = new Option<List<Label>?>(value); } }

        /// <summary>
        /// Used to track the state of Children
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<List<long>?> ChildrenOption { get; private set; }

        /// <summary>
        /// Gets or sets the Children
        /// </summary>
        [JsonPropertyName("children")]
        public List<long>? Children { get { return this.ChildrenOption; } set { this.ChildrenOption = new Option<List<long>?>(value); } }

        /// <summary>
        /// Used to track the state of PaypalData
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PaypalTransactionData?> PaypalDataOption { get; private set; }

        /// <summary>
        /// Gets or sets the PaypalData
        /// </summary>
        [JsonPropertyName("paypalData")]
        public PaypalTransactionData? PaypalData { get { return this.PaypalDataOption; } set { this.PaypalDataOption = new Option<PaypalTransactionData?>(value); } }

        /// <summary>
        /// Used to track the state of CertisData
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CertisTransactionData?> CertisDataOption { get; private set; }

        /// <summary>
        /// Gets or sets the CertisData
        /// </summary>
        [JsonPropertyName("certisData")]
        public CertisTransactionData? CertisData { get { return this.CertisDataOption; } set { this.CertisDataOption = new Option<CertisTransactionData?>(value); } }

        /// <summary>
        /// Used to track the state of EndToEndReference
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> EndToEndReferenceOption { get; private set; }

        /// <summary>
        /// Gets or sets the EndToEndReference
        /// </summary>
        [JsonPropertyName("endToEndReference")]
        public string? EndToEndReference { get { return this.EndToEndReferenceOption; } set { this.EndToEndReferenceOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of CompensationAmount
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> CompensationAmountOption { get; private set; }

        /// <summary>
        /// Gets or sets the CompensationAmount
        /// </summary>
        [JsonPropertyName("compensationAmount")]
        public decimal? CompensationAmount { get { return this.CompensationAmountOption; } set { this.CompensationAmountOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Used to track the state of OriginalAmount
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> OriginalAmountOption { get; private set; }

        /// <summary>
        /// Gets or sets the OriginalAmount
        /// </summary>
        [JsonPropertyName("originalAmount")]
        public decimal? OriginalAmount { get { return this.OriginalAmountOption; } set { this.OriginalAmountOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Used to track the state of OriginalCurrency
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<io.zaldatec.common.Model.Currency?> OriginalCurrencyOption { get; private set; }

        /// <summary>
        /// Gets or sets the OriginalCurrency
        /// </summary>
        [JsonPropertyName("originalCurrency")]
        public io.zaldatec.common.Model.Currency? OriginalCurrency { get { return this.OriginalCurrencyOption; } set { this.OriginalCurrencyOption = new Option<io.zaldatec.common.Model.Currency?>(value); } }

        /// <summary>
        /// Used to track the state of FeeAmount
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> FeeAmountOption { get; private set; }

        /// <summary>
        /// Gets or sets the FeeAmount
        /// </summary>
        [JsonPropertyName("feeAmount")]
        public decimal? FeeAmount { get { return this.FeeAmountOption; } set { this.FeeAmountOption = new Option<decimal?>(value); } }

        /// <summary>
        /// Used to track the state of FeeCurrency
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<io.zaldatec.common.Model.Currency?> FeeCurrencyOption { get; private set; }

        /// <summary>
        /// Gets or sets the FeeCurrency
        /// </summary>
        [JsonPropertyName("feeCurrency")]
        public io.zaldatec.common.Model.Currency? FeeCurrency { get { return this.FeeCurrencyOption; } set { this.FeeCurrencyOption = new Option<io.zaldatec.common.Model.Currency?>(value); } }

        /// <summary>
        /// Used to track the state of DifferentDebitor
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DifferentDebitorOption { get; private set; }

        /// <summary>
        /// Gets or sets the DifferentDebitor
        /// </summary>
        [JsonPropertyName("differentDebitor")]
        public string? DifferentDebitor { get { return this.DifferentDebitorOption; } set { this.DifferentDebitorOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of DifferentCreditor
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DifferentCreditorOption { get; private set; }

        /// <summary>
        /// Gets or sets the DifferentCreditor
        /// </summary>
        [JsonPropertyName("differentCreditor")]
        public string? DifferentCreditor { get { return this.DifferentCreditorOption; } set { this.DifferentCreditorOption = new Option<string?>(value); } }
    }

    /// <summary>
    /// A Json converter for type <see cref="Transaction" />
    /// </summary>
    public class TransactionJsonConverter : JsonConverter<Transaction>
    {
        /// <summary>
        /// Deserializes json to <see cref="Transaction" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override Transaction Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is kept so the loop can tell this object's own
            // closing token and direct properties apart from tokens inside nested values. For a
            // top-level object this is 0, and its property names sit at depth 1.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // The converter is entered on the value's first token. Anything other than the start
            // of an object or array is rejected with JsonException before any field is read. That
            // includes a bare string, a number or a JSON null.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            // An array start is accepted too, but its elements sit one level deeper than direct
            // properties, so nothing inside is matched. Trace: for [{"id":1}] the array starts at
            // depth 0, the inner object at 1 and "id" at 2. That fails the depth test below, the
            // loop stops at the closing bracket, and the required check for id throws
            // ArgumentException.
            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each local starts as a default Option, which the checks after the loop treat as a
            // property that did not appear. The required value types are held in nullable Options
            // here, unlike the constructor's plain parameters, so their absence can be detected
            // before they are unwrapped.
            Option<long?> id = default;
            Option<long?> accountId = default;
            Option<DateOnly?> valueDate = default;
            Option<DateOnly?> bankBookingDate = default;
            Option<DateOnly?> zaldatecBookingDate = default;
            Option<decimal?> amount = default;
            Option<bool?> isPotentialDuplicate = default;
            Option<bool?> isAdjustingEntry = default;
            Option<bool?> isNew = default;
            Option<DateTime?> importDate = default;
            // Optional fields use the same Option types the constructor takes, so they are passed
            // through unchanged. A property that never appeared stays unset on the Transaction
            // that is built.
            Option<long?> parentId = default;
            Option<io.zaldatec.common.Model.Currency?> currency = default;
            Option<string?> purpose = default;
            Option<string?> counterpartName = default;
            Option<string?> counterpartAccountNumber = default;
            Option<string?> counterpartIban = default;
            Option<string?> counterpartBlz = default;
            Option<string?> counterpartBic = default;
            Option<string?> counterpartBankName = default;
            Option<string?> counterpartMandateReference = default;
            Option<string?> counterpartCustomerReference = default;
            Option<string?> counterpartCreditorId = default;
            Option<string?> counterpartDebitorId = default;
            Option<string?> type = default;
            Option<string?> typeCodeZka = default;
            Option<string?> typeCodeSwift = default;
            Option<string?> sepaPurposeCode = default;
            Option<string?> bankTransactionCode = default;
            Option<string?> bankTransactionCodeDescription = default;
            Option<string?> primanota = default;
            Option<Category?> category = default;
            Option<List<Label>?> labels = default;
            Option<List<long>?> children = default;
            Option<PaypalTransactionData?> paypalData = default;
            Option<CertisTransactionData?> certisData = default;
            Option<string?> endToEndReference = default;
            Option<decimal?> compensationAmount = default;
            Option<decimal?> originalAmount = default;
            Option<io.zaldatec.common.Model.Currency?> originalCurrency = default;
            Option<decimal?> feeAmount = default;
            Option<io.zaldatec.common.Model.Currency?> feeCurrency = default;
            Option<string?> differentDebitor = default;
            Option<string?> differentCreditor = default;

            // Each Read advances one token. If Read returns false before the matching end token,
            // the loop just exits, and the required-field checks below decide whether a
            // Transaction is built.
            while (utf8JsonReader.Read())
            {
                // An unknown property whose value is an object is walked token by token by this
                // loop. Its EndObject sits at a greater depth than currentDepth, so it does not
                // end the loop early; only the brace that closes this transaction does.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // This mirrors the object branch for an input that began as an array. No property
                // can sit at the matched depth directly inside an array, so this only ends the
                // scan.
                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names exactly one level below the start are handled. A name such
                // as "id" inside a nested category or paypalData value therefore cannot overwrite
                // this transaction's own fields.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    // GetString returns the unescaped name, so the switch below compares decoded
                    // text, and, as with any string switch, the match is case-sensitive: "ID"
                    // falls to the default case.
                    string? propertyName = utf8JsonReader.GetString();
                    // This moves onto the property's value token, which each case reads. A
                    // primitive getter consumes only that token. A JsonSerializer.Deserialize call
                    // leaves the reader on the last token of the nested value. Either way, the
                    // next loop iteration continues after the value.
                    utf8JsonReader.Read();

                    // Each case simply reassigns its local, so if a name appears twice, the later
                    // value wins.
                    switch (propertyName)
                    {
                        case "id":
                            // A JSON null for a required field leaves its Option unset, so it
                            // fails the presence check after the loop with ArgumentException, not
                            // ArgumentNullException. GetInt64 throws if the token is not a number
                            // that fits in a long, for example the string "5" or the number 1.5.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                id = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "accountId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                accountId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "valueDate":
                            // Dates are handed to JsonSerializer with the caller's options, so the
                            // text format accepted is whatever those options use for DateOnly.
                            // WriteProperties serializes with the same options, so one options
                            // instance round-trips consistently.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                valueDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "bankBookingDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankBookingDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "zaldatecBookingDate":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                zaldatecBookingDate = new Option<DateOnly?>(JsonSerializer.Deserialize<DateOnly>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "amount":
                            // GetDecimal reads the number straight into a decimal, so a value such
                            // as 12.50 keeps its decimal digits instead of passing through a
                            // binary floating-point value.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                amount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "isPotentialDuplicate":
                            // GetBoolean accepts only the true and false tokens; a quoted "true"
                            // makes it throw.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isPotentialDuplicate = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isAdjustingEntry":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isAdjustingEntry = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "isNew":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                isNew = new Option<bool?>(utf8JsonReader.GetBoolean());
                            break;
                        case "importDate":
                            // importDate is a full DateTime, not a DateOnly like the other dates.
                            // It is also read through the options' handling, so a date-only string
                            // is accepted only if those options allow it.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                importDate = new Option<DateTime?>(JsonSerializer.Deserialize<DateTime>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "parentId":
                            // parentId is optional. Whether the value is null or the property is
                            // absent, ParentIdOption ends up not set.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                parentId = new Option<long?>(utf8JsonReader.GetInt64());
                            break;
                        case "currency":
                            // This case has no null-token test. GetString returns null for a JSON
                            // null, so the pattern match fails and the Option stays unset. A
                            // non-null string is mapped by
                            // CurrencyValueConverter.FromStringOrDefault, and that converter
                            // decides how codes it does not know are handled. A number token makes
                            // GetString throw InvalidOperationException.
                            if (utf8JsonReader.GetString() is string currencyRawValue)
                                currency = new Option<io.zaldatec.common.Model.Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(currencyRawValue));
                            break;
                        case "purpose":
                            // For optional strings, a JSON null leaves the Option unset rather
                            // than set to null. After reading, an absent field and a null field
                            // therefore look the same, and Write omits both.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                purpose = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartName":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartName = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartAccountNumber":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartAccountNumber = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartIban":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartIban = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartBlz":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartBlz = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartBic":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartBic = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartBankName":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartBankName = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartMandateReference":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartMandateReference = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartCustomerReference":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartCustomerReference = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartCreditorId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartCreditorId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "counterpartDebitorId":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                counterpartDebitorId = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "type":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                type = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "typeCodeZka":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                typeCodeZka = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "typeCodeSwift":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                typeCodeSwift = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "sepaPurposeCode":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                sepaPurposeCode = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "bankTransactionCode":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankTransactionCode = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "bankTransactionCodeDescription":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                bankTransactionCodeDescription = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "primanota":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                primanota = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "category":
                            // Category is deserialized with the same options, so the converter
                            // registered for Category reads the nested object. The reader ends on
                            // that object's closing brace, which the depth test never mistakes for
                            // this object's end.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                category = new Option<Category?>(JsonSerializer.Deserialize<Category>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "labels":
                            // labels is read as a whole array. An empty array gives a set Option
                            // holding an empty list, which Write emits again as [].
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                labels = new Option<List<Label>?>(JsonSerializer.Deserialize<List<Label>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "children":
                            // Every element of children must be an integer that fits in a long, or
                            // deserialization throws.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                children = new Option<List<long>?>(JsonSerializer.Deserialize<List<long>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "paypalData":
                            // paypalData and certisData are nested objects handed to their own
                            // converters. This loop does not look at their contents.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                paypalData = new Option<PaypalTransactionData?>(JsonSerializer.Deserialize<PaypalTransactionData>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "certisData":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                certisData = new Option<CertisTransactionData?>(JsonSerializer.Deserialize<CertisTransactionData>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "endToEndReference":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                endToEndReference = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "compensationAmount":
                            // compensationAmount, originalAmount and feeAmount are read with
                            // GetDecimal, like amount. They are optional, so a null or a missing
                            // property leaves them unset instead of throwing.
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                compensationAmount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "originalAmount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                originalAmount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "originalCurrency":
                            // originalCurrency and feeCurrency follow the currency case. A null
                            // fails the pattern match and stays unset, and a string goes through
                            // FromStringOrDefault.
                            if (utf8JsonReader.GetString() is string originalCurrencyRawValue)
                                originalCurrency = new Option<io.zaldatec.common.Model.Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(originalCurrencyRawValue));
                            break;
                        case "feeAmount":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                feeAmount = new Option<decimal?>(utf8JsonReader.GetDecimal());
                            break;
                        case "feeCurrency":
                            if (utf8JsonReader.GetString() is string feeCurrencyRawValue)
                                feeCurrency = new Option<io.zaldatec.common.Model.Currency?>(io.zaldatec.common.Model.CurrencyValueConverter.FromStringOrDefault(feeCurrencyRawValue));
                            break;
                        case "differentDebitor":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                differentDebitor = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        case "differentCreditor":
                            if (utf8JsonReader.TokenType != JsonTokenType.Null)
                                differentCreditor = new Option<string?>(utf8JsonReader.GetString());
                            break;
                        // Unknown names are ignored. Their value tokens are passed over by the
                        // loop's following reads, including every token of a nested object or
                        // array value.
                        default:
                            break;
                    }
                }
            }

            // All ten presence checks run before any null check, in declaration order, so the
            // first missing field decides the exception. Trace: JSON with neither id nor amount
            // throws ArgumentException naming id. The name passed is the local's name, which is
            // spelled the same as the JSON property.
            if (!id.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(id));

            if (!accountId.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(accountId));

            if (!valueDate.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(valueDate));

            if (!bankBookingDate.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(bankBookingDate));

            if (!zaldatecBookingDate.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(zaldatecBookingDate));

            if (!amount.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(amount));

            if (!isPotentialDuplicate.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(isPotentialDuplicate));

            if (!isAdjustingEntry.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(isAdjustingEntry));

            if (!isNew.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(isNew));

            // importDate is the last required field checked. Once this passes, every required
            // property appeared with a non-null token.
            if (!importDate.IsSet)
                throw new ArgumentException("Property is required for class Transaction.", nameof(importDate));

            if (id.Value == null)
                throw new ArgumentNullException(nameof(id), "Property is not nullable for class Transaction.");

            if (accountId.Value == null)
                throw new ArgumentNullException(nameof(accountId), "Property is not nullable for class Transaction.");

            if (valueDate.Value == null)
                throw new ArgumentNullException(nameof(valueDate), "Property is not nullable for class Transaction.");

            if (bankBookingDate.Value == null)
                throw new ArgumentNullException(nameof(bankBookingDate), "Property is not nullable for class Transaction.");

            if (zaldatecBookingDate.Value == null)
                throw new ArgumentNullException(nameof(zaldatecBookingDate), "Property is not nullable for class Transaction.");

            if (amount.Value == null)
                throw new ArgumentNullException(nameof(amount), "Property is not nullable for class Transaction.");

            if (isPotentialDuplicate.Value == null)
                throw new ArgumentNullException(nameof(isPotentialDuplicate), "Property is not nullable for class Transaction.");

            if (isAdjustingEntry.Value == null)
                throw new ArgumentNullException(nameof(isAdjustingEntry), "Property is not nullable for class Transaction.");

            if (isNew.Value == null)
                throw new ArgumentNullException(nameof(isNew), "Property is not nullable for class Transaction.");

            if (importDate.Value == null)
                throw new ArgumentNullException(nameof(importDate), "Property is not nullable for class Transaction.");

            // The double Value unwraps first the Option and then the Nullable inside it. The
            // checks above ensure both hold a value by this point. The optional Options are passed
            // as read, so fields that were unset in the JSON stay unset on the new Transaction.
            return new Transaction(id.Value!.Value!, accountId.Value!.Value!, valueDate.Value!.Value!, bankBookingDate.Value!.Value!, zaldatecBookingDate.Value!.Value!, amount.Value!.Value!, isPotentialDuplicate.Value!.Value!, isAdjustingEntry.Value!.Value!, isNew.Value!.Value!, importDate.Value!.Value!, parentId, currency, purpose, counterpartName, counterpartAccountNumber, counterpartIban, counterpartBlz, counterpartBic, counterpartBankName, counterpartMandateReference, counterpartCustomerReference, counterpartCreditorId, counterpartDebitorId, type, typeCodeZka, typeCodeSwift, sepaPurposeCode, bankTransactionCode, bankTransactionCodeDescription, primanota, category, labels, children, paypalData, certisData, endToEndReference, compensationAmount, originalAmount, originalCurrency, feeAmount, feeCurrency, differentDebitor, differentCreditor);
        }

        /// <summary>
        /// Serializes a <see cref="Transaction" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="transaction"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, Transaction transaction, JsonSerializerOptions jsonSerializerOptions)
        {
            // Write adds the braces itself and delegates the fields. WriteProperties can therefore
            // also be called on its own to add these fields to an object the caller has already
            // opened.
            writer.WriteStartObject();

            WriteProperties(writer, transaction, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="Transaction" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="transaction"></param>
        /// <param name="jsonSerializerOptions"></param>
        public void WriteProperties(Utf8JsonWriter writer, Transaction transaction, JsonSerializerOptions jsonSerializerOptions)
        {
            // The required fields are written first and unconditionally, in the constructor's
            // parameter order. Read accepts them in any order, so this order is only a layout
            // choice.
            writer.WriteNumber("id", transaction.Id);

            writer.WriteNumber("accountId", transaction.AccountId);

            // Dates take WritePropertyName followed by a separate Serialize call because the value
            // text comes from the converter in the caller's options rather than from a
            // Utf8JsonWriter primitive.
            writer.WritePropertyName("valueDate");
            JsonSerializer.Serialize(writer, transaction.ValueDate, jsonSerializerOptions);

            writer.WritePropertyName("bankBookingDate");
            JsonSerializer.Serialize(writer, transaction.BankBookingDate, jsonSerializerOptions);

            writer.WritePropertyName("zaldatecBookingDate");
            JsonSerializer.Serialize(writer, transaction.ZaldatecBookingDate, jsonSerializerOptions);

            // The amount is written as a JSON number directly from the decimal, which GetDecimal
            // reads back on the other side.
            writer.WriteNumber("amount", transaction.Amount);

            writer.WriteBoolean("isPotentialDuplicate", transaction.IsPotentialDuplicate);

            writer.WriteBoolean("isAdjustingEntry", transaction.IsAdjustingEntry);

            writer.WriteBoolean("isNew", transaction.IsNew);

            writer.WritePropertyName("importDate");
            // importDate is serialized as a DateTime through the same options Read uses.
            JsonSerializer.Serialize(writer, transaction.ImportDate, jsonSerializerOptions);

            // Each optional field is written only when its Option is set and its value is
            // non-null. Unset and explicitly null fields both disappear from the output, and no
            // field is ever written as JSON null. Trace: after transaction.ParentId = null, the
            // Option is set but holds null, so parentId is left out.
            if (transaction.ParentIdOption.IsSet && transaction.ParentIdOption.Value != null)
                writer.WriteNumber("parentId", transaction.ParentIdOption.Value!.Value);

            // Currency values are turned into their JSON string by
            // CurrencyValueConverter.ToJsonValue, the counterpart of the FromStringOrDefault call
            // in Read.
            if (transaction.CurrencyOption.IsSet && transaction.CurrencyOption.Value != null)
                writer.WriteString("currency", io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(transaction.CurrencyOption.Value!.Value));

            // String fields are written from the public property, which yields the Option's value.
            // The non-null test just above means WriteString never receives null here.
            if (transaction.PurposeOption.IsSet && transaction.PurposeOption.Value != null)
                writer.WriteString("purpose", transaction.Purpose);

            if (transaction.CounterpartNameOption.IsSet && transaction.CounterpartNameOption.Value != null)
                writer.WriteString("counterpartName", transaction.CounterpartName);

            if (transaction.CounterpartAccountNumberOption.IsSet && transaction.CounterpartAccountNumberOption.Value != null)
                writer.WriteString("counterpartAccountNumber", transaction.CounterpartAccountNumber);

            if (transaction.CounterpartIbanOption.IsSet && transaction.CounterpartIbanOption.Value != null)
                writer.WriteString("counterpartIban", transaction.CounterpartIban);

            if (transaction.CounterpartBlzOption.IsSet && transaction.CounterpartBlzOption.Value != null)
                writer.WriteString("counterpartBlz", transaction.CounterpartBlz);

            if (transaction.CounterpartBicOption.IsSet && transaction.CounterpartBicOption.Value != null)
                writer.WriteString("counterpartBic", transaction.CounterpartBic);

            if (transaction.CounterpartBankNameOption.IsSet && transaction.CounterpartBankNameOption.Value != null)
                writer.WriteString("counterpartBankName", transaction.CounterpartBankName);

            if (transaction.CounterpartMandateReferenceOption.IsSet && transaction.CounterpartMandateReferenceOption.Value != null)
                writer.WriteString("counterpartMandateReference", transaction.CounterpartMandateReference);

            if (transaction.CounterpartCustomerReferenceOption.IsSet && transaction.CounterpartCustomerReferenceOption.Value != null)
                writer.WriteString("counterpartCustomerReference", transaction.CounterpartCustomerReference);

            if (transaction.CounterpartCreditorIdOption.IsSet && transaction.CounterpartCreditorIdOption.Value != null)
                writer.WriteString("counterpartCreditorId", transaction.CounterpartCreditorId);

            if (transaction.CounterpartDebitorIdOption.IsSet && transaction.CounterpartDebitorIdOption.Value != null)
                writer.WriteString("counterpartDebitorId", transaction.CounterpartDebitorId);

            if (transaction.TypeOption.IsSet && transaction.TypeOption.Value != null)
                writer.WriteString("type", transaction.Type);

            if (transaction.TypeCodeZkaOption.IsSet && transaction.TypeCodeZkaOption.Value != null)
                writer.WriteString("typeCodeZka", transaction.TypeCodeZka);

            if (transaction.TypeCodeSwiftOption.IsSet && transaction.TypeCodeSwiftOption.Value != null)
                writer.WriteString("typeCodeSwift", transaction.TypeCodeSwift);

            if (transaction.SepaPurposeCodeOption.IsSet && transaction.SepaPurposeCodeOption.Value != null)
                writer.WriteString("sepaPurposeCode", transaction.SepaPurposeCode);

            if (transaction.BankTransactionCodeOption.IsSet && transaction.BankTransactionCodeOption.Value != null)
                writer.WriteString("bankTransactionCode", transaction.BankTransactionCode);

            if (transaction.BankTransactionCodeDescriptionOption.IsSet && transaction.BankTransactionCodeDescriptionOption.Value != null)
                writer.WriteString("bankTransactionCodeDescription", transaction.BankTransactionCodeDescription);

            if (transaction.PrimanotaOption.IsSet && transaction.PrimanotaOption.Value != null)
                writer.WriteString("primanota", transaction.Primanota);

            // Nested values use WritePropertyName plus Serialize with the caller's options, so
            // Category's own converter produces the object, and the same holds for the lists and
            // the other nested types below.
            if (transaction.CategoryOption.IsSet && transaction.CategoryOption.Value != null)
            {
                writer.WritePropertyName("category");
                JsonSerializer.Serialize(writer, transaction.Category, jsonSerializerOptions);
            }

            if (transaction.LabelsOption.IsSet && transaction.LabelsOption.Value != null)
            {
                writer.WritePropertyName("labels");
                JsonSerializer.Serialize(writer, transaction.Labels, jsonSerializerOptions);
            }

            // children is written as a JSON array of numbers. An empty list still produces [],
            // because only null is filtered out.
            if (transaction.ChildrenOption.IsSet && transaction.ChildrenOption.Value != null)
            {
                writer.WritePropertyName("children");
                JsonSerializer.Serialize(writer, transaction.Children, jsonSerializerOptions);
            }

            if (transaction.PaypalDataOption.IsSet && transaction.PaypalDataOption.Value != null)
            {
                writer.WritePropertyName("paypalData");
                JsonSerializer.Serialize(writer, transaction.PaypalData, jsonSerializerOptions);
            }

            if (transaction.CertisDataOption.IsSet && transaction.CertisDataOption.Value != null)
            {
                writer.WritePropertyName("certisData");
                JsonSerializer.Serialize(writer, transaction.CertisData, jsonSerializerOptions);
            }

            if (transaction.EndToEndReferenceOption.IsSet && transaction.EndToEndReferenceOption.Value != null)
                writer.WriteString("endToEndReference", transaction.EndToEndReference);

            // Optional decimals unwrap the Option and then the Nullable. The IsSet and non-null
            // test in the same condition makes both steps valid.
            if (transaction.CompensationAmountOption.IsSet && transaction.CompensationAmountOption.Value != null)
                writer.WriteNumber("compensationAmount", transaction.CompensationAmountOption.Value!.Value);

            if (transaction.OriginalAmountOption.IsSet && transaction.OriginalAmountOption.Value != null)
                writer.WriteNumber("originalAmount", transaction.OriginalAmountOption.Value!.Value);

            if (transaction.OriginalCurrencyOption.IsSet && transaction.OriginalCurrencyOption.Value != null)
                writer.WriteString("originalCurrency", io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(transaction.OriginalCurrencyOption.Value!.Value));

            if (transaction.FeeAmountOption.IsSet && transaction.FeeAmountOption.Value != null)
                writer.WriteNumber("feeAmount", transaction.FeeAmountOption.Value!.Value);

            if (transaction.FeeCurrencyOption.IsSet && transaction.FeeCurrencyOption.Value != null)
                writer.WriteString("feeCurrency", io.zaldatec.common.Model.CurrencyValueConverter.ToJsonValue(transaction.FeeCurrencyOption.Value!.Value));

            if (transaction.DifferentDebitorOption.IsSet && transaction.DifferentDebitorOption.Value != null)
                writer.WriteString("differentDebitor", transaction.DifferentDebitor);

            // This is the last field written. The closing brace is added by Write, not here.
            if (transaction.DifferentCreditorOption.IsSet && transaction.DifferentCreditorOption.Value != null)
                writer.WriteString("differentCreditor", transaction.DifferentCreditor);
        }
    }
}
