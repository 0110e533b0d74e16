using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;

using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{ 
    /// <summary>
    /// Represents a TPP role
    /// </summary>
    public class TppAuthenticationGroup : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TppAuthenticationGroup" /> class.
        /// </summary>
        /// <param name="id">Technical ID of this TPP role..</param>
        /// <param name="name">The actual name of this TPP role, e.g. PIISP..</param>
        [JsonConstructor]
        public TppAuthenticationGroup(long id, string name)
        {
            // Neither value is checked here. A null name is rejected when the converter writes it.
            Id = id;
            Name = name;
        }
        
        /// <summary>
        /// Technical ID of this TPP role.
        /// </summary>
        /// <value>Technical ID of this TPP role.</value>
        [JsonPropertyName("id")]
        public long Id { get; set; }

        /// <summary>
        /// The actual name of this TPP role, e.g. PIISP.
        /// </summary>
        /// <value>The actual name of this TPP role, e.g. PIISP.</value>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class TppAuthenticationGroup {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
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
            // There are no constraints on either property, so validation always succeeds.
            yield break;
        }
    }
}
