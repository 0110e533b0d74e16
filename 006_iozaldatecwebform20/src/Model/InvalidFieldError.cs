using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// RESPONSE: Type returned upon validation errors.
    /// </summary>
    public partial class InvalidFieldError : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidFieldError" /> class.
        /// </summary>
        /// <param name="field">The name of a specific invalid field.</param>
        /// <param name="message">Error message of the specific invalid field.</param>
        [JsonConstructor]
        public InvalidFieldError(string field, string message)
        {
            // Both values are stored as given, null included; nothing here checks that they are
            // present.
            Field = field;
            Message = message;
        }

        /// <summary>
        /// The name of a specific invalid field.
        /// </summary>
        /// <value>The name of a specific invalid field.</value>
        [JsonPropertyName("field")]
        public string Field { get; set; }

        /// <summary>
        /// Error message of the specific invalid field.
        /// </summary>
        /// <value>Error message of the specific invalid field.</value>
        [JsonPropertyName("message")]
        public string Message { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class InvalidFieldError {\n");
            sb.Append("  Field: ").Append(Field).Append("\n");
            sb.Append("  Message: ").Append(Message).Append("\n");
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
            // No checks on either field; both are free text from the service.
            yield break;
        }
    }
}
