using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model;

    /// <summary>
    /// The ZaldaTec Web Service uses HTTP response status codes to indicate the success or failure of an API call.  In case of an error (HTTP status codes 4xx and 5xx), the error response contains a JSON object with detailed information on the error cause. There are multiple error categories, including &#x60;BUSINESS&#x60; errors, &#x60;VALIDATION&#x60; errors, and general &#x60;SYSTEM&#x60; errors. Whenever possible, the error response contains additional information on the individual error causes in the &#x60;errors&#x60; field.
    /// </summary>
    public class ErrorMessage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorMessage" /> class.
        /// </summary>
        /// <param name="code">Error code. (required).</param>
        /// <param name="message">Human readable error description. (required).</param>
        [JsonConstructor]
        public ErrorMessage(
            string code,
            string message,
            Option<string> date = default,
            Option<DateTime?> datetime = default,
            Option<string> requestId = default,
            Option<string> endpoint = default)
        {
            // Code and Message are stored exactly as passed, and nothing here rejects a null
            // value.
            Code = code;
            Message = message;
            // An omitted optional argument leaves its Option at default, which keeps it distinct
            // from one that was passed explicitly.
            DateOption = date;
            DatetimeOption = datetime;
            RequestIdOption = requestId;
            EndpointOption = endpoint;
        }

        /// <summary>
        /// Error code.
        /// </summary>
        /// <value>Error code.</value>
        [JsonPropertyName("code")]
        public string Code { get; set; }

        /// <summary>
        /// Human readable error description.
        /// </summary>
        /// <value>Human readable error description.</value>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Used to track the option state for <see cref="Date" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> DateOption { get; private set; }

        /// <summary>
        /// Timestamp of the error.
        /// </summary>
        /// <value>Timestamp of the error.</value>
        [JsonPropertyName("date")]
        [Obsolete]
        public string Date { get { return this.DateOption; } set { this.DateOption = new(value); } }

        /// <summary>
        /// Used to track the option state for <see cref="Datetime" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<DateTime?> DatetimeOption { get; private set; }

        /// <summary>
        /// Timestamp of the error
        /// </summary>
        /// <value>Timestamp of the error</value>
        [JsonPropertyName("datetime")]
        public DateTime? Datetime { get { return this.DatetimeOption; } set { this.DatetimeOption = new(value); } }

        /// <summary>
        /// Used to track the option state for <see cref="RequestId" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> RequestIdOption { get; private set; }

        /// <summary>
        /// Your request’s sequential number (current session only). This information can be used for faster resolution in case you contact ZaldaTec support.
        /// </summary>
        /// <value>Your request’s sequential number (current session only). This information can be used for faster resolution in case you contact ZaldaTec support.</value>
        [JsonPropertyName("requestId")]
        public string RequestId { get { return this.RequestIdOption; } set { this.RequestIdOption = new(value); } }

        /// <summary>
        /// Used to track the option state for <see cref="Endpoint" />
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> EndpointOption { get; private set; }

        /// <summary>
        /// The endpoint invoked.
        /// </summary>
        /// <value>The endpoint invoked.</value>
        [JsonPropertyName("endpoint")]
        public string Endpoint { get { return this.EndpointOption; } set { this.EndpointOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Reading the obsolete Date property here keeps it in the printout alongside Datetime.
            // A null field appends nothing, leaving only its label.
            StringBuilder sb = new StringBuilder();
            // Every line ends in "\n" rather than Environment.NewLine, so the output is the same
            // on every platform.
            sb.Append("class ErrorMessage {\n");
            sb.Append("  Code: ").Append(Code).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
            sb.Append("  Date: ").Append(Date).Append("\n");
            sb.Append("  Datetime: ").Append(Datetime).Append("\n");
            sb.Append("  RequestId: ").Append(RequestId).Append("\n");
            sb.Append("  Endpoint: ").Append(Endpoint).Append("\n");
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
            // No rules are checked, so every instance passes validation, even one with a null Code
            // or Message.
            yield break;
        }
    }
