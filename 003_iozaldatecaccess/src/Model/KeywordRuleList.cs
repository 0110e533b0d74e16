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
    /// KeywordRuleList
    /// </summary>
    public class KeywordRuleList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KeywordRuleList" /> class.
        /// </summary>
        /// <param name="keywordRules">The list of &lt;a href&#x3D;\&quot;https://documentation.zaldatec.io/access/List-of-keyword-rules/Keyword-rule-object\&quot;&gt;keyword rules&lt;/a&gt;.  (required).</param>
        [JsonConstructor]
        public KeywordRuleList(List<KeywordRule> keywordRules)
        {
            // The caller's list itself is stored, null included. A null only fails when the
            // converter writes it.
            KeywordRules = keywordRules;
        }

        /// <summary>
        /// The list of &lt;a href&#x3D;\&quot;https://documentation.zaldatec.io/access/List-of-keyword-rules/Keyword-rule-object\&quot;&gt;keyword rules&lt;/a&gt; .
        /// </summary>
        /// <value>The list of &lt;a href&#x3D;\&quot;https://documentation.zaldatec.io/access/List-of-keyword-rules/Keyword-rule-object\&quot;&gt;keyword rules&lt;/a&gt; .</value>
        [JsonPropertyName("keywordRules")]
        public List<KeywordRule> KeywordRules { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class KeywordRuleList {\n");
            sb.Append("  KeywordRules: ").Append(KeywordRules).Append("\n");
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
            // No checks are made, so validation passes for an empty list and does not look into
            // the rules it holds.
            yield break;
        }
    }
}
