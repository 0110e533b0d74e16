using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Model;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A page of tasks
    /// </summary>
    public class TasksPage : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TasksPage" /> class.
        /// </summary>
        /// <param name="items">items</param>
        /// <param name="paging">paging</param>
        [JsonConstructor]
        public TasksPage(List<Task> items, Paging paging)
        {
            Items = items;
            Paging = paging;
        }

        /// <summary>
        /// Gets or Sets Items
        /// </summary>
        [JsonPropertyName("items")]
        public List<Task> Items { get; set; }

        /// <summary>
        /// Gets or Sets Paging
        /// </summary>
        [JsonPropertyName("paging")]
        public Paging Paging { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class TasksPage {\n");
            // A List is appended through its default ToString, so the output shows the type name
            // rather than the tasks.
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
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(System.ComponentModel.DataAnnotations.ValidationContext validationContext)
        {
            // No property rules apply to a page, so validation always succeeds.
            yield break;
        }
    }
}
