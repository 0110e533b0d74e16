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
    /// Result of a name check. Every field is optional, and each Option records whether the field
    /// was present, so absent fields are omitted when writing.
    /// </summary>
    public class IbanNameCheckResult : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IbanNameCheckResult" /> class.
        /// </summary>
        /// <param name="nameMatch">nameMatch.</param>
        /// <param name="matchedName">matchedName.</param>
        /// <param name="error">error.</param>
        [JsonConstructor]
        public IbanNameCheckResult(Option<IbanNameCheckResultNameMatchEnum?> nameMatch = default, Option<string> matchedName = default, Option<string> error = default)
        {
            // All three Options default to unset, so a result built with no arguments serialises
            // as "{}".
            NameMatchOption = nameMatch;
            MatchedNameOption = matchedName;
            ErrorOption = error;
        }

        /// <summary>
        /// Gets or Sets NameMatch
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<IbanNameCheckResultNameMatchEnum?> NameMatchOption { get; private set; }

        /// <summary>
        /// Gets or Sets NameMatch
        /// </summary>
        [JsonPropertyName("nameMatch")]
        public IbanNameCheckResultNameMatchEnum? NameMatch { get { return this.NameMatchOption; } set { this.NameMatchOption = new(value); } }

        /// <summary>
        /// Gets or Sets MatchedName
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> MatchedNameOption { get; private set; }

        /// <summary>
        /// Gets or Sets MatchedName
        /// </summary>
        [JsonPropertyName("matchedName")]
        public string MatchedName { get { return this.MatchedNameOption; } set { this.MatchedNameOption = new(value); } }

        /// <summary>
        /// Gets or Sets Error
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> ErrorOption { get; private set; }

        /// <summary>
        /// Gets or Sets Error
        /// </summary>
        [JsonPropertyName("error")]
        public string Error { get { return this.ErrorOption; } set { this.ErrorOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class IbanNameCheckResult {\n");
            // Unset fields print as empty. NameMatch prints the enum member name.
            sb.Append("  NameMatch: ").Append(NameMatch).Append("\n");
            sb.Append("  MatchedName: ").Append(MatchedName).Append("\n");
            sb.Append("  Error: ").Append(Error).Append("\n");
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
            // MatchedName (string) maxLength
            if (this.MatchedName != null && this.MatchedName.Length > 140)
            {
                // The check is "> 140", so exactly 140 characters is allowed. NameMatch and Error
                // are not validated.
                yield return new ValidationResult("Invalid value for MatchedName, length must be less than 140.", new [] { "MatchedName" });
            }
        }
    }
}
