using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// ErrorMessageUnauthorized
    /// </summary>
    public class ErrorMessageUnauthorized : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorMessageUnauthorized" /> class.
        /// </summary>
        /// <param name="error">error</param>
        /// <param name="errorDescription">errorDescription</param>
        [JsonConstructor]
        public ErrorMessageUnauthorized(Option<string?> error = default, Option<string?> errorDescription = default)
        {
            // Both fields default to unset, so a parameterless construction writes an empty JSON
            // object.
            ErrorOption = error;
            ErrorDescriptionOption = errorDescription;
        }

        /// <summary>
        /// Used to track the state of Error
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ErrorOption { get; private set; }

        /// <summary>
        /// Gets or Sets Error
        /// </summary>
        [JsonPropertyName("error")]
        public string? Error { get { return this.ErrorOption; } set { this.ErrorOption = new Option<string?>(value); } }

        /// <summary>
        /// Used to track the state of ErrorDescription
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> ErrorDescriptionOption { get; private set; }

        /// <summary>
        /// Gets or Sets ErrorDescription
        /// </summary>
        [JsonPropertyName("error_description")]
        public string? ErrorDescription { get { return this.ErrorDescriptionOption; } set { this.ErrorDescriptionOption = new Option<string?>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class ErrorMessageUnauthorized {\n");
            sb.Append("  Error: ").Append(Error).Append("\n");
            sb.Append("  ErrorDescription: ").Append(ErrorDescription).Append("\n");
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
            // No field has a length or format rule, so validation never reports anything.
            yield break;
        }
    }
}
