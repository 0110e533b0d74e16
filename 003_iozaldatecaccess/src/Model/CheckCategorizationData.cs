using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
//using FileParameter = io.zaldatec.common.Client.FileParameter;
//using OpenAPIDateConverter = io.zaldatec.common.Client.OpenAPIDateConverter;
using io.zaldatec.common.Client;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// Transaction data for check categorization.
    /// </summary>
    public class CheckCategorizationData : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckCategorizationData" /> class.
        /// </summary>
        /// <param name="transactionData">List of transactions which shall be sent to categorization.  Note that the whole binary transaction data is sent with this request, so the list size is limited to 50 per batch..</param>
        [JsonConstructor]
        public CheckCategorizationData(List<CheckCategorizationTransactionData> transactionData)
        {
            // Keeps the caller's list reference. Null is accepted here and only refused when the
            // converter writes it.
            TransactionData = transactionData;
        }

        /// <summary>
        /// List of transactions which shall be sent to categorization.  Note that the whole binary transaction data is sent with this request, so the list size is limited to 50 per batch.
        /// </summary>
        /// <value>List of transactions which shall be sent to categorization.  Note that the whole binary transaction data is sent with this request, so the list size is limited to 50 per batch.</value>
        [JsonPropertyName("transactionData")]
        public List<CheckCategorizationTransactionData> TransactionData { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class CheckCategorizationData {\n");
            // Appending a List writes its type name, not its items.
            sb.Append("  TransactionData: ").Append(TransactionData).Append("\n");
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
            // Yields nothing, so validation always passes, including for a null list or one
            // holding more than 50 items.
            yield break;
        }
    }
}
