using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;
using io.zaldatec.web_form_20.Client;
using io.zaldatec.web_form_20.Model;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// The debit account
    /// </summary>
    public class DirectDebitWithAccountReceiver : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DirectDebitWithAccountReceiver" /> class.
        /// </summary>
        /// <param name="accountId">The Id of the debit account</param>
        [JsonConstructor]
        public DirectDebitWithAccountReceiver(long accountId)
        {
            // Any long is accepted, including zero and negative values.
            AccountId = accountId;
        }

        /// <summary>
        /// The Id of the debit account
        /// </summary>
        /// <value>The Id of the debit account</value>
        [JsonPropertyName("accountId")]
        public long AccountId { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class DirectDebitWithAccountReceiver {\n");
            sb.Append("  AccountId: ").Append(AccountId).Append("\n");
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
            // No rules are checked for this type, so it never yields a result.
            yield break;
        }
    }
}
