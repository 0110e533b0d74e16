using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Provides input details such as the SEPA direct debits and the debit account. Additionally, callbacks can be specified to get notified when a web form or the debit is fulfilled/cancelled/fails.
    /// </summary>
    public class DirectDebitWithAccountDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DirectDebitWithAccountDetails" /> class.
        /// </summary>
        /// <param name="orders">The list of individual direct debit orders</param>
        /// <param name="executionDate">The execution date of the direct debits in this web form</param>
        /// <param name="receiver">The debit account that is used for the direct debits orders</param>
        /// <param name="directDebitType">directDebitType</param>
        /// <param name="sequenceType">sequenceType</param>
        /// <param name="batchBookingPreferred">Indicates whether direct debits should be booked individually or batch booked</param>
        /// <param name="batchBookingId">The booking reference that is used in the batch booking of the direct debits</param>
        /// <param name="profileId">The id of an existing user profile</param>
        /// <param name="redirectUrl">Specifies where to redirect web form page users to</param>
        /// <param name="callbacks">callbacks</param>
        [JsonConstructor]
        public DirectDebitWithAccountDetails(List<DirectDebitOrder> orders, DateOnly executionDate, DirectDebitWithAccountReceiver receiver, DirectDebitTypeEnum directDebitType, SequenceTypeEnum sequenceType, Option<bool?> batchBookingPreferred = default, Option<string> batchBookingId = default, Option<string> profileId = default, Option<string> redirectUrl = default, Option<Callbacks> callbacks = default)
        {
            // The values are stored as given, with no null or range checks; checks happen only in
            // Validate and in the JSON converter. An optional parameter left at default stays
            // unset, so the converter leaves that property out of the JSON.
            Orders = orders;
            ExecutionDate = executionDate;
            Receiver = receiver;
            DirectDebitType = directDebitType;
            SequenceType = sequenceType;
            // The Option wrappers tell "not given" apart from "given as null". The public setters
            // always wrap the value in a new Option, so assigning null through a setter marks the
            // property as set, and it is then written as an explicit JSON null.
            BatchBookingPreferredOption = batchBookingPreferred;
            BatchBookingIdOption = batchBookingId;
            ProfileIdOption = profileId;
            RedirectUrlOption = redirectUrl;
            CallbacksOption = callbacks;
        }

        /// <summary>
        /// Defines DirectDebitType
        /// </summary>
        public enum DirectDebitTypeEnum
        {
            /// <summary>
            /// Enum B2B for value: B2B
            /// </summary>
            B2B = 1,

            /// <summary>
            /// Enum BASIC for value: BASIC
            /// </summary>
            BASIC = 2
        }
        /// <summary>
        /// Converts the DirectDebitTypeEnum to it&#39;s string representation
        /// </summary>
        /// <param name="value"></param>
        /// <returns>String representation of the <see cref="DirectDebitTypeEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string DirectDebitTypeEnumToJsonValue(DirectDebitTypeEnum value)
        {
            // The JSON strings match the member names exactly. Any value outside the defined
            // members, for example (DirectDebitTypeEnum)0, throws. A new member needs a branch
            // here and in both parse methods.
            if (value == DirectDebitTypeEnum.B2B)
                return "B2B";

            if (value == DirectDebitTypeEnum.BASIC)
                return "BASIC";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the string representation of the given JSON value to the <see cref="DirectDebitTypeEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="DirectDebitTypeEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static DirectDebitTypeEnum DirectDebitTypeEnumFromString(string value)
        {
            // The comparison is exact and case-sensitive, so "b2b" throws. A null argument throws
            // NullReferenceException because Equals is called on it.
            if (value.Equals("B2B"))
                return DirectDebitTypeEnum.B2B;

            if (value.Equals("BASIC"))
                return DirectDebitTypeEnum.BASIC;

            throw new NotImplementedException($"Could not convert value to type DirectDebitTypeEnum: '{value}'");
        }

        /// <summary>
        /// Converts the string representation of the given JSON value to the <see cref="DirectDebitTypeEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="DirectDebitTypeEnum"/></returns>
        public static DirectDebitTypeEnum? DirectDebitTypeEnumFromStringOrDefault(string value)
        {
            // Unlike the throwing variant, an unknown string returns null. The converter uses this
            // variant, so an unknown value ends up as set-but-null and is then rejected as not
            // nullable.
            if (value.Equals("B2B"))
                return DirectDebitTypeEnum.B2B;

            if (value.Equals("BASIC"))
                return DirectDebitTypeEnum.BASIC;

            return null;
        }

        /// <summary>
        /// Gets or Sets DirectDebitType
        /// </summary>
        [JsonPropertyName("directDebitType")]
        public DirectDebitTypeEnum DirectDebitType { get; set; }
        /// <summary>
        /// Defines SequenceType
        /// </summary>
        public enum SequenceTypeEnum
        {
            /// <summary>
            /// Enum OOFF for value: OOFF
            /// </summary>
            OOFF = 1,

            /// <summary>
            /// Enum FRST for value: FRST
            /// </summary>
            FRST = 2,

            /// <summary>
            /// Enum RCUR for value: RCUR
            /// </summary>
            RCUR = 3,

            /// <summary>
            /// Enum FNAL for value: FNAL
            /// </summary>
            FNAL = 4
        }
        /// <summary>
        /// Converts the SequenceTypeEnum to it&#39;s string representation
        /// </summary>
        /// <param name="value"></param>
        /// <returns>String representation of the <see cref="SequenceTypeEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static string SequenceTypeEnumToJsonValue(SequenceTypeEnum value)
        {
            // A value outside OOFF, FRST, RCUR and FNAL, such as a cast 0 or 5, throws. A new
            // member needs a branch here and in both parse methods.
            if (value == SequenceTypeEnum.OOFF)
                return "OOFF";

            if (value == SequenceTypeEnum.FRST)
                return "FRST";

            if (value == SequenceTypeEnum.RCUR)
                return "RCUR";

            if (value == SequenceTypeEnum.FNAL)
                return "FNAL";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }

        /// <summary>
        /// Converts the string representation of the given JSON value to the <see cref="SequenceTypeEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="SequenceTypeEnum"/></returns>
        /// <exception cref="NotImplementedException"></exception>
        public static SequenceTypeEnum SequenceTypeEnumFromString(string value)
        {
            // The comparison is exact and case-sensitive, so "rcur" throws, and a null argument
            // throws NullReferenceException.
            if (value.Equals("OOFF"))
                return SequenceTypeEnum.OOFF;

            if (value.Equals("FRST"))
                return SequenceTypeEnum.FRST;

            if (value.Equals("RCUR"))
                return SequenceTypeEnum.RCUR;

            if (value.Equals("FNAL"))
                return SequenceTypeEnum.FNAL;

            throw new NotImplementedException($"Could not convert value to type SequenceTypeEnum: '{value}'");
        }

        /// <summary>
        /// Converts the string representation of the given JSON value to the <see cref="SequenceTypeEnum"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns><see cref="SequenceTypeEnum"/></returns>
        public static SequenceTypeEnum? SequenceTypeEnumFromStringOrDefault(string value)
        {
            // An unknown string returns null instead of throwing. The converter relies on this to
            // reject the value later with a not-nullable error.
            if (value.Equals("OOFF"))
                return SequenceTypeEnum.OOFF;

            if (value.Equals("FRST"))
                return SequenceTypeEnum.FRST;

            if (value.Equals("RCUR"))
                return SequenceTypeEnum.RCUR;

            if (value.Equals("FNAL"))
                return SequenceTypeEnum.FNAL;

            return null;
        }

        /// <summary>
        /// Gets or Sets SequenceType
        /// </summary>
        [JsonPropertyName("sequenceType")]
        public SequenceTypeEnum SequenceType { get; set; }

        /// <summary>
        /// The list of individual direct debit orders
        /// </summary>
        /// <value>The list of individual direct debit orders</value>
        [JsonPropertyName("orders")]
        public List<DirectDebitOrder> Orders { get; set; }

        /// <summary>
        /// The execution date of the direct debits in this web form [date format: &#x60;yyyy-mm-dd&#x60;]
        /// </summary>
        /// <value>The execution date of the direct debits in this web form [date format: &#x60;yyyy-mm-dd&#x60;]</value>
        [JsonPropertyName("executionDate")]
        public DateOnly ExecutionDate { get; set; }

        /// <summary>
        /// The debit account that is used for the direct debits orders
        /// </summary>
        /// <value>The debit account that is used for the direct debits orders</value>
        [JsonPropertyName("receiver")]
        public DirectDebitWithAccountReceiver Receiver { get; set; }

        /// <summary>
        /// Indicates whether direct debits should be booked individually on 
        /// transaction level (without a booking reference for direct debit batch service) -
        /// or batch booked on a batch transaction level using the direct debit 
        /// batch service. * &#x60;true&#x60; - Direct debits will be booked in one 
        /// batch transaction on the debit bank account. The bank batch booking 
        /// reference can be configured via &#x60;batchBookingId&#x60;. * &#x60;false&#x60; - 
        /// Direct debits will be booked on each debit bank account individually. 
        /// * &#x60;null&#x60; - Direct debits will be batch booked if the underlying 
        /// bank supports direct debit batch service and as individually booked 
        /// transactions on the debit bank account otherwise. Also see 
        /// [batch booking FAQ](/v2/books/flow-dd#appendix-2-sddcore2-batch-booking-faq). 
        /// This information is also exposed in the attribute &#x60;enforceBatchBooking&#x60;  
        /// of returned &#x60;Bank&#x60; in endpoint &#x60;GET /banks&#x60;.
        /// </summary>
        /// <value>Indicates whether direct debits should be booked individually on   transaction level (without a booking reference for direct debit batch service) -  or batch booked on a batch transaction level using the direct debit   batch service. * &#x60;true&#x60; - Direct debits will be booked in one   batch transaction on the debit bank account. The bank batch booking   reference can be configured via &#x60;batchBookingId&#x60;. * &#x60;false&#x60; -   Direct debits will be booked on each debit bank account individually.   * &#x60;null&#x60; - Direct debits will be batch booked if the underlying   bank supports direct debit batch service and as individually booked   transactions on the debit bank account otherwise. Also see   [batch booking FAQ](/v2/books/flow-dd#appendix-2-sddcore2-batch-booking-faq).   This information is also exposed in the attribute &#x60;enforceBatchBooking&#x60;     of returned &#x60;Bank&#x60; in endpoint &#x60;GET /banks&#x60;.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> BatchBookingPreferredOption { get; private set; }
        /// <summary>
        /// Indicates whether direct debits should be booked individually on 
        /// transaction level (without a booking reference for direct debit batch service) -
        /// or batch booked on a batch transaction level using the direct debit 
        /// batch service. * &#x60;true&#x60; - Direct debits will be booked in one 
        /// batch transaction on the debit bank account. The bank batch booking 
        /// reference can be configured via &#x60;batchBookingId&#x60;. * &#x60;false&#x60; - 
        /// Direct debits will be booked on each debit bank account individually. 
        /// * &#x60;null&#x60; - Direct debits will be batch booked if the underlying 
        /// bank supports direct debit batch service and as individually booked 
        /// transactions on the debit bank account otherwise. Also see 
        /// [batch booking FAQ](/v2/books/flow-dd#appendix-2-sddcore2-batch-booking-faq). 
        /// This information is also exposed in the attribute &#x60;enforceBatchBooking&#x60;  
        /// of returned &#x60;Bank&#x60; in endpoint &#x60;GET /banks&#x60;.
        /// </summary>
        /// <value>Indicates whether direct debits should be booked individually on   transaction level (without a booking reference for direct debit batch service) -  or batch booked on a batch transaction level using the direct debit   batch service. * &#x60;true&#x60; - Direct debits will be booked in one   batch transaction on the debit bank account. The bank batch booking   reference can be configured via &#x60;batchBookingId&#x60;. * &#x60;false&#x60; -   Direct debits will be booked on each debit bank account individually.   * &#x60;null&#x60; - Direct debits will be batch booked if the underlying   bank supports direct debit batch service and as individually booked   transactions on the debit bank account otherwise. Also see   [batch booking FAQ](/v2/books/flow-dd#appendix-2-sddcore2-batch-booking-faq).   This information is also exposed in the attribute &#x60;enforceBatchBooking&#x60;     of returned &#x60;Bank&#x60; in endpoint &#x60;GET /banks&#x60;.</value>
        [JsonPropertyName("batchBookingPreferred")]
        public bool? BatchBookingPreferred { get { return BatchBookingPreferredOption; } set { BatchBookingPreferredOption = new Option<bool?>(value); } }

        /// <summary>
        /// The booking reference that is used in the batch booking of the 
        /// direct debits. If not passed, a default id will be generated. 
        /// Notes: * The &#x60;batchBookingId&#x60; will only take effect if the 
        /// &#x60;DirectDebitPayment.batchBookingPreferred&#x60; property is 
        /// set to &#x60;true&#x60;. * This field must not be set (&#x60;null&#x60;)  
        /// if the &#x60;debitBank&#x60; assigned to the &#x60;debitAccount&#x60; does not  
        /// support batch bookings.
        /// </summary>
        /// <value>The booking reference that is used in the batch booking of the   direct debits. If not passed, a default id will be generated.   Notes: * The &#x60;batchBookingId&#x60; will only take effect if the   &#x60;DirectDebitPayment.batchBookingPreferred&#x60; property is   set to &#x60;true&#x60;. * This field must not be set (&#x60;null&#x60;)    if the &#x60;debitBank&#x60; assigned to the &#x60;debitAccount&#x60; does not    support batch bookings.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BatchBookingIdOption { get; private set; }
        /// <summary>
        /// The booking reference that is used in the batch booking of the 
        /// direct debits. If not passed, a default id will be generated. 
        /// Notes: * The &#x60;batchBookingId&#x60; will only take effect if the 
        /// &#x60;DirectDebitPayment.batchBookingPreferred&#x60; property is 
        /// set to &#x60;true&#x60;. * This field must not be set (&#x60;null&#x60;)  
        /// if the &#x60;debitBank&#x60; assigned to the &#x60;debitAccount&#x60; does not  
        /// support batch bookings.
        /// </summary>
        /// <value>The booking reference that is used in the batch booking of the   direct debits. If not passed, a default id will be generated.   Notes: * The &#x60;batchBookingId&#x60; will only take effect if the   &#x60;DirectDebitPayment.batchBookingPreferred&#x60; property is   set to &#x60;true&#x60;. * This field must not be set (&#x60;null&#x60;)    if the &#x60;debitBank&#x60; assigned to the &#x60;debitAccount&#x60; does not    support batch bookings.</value>
        [JsonPropertyName("batchBookingId")]
        public string BatchBookingId { get { return BatchBookingIdOption; } set { BatchBookingIdOption = new Option<string>(value); } }

        /// <summary>
        /// The id of an existing user profile. The user profile is created 
        /// via &#x60;POST /users&#x60;. Notes: * Either the property &#x60;profileId&#x60; or 
        /// &#x60;userProfile&#x60; is required. * Specifying &#x60;profileId&#x60; 
        /// has the highest priority.
        /// </summary>
        /// <value>The id of an existing user profile. The user profile is created   via &#x60;POST /users&#x60;. Notes: * Either the property &#x60;profileId&#x60; or   &#x60;userProfile&#x60; is required. * Specifying &#x60;profileId&#x60;   has the highest priority.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ProfileIdOption { get; private set; }
        /// <summary>
        /// The id of an existing user profile. The user profile is created 
        /// via &#x60;POST /users&#x60;. Notes: * Either the property &#x60;profileId&#x60; or 
        /// &#x60;userProfile&#x60; is required. * Specifying &#x60;profileId&#x60; 
        /// has the highest priority.
        /// </summary>
        /// <value>The id of an existing user profile. The user profile is created   via &#x60;POST /users&#x60;. Notes: * Either the property &#x60;profileId&#x60; or   &#x60;userProfile&#x60; is required. * Specifying &#x60;profileId&#x60;   has the highest priority.</value>
        [JsonPropertyName("profileId")]
        public string ProfileId { get { return ProfileIdOption; } set { ProfileIdOption = new Option<string>(value); } }

        /// <summary>
        /// Specifies where to redirect web form related web form page users 
        /// to upon completion or cancellation of the overall web form process. 
        /// If specified, the redirection overrides the &#x60;RedirectUrl&#x60; property 
        /// of the given user profile.
        /// </summary>
        /// <value>Specifies where to redirect web form related web form page users   to upon completion or cancellation of the overall web form process.   If specified, the redirection overrides the &#x60;RedirectUrl&#x60; property   of the given user profile.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RedirectUrlOption { get; private set; }
        /// <summary>
        /// Specifies where to redirect web form related web form page users 
        /// to upon completion or cancellation of the overall web form process. 
        /// If specified, the redirection overrides the &#x60;RedirectUrl&#x60; property 
        /// of the given user profile.
        /// </summary>
        /// <value>Specifies where to redirect web form related web form page users   to upon completion or cancellation of the overall web form process.   If specified, the redirection overrides the &#x60;RedirectUrl&#x60; property   of the given user profile.</value>
        [JsonPropertyName("redirectUrl")]
        public string RedirectUrl { get { return RedirectUrlOption; } set { RedirectUrlOption = new Option<string>(value); } }

        /// <summary>
        /// Gets or Sets Callbacks
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Callbacks> CallbacksOption { get; private set; }
        /// <summary>
        /// Gets or Sets Callbacks
        /// </summary>
        [JsonPropertyName("callbacks")]
        public Callbacks Callbacks { get { return CallbacksOption; } set { CallbacksOption = new Option<Callbacks>(value); } }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property is written on its own line, whether or not an optional one was ever
            // set.
            StringBuilder sb = new StringBuilder();
            sb.Append("class DirectDebitWithAccountDetails {\n");
            sb.Append("  Orders: ").Append(Orders).Append("\n");
            sb.Append("  ExecutionDate: ").Append(ExecutionDate).Append("\n");
            sb.Append("  Receiver: ").Append(Receiver).Append("\n");
            sb.Append("  DirectDebitType: ").Append(DirectDebitType).Append("\n");
            sb.Append("  SequenceType: ").Append(SequenceType).Append("\n");
            sb.Append("  BatchBookingPreferred: ").Append(BatchBookingPreferred).Append("\n");
            sb.Append("  BatchBookingId: ").Append(BatchBookingId).Append("\n");
            sb.Append("  ProfileId: ").Append(ProfileId).Append("\n");
            sb.Append("  RedirectUrl: ").Append(RedirectUrl).Append("\n");
            sb.Append("  Callbacks: ").Append(Callbacks).Append("\n");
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
            // Each check runs on its own and may add its own result, so a single property can
            // produce more than one result. A null value skips all of that property's checks. A
            // BatchBookingId of 35 characters passes and one of 36 fails.
            if (this.BatchBookingId != null && this.BatchBookingId.Length > 35)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for BatchBookingId, length must be less than 35.", new [] { "BatchBookingId" });
            }

            if (this.BatchBookingId != null && this.BatchBookingId.Length < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for BatchBookingId, length must be greater than 0.", new [] { "BatchBookingId" });
            }

            // Together with the next check, only a ProfileId of exactly 36 characters passes; 35
            // or 37 characters each give one result.
            if (this.ProfileId != null && this.ProfileId.Length > 36)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProfileId, length must be less than 36.", new [] { "ProfileId" });
            }

            if (this.ProfileId != null && this.ProfileId.Length < 36)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ProfileId, length must be greater than 36.", new [] { "ProfileId" });
            }

            // A RedirectUrl of up to 2048 characters passes.
            if (this.RedirectUrl != null && this.RedirectUrl.Length > 2048)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RedirectUrl, length must be less than 2048.", new [] { "RedirectUrl" });
            }

            // An empty RedirectUrl gives a result here; a single character passes this check but
            // is still tested against the pattern below.
            if (this.RedirectUrl != null && this.RedirectUrl.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RedirectUrl, length must be greater than 1.", new [] { "RedirectUrl" });
            }

            // RedirectUrl (string) pattern
            if (this.RedirectUrlOption.Value != null)
            {
                Regex regexRedirectUrl = new Regex(@"https://(www\.)?[-a-zA-Z0-9@:%._+~#=]{1,256}\.[a-zA-Z0-9()]{1,63}\b([-a-zA-Z0-9()@:%_+.~#?&/=]*)", RegexOptions.CultureInvariant);
                if (this.RedirectUrlOption.Value != null && !regexRedirectUrl.Match(this.RedirectUrlOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for RedirectUrl, must match a pattern of " + regexRedirectUrl, new [] { "RedirectUrl" });
                }
            }
        }
    }
}
