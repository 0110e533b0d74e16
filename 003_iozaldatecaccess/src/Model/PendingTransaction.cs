using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.Net.Http;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;


namespace io.zaldatec.access.Model
{ 
    /// <summary>
    /// Pending Transaction
    /// </summary>
    public class PendingTransaction : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PendingTransaction" /> class.
        /// </summary>
        /// <param name="id">The ID of this pending transaction (required).</param>
        /// <param name="accountId">The ID of the account to which this pending transaction belongs (required).</param>
        /// <param name="importDate">This is the date that this pending transaction has been downloaded from the bank for the first time  (required).</param>
        /// <param name="bankBookingDate">The booking date of this pending transaction at the bank.</param>
        /// <param name="valueDate">The value date of the pending transaction  (required).</param>
        /// <param name="amount">The amount of the pending transaction  (required).</param>
        /// <param name="currency">The currency of the transaction<br/>Please make sure that you are always providing at least a booking date or a value date.</param>
        /// <param name="purpose">The purpose of the pending transaction.</param>
        /// <param name="counterpartyName">The name of the counterparty of the pending transaction.</param>
        /// <param name="counterpartyIban">The IBAN of the counterparty of the pending transaction.</param>
        /// <param name="counterpartyAccountNumber">The account number of the counterparty of the pending transaction.</param>
        /// <param name="counterpartyBlz">The BLZ of the counterparty of the pending transaction.</param>
        /// <param name="counterpartyBic">The BIC of the counterparty of the pending transaction.</param>
        /// <param name="counterpartyBankName">The name of the bank of the counterparty of the pending transaction.</param>
        /// <param name="counterpartyMandateReference">The SEPA mandate reference of the pending transaction.</param>
        /// <param name="counterpartyCustomerReference">The SEPA customer reference of the pending transaction.</param>
        /// <param name="counterpartyCreditorId">The SEPA creditor identification of the pending transaction.</param>
        /// <param name="counterpartyDebtorId">The SEPA debitor identification of the pending transaction.</param>
        /// <param name="endToEndId">The SEPA end-to-end identifier.</param>
        /// <param name="type">This is the human readable type of the pending transaction.</param>
        /// <param name="typeCodeZka">The numeric type code of this pending transaction.</param>
        /// <param name="typeCodeSwift">This is the type code published by SWIFT. It is usually contained in the MT94x SWIFT messages.</param>
        /// <param name="sepaPurposeCode">The SEPA purpose code (PURP).</param>
        /// <param name="bankTransactionCode">The bank transaction code of this pending transaction.</param>
        /// <param name="bankTransactionCodeDescription">The description of the bank transaction code.</param>
        /// <param name="primanota">This is the \&quot;Vorgangsnummer\&quot;, which might be part of this pending transaction&#39;s booking text.</param>
        /// <param name="compensationAmount">Some bank statement formats (e.g. CAMT) specifically differentiate between so-called compensation amounts and regular amounts. This is not done by some other formats (e.g. MT940). It is therefore possible, that this value is not set for some pending transactions.</param>
        /// <param name="originalAmount">This pending transaction&#39;s original amount in a foreign currency.</param>
        /// <param name="originalCurrency">The currency of the original amount.</param>
        /// <param name="feeAmount">TThe amount of fees charged for this pending transaction.</param>
        /// <param name="feeCurrency">The currency of the fee amount.</param>
        /// <param name="differentDebtor">If this attribute is set to \&quot;true\&quot;, then the debtor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the sender of funds as the account owner. The debtor name (if available) will then be among the remittance information parts.</param>
        /// <param name="differentCreditor">If this attribute is set to \&quot;true\&quot;, then the creditor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the payment receiver as the account owner. The creditor name (if available) will then be among the remittance information parts.</param>
        /// <param name="paypalData"></param>
        /// <param name="certisData"></param>
        [JsonConstructor]
        public PendingTransaction(long id, long accountId, DateTime importDate, DateOnly valueDate, decimal amount, Option<DateOnly?> bankBookingDate = default, Option<Currency?> currency = default, Option<string?> purpose = default, Option<string?> counterpartyName = default, Option<string?> counterpartyIban = default, Option<string?> counterpartyAccountNumber = default, Option<string?> counterpartyBlz = default, Option<string?> counterpartyBic = default, Option<string?> counterpartyBankName = default, Option<string?> counterpartyMandateReference = default, Option<string?> counterpartyCustomerReference = default, Option<string?> counterpartyCreditorId = default, Option<string?> counterpartyDebtorId = default, Option<string?> endToEndId = default, Option<string?> type = default, Option<string?> typeCodeZka = default, Option<string?> typeCodeSwift = default, Option<string?> sepaPurposeCode = default, Option<string?> bankTransactionCode = default, Option<string?> bankTransactionCodeDescription = default, Option<string?> primanota = default, Option<decimal?> compensationAmount = default, Option<decimal?> originalAmount = default, Option<Currency?> originalCurrency = default, Option<decimal?> feeAmount = default, Option<Currency?> feeCurrency = default, Option<string?> differentDebtor = default, Option<string?> differentCreditor = default, Option<PaypalTransactionData?> paypalData = default, Option<CertisTransactionData?> certisData = default)
        {
            // The five required values are stored directly on plain properties. They have no
            // Option wrapper, so they are always written to JSON, even when they hold 0 or a
            // default date.
            Id = id;
            AccountId = accountId;
            ImportDate = importDate;
            ValueDate = valueDate;
            Amount = amount;
            // Each optional argument keeps its Option exactly as passed. A defaulted argument
            // stays "not set", which is different from one explicitly set to null. That difference
            // is kept all the way to the Option properties.
            BankBookingDateOption = bankBookingDate;
            CurrencyOption = currency;
            PurposeOption = purpose;
            CounterpartyNameOption = counterpartyName;
            CounterpartyIbanOption = counterpartyIban;
            CounterpartyAccountNumberOption = counterpartyAccountNumber;
            CounterpartyBlzOption = counterpartyBlz;
            CounterpartyBicOption = counterpartyBic;
            CounterpartyBankNameOption = counterpartyBankName;
            CounterpartyMandateReferenceOption = counterpartyMandateReference;
            CounterpartyCustomerReferenceOption = counterpartyCustomerReference;
            CounterpartyCreditorIdOption = counterpartyCreditorId;
            CounterpartyDebtorIdOption = counterpartyDebtorId;
            EndToEndIdOption = endToEndId;
            TypeOption = type;
            TypeCodeZkaOption = typeCodeZka;
            TypeCodeSwiftOption = typeCodeSwift;
            SepaPurposeCodeOption = sepaPurposeCode;
            BankTransactionCodeOption = bankTransactionCode;
            BankTransactionCodeDescriptionOption = bankTransactionCodeDescription;
            PrimanotaOption = primanota;
            CompensationAmountOption = compensationAmount;
            OriginalAmountOption = originalAmount;
            OriginalCurrencyOption = originalCurrency;
            FeeAmountOption = feeAmount;
            FeeCurrencyOption = feeCurrency;
            DifferentDebtorOption = differentDebtor;
            DifferentCreditorOption = differentCreditor;
            PaypalDataOption = paypalData;
            CertisDataOption = certisData;
        }

