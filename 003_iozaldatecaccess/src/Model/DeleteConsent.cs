using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Contains a result for a deleted consent
    /// </summary>
    public class DeleteConsent : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteConsent" /> class.
        /// </summary>
        /// <param name="local">Result of the local deletion</param>
        /// <param name="remote">Result of the remote deletion</param>
        [JsonConstructor]
        public DeleteConsent(DeleteConsentResult local, DeleteConsentResult remote)
        {
            // Both results are required. The JSON converter builds an instance only after both
            // were read.
            Local = local;
            Remote = remote;
        }

        /// <summary>
        /// Result of the local deletion
        /// </summary>
        [JsonPropertyName("local")]
        public DeleteConsentResult Local { get; set; }

        /// <summary>
        /// Result of the remote deletion
        /// </summary>
        [JsonPropertyName("remote")]
        public DeleteConsentResult Remote { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DeleteConsent {\n");
            // This appends the enum member name, such as NOTEXIST, not the JSON text "NOT_EXIST".
            sb.Append("  Local: ").Append(Local).Append("\n");
            sb.Append("  Remote: ").Append(Remote).Append("\n");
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
            // There are no rules beyond the enum types, so validation always succeeds.
            yield break;
        }
    }
}
