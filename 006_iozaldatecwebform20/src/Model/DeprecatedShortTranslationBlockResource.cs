using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Custom texts for this element.
    /// </summary>
    public class DeprecatedShortTranslationBlockResource : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeprecatedShortTranslationBlockResource" /> class.
        /// </summary>
        /// <param name="title">Custom title for step HOME (required).</param>
        [JsonConstructor]
        public DeprecatedShortTranslationBlockResource(string title)
        {
            // The constructor accepts any value, including null. Null is rejected only by the JSON
            // converter, and length is checked only in Validate.
            Title = title;
        }
        
        /// <summary>
        /// Custom title for step HOME
        /// </summary>
        /// <value>Custom title for step HOME</value>
        [JsonPropertyName("title")]
        public string Title { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Title is appended as it is, so a null Title prints as an empty value.
            StringBuilder sb = new StringBuilder();
            sb.Append("class DeprecatedShortTranslationBlockResource {\n");
            sb.Append("  Title: ").Append(Title).Append("\n");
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
            // Title (string) maxLength
            if (Title != null && Title.Length > 512)
            {
                // Titles of up to 512 characters pass this check. A 513-character title is
                // reported against the "Title" member.
                yield return new ValidationResult("Invalid value for Title, length must be less than 512.", [ "Title" ]);
            }

            // Title (string) minLength
            if (Title != null && Title.Length < 0)
            {
                yield return new ValidationResult("Invalid value for Title, length must be greater than 0.", [ "Title" ]);
            }
        }
    }
}
