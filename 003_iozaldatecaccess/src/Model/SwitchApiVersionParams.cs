using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using io.zaldatec.common.Client;

using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{ 
    /// <summary>
    /// Holds the parameters for invoking the ‘switch API version‘ function.
    /// </summary>
    public class SwitchApiVersionParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwitchApiVersionParams" /> class.
        /// </summary>
        /// <param name="apiVersion">The expected value is ‘2‘, which is the only available API version for now. (required).</param>
        [JsonConstructor]
        public SwitchApiVersionParams(string apiVersion)
        {
            // No check is made here; the length rule is applied only by Validate.
            ApiVersion = apiVersion;
        }
        
        /// <summary>
        /// The expected value is ‘2‘, which is the only available API version for now.
        /// </summary>
        /// <value>The expected value is ‘2‘, which is the only available API version for now.</value>
        [JsonPropertyName("apiVersion")]
        public string ApiVersion { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class SwitchApiVersionParams {\n");
            sb.Append("  ApiVersion: ").Append(ApiVersion).Append("\n");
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
            // Accepted lengths are 1 to 4 characters: "2" passes, while a five-character value
            // fails. A null ApiVersion yields no result from either check.
            if (this.ApiVersion != null && this.ApiVersion.Length > 4)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ApiVersion, length must be less than 4.", new [] { "ApiVersion" });
            }

            // Only the empty string has a length below 1.
            if (this.ApiVersion != null && this.ApiVersion.Length < 1)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for ApiVersion, length must be greater than 1.", new [] { "ApiVersion" });
            }
        }
    }
}
