using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// Standing order sent to the web form service. Amount, Recipient, StartDate and Frequency are
    /// always present; every other field is kept in an Option so that "never set" (omitted from
    /// JSON) can be told apart from "set to null" (written as JSON null).
    /// </summary>
    public class StandingOrderDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="StandingOrderDetails" /> class.
        /// </summary>
        /// <param name="amount">amount</param>
        /// <param name="recipient">recipient</param>
        /// <param name="startDate">startDate</param>
        /// <param name="frequency">frequency</param>
        /// <param name="purpose">purpose</param>
        /// <param name="sepaPurposeCode">sepaPurposeCode</param>
        /// <param name="endToEndId">endToEndId</param>
        /// <param name="sender">sender</param>
        /// <param name="endDate">endDate</param>
        /// <param name="dayOfExecution">dayOfExecution</param>
        /// <param name="profileId">profileId</param>
        /// <param name="redirectUrl">redirectUrl</param>
        /// <param name="callbacks">callbacks</param>
        /// <param name="allowTestBank">allowTestBank</param>
        [JsonConstructor]
        public StandingOrderDetails(Amount amount, Recipient recipient, DateOnly startDate, FrequencyEnum frequency, Option<string> purpose = default, Option<string> sepaPurposeCode = default, Option<string> endToEndId = default, Option<Sender> sender = default, Option<DateOnly?> endDate = default, Option<int?> dayOfExecution = default, Option<string> profileId = default, Option<string> redirectUrl = default, Option<Callbacks> callbacks = default, Option<bool?> allowTestBank = default)
        {
            // Optional arguments are stored as given, with no checks, so their set or unset state
            // survives into serialization. Field limits are checked only by Validate.
            Amount = amount;
            Recipient = recipient;
            StartDate = startDate;
            Frequency = frequency;
            PurposeOption = purpose;
            SepaPurposeCodeOption = sepaPurposeCode;
            EndToEndIdOption = endToEndId;
            SenderOption = sender;
            EndDateOption = endDate;
            DayOfExecutionOption = dayOfExecution;
            ProfileIdOption = profileId;
            RedirectUrlOption = redirectUrl;
            CallbacksOption = callbacks;
            AllowTestBankOption = allowTestBank;
        }

        /// <summary>
        /// Defines Frequency
        /// </summary>
        public enum FrequencyEnum
        {
            /// <summary>
            /// Enum MONTHLY for value: MONTHLY
            /// </summary>
            MONTHLY = 1,

            /// <summary>
            /// Enum EVERYTWOMONTHS for value: EVERY_TWO_MONTHS
            /// </summary>
            EVERYTWOMONTHS = 2,

            /// <summary>
            /// Enum QUARTERLY for value: QUARTERLY
            /// </summary>
            QUARTERLY = 3,

            /// <summary>
            /// Enum SEMIANNUAL for value: SEMI_ANNUAL
            /// </summary>
            SEMIANNUAL = 4,

            /// <summary>
            /// Enum ANNUAL for value: ANNUAL
            /// </summary>
            ANNUAL = 5
        }

        /// <summary>
        /// Returns a <see cref="FrequencyEnum"/>
        /// </summary>
        public static FrequencyEnum FrequencyEnumFromString(string value)
        {
            // Matching is exact and case-sensitive, so "monthly" or " MONTHLY" falls through to
            // the exception. A null value throws before any comparison, because Equals is called
            // on it.
            if (value.Equals("MONTHLY"))
                return FrequencyEnum.MONTHLY;

            if (value.Equals("EVERY_TWO_MONTHS"))
                return FrequencyEnum.EVERYTWOMONTHS;

            if (value.Equals("QUARTERLY"))
                return FrequencyEnum.QUARTERLY;

            if (value.Equals("SEMI_ANNUAL"))
                return FrequencyEnum.SEMIANNUAL;

            if (value.Equals("ANNUAL"))
                return FrequencyEnum.ANNUAL;

            // Unknown text throws here. The JSON reader uses FrequencyEnumFromStringOrDefault
            // instead, so that unknown text becomes a null value it can report itself.
            throw new NotImplementedException($"Could not convert value to type FrequencyEnum: '{value}'");
        }

        /// <summary>
        /// Returns a <see cref="FrequencyEnum"/>
        /// </summary>
        public static FrequencyEnum? FrequencyEnumFromStringOrDefault(string value)
        {
            // This must hold the same five strings as FrequencyEnumFromString and
            // FrequencyEnumToJsonValue, or values will not round-trip.
            if (value.Equals("MONTHLY"))
                return FrequencyEnum.MONTHLY;

            if (value.Equals("EVERY_TWO_MONTHS"))
                return FrequencyEnum.EVERYTWOMONTHS;

            if (value.Equals("QUARTERLY"))
                return FrequencyEnum.QUARTERLY;

            if (value.Equals("SEMI_ANNUAL"))
                return FrequencyEnum.SEMIANNUAL;

            if (value.Equals("ANNUAL"))
                return FrequencyEnum.ANNUAL;

            // Null marks an unrecognised string. The reader then rejects it as a non-nullable
            // frequency.
            return null;
        }

        /// <summary>
        /// Converts the <see cref="FrequencyEnum"/> to the json value
        /// </summary>
        public static string FrequencyEnumToJsonValue(FrequencyEnum value)
        {
            // Wire strings keep underscores that the member names drop. For example,
            // EVERYTWOMONTHS is written as "EVERY_TWO_MONTHS".
            if (value == FrequencyEnum.MONTHLY)
                return "MONTHLY";

            if (value == FrequencyEnum.EVERYTWOMONTHS)
                return "EVERY_TWO_MONTHS";

            if (value == FrequencyEnum.QUARTERLY)
                return "QUARTERLY";

            if (value == FrequencyEnum.SEMIANNUAL)
                return "SEMI_ANNUAL";

            if (value == FrequencyEnum.ANNUAL)
                return "ANNUAL";

            // Reached for any integer cast to FrequencyEnum outside 1 to 5. This includes
            // default(FrequencyEnum), which is 0, so an instance whose Frequency was never
            // assigned throws when written.
            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Gets or Sets Frequency
        /// </summary>
        [JsonPropertyName("frequency")]
        public FrequencyEnum Frequency { get; set; }

        /// <summary>
        /// Gets or Sets Option&lt;Amount&gt;
        /// </summary>
        [JsonPropertyName("amount")]
        public Amount Amount { get; set; }
        /// <summary>
        /// Gets or Sets Option&lt;Recipient&gt;
        /// </summary>
        [JsonPropertyName("recipient")]
        public Recipient Recipient { get; set; }
        /// <summary>
        /// Gets or Sets Option&lt;DateOnly&gt;
        /// </summary>
        [JsonPropertyName("startDate")]
        public DateOnly StartDate { get; set; }
        
        /// <summary>
        /// Used to track the state of Purpose
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> PurposeOption { get; private set; }
        /// <summary>
        /// This parameter can be used to specify an additional SEPA purpose of use, displayed to the account holder. It will automatically be added to the full web form description. This parameter is only supported by the following services: Create SEPA credit transfer, create recurrent SEPA credit transfer, update, and delete recurrent SEPA credit transfer.
        /// </summary>
        /// <value>This parameter can be used to specify an additional SEPA purpose of use, displayed to the account holder. It will automatically be added to the full web form description. This parameter is only supported by the following services: Create SEPA credit transfer, create recurrent SEPA credit transfer, update, and delete recurrent SEPA credit transfer.</value>
        [JsonPropertyName("purpose")]
        public string Purpose { get { return this.PurposeOption; } set { this.PurposeOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of SepaPurposeCode
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SepaPurposeCodeOption { get; private set; }
        /// <summary>
        /// This parameter can be used to specify the SEPA purpose code, displayed to the account holder. It will automatically be added to the full web form description. This parameter is only supported by the following services: Create SEPA credit transfer, create recurrent SEPA credit transfer, update, and delete recurrent SEPA credit transfer.
        /// </summary>
        /// <value>This parameter can be used to specify the SEPA purpose code, displayed to the account holder. It will automatically be added to the full web form description. This parameter is only supported by the following services: Create SEPA credit transfer, create recurrent SEPA credit transfer, update, and delete recurrent SEPA credit transfer.</value>
        [JsonPropertyName("sepaPurposeCode")]
        public string SepaPurposeCode { get { return this.SepaPurposeCodeOption; } set { this.SepaPurposeCodeOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of EndToEndId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> EndToEndIdOption { get; private set; }
        /// <summary>
        /// This parameter can be used to specify the SEPA end-to-end reference of this payment. This parameter is only supported by the following services: Create SEPA credit transfer, create recurrent SEPA credit transfer, update, and delete recurrent SEPA credit transfer.
        /// </summary>
        /// <value>This parameter can be used to specify the SEPA end-to-end reference of this payment. This parameter is only supported by the following services: Create SEPA credit transfer, create recurrent SEPA credit transfer, update, and delete recurrent SEPA credit transfer.</value>
        [JsonPropertyName("endToEndId")]
        public string EndToEndId { get { return this.EndToEndIdOption; } set { this.EndToEndIdOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of Sender
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Sender> SenderOption { get; private set; }
        /// <summary>
        /// This parameter can be used to specify the sender of this web form. This parameter is only supported by the following services: Create SEPA credit transfer, create recurrent SEPA credit transfer, update, and delete recurrent SEPA credit transfer.
        /// </summary>
        /// <value>This parameter can be used to specify the sender of this web form. This parameter is only supported by the following services: Create SEPA credit transfer, create recurrent SEPA credit transfer, update, and delete recurrent SEPA credit transfer.</value>
        [JsonPropertyName("sender")]
        public Sender Sender { get { return this.SenderOption; } set { this.SenderOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of EndDate
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateOnly?> EndDateOption { get; private set; }
        /// <summary>
        /// Gets or Sets EndDate
        /// </summary>
        [JsonPropertyName("endDate")]
        public DateOnly? EndDate { get { return this.EndDateOption; } set { this.EndDateOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of DayOfExecution
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<int?> DayOfExecutionOption { get; private set; }
        /// <summary>
        /// Gets or Sets DayOfExecution
        /// </summary>
        [JsonPropertyName("dayOfExecution")]
        public int? DayOfExecution { get { return this.DayOfExecutionOption; } set { this.DayOfExecutionOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of ProfileId
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ProfileIdOption { get; private set; }
        /// <summary>
        /// Gets or Sets ProfileId
        /// </summary>
        [JsonPropertyName("profileId")]
        public string ProfileId { get { return this.ProfileIdOption; } set { this.ProfileIdOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of RedirectUrl
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RedirectUrlOption { get; private set; }
        /// <summary>
        /// If a redirectUrl is provided with this parameter, the web form will redirect to this URL after the user completed their online banking session. The redirectUrl must always be HTTPS (not HTTP). In some scenarios, zaldaTec will also append GET parameters to this URL, e.g. the ID of your web form.
        /// </summary>
        /// <value>If a redirectUrl is provided with this parameter, the web form will redirect to this URL after the user completed their online banking session. The redirectUrl must always be HTTPS (not HTTP). In some scenarios, zaldaTec will also append GET parameters to this URL, e.g. the ID of your web form.</value>
        [JsonPropertyName("redirectUrl")]
        public string RedirectUrl { get { return this.RedirectUrlOption; } set { this.RedirectUrlOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of Callbacks
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Callbacks> CallbacksOption { get; private set; }
        /// <summary>
        /// Sets non-default callback URLs, instead of the ones configured by default in client properties. You can submit each of the four callback URLs individually or all together within a web form. Callback URLs not submitted in this transaction (via a web form) will take the client configuration defaults. Callback URLs might not be submitted (in either ways this transaction or client configuration default). If callback URLs were submitted but now not anymore via the client configuration default, the former configuration by web form is still active. To remove a callback URL once configured, please contact support.
        /// </summary>
        /// <value>Sets non-default callback URLs, instead of the ones configured by default in client properties. You can submit each of the four callback URLs individually or all together within a web form. Callback URLs not submitted in this transaction (via a web form) will take the client configuration defaults. Callback URLs might not be submitted (in either ways this transaction or client configuration default). If callback URLs were submitted but now not anymore via the client configuration default, the former configuration by web form is still active. To remove a callback URL once configured, please contact support.</value>
        [JsonPropertyName("callbacks")]
        public Callbacks Callbacks { get { return this.CallbacksOption; } set { this.CallbacksOption = new(value); } }
        
        /// <summary>
        /// Used to track the state of AllowTestBank
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> AllowTestBankOption { get; private set; }
        /// <summary>
        /// Gets or Sets AllowTestBank
        /// </summary>
        [JsonPropertyName("allowTestBank")]
        public bool? AllowTestBank { get { return this.AllowTestBankOption; } set { this.AllowTestBankOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Unset and null optional fields both print as an empty value here, so this output
            // cannot show which of the two a field is in.
            StringBuilder sb = new StringBuilder();
            sb.Append("class StandingOrderDetails {\n");
            sb.Append("  Amount: ").Append(Amount).Append("\n");
            sb.Append("  Recipient: ").Append(Recipient).Append("\n");
            sb.Append("  StartDate: ").Append(StartDate).Append("\n");
            sb.Append("  Frequency: ").Append(Frequency).Append("\n");
            sb.Append("  Purpose: ").Append(Purpose).Append("\n");
            sb.Append("  SepaPurposeCode: ").Append(SepaPurposeCode).Append("\n");
            sb.Append("  EndToEndId: ").Append(EndToEndId).Append("\n");
            sb.Append("  Sender: ").Append(Sender).Append("\n");
            sb.Append("  EndDate: ").Append(EndDate).Append("\n");
            sb.Append("  DayOfExecution: ").Append(DayOfExecution).Append("\n");
            sb.Append("  ProfileId: ").Append(ProfileId).Append("\n");
            sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append("\n");
            sb.Append("  Callbacks: ").Append(Callbacks).Append("\n");
            sb.Append("  AllowTestBank: ").Append(AllowTestBank).Append("\n");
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
            // Each optional string is checked only when non-null, so unset and explicit-null
            // fields both pass. Required fields are not checked here.
            if (Purpose is not null && Purpose.Length > 2000)
            {
                yield return new ValidationResult($"Invalid value for {nameof(Purpose)}, length must be less than 2000.", new[] { "Purpose" });
            }
            // Together with the check above, Purpose must be 1 to 2000 characters long; an empty
            // string is rejected.
            if (Purpose is not null && Purpose.Length < 1)
            {
                yield return new ValidationResult($"Invalid value for {nameof(Purpose)}, length must be greater than 1.", new[] { "Purpose" });
            }
            // SepaPurposeCode (string) pattern
            if (SepaPurposeCodeOption.Value is not null)
            {
                // Anchored at both ends: exactly four ASCII letters or digits, nothing more.
                Regex regexSepaPurposeCode = new Regex(@"^[a-zA-Z0-9]{4}$", RegexOptions.CultureInvariant);
                if (SepaPurposeCodeOption.Value is not null && !regexSepaPurposeCode.Match(SepaPurposeCodeOption.Value).Success)
                {
                    yield return new ValidationResult($"Invalid value for {nameof(SepaPurposeCode)}, must match a pattern of {regexSepaPurposeCode}.", new [] { "SepaPurposeCode" });
                }
            }
            // Together with the next check, EndToEndId must be 1 to 35 characters long.
            if (EndToEndId is not null && EndToEndId.Length > 35)
            {
                yield return new ValidationResult($"Invalid value for {nameof(EndToEndId)}, length must be less than 35.", new[] { "EndToEndId" });
            }
            if (EndToEndId is not null && EndToEndId.Length < 1)
            {
                yield return new ValidationResult($"Invalid value for {nameof(EndToEndId)}, length must be greater than 1.", new[] { "EndToEndId" });
            }
            // DayOfExecution (int?) maximum
            if (DayOfExecutionOption.IsSet && DayOfExecution > (int?)31)
            {
                // DayOfExecution must be 1 to 31 when set. A set value of null passes both range
                // checks, because lifted comparisons with null are false.
                yield return new ValidationResult($"Invalid value for {nameof(DayOfExecution)}, must be a value less than or equal to 31.", new[] { "DayOfExecution" });
            }
            // DayOfExecution (int?) minimum
            if (DayOfExecutionOption.IsSet && DayOfExecution < (int?)1)
            {
                yield return new ValidationResult($"Invalid value for {nameof(DayOfExecution)}, must be a value greater than or equal to 1.", new[] { "DayOfExecution" });
            }
            // This check and the next one together accept only a ProfileId of exactly 36
            // characters.
            if (ProfileId is not null && ProfileId.Length > 36)
            {
                yield return new ValidationResult($"Invalid value for {nameof(ProfileId)}, length must be less than 36.", new[] { "ProfileId" });
            }
            if (ProfileId is not null && ProfileId.Length < 36)
            {
                yield return new ValidationResult($"Invalid value for {nameof(ProfileId)}, length must be greater than 36.", new[] { "ProfileId" });
            }
            // Together with the next check, RedirectUrl must be 1 to 2048 characters long.
            if (RedirectUrl is not null && RedirectUrl.Length > 2048)
            {
                yield return new ValidationResult($"Invalid value for {nameof(RedirectUrl)}, length must be less than 2048.", new[] { "RedirectUrl" });
            }
            if (RedirectUrl is not null && RedirectUrl.Length < 1)
            {
                yield return new ValidationResult($"Invalid value for {nameof(RedirectUrl)}, length must be greater than 1.", new[] { "RedirectUrl" });
            }
            // RedirectUrl (string) pattern
            if (RedirectUrlOption.Value is not null)
            {
                Regex regexRedirectUrl = new Regex(@"https://(www\.)?[-a-zA-Z0-9@:%._+~#=]{1,256}\.[a-zA-Z0-9()]{1,63}\b([-a-zA-Z0-9()@:%_+.~#?&/=]*)", RegexOptions.CultureInvariant);
                if (RedirectUrlOption.Value is not null && !regexRedirectUrl.Match(RedirectUrlOption.Value).Success)
                {
                    yield return new ValidationResult($"Invalid value for {nameof(RedirectUrl)}, must match a pattern of {regexRedirectUrl}.", new [] { "RedirectUrl" });
                }
            }
            // Results are produced lazily, and one enumeration reports every failed rule, not only
            // the first.
            yield break;
        }
    }
}
