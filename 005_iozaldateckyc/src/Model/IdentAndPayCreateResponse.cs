using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model {
    /// <summary>
    /// IdentAndPayCreateResponse
    /// </summary>
    public class IdentAndPayCreateResponse : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentAndPayCreateResponse" /> class.
        /// </summary>
        [JsonConstructor]
        public IdentAndPayCreateResponse(Guid webFormId, string webFormUrl)
        {
            // WebFormId is a non-nullable Guid, so an empty Guid is the only "no value" this type
            // can hold; the converter refuses a missing or null id before building one.
            WebFormId = webFormId;
            WebFormUrl = webFormUrl;
        }
        
        /// <summary>
        /// Gets or Sets WebFormId
        /// </summary>
        [JsonPropertyName("webFormId")]
        public Guid WebFormId { get; set; }

        /// <summary>
        /// Gets or Sets WebFormUrl
        /// </summary>
        [JsonPropertyName("webFormUrl")]
        public string WebFormUrl { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Lists both values for logging; the URL is printed in full.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IdentAndPayCreateResponse {\n");
            sb.Append("  WebFormId: ").Append(WebFormId).Append("\n");
            sb.Append("  WebFormUrl: ").Append(WebFormUrl).Append("\n");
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
            // WebFormUrl (string) pattern
            Regex regexWebFormUrl = new Regex(@"https?:\/\/(www\.)?[-a-zA-Z0-9@:%._\+~#=]{1,256}\.[a-zA-Z0-9()]{1,6}\b([-a-zA-Z0-9()@:%_\+.~#?&//=]*)", RegexOptions.CultureInvariant);
            if (WebFormUrl != null && !regexWebFormUrl.Match(WebFormUrl).Success)
            {
                // The message prints the full regex pattern, not the rejected value.
                yield return new ValidationResult("Invalid value for WebFormUrl, must match a pattern of " + regexWebFormUrl, new [] { "WebFormUrl" });
            }
        }
    }
}
