using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// KeywordRuleIdentifiersParams
    /// </summary>
    public class KeywordRuleIdentifiersParams : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KeywordRuleIdentifiersParams" /> class.
        /// </summary>
        /// <param name="ids">The list of &lt;a href&#x3D;\&quot;https://documentation.zaldatec.io/access/List-of-keyword-rules/Keyword-rule-object#keywordrule_id\&quot;&gt;IDs&lt;/a&gt; of the keyword rules to be deleted. (required).</param>
        [JsonConstructor]
        public KeywordRuleIdentifiersParams(List<long> ids)
        {
            // The list reference is stored as given and is not checked. A null ids passes here and
            // only fails when the converter writes it.
            Ids = ids;
        }

        /// <summary>
        /// The list of &lt;a href&#x3D;\&quot;https://documentation.zaldatec.io/access/List-of-keyword-rules/Keyword-rule-object#keywordrule_id\&quot;&gt;IDs&lt;/a&gt; of the keyword rules to be deleted.
        /// </summary>
        /// <value>The list of &lt;a href&#x3D;\&quot;https://documentation.zaldatec.io/access/List-of-keyword-rules/Keyword-rule-object#keywordrule_id\&quot;&gt;IDs&lt;/a&gt; of the keyword rules to be deleted.</value>
        [JsonPropertyName("ids")]
        public List<long> Ids { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class KeywordRuleIdentifiersParams {\n");
            sb.Append("  Ids: ").Append(Ids).Append("\n");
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
            // No rules are added, so validation always succeeds, even for an empty ids list or one
            // that holds duplicates.
            yield break;
        }
    }
}
