using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;
using OpenAPIClientUtils = io.zaldatec.access.Client.ClientUtils;
//using OpenAPIDateConverter = io.zaldatec.access.Client.OpenAPIDateConverter;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Data that is required to create a new standing order on a specific account
    /// </summary>
    public class CreateStandingOrderParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateStandingOrderParams" /> class.
        /// </summary>
        [JsonConstructor]
        public CreateStandingOrderParams(
            string counterpartName,
            string counterpartIban,
            decimal amount,
            Currency currency,
            DateOnly startDate,
            StandingOrderFrequency frequency,
            Option<long?> accountId = default,
            Option<string> iban = default,
            Option<long?> bankId = default,
            Option<string> purpose = default,
            Option<string> sepaPurposeCode = default,
            Option<string> endToEndId = default,
            Option<DateOnly?> endDate = default,
            Option<int?> dayOfExecution = default
        )
        {
            // Required fields are stored as given, without null checks. Optional ones keep their
            // Option so that a field never supplied differs from one set to null.
            CounterpartName = counterpartName;
            CounterpartIban = counterpartIban;
            Amount = amount;
            Currency = currency;
            StartDate = startDate;
            Frequency = frequency;
            AccountIdOption = accountId;
            IbanOption = iban;
            BankIdOption = bankId;
            PurposeOption = purpose;
            SepaPurposeCodeOption = sepaPurposeCode;
            EndToEndIdOption = endToEndId;
            EndDateOption = endDate;
            DayOfExecutionOption = dayOfExecution;
        }

        /// <summary>
        /// Property Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public Currency Currency { get; set; }

        /// <summary>
        /// Frequency of the standing order. Adheres to ISO 20022 (pain.001.001.02) code &#39;Frequency&#39;
        /// </summary>
        /// <value>Frequency of the standing order. Adheres to ISO 20022 (pain.001.001.02) code &#39;Frequency&#39;</value>
        [JsonPropertyName("frequency")]
        public StandingOrderFrequency Frequency { get; set; }

        /// <summary>
        /// Counterpart name for the standing order (Debtor/Creditor Name)
        /// </summary>
        /// <value>Counterpart name for the standing order (Debtor/Creditor Name)</value>
        [JsonPropertyName("counterpartName")]
        public string CounterpartName { get; set; }

        /// <summary>
        /// Counterpart IBAN for the standing order (Debtor/Creditor Account)
        /// </summary>
        /// <value>Counterpart IBAN for the standing order (Debtor/Creditor Account)</value>
        [JsonPropertyName("counterpartIban")]
        public string CounterpartIban { get; set; }

        /// <summary>
        /// Amount for the standing order
        /// </summary>
        /// <value>Amount for the standing order</value>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// Start date for the standing order
        /// </summary>
        /// <value>Start date for the standing order</value>
        [JsonPropertyName("startDate")]
        public DateOnly StartDate { get; set; }

        /// <summary>
        /// Holds whether accountId was supplied as well as its value. The AccountId property reads
        /// through it, and its setter marks the field as supplied even when given null.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> AccountIdOption { get; private set; }

        /// <summary>
        /// id of the bank account (within zaldaTec), on which the standing order should be created
        /// </summary>
        /// <value>id of the bank account (within zaldaTec), on which the standing order should be created</value>
        [JsonPropertyName("accountId")]
        public long? AccountId { get { return this.AccountIdOption; } set { this.AccountIdOption = new Option<long?>(value); } }

        /// <summary>
        /// As with AccountIdOption, setting Iban marks it supplied, including when the value is
        /// null.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> IbanOption { get; private set; }

        /// <summary>
        /// Either the id or the IBAN is mandatory, so that zaldaTec knows which account should be used. IBAN of the bank account (within zaldaTec), on which the standing order should be created
        /// </summary>
        /// <value>Either the id or the IBAN is mandatory, so that zaldaTec knows which account should be used. IBAN of the bank account (within zaldaTec), on which the standing order should be created</value>
        [JsonPropertyName("iban")]
        public string Iban { get { return this.IbanOption; } set { this.IbanOption = new Option<string>(value); } }

        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> BankIdOption { get; private set; }

        /// <summary>
        /// If you don&#39;t have an account id/IBAN, you can alternatively supply the id of the bank (within zaldaTec) where the account is held
        /// </summary>
        /// <value>If you don&#39;t have an account id/IBAN, you can alternatively supply the id of the bank (within zaldaTec) where the account is held</value>
        [JsonPropertyName("bankId")]
        public long? BankId { get { return this.BankIdOption; } set { this.BankIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Purpose of usage for the standing order (Remittance Information). Specifically, this is translated into element &lt;RmtInf&gt;&lt;Ustrd&gt;
        /// </summary>
        /// <value>Purpose of usage for the standing order (Remittance Information). Specifically, this is translated into element &lt;RmtInf&gt;&lt;Ustrd&gt;</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PurposeOption { get; private set; }

        /// <summary>
        /// Purpose of usage for the standing order (Remittance Information). Specifically, this is translated into element &lt;RmtInf&gt;&lt;Ustrd&gt;
        /// </summary>
        /// <value>Purpose of usage for the standing order (Remittance Information). Specifically, this is translated into element &lt;RmtInf&gt;&lt;Ustrd&gt;</value>
        [JsonPropertyName("purpose")]
        public string Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new Option<string>(value); } }

        /// <summary>
        /// SEPA-specific code that describes the usage of the order. The code is not contained in the list of valid SEPA codes. [View list of valid SEPA codes](https://www.sepaforcorporates.com/sepa-payments/sepa-purpose-codes/)
        /// </summary>
        /// <value>SEPA-specific code that describes the usage of the order. The code is not contained in the list of valid SEPA codes. [View list of valid SEPA codes](https://www.sepaforcorporates.com/sepa-payments/sepa-purpose-codes/)</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SepaPurposeCodeOption { get; private set; }

        /// <summary>
        /// SEPA-specific code that describes the usage of the order. The code is not contained in the list of valid SEPA codes. [View list of valid SEPA codes](https://www.sepaforcorporates.com/sepa-payments/sepa-purpose-codes/)
        /// </summary>
        /// <value>SEPA-specific code that describes the usage of the order. The code is not contained in the list of valid SEPA codes. [View list of valid SEPA codes](https://www.sepaforcorporates.com/sepa-payments/sepa-purpose-codes/)</value>
        [JsonPropertyName("sepaPurposeCode")]
        public string SepaPurposeCode { get { return this.SepaPurposeCodeOption; } set { this.SepaPurposeCodeOption = new Option<string>(value); } }

        /// <summary>
        /// End to end ID for the standing order. Specifically, this is translated into element &lt;PmtId&gt;&lt;EndToEndId&gt;
        /// </summary>
        /// <value>End to end ID for the standing order. Specifically, this is translated into element &lt;PmtId&gt;&lt;EndToEndId&gt;</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> EndToEndIdOption { get; private set; }

        /// <summary>
        /// End to end ID for the standing order. Specifically, this is translated into element &lt;PmtId&gt;&lt;EndToEndId&gt;
        /// </summary>
        /// <value>End to end ID for the standing order. Specifically, this is translated into element &lt;PmtId&gt;&lt;EndToEndId&gt;</value>
        [JsonPropertyName("endToEndId")]
        public string EndToEndId { get { return this.EndToEndIdOption; } set { this.EndToEndIdOption = new Option<string>(value); } }

        /// <summary>
        /// Left unset, no end date is supplied. Setting EndDate to null still marks it supplied.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> EndDateOption { get; private set; }

        /// <summary>
        /// End date for the standing order. If this is not set, the standing order will run until it is deleted manually
        /// </summary>
        /// <value>End date for the standing order. If this is not set, the standing order will run until it is deleted manually</value>
        [JsonPropertyName("endDate")]
        public DateOnly? EndDate { get { return this.EndDateOption; } set { this.EndDateOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// The DayOfExecution setter marks this option supplied for any value, including null.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DayOfExecutionOption { get; private set; }

        /// <summary>
        /// In case of monthly, quarterly or half annually frequencies, day of month when the order is to be executed (Format is in [1, 28], first calendar day is 1). If this is not provided, the day is implicitly derived from the &#39;startDate&#39;
        /// </summary>
        /// <value>In case of monthly, quarterly or half annually frequencies, day of month when the order is to be executed (Format is in [1, 28], first calendar day is 1). If this is not provided, the day is implicitly derived from the &#39;startDate&#39;</value>
        [JsonPropertyName("dayOfExecution")]
        public int? DayOfExecution { get { return this.DayOfExecutionOption; } set { this.DayOfExecutionOption = new Option<int?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Unset optional fields print as empty after their label. Amount and StartDate are
            // appended using the current culture, so the text can differ between machines. The
            // output carries counterpart names and IBANs as given.
            StringBuilder sb = new StringBuilder();
            sb.Append("class CreateStandingOrderParams {\n");
            sb.Append("  CounterpartName: ").Append(CounterpartName).Append("\n");
            sb.Append("  CounterpartIban: ").Append(CounterpartIban).Append("\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  StartDate: ").Append(StartDate).Append("\n");
            sb.Append("  Frequency: ").Append(Frequency).Append("\n");
            sb.Append("  AccountId: ").Append(AccountId).Append("\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
            sb.Append("  BankId: ").Append(BankId).Append("\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
            sb.Append("  SepaPurposeCode: ").Append(SepaPurposeCode).Append("\n");
            sb.Append("  EndToEndId: ").Append(EndToEndId).Append("\n");
            sb.Append("  EndDate: ").Append(EndDate).Append("\n");
            sb.Append("  DayOfExecution: ").Append(DayOfExecution).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Validate yields its results lazily, only as the caller enumerates them, and is
            // reached through IValidatableObject, for example from Validator. CounterpartName may
            // be 1 to 70 characters inclusive, so 70 passes and 71 fails.
            if (this.CounterpartName != null && this.CounterpartName.Length > 70)
            {
                yield return new ValidationResult("Invalid value for CounterpartName, length must be less than 70.", new [] { "CounterpartName" });
            }

            // Only an empty string fails here. A null name skips both length checks, so null
            // passes Validate.
            if (this.CounterpartName != null && this.CounterpartName.Length < 1)
            {
                yield return new ValidationResult("Invalid value for CounterpartName, length must be greater than 1.", new [] { "CounterpartName" });
            }

            // Purpose may be 1 to 2000 characters inclusive. A null Purpose is not checked.
            if (this.Purpose != null && this.Purpose.Length > 2000)
            {
                yield return new ValidationResult("Invalid value for Purpose, length must be less than 2000.", new [] { "Purpose" });
            }

            // An empty Purpose fails. The two checks on one field never both fire, since no length
            // is both above the maximum and below 1.
            if (this.Purpose != null && this.Purpose.Length < 1)
            {
                yield return new ValidationResult("Invalid value for Purpose, length must be greater than 1.", new [] { "Purpose" });
            }

            // EndToEndId may be 1 to 35 characters inclusive, so 35 passes and 36 fails. As with
            // the other fields, null skips both checks.
            if (this.EndToEndId != null && this.EndToEndId.Length > 35)
            {
                yield return new ValidationResult("Invalid value for EndToEndId, length must be less than 35.", new [] { "EndToEndId" });
            }

            if (this.EndToEndId != null && this.EndToEndId.Length < 1)
            {
                yield return new ValidationResult("Invalid value for EndToEndId, length must be greater than 1.", new [] { "EndToEndId" });
            }
        }
    }
}
