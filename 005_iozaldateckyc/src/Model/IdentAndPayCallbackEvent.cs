using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// Object that will be sent to the callback URI every time an Ident &amp; Pay process finishes.
    /// </summary>
    public class IdentAndPayCallbackEvent : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentAndPayCallbackEvent" /> class.
        /// </summary>
        /// <param name="processId">Unique identifier of the process that has finished..</param>
        /// <param name="checkResult">checkResult.</param>
        /// <param name="customerReference">Will only be present if this value has been specified in the request to create the Ident &amp; Pay process..</param>
        /// <param name="customerUserId">Will only be present if this value has been specified in the request to create the Ident &amp; Pay process..</param>
        [JsonConstructor]
        public IdentAndPayCallbackEvent(Guid processId, IdentAndPayResult checkResult, Option<string> customerReference = default, Option<string> customerUserId = default)
        {
            // ProcessId is a non-nullable Guid, so Guid.Empty can be stored and is written as-is.
            // Nothing here rejects it.
            ProcessId = processId;
            CheckResult = checkResult;
            // The Options keep absent customer fields distinct from fields that were given, so
            // absent ones are omitted on write.
            CustomerReferenceOption = customerReference;
            CustomerUserIdOption = customerUserId;
        }

        /// <summary>
        /// Unique identifier of the process that has finished.
        /// </summary>
        /// <value>Unique identifier of the process that has finished.</value>
        [JsonPropertyName("processId")]
        public Guid ProcessId { get; set; }

        /// <summary>
        /// Gets or Sets CheckResult
        /// </summary>
        [JsonPropertyName("checkResult")]
        public IdentAndPayResult CheckResult { get; set; }

        /// <summary>
        /// Will only be present if this value has been specified in the request to create the Ident &amp; Pay process.
        /// </summary>
        /// <value>Will only be present if this value has been specified in the request to create the Ident &amp; Pay process.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CustomerReferenceOption { get; private set; }

        /// <summary>
        /// Will only be present if this value has been specified in the request to create the Ident &amp; Pay process.
        /// </summary>
        /// <value>Will only be present if this value has been specified in the request to create the Ident &amp; Pay process.</value>
        [JsonPropertyName("customerReference")]
        public string CustomerReference { get { return this.CustomerReferenceOption; } set { this.CustomerReferenceOption = new(value); } }

        /// <summary>
        /// Will only be present if this value has been specified in the request to create the Ident &amp; Pay process.
        /// </summary>
        /// <value>Will only be present if this value has been specified in the request to create the Ident &amp; Pay process.</value>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> CustomerUserIdOption { get; private set; }

        /// <summary>
        /// Will only be present if this value has been specified in the request to create the Ident &amp; Pay process.
        /// </summary>
        /// <value>Will only be present if this value has been specified in the request to create the Ident &amp; Pay process.</value>
        [JsonPropertyName("customerUserId")]
        public string CustomerUserId { get { return this.CustomerUserIdOption; } set { this.CustomerUserIdOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IdentAndPayCallbackEvent {\n");
            sb.Append("  ProcessId: ").Append(ProcessId).Append("\n");
            // CheckResult is printed through its own ToString.
            sb.Append("  CheckResult: ").Append(CheckResult).Append("\n");
            sb.Append("  CustomerReference: ").Append(CustomerReference).Append("\n");
            sb.Append("  CustomerUserId: ").Append(CustomerUserId).Append("\n");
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
            // No field rules are checked, so any Guid and any customer string lengths pass
            // validation.
            yield break;
        }
    }
}
