using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Color
    /// </summary>
    public class Color : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Color" /> class.
        /// </summary>
        [JsonConstructor]
        public Color(io.zaldatec.common.Client.Option<string> brand = default, io.zaldatec.common.Client.Option<string> secondary = default, io.zaldatec.common.Client.Option<TextColor> text = default)
        {
            // Options are kept as passed, so only fields the caller supplied are set and later
            // serialised.
            BrandOption = brand;
            SecondaryOption = secondary;
            TextOption = text;
        }

        /// <summary>
        /// Used to track the state of Brand
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string> BrandOption { get; private set; }

        /// <summary>
        /// Hex color for both the main background and the main text of your web form It must be of the format #rrggbb **NOTE:** Only allows the color to be edited if configured to do so. Otherwise this field will be ignored.
        /// </summary>
        /// <value>Hex color for both the main background and the main text of your web form It must be of the format #rrggbb **NOTE:** Only allows the color to be edited if configured to do so. Otherwise this field will be ignored.</value>
        /// <example>#aabbcc</example>
        [JsonPropertyName("brand")]
        public string Brand { get { return this.BrandOption; } set { this.BrandOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Secondary
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string> SecondaryOption { get; private set; }

        /// <summary>
        /// Hex color for elements of the web form like table headers and borders It must be of the format #rrggbb **NOTE:** Only allows the color to be edited if configured to do so. Otherwise this field will be ignored.
        /// </summary>
        /// <value>Hex color for elements of the web form like table headers and borders It must be of the format #rrggbb **NOTE:** Only allows the color to be edited if configured to do so. Otherwise this field will be ignored.</value>
        /// <example>#aabbcc</example>
        [JsonPropertyName("secondary")]
        public string Secondary { get { return this.SecondaryOption; } set { this.SecondaryOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Text
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<TextColor> TextOption { get; private set; }

        /// <summary>
        /// Gets or Sets Text
        /// </summary>
        [JsonPropertyName("text")]
        public TextColor Text { get { return this.TextOption; } set { this.TextOption = new Option<TextColor>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Color {\n");
            sb.Append("  Brand: ").Append(this.Brand).Append("\n");
            sb.Append("  Secondary: ").Append(Secondary).Append("\n");
            sb.Append("  Text: ").Append(Text).Append("\n");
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
            // Brand (string) pattern
            if (this.BrandOption.Value != null)
            {
                // Not anchored: "#aabbcc00" or "x#aabbcc" also match, because six hex digits
                // anywhere after a '#' are enough.
                Regex regexBrand = new Regex(@"#[0-9a-fA-F]{6}", RegexOptions.CultureInvariant);
                if (this.BrandOption.Value != null)
                {
                    // Unset and null values skip this check, so only a supplied non-null colour is
                    // validated.
                    if (!regexBrand.Match(this.BrandOption.Value).Success)
                    {
                        // The message includes the pattern text of the Regex.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Brand, must match a pattern of " + regexBrand, new [] { "Brand" });
                    }
                }
            }

            // Secondary (string) pattern
            if (this.SecondaryOption.Value != null)
            {
                // Uses the same unanchored six-digit hex pattern as Brand.
                Regex regexSecondary = new Regex(@"#[0-9a-fA-F]{6}", RegexOptions.CultureInvariant);
                if (this.SecondaryOption.Value != null)
                {
                    if (!regexSecondary.Match(this.SecondaryOption.Value).Success)
                    {
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Secondary, must match a pattern of " + regexSecondary, new [] { "Secondary" });
                    }
                }
            }

            // Text is not checked here; a TextColor value has no validation at this level.
            yield break;
        }
    }
}
