using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;
using io.zaldatec.common.Model;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// A standing order instruction which allows to pre-instruct a credit transfer to be initiated at a recurring frequency
    /// </summary>
    public class StandingOrder : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StandingOrder" /> class.
        /// </summary>
        /// <param name="accountId"> (optional)</param>
        /// <param name="iban"> (optional)</param>
        /// <param name="id"></param>
        /// <param name="bankId"></param>
        /// <param name="amount"></param>
        /// <param name="currency"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"> (optional)</param>
        /// <param name="frequency"></param>
        /// <param name="dayOfExecution"> (optional)</param>
        /// <param name="status"></param>
        /// <param name="requestDate"> (optional)</param>
        /// <param name="requestCompletionDate"> (optional)</param>
        /// <param name="bankMessage"> (optional)</param>
        [JsonConstructor]
        public StandingOrder(long id, long bankId, decimal amount, Currency currency, DateOnly startDate, StandingOrderFrequency frequency, OrderInitiationStatus status, Option<long?> accountId = default, Option<string?> iban = default, Option<DateOnly?> endDate = default, Option<int?> dayOfExecution = default, Option<DateTime?> requestDate = default, Option<DateTime?> requestCompletionDate = default, Option<string?> bankMessage = default)
        {
            // Required values are stored as given, with no range or sign checks, so a zero or
            // negative Amount is accepted.
            Id = id;
            BankId = bankId;
            Amount = amount;
            Currency = currency;
            StartDate = startDate;
            Frequency = frequency;
            Status = status;
            // Optional values keep their Option wrapper, so an argument left at default stays
            // unset. Assigning through a public property such as AccountId wraps even null in a
            // new Option, which is not the same as never assigning it.
            AccountIdOption = accountId;
            IbanOption = iban;
            EndDateOption = endDate;
            DayOfExecutionOption = dayOfExecution;
            RequestDateOption = requestDate;
            RequestCompletionDateOption = requestCompletionDate;
            BankMessageOption = bankMessage;
        }

        /// <summary>
        /// Gets or Sets Currency
        /// </summary>
        [JsonPropertyName("currency")]
        public Currency Currency { get; set; }

        /// <summary>
        /// The frequency at which the standing order will be executed by the bank
        /// </summary>
        [JsonPropertyName("frequency")]
        public StandingOrderFrequency Frequency { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [JsonPropertyName("status")]
        public OrderInitiationStatus Status { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// The ID of the bank to which this standing order belongs
        /// </summary>
        [JsonPropertyName("bankId")]
        public long BankId { get; set; }

        /// <summary>
        /// The amount of the standing order
        /// </summary>
        [JsonPropertyName("amount")]
        public decimal Amount { get; set; }

        /// <summary>
        /// The date when the standing order is to be first executed
        /// </summary>
        [JsonPropertyName("startDate")]
        public DateOnly StartDate { get; set; }

        /// <summary>
        /// Used to track changes to the <see cref="AccountId" /> property.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<long?> AccountIdOption { get; private set; }

        /// <summary>
        /// The ID of the zaldaTec bank account to which this standing order is linked
        /// </summary>
        [JsonPropertyName("accountId")]
        public long? AccountId { get { return AccountIdOption; } set { AccountIdOption = new Option<long?>(value); } }

        /// <summary>
        /// Used to track changes to the <see cref="Iban" /> property.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> IbanOption { get; private set; }

        /// <summary>
        /// The IBAN of the zaldaTec bank account to which this standing order is linked
        /// </summary>
        [JsonPropertyName("iban")]
        public string? Iban { get { return IbanOption; } set { IbanOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track changes to the <see cref="EndDate" /> property.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> EndDateOption { get; private set; }

        /// <summary>
        /// The specific date (in ISO 8601 format) up to which the standing order will be executed
        /// </summary>
        [JsonPropertyName("endDate")]
        public DateOnly? EndDate { get { return EndDateOption; } set { EndDateOption = new Option<DateOnly?>(value); } }

        /// <summary>
        /// Used to track changes to the <see cref="DayOfExecution" /> property.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DayOfExecutionOption { get; private set; }

        /// <summary>
        /// Day of execution; its meaning depends on the standing order frequency
        /// </summary>
        [JsonPropertyName("dayOfExecution")]
        public int? DayOfExecution { get { return DayOfExecutionOption; } set { DayOfExecutionOption = new Option<int?>(value); } }

        /// <summary>
        /// Used to track changes to the <see cref="RequestDate" /> property.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTime?> RequestDateOption { get; private set; }

        /// <summary>
        /// Requested execution date, if the standing order was created by means of an order process
        /// </summary>
        [JsonPropertyName("requestDate")]
        public DateTime? RequestDate { get { return RequestDateOption; } set { RequestDateOption = new Option<DateTime?>(value); } }

        /// <summary>
        /// Used to track changes to the <see cref="RequestCompletionDate" /> property.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTime?> RequestCompletionDateOption { get; private set; }

        /// <summary>
        /// Completion/failure date of an order process (if applicable)
        /// </summary>
        [JsonPropertyName("requestCompletionDate")]
        public DateTime? RequestCompletionDate { get { return RequestCompletionDateOption; } set { RequestCompletionDateOption = new Option<DateTime?>(value); } }

        /// <summary>
        /// Used to track changes to the <see cref="BankMessage" /> property.
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> BankMessageOption { get; private set; }

        /// <summary>
        /// A potential additional bank message
        /// </summary>
        [JsonPropertyName("bankMessage")]
        public string? BankMessage { get { return BankMessageOption; } set { BankMessageOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // A literal "\n" gives the same line breaks on every platform.
            sb.Append("class StandingOrder {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  BankId: ").Append(BankId).Append("\n");
            // Amount and the date values are formatted with the current culture. The text can
            // differ between machines and is meant for display, not parsing.
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Currency: ").Append(Currency).Append("\n");
            sb.Append("  StartDate: ").Append(StartDate).Append("\n");
            sb.Append("  Frequency: ").Append(Frequency).Append("\n");
            sb.Append("  Status: ").Append(Status).Append("\n");
            // A null optional value appends nothing. An unset option and one set to null therefore
            // print the same.
            sb.Append("  AccountId: ").Append(AccountId).Append("\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
            sb.Append("  EndDate: ").Append(EndDate).Append("\n");
            sb.Append("  DayOfExecution: ").Append(DayOfExecution).Append("\n");
            sb.Append("  RequestDate: ").Append(RequestDate).Append("\n");
            sb.Append("  RequestCompletionDate: ").Append(RequestCompletionDate).Append("\n");
            sb.Append("  BankMessage: ").Append(BankMessage).Append("\n");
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
            // No rules are enforced, so every instance validates, whatever Amount, DayOfExecution,
            // StartDate or EndDate hold.
            yield break;
        }
    }
}
