using io.zaldatec.common.Model;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;

namespace io.zaldatec.access.Model
{
    /// <summary>
    /// PageableCategoryList
    /// </summary>
    public class PageableCategoryList : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PageableCategoryList" /> class.
        /// </summary>
        /// <param name="categories">categories (required).</param>
        /// <param name="paging">paging (required).</param>
        [JsonConstructor]
        public PageableCategoryList(List<Category> categories, Paging paging)
        {
            // No null check: the values are kept as passed. The JSON converter rejects missing or
            // null ones before calling this.
            Categories = categories;
            Paging = paging;
        }

        /// <summary>
        /// Gets or Sets Categories
        /// </summary>
        [JsonPropertyName("categories")]
        public List<Category> Categories { get; set; }

        /// <summary>
        /// Gets or Sets Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public Paging Paging { get; set; }


        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class PageableCategoryList {\n");
            // Append on a List gives the list's type name, so individual categories are not
            // listed.
            sb.Append("  Categories: ").Append(Categories).Append("\n");
            sb.Append("  Paging: ").Append(Paging).Append("\n");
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
            // Validation never fails here. No property is inspected, including a null Categories.
            yield break;
        }
    }
}