        /// <summary>
        /// The currency of the transaction<br/>Please make sure that you are always providing at least a booking date or a value date
        /// </summary>
        /// <value>The currency of the transaction<br/>Please make sure that you are always providing at least a booking date or a value date</value>
        /// <remarks> The currency of the transaction<br/>Please make sure that you are always providing at least a booking date or a value date </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Currency?> CurrencyOption { get; private set; }

        /// <summary>
        /// The currency of the transaction<br/>Please make sure that you are always providing at least a booking date or a value date
        /// </summary>
        /// <value>The currency of the transaction<br/>Please make sure that you are always providing at least a booking date or a value date</value>
        /// <remarks> The currency of the transaction<br/>Please make sure that you are always providing at least a booking date or a value date </remarks>
        [JsonPropertyName("currency")]
        public Currency? Currency 
        {  
            // The cast relies on a conversion operator defined on Option. An unset Option and one
            // set to null both come back as null, so this getter alone cannot tell the two apart.
            // Check CurrencyOption for that.
            get{ return (Currency?)CurrencyOption;}
            // Assigning through this setter always wraps the value, null included, in a new
            // Option. The field then counts as set, even if it was not set before. Code that needs
            // "not set" must pass a default Option to the constructor instead of assigning null
            // here.
            set{ CurrencyOption = new Option<Currency?>(value);}
        }

        /// <summary>
        /// The currency of the original amount
        /// </summary>
        /// <value>The currency of the original amount</value>
        /// <remarks> The currency of the original amount </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Currency?> OriginalCurrencyOption { get; private set; }

        /// <summary>
        /// The currency of the original amount
        /// </summary>
        /// <value>The currency of the original amount</value>
        /// <remarks> The currency of the original amount </remarks>
        [JsonPropertyName("originalCurrency")]
        public Currency? OriginalCurrency 
        {  
            get{ return (Currency?)OriginalCurrencyOption;}
            set{ OriginalCurrencyOption = new Option<Currency?>(value);}
        }

