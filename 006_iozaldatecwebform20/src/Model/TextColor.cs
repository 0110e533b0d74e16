using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Configure the Web Form&#39;s styling rules for text-colors
    /// </summary>
    public class TextColor : IValidatableObject
    {
        /// <summary>
        /// Configuration for text-colors inside of a Web Form
        /// </summary>
        /// <param name="primary">Primary color of the Web Form</param>
        /// <param name="secondary">Secondary color of the Web Form</param>
        [JsonConstructor]
        public TextColor(Option<string?> primary = default, Option<string?> secondary = default)
        {
            // Default options mean both colors start unset and are left out of the output.
            PrimaryOption = primary;
            SecondaryOption = secondary;
        }

        /// <summary>
        /// Used to track the state of Primary
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> PrimaryOption { get; private set; }

        /// <summary>
        /// Primary color of the Web Form
        /// </summary>
        /// <example>&quot;#F0F0F0&quot;</example>
        [JsonPropertyName("primary")]
        public string? Primary { get { return this.PrimaryOption; } set { this.PrimaryOption = new(value); } }

        /// <summary>
        /// Used to track the state of Secondary
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string?> SecondaryOption { get; private set; }

        /// <summary>
        /// Secondary color of the Web Form
        /// </summary>
        /// <example>&quot;#FFFFFF&quot;</example>
        [JsonPropertyName("secondary")]
        public string? Secondary { get { return this.SecondaryOption; } set { this.SecondaryOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class TextColor {\n");
            sb.Append("  Primary: ").Append(Primary).Append("\n");
            sb.Append("  Secondary: ").Append(Secondary).Append("\n");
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
            // Each color is checked only when it holds a value; unset and null pass.
            if (PrimaryOption.Value != null) {
                // The pattern is not anchored, so any string containing a hash and six hex digits
                // passes, e.g. "x#F0F0F0x".
                Regex regexPrimary = new Regex(@"#[0-9a-fA-F]{6}", RegexOptions.CultureInvariant);
                if (Primary != null && !regexPrimary.Match(Primary).Success) {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Primary, must match a pattern of " + regexPrimary, new [] { "Primary" });
                }
            }

            if (SecondaryOption.Value != null) {
                Regex regexSecondary = new Regex(@"#[0-9a-fA-F]{6}", RegexOptions.CultureInvariant);
                if (Secondary != null && !regexSecondary.Match(Secondary).Success) {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Secondary, must match a pattern of " + regexSecondary, new [] { "Secondary" });
                }
            }

            yield break;
        }
    }
}
