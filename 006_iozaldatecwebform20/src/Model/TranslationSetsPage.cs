using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System;
using System.Collections.Generic;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// TranslationSetsPage
    /// </summary>
    public class TranslationSetsPage : IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the TranslationSetsPage class.
        /// </summary>
        /// <param name="items">items.</param>
        /// <param name="paging">paging.</param>
        [JsonConstructor]
        public TranslationSetsPage(List<TranslationSet> items, io.zaldatec.common.Model.Paging paging) {
            // Both arguments are stored as given, with no null check or copy, so the caller's list
            // is shared.
            Items = items;
            Paging = paging;
        }
    
        [JsonPropertyName("items")]
        public List<TranslationSet> Items { get; set; }
    
        [JsonPropertyName("paging")]
        public io.zaldatec.common.Model.Paging Paging { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
          StringBuilder sb = new StringBuilder();
          sb.Append("class TranslationSetsPage {\n");
          // A List prints its type name, not its elements.
          sb.Append("  Items: ").Append(Items).Append("\n");
          sb.Append("  Paging: ").Append(Paging).Append("\n");
          sb.Append("}\n");
          return sb.ToString();
        }
    
        /// <summary>
        /// No checks apply to this page, and the nested sets are not validated from here.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            yield break;
        }
    }

}