        /// <summary>
        /// The currency of the fee amount
        /// </summary>
        /// <value>The currency of the fee amount</value>
        /// <remarks> The currency of the fee amount </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Currency?> FeeCurrencyOption { get; private set; }

        /// <summary>
        /// The currency of the fee amount
        /// </summary>
        /// <value>The currency of the fee amount</value>
        /// <remarks> The currency of the fee amount </remarks>
        [JsonPropertyName("feeCurrency")]
        public Currency? FeeCurrency 
        {  
            get{ return (Currency?)FeeCurrencyOption;}
            set{ FeeCurrencyOption = new Option<Currency?>(value);}
        }

        /// <summary>
        /// The ID of this pending transaction
        /// </summary>
        /// <value>The ID of this pending transaction</value>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// The ID of the account to which this pending transaction belongs
        /// </summary>
        /// <value>The ID of the account to which this pending transaction belongs</value>
        [JsonPropertyName("accountId")]
        public long AccountId { get; set; }

        /// <summary>
        /// This is the date that this pending transaction has been downloaded from the bank for the first time 
        /// </summary>
        /// <value>This is the date that this pending transaction has been downloaded from the bank for the first time </value>
        /// <remarks> This is the date that this pending transaction has been downloaded from the bank for the first time  </remarks>
        [JsonPropertyName("importDate")]
        public DateTime ImportDate { get; set; }

        /// <summary>
        /// The value date of the pending transaction 
        /// </summary>
        /// <value>The value date of the pending transaction </value>
        /// <remarks> The value date of the pending transaction  </remarks>
        [JsonPropertyName("valueDate")]
        public DateOnly ValueDate { get; set; }

        /// <summary>
        /// The amount of the pending transaction 
        /// </summary>
        /// <value>The amount of the pending transaction </value>
        /// <remarks> The amount of the pending transaction  </remarks>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// The booking date of this pending transaction at the bank
        /// </summary>
        /// <value>The booking date of this pending transaction at the bank</value>
        /// <remarks> The booking date of this pending transaction at the bank </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> BankBookingDateOption { get; private set; }

        /// <summary>
        /// The booking date of this pending transaction at the bank
        /// </summary>
        /// <value>The booking date of this pending transaction at the bank</value>
        /// <remarks> The booking date of this pending transaction at the bank </remarks>
        [JsonPropertyName("bankBookingDate")]
        public DateOnly? BankBookingDate 
        {  
            get{ return (DateOnly?)BankBookingDateOption;}
            // Setting null here marks the booking date as set-with-null rather than absent; see
            // the Currency setter.
            set{ BankBookingDateOption = new Option<DateOnly?>(value);}
        }

        /// <summary>
        /// The purpose of the pending transaction
        /// </summary>
        /// <value>The purpose of the pending transaction</value>
        /// <remarks> The purpose of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PurposeOption { get; private set; }

