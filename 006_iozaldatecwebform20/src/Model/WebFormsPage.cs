using System;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace io.zaldatec.web_form_20.Model
{ 
    /// <summary>
    /// WebFormsPage
    /// </summary>
    public class WebFormsPage: IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WebFormsPage" /> class.
        /// </summary>
        /// <param name="items">items.</param>
        /// <param name="paging">paging.</param>
        [JsonConstructor]
        public WebFormsPage(List<WebForm> items, io.zaldatec.common.Model.Paging paging)
        {
            // The list and paging object are stored as given, with no null or emptiness checks.
            Items = items;
            Paging = paging;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<WebForm> Items { get; set; }

        /// <summary>
        /// Gets or Sets Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public io.zaldatec.common.Model.Paging Paging { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class WebFormsPage {\n");
            // Appending a List prints its type name, not its items.
            sb.Append("  Items: ").Append(Items).Append("\n");
            sb.Append("  Paging: ").Append(Paging).Append("\n");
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
            // Nothing is checked here, including the items in the list and the paging object.
            yield break;
        }
    }
}
