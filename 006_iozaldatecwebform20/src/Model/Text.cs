using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Configure the Web Form&#39;s styling rules for text
    /// </summary>
    public class Text : IValidatableObject
    {
        /// <summary>
        /// Configuration for text inside of a Web Form
        /// </summary>
        /// <param name="fontFamily">CSS font family to be used</param>
        [JsonConstructor]
        public Text(Option<string?> fontFamily = default)
        {
            // The default Option leaves fontFamily unset, so the writer omits it rather than
            // writing null.
            FontFamilyOption = fontFamily;
        }

        /// <summary>
        /// Used to track the state of FontFamily
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> FontFamilyOption { get; private set; }

        /// <summary>
        /// CSS font family to be used
        /// </summary>
        /// <example>&quot;Roboto, Ubuntu, sans-serif&quot;</example>
        [JsonPropertyName("fontFamily")]
        public string? FontFamily { get { return this.FontFamilyOption; } set { this.FontFamilyOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class Text {\n");
            sb.Append("  FontFamily: ").Append(FontFamily).Append("\n");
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
            // The length may be 1 to 512; a value of exactly 512 passes this check despite the
            // message.
            if (FontFamily != null && FontFamily.Length > 512) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FontFamily, length must be less than 512.", new [] { "FontFamily" });
            }

            // Only the empty string fails here; null skips both checks.
            if (FontFamily != null && FontFamily.Length < 1) {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for FontFamily, length must be greater than 1.", new [] { "FontFamily" });
            }

            yield break;
        }
    }
}