        /// <summary>
        /// The purpose of the pending transaction
        /// </summary>
        /// <value>The purpose of the pending transaction</value>
        /// <remarks> The purpose of the pending transaction </remarks>
        [JsonPropertyName("purpose")]
        public string? Purpose 
        {  
            get{ return (string?)PurposeOption;}
            // As with every wrapped string below, assigning null records "set to null", not
            // "absent".
            set{ PurposeOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The name of the counterparty of the pending transaction
        /// </summary>
        /// <value>The name of the counterparty of the pending transaction</value>
        /// <remarks> The name of the counterparty of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyNameOption { get; private set; }

        /// <summary>
        /// The name of the counterparty of the pending transaction
        /// </summary>
        /// <value>The name of the counterparty of the pending transaction</value>
        /// <remarks> The name of the counterparty of the pending transaction </remarks>
        [JsonPropertyName("counterpartyName")]
        public string? CounterpartyName 
        {  
            get{ return (string?)CounterpartyNameOption;}
            set{ CounterpartyNameOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The IBAN of the counterparty of the pending transaction
        /// </summary>
        /// <value>The IBAN of the counterparty of the pending transaction</value>
        /// <remarks> The IBAN of the counterparty of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyIbanOption { get; private set; }

        /// <summary>
        /// The IBAN of the counterparty of the pending transaction
        /// </summary>
        /// <value>The IBAN of the counterparty of the pending transaction</value>
        /// <remarks> The IBAN of the counterparty of the pending transaction </remarks>
        [JsonPropertyName("counterpartyIban")]
        public string? CounterpartyIban 
        {  
            get{ return (string?)CounterpartyIbanOption;}
            set{ CounterpartyIbanOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The account number of the counterparty of the pending transaction
        /// </summary>
        /// <value>The account number of the counterparty of the pending transaction</value>
        /// <remarks> The account number of the counterparty of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyAccountNumberOption { get; private set; }

        /// <summary>
        /// The account number of the counterparty of the pending transaction
        /// </summary>
        /// <value>The account number of the counterparty of the pending transaction</value>
        /// <remarks> The account number of the counterparty of the pending transaction </remarks>
        [JsonPropertyName("counterpartyAccountNumber")]
        public string? CounterpartyAccountNumber 
        {  
            get{ return (string?)CounterpartyAccountNumberOption;}
            set{ CounterpartyAccountNumberOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The BLZ of the counterparty of the pending transaction
        /// </summary>
        /// <value>The BLZ of the counterparty of the pending transaction</value>
        /// <remarks> The BLZ of the counterparty of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyBlzOption { get; private set; }

        /// <summary>
        /// The BLZ of the counterparty of the pending transaction
        /// </summary>
        /// <value>The BLZ of the counterparty of the pending transaction</value>
        /// <remarks> The BLZ of the counterparty of the pending transaction </remarks>
        [JsonPropertyName("counterpartyBlz")]
        public string? CounterpartyBlz 
        {  
            get{ return (string?)CounterpartyBlzOption;}
            set{ CounterpartyBlzOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The BIC of the counterparty of the pending transaction
        /// </summary>
        /// <value>The BIC of the counterparty of the pending transaction</value>
        /// <remarks> The BIC of the counterparty of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyBicOption { get; private set; }

        /// <summary>
        /// The BIC of the counterparty of the pending transaction
        /// </summary>
        /// <value>The BIC of the counterparty of the pending transaction</value>
        /// <remarks> The BIC of the counterparty of the pending transaction </remarks>
        [JsonPropertyName("counterpartyBic")]
        public string? CounterpartyBic 
        {  
            get{ return (string?)CounterpartyBicOption;}
            set{ CounterpartyBicOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The name of the bank of the counterparty of the pending transaction
        /// </summary>
        /// <value>The name of the bank of the counterparty of the pending transaction</value>
        /// <remarks> The name of the bank of the counterparty of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyBankNameOption { get; private set; }

        /// <summary>
        /// The name of the bank of the counterparty of the pending transaction
        /// </summary>
        /// <value>The name of the bank of the counterparty of the pending transaction</value>
        /// <remarks> The name of the bank of the counterparty of the pending transaction </remarks>
        [JsonPropertyName("counterpartyBankName")]
        public string? CounterpartyBankName 
        {  
            get{ return (string?)CounterpartyBankNameOption;}
            set{ CounterpartyBankNameOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The SEPA mandate reference of the pending transaction
        /// </summary>
        /// <value>The SEPA mandate reference of the pending transaction</value>
        /// <remarks> The SEPA mandate reference of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyMandateReferenceOption { get; private set; }

        /// <summary>
        /// The SEPA mandate reference of the pending transaction
        /// </summary>
        /// <value>The SEPA mandate reference of the pending transaction</value>
        /// <remarks> The SEPA mandate reference of the pending transaction </remarks>
        [JsonPropertyName("counterpartyMandateReference")]
        public string? CounterpartyMandateReference 
        {  
            get{ return (string?)CounterpartyMandateReferenceOption;}
            set{ CounterpartyMandateReferenceOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The SEPA customer reference of the pending transaction
        /// </summary>
        /// <value>The SEPA customer reference of the pending transaction</value>
        /// <remarks> The SEPA customer reference of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyCustomerReferenceOption { get; private set; }

        /// <summary>
        /// The SEPA customer reference of the pending transaction
        /// </summary>
        /// <value>The SEPA customer reference of the pending transaction</value>
        /// <remarks> The SEPA customer reference of the pending transaction </remarks>
        [JsonPropertyName("counterpartyCustomerReference")]
        public string? CounterpartyCustomerReference 
        {  
            get{ return (string?)CounterpartyCustomerReferenceOption;}
            set{ CounterpartyCustomerReferenceOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The SEPA creditor identification of the pending transaction
        /// </summary>
        /// <value>The SEPA creditor identification of the pending transaction</value>
        /// <remarks> The SEPA creditor identification of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyCreditorIdOption { get; private set; }

        /// <summary>
        /// The SEPA creditor identification of the pending transaction
        /// </summary>
        /// <value>The SEPA creditor identification of the pending transaction</value>
        /// <remarks> The SEPA creditor identification of the pending transaction </remarks>
        [JsonPropertyName("counterpartyCreditorId")]
        public string? CounterpartyCreditorId 
        {  
            get{ return (string?)CounterpartyCreditorIdOption;}
            set{ CounterpartyCreditorIdOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The SEPA debitor identification of the pending transaction
        /// </summary>
        /// <value>The SEPA debitor identification of the pending transaction</value>
        /// <remarks> The SEPA debitor identification of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> CounterpartyDebtorIdOption { get; private set; }

        /// <summary>
        /// The SEPA debitor identification of the pending transaction
        /// </summary>
        /// <value>The SEPA debitor identification of the pending transaction</value>
        /// <remarks> The SEPA debitor identification of the pending transaction </remarks>
        [JsonPropertyName("counterpartyDebtorId")]
        public string? CounterpartyDebtorId 
        {  
            get{ return (string?)CounterpartyDebtorIdOption;}
            set{ CounterpartyDebtorIdOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The SEPA end-to-end identifier
        /// </summary>
        /// <value>The SEPA end-to-end identifier</value>
        /// <remarks> The SEPA end-to-end identifier </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> EndToEndIdOption { get; private set; }

        /// <summary>
        /// The SEPA end-to-end identifier
        /// </summary>
        /// <value>The SEPA end-to-end identifier</value>
        /// <remarks> The SEPA end-to-end identifier </remarks>
        [JsonPropertyName("endToEndId")]
        public string? EndToEndId 
        {  
            get{ return (string?)EndToEndIdOption;}
            set{ EndToEndIdOption = new Option<string?>(value);}
        }

        /// <summary>
        /// This is the human readable type of the pending transaction
        /// </summary>
        /// <value>This is the human readable type of the pending transaction</value>
        /// <remarks> This is the human readable type of the pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TypeOption { get; private set; }

        /// <summary>
        /// This is the human readable type of the pending transaction
        /// </summary>
        /// <value>This is the human readable type of the pending transaction</value>
        /// <remarks> This is the human readable type of the pending transaction </remarks>
        [JsonPropertyName("type")]
        public string? Type 
        {  
            get{ return (string?)TypeOption;}
            set{ TypeOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The numeric type code of this pending transaction
        /// </summary>
        /// <value>The numeric type code of this pending transaction</value>
        /// <remarks> The numeric type code of this pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TypeCodeZkaOption { get; private set; }

        /// <summary>
        /// The numeric type code of this pending transaction
        /// </summary>
        /// <value>The numeric type code of this pending transaction</value>
        /// <remarks> The numeric type code of this pending transaction </remarks>
        [JsonPropertyName("typeCodeZka")]
        public string? TypeCodeZka 
        {  
            get{ return (string?)TypeCodeZkaOption;}
            set{ TypeCodeZkaOption = new Option<string?>(value);}
        }

        /// <summary>
        /// This is the type code published by SWIFT. It is usually contained in the MT94x SWIFT messages
        /// </summary>
        /// <value>This is the type code published by SWIFT. It is usually contained in the MT94x SWIFT messages</value>
        /// <remarks> This is the type code published by SWIFT. It is usually contained in the MT94x SWIFT messages </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> TypeCodeSwiftOption { get; private set; }

        /// <summary>
        /// This is the type code published by SWIFT. It is usually contained in the MT94x SWIFT messages
        /// </summary>
        /// <value>This is the type code published by SWIFT. It is usually contained in the MT94x SWIFT messages</value>
        /// <remarks> This is the type code published by SWIFT. It is usually contained in the MT94x SWIFT messages </remarks>
        [JsonPropertyName("typeCodeSwift")]
        public string? TypeCodeSwift 
        {  
            get{ return (string?)TypeCodeSwiftOption;}
            set{ TypeCodeSwiftOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The SEPA purpose code (PURP)
        /// </summary>
        /// <value>The SEPA purpose code (PURP)</value>
        /// <remarks> The SEPA purpose code (PURP) </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SepaPurposeCodeOption { get; private set; }

        /// <summary>
        /// The SEPA purpose code (PURP)
        /// </summary>
        /// <value>The SEPA purpose code (PURP)</value>
        /// <remarks> The SEPA purpose code (PURP) </remarks>
        [JsonPropertyName("sepaPurposeCode")]
        public string? SepaPurposeCode 
        {  
            get{ return (string?)SepaPurposeCodeOption;}
            set{ SepaPurposeCodeOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The bank transaction code of this pending transaction
        /// </summary>
        /// <value>The bank transaction code of this pending transaction</value>
        /// <remarks> The bank transaction code of this pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BankTransactionCodeOption { get; private set; }

        /// <summary>
        /// The bank transaction code of this pending transaction
        /// </summary>
        /// <value>The bank transaction code of this pending transaction</value>
        /// <remarks> The bank transaction code of this pending transaction </remarks>
        [JsonPropertyName("bankTransactionCode")]
        public string? BankTransactionCode 
        {  
            get{ return (string?)BankTransactionCodeOption;}
            set{ BankTransactionCodeOption = new Option<string?>(value);}
        }

        /// <summary>
        /// The description of the bank transaction code
        /// </summary>
        /// <value>The description of the bank transaction code</value>
        /// <remarks> The description of the bank transaction code </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BankTransactionCodeDescriptionOption { get; private set; }

        /// <summary>
        /// The description of the bank transaction code
        /// </summary>
        /// <value>The description of the bank transaction code</value>
        /// <remarks> The description of the bank transaction code </remarks>
        [JsonPropertyName("bankTransactionCodeDescription")]
        public string? BankTransactionCodeDescription 
        {  
            get{ return (string?)BankTransactionCodeDescriptionOption;}
            set{ BankTransactionCodeDescriptionOption = new Option<string?>(value);}
        }

        /// <summary>
        /// This is the \&quot;Vorgangsnummer\&quot;, which might be part of this pending transaction&#39;s booking text
        /// </summary>
        /// <value>This is the \&quot;Vorgangsnummer\&quot;, which might be part of this pending transaction&#39;s booking text</value>
        /// <remarks> This is the \&quot;Vorgangsnummer\&quot;, which might be part of this pending transaction&#39;s booking text </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PrimanotaOption { get; private set; }

        /// <summary>
        /// This is the \&quot;Vorgangsnummer\&quot;, which might be part of this pending transaction&#39;s booking text
        /// </summary>
        /// <value>This is the \&quot;Vorgangsnummer\&quot;, which might be part of this pending transaction&#39;s booking text</value>
        /// <remarks> This is the \&quot;Vorgangsnummer\&quot;, which might be part of this pending transaction&#39;s booking text </remarks>
        [JsonPropertyName("primanota")]
        public string? Primanota 
        {  
            get{ return (string?)PrimanotaOption;}
            set{ PrimanotaOption = new Option<string?>(value);}
        }

        /// <summary>
        /// Some bank statement formats (e.g. CAMT) specifically differentiate between so-called compensation amounts and regular amounts. This is not done by some other formats (e.g. MT940). It is therefore possible, that this value is not set for some pending transactions
        /// </summary>
        /// <value>Some bank statement formats (e.g. CAMT) specifically differentiate between so-called compensation amounts and regular amounts. This is not done by some other formats (e.g. MT940). It is therefore possible, that this value is not set for some pending transactions</value>
        /// <remarks> Some bank statement formats (e.g. CAMT) specifically differentiate between so-called compensation amounts and regular amounts. This is not done by some other formats (e.g. MT940). It is therefore possible, that this value is not set for some pending transactions </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> CompensationAmountOption { get; private set; }

        /// <summary>
        /// Some bank statement formats (e.g. CAMT) specifically differentiate between so-called compensation amounts and regular amounts. This is not done by some other formats (e.g. MT940). It is therefore possible, that this value is not set for some pending transactions
        /// </summary>
        /// <value>Some bank statement formats (e.g. CAMT) specifically differentiate between so-called compensation amounts and regular amounts. This is not done by some other formats (e.g. MT940). It is therefore possible, that this value is not set for some pending transactions</value>
        /// <remarks> Some bank statement formats (e.g. CAMT) specifically differentiate between so-called compensation amounts and regular amounts. This is not done by some other formats (e.g. MT940). It is therefore possible, that this value is not set for some pending transactions </remarks>
        [JsonPropertyName("compensationAmount")]
        public decimal? CompensationAmount 
        {  
            get{ return (decimal?)CompensationAmountOption;}
            set{ CompensationAmountOption = new Option<decimal?>(value);}
        }

        /// <summary>
        /// This pending transaction&#39;s original amount in a foreign currency
        /// </summary>
        /// <value>This pending transaction&#39;s original amount in a foreign currency</value>
        /// <remarks> This pending transaction&#39;s original amount in a foreign currency </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> OriginalAmountOption { get; private set; }

        /// <summary>
        /// This pending transaction&#39;s original amount in a foreign currency
        /// </summary>
        /// <value>This pending transaction&#39;s original amount in a foreign currency</value>
        /// <remarks> This pending transaction&#39;s original amount in a foreign currency </remarks>
        [JsonPropertyName("originalAmount")]
        public decimal? OriginalAmount 
        {  
            get{ return (decimal?)OriginalAmountOption;}
            set{ OriginalAmountOption = new Option<decimal?>(value);}
        }

        /// <summary>
        /// TThe amount of fees charged for this pending transaction
        /// </summary>
        /// <value>TThe amount of fees charged for this pending transaction</value>
        /// <remarks> TThe amount of fees charged for this pending transaction </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<decimal?> FeeAmountOption { get; private set; }

        /// <summary>
        /// TThe amount of fees charged for this pending transaction
        /// </summary>
        /// <value>TThe amount of fees charged for this pending transaction</value>
        /// <remarks> TThe amount of fees charged for this pending transaction </remarks>
        [JsonPropertyName("feeAmount")]
        public decimal? FeeAmount 
        {  
            get{ return (decimal?)FeeAmountOption;}
            set{ FeeAmountOption = new Option<decimal?>(value);}
        }

        /// <summary>
        /// If this attribute is set to \&quot;true\&quot;, then the debtor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the sender of funds as the account owner. The debtor name (if available) will then be among the remittance information parts
        /// </summary>
        /// <value>If this attribute is set to \&quot;true\&quot;, then the debtor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the sender of funds as the account owner. The debtor name (if available) will then be among the remittance information parts</value>
        /// <remarks> If this attribute is set to \&quot;true\&quot;, then the debtor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the sender of funds as the account owner. The debtor name (if available) will then be among the remittance information parts </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DifferentDebtorOption { get; private set; }

        /// <summary>
        /// If this attribute is set to \&quot;true\&quot;, then the debtor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the sender of funds as the account owner. The debtor name (if available) will then be among the remittance information parts
        /// </summary>
        /// <value>If this attribute is set to \&quot;true\&quot;, then the debtor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the sender of funds as the account owner. The debtor name (if available) will then be among the remittance information parts</value>
        /// <remarks> If this attribute is set to \&quot;true\&quot;, then the debtor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the sender of funds as the account owner. The debtor name (if available) will then be among the remittance information parts </remarks>
        [JsonPropertyName("differentDebtor")]
        public string? DifferentDebtor 
        {  
            get{ return (string?)DifferentDebtorOption;}
            // The flag is a string, not a bool. Compare it to the text "true"; any other value,
            // including null, does not mean true.
            set{ DifferentDebtorOption = new Option<string?>(value);}
        }

        /// <summary>
        /// If this attribute is set to \&quot;true\&quot;, then the creditor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the payment receiver as the account owner. The creditor name (if available) will then be among the remittance information parts
        /// </summary>
        /// <value>If this attribute is set to \&quot;true\&quot;, then the creditor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the payment receiver as the account owner. The creditor name (if available) will then be among the remittance information parts</value>
        /// <remarks> If this attribute is set to \&quot;true\&quot;, then the creditor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the payment receiver as the account owner. The creditor name (if available) will then be among the remittance information parts </remarks>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> DifferentCreditorOption { get; private set; }

        /// <summary>
        /// If this attribute is set to \&quot;true\&quot;, then the creditor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the payment receiver as the account owner. The creditor name (if available) will then be among the remittance information parts
        /// </summary>
        /// <value>If this attribute is set to \&quot;true\&quot;, then the creditor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the payment receiver as the account owner. The creditor name (if available) will then be among the remittance information parts</value>
        /// <remarks> If this attribute is set to \&quot;true\&quot;, then the creditor can be retrieved from the \&quot;counterpartyName\&quot;, \&quot;counterpartyAccountNumber\&quot;, \&quot;counterpartyBlz\&quot;, \&quot;counterpartyIban\&quot; and \&quot;counterpartyBic\&quot; fields. In this case the GiroCode does not specify the payment receiver as the account owner. The creditor name (if available) will then be among the remittance information parts </remarks>
        [JsonPropertyName("differentCreditor")]
        public string? DifferentCreditor 
        {  
            get{ return (string?)DifferentCreditorOption;}
            // Same string-typed flag as DifferentDebtor. Only the text "true" carries the meaning
            // described above.
            set{ DifferentCreditorOption = new Option<string?>(value);}
        }

        /// <summary>
        /// Gets or Sets PaypalData
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<PaypalTransactionData?> PaypalDataOption { get; private set; }

        /// <summary>
        /// Gets or Sets PaypalData
        /// </summary>
        [JsonPropertyName("paypalData")]
        public PaypalTransactionData? PaypalData 
        {  
            // The nested object is stored by reference as passed. Later changes to it are visible
            // through this property.
            get{ return (PaypalTransactionData?)PaypalDataOption;}
            set{ PaypalDataOption = new Option<PaypalTransactionData?>(value);}
        }

        /// <summary>
        /// Gets or Sets CertisData
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<CertisTransactionData?> CertisDataOption { get; private set; }

        /// <summary>
        /// Gets or Sets CertisData
        /// </summary>
        [JsonPropertyName("certisData")]
        public CertisTransactionData? CertisData 
        {  
            get{ return (CertisTransactionData?)CertisDataOption;}
            set{ CertisDataOption = new Option<CertisTransactionData?>(value);}
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The output is for reading only. Null optional fields print as an empty value after
            // the colon. Dates and amounts use the current culture's formatting, so the text
            // varies by machine and must not be parsed back.
            StringBuilder sb = new StringBuilder();
            sb.Append("class PendingTransaction {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  AccountId: ").Append(AccountId).Append("\n");
            // ImportDate is a DateTime and prints with its time part. ValueDate and
            // BankBookingDate are DateOnly and print without one.
            sb.Append("  ImportDate: ").Append(ImportDate).Append("\n");
            sb.Append("  ValueDate: ").Append(ValueDate).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  BankBookingDate: ").Append(BankBookingDate).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
            sb.Append("  CounterpartyName: ").Append(CounterpartyName).Append("\n");
            sb.Append("  CounterpartyIban: ").Append(CounterpartyIban).Append("\n");
            sb.Append("  CounterpartyAccountNumber: ").Append(CounterpartyAccountNumber).Append("\n");
            sb.Append("  CounterpartyBlz: ").Append(CounterpartyBlz).Append("\n");
            sb.Append("  CounterpartyBic: ").Append(CounterpartyBic).Append("\n");
            sb.Append("  CounterpartyBankName: ").Append(CounterpartyBankName).Append("\n");
            sb.Append("  CounterpartyMandateReference: ").Append(CounterpartyMandateReference).Append("\n");
            sb.Append("  CounterpartyCustomerReference: ").Append(CounterpartyCustomerReference).Append("\n");
            sb.Append("  CounterpartyCreditorId: ").Append(CounterpartyCreditorId).Append("\n");
            sb.Append("  CounterpartyDebtorId: ").Append(CounterpartyDebtorId).Append("\n");
            sb.Append("  EndToEndId: ").Append(EndToEndId).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  TypeCodeZka: ").Append(TypeCodeZka).Append("\n");
            sb.Append("  TypeCodeSwift: ").Append(TypeCodeSwift).Append("\n");
            sb.Append("  SepaPurposeCode: ").Append(SepaPurposeCode).Append("\n");
            sb.Append("  BankTransactionCode: ").Append(BankTransactionCode).Append("\n");
            sb.Append("  BankTransactionCodeDescription: ").Append(BankTransactionCodeDescription).Append("\n");
            sb.Append("  Primanota: ").Append(Primanota).Append("\n");
            sb.Append("  CompensationAmount: ").Append(CompensationAmount).Append("\n");
            sb.Append("  OriginalAmount: ").Append(OriginalAmount).Append("\n");
            sb.Append("  OriginalCurrency: ").Append(OriginalCurrency).Append("\n");
            sb.Append("  FeeAmount: ").Append(FeeAmount).Append("\n");
            sb.Append("  FeeCurrency: ").Append(FeeCurrency).Append("\n");
            sb.Append("  DifferentDebtor: ").Append(DifferentDebtor).Append("\n");
            sb.Append("  DifferentCreditor: ").Append(DifferentCreditor).Append("\n");
            // The nested objects print through their own ToString. Without an override that is
            // just the type name.
            sb.Append("  PaypalData: ").Append(PaypalData).Append("\n");
            sb.Append("  CertisData: ").Append(CertisData).Append("\n");
            // Every line, including the last, ends in "\n" on every platform, regardless of
            // Environment.NewLine.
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
            // Strings up to 256 characters pass and 257 or more fail, so exactly 256 is accepted.
            // A null description is not checked at all, and a field left unset reads back as null,
            // so it passes too. Only this one field is checked, and the method yields at most one
            // result.
            if (this.BankTransactionCodeDescription != null && this.BankTransactionCodeDescription.Length > 256)
            {
                // The member name given here must match the property name so that validators can
                // link the error to that field. Rename it together with the property.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for BankTransactionCodeDescription, length must be less than 256.", new [] { "BankTransactionCodeDescription" });
            }
        }
    }

}
