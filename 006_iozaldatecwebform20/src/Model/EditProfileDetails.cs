using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// A collection of data related to the profile that is to be created or updated
    /// </summary>
    public class EditProfileDetails : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EditProfileDetails" />
        /// class.
        /// </summary>
        /// <param name="label">An arbitrary name for the profile. When the Bank
        /// Connection Interface (web form) is opened, the first available
        /// profile is selected by default. For profiles with the same brand,
        /// the label is used as a secondary sort.</param>
        /// <param name="default">Whether this is the bank's default profile for
        /// the mandator. When the Bank Connection Interface (web form) is
        /// opened, the default profile is the first one that is selected. If not
        /// set, nothing will change. Note that the value can only be set true,
        /// as the single default profile is always computed. To clear the flag
        /// on any other profile, set it true on the one you want to become the
        /// new default.</param>
        /// <param name="brand">brand</param>
        /// <param name="functionality">functionality</param>
        /// <param name="aspect">aspect</param>
        [JsonConstructor]
        public EditProfileDetails(Option<string> label = default, Option<bool?> @default = default, Option<Brand> brand = default, Option<Functionality> functionality = default, Option<Aspect> aspect = default)
        {
            // Each parameter is stored as an Option, so a value the caller never passed stays
            // unset and is left out of the JSON by the converter, while an explicit null is kept
            // and written as a JSON null. An update body can therefore leave a field alone or
            // clear it.
            LabelOption = label;
            // The parameter is named @default because default is a C# keyword. The JSON name stays
            // "default".
            DefaultOption = @default;
            BrandOption = brand;
            FunctionalityOption = functionality;
            AspectOption = aspect;
        }

        /// <summary>
        /// Used to track the state of Label
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> LabelOption { get; private set; }

        /// <summary>
        /// An arbitrary name for the profile. When the Bank Connection Interface
        /// (web form) is opened, the first available profile is selected by
        /// default. For profiles with the same brand, the label is used as a
        /// secondary sort.
        /// </summary>
        /// <value>An arbitrary name for the profile. When the Bank Connection Interface
        /// (web form) is opened, the first available profile is selected by
        /// default. For profiles with the same brand, the label is used as a
        /// secondary sort.</value>
        [JsonPropertyName("label")]
        public string Label { get { return this.LabelOption; } set { this.LabelOption = new Option<string>(value); } }

        /// <summary>
        /// Used to track the state of Default
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<bool?> DefaultOption { get; private set; }

        /// <summary>
        /// Whether this is the bank's default profile for the mandator. When the
        /// Bank Connection Interface (web form) is opened, the default profile
        /// is the first one that is selected. If not set, nothing will change.
        /// Note that the value can only be set true, as the single default
        /// profile is always computed. To clear the flag on any other profile,
        /// set it true on the one you want to become the new default.
        /// </summary>
        /// <value>Whether this is the bank's default profile for the mandator.
        /// When the Bank Connection Interface (web form) is opened, the default
        /// profile is the first one that is selected. If not set, nothing will
        /// change. Note that the value can only be set true, as the single
        /// default profile is always computed. To clear the flag on any other
        /// profile, set it true on the one you want to become the new
        /// default.</value>
        [JsonPropertyName("default")]
        public bool? Default { get { return this.DefaultOption; } set { this.DefaultOption = new Option<bool?>(value); } }

        /// <summary>
        /// Used to track the state of Brand
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Brand> BrandOption { get; private set; }

        /// <summary>
        /// Gets or Sets Brand
        /// </summary>
        [JsonPropertyName("brand")]
        public Brand Brand { get { return this.BrandOption; } set { this.BrandOption = new Option<Brand>(value); } }

        /// <summary>
        /// Used to track the state of Functionality
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Functionality> FunctionalityOption { get; private set; }

        /// <summary>
        /// Gets or Sets Functionality
        /// </summary>
        [JsonPropertyName("functionality")]
        public Functionality Functionality { get { return this.FunctionalityOption; } set { this.FunctionalityOption = new Option<Functionality>(value); } }

        /// <summary>
        /// Used to track the state of Aspect
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<Aspect> AspectOption { get; private set; }

        /// <summary>
        /// Gets or Sets Aspect
        /// </summary>
        [JsonPropertyName("aspect")]
        public Aspect Aspect { get { return this.AspectOption; } set { this.AspectOption = new Option<Aspect>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The Brand, Functionality and Aspect lines use whatever ToString those types provide.
            // A null property appends nothing, so its line ends right after the colon.
            var sb = new StringBuilder();
            sb.Append("class EditProfileDetails {\n");
            sb.Append("  Label: ").Append(Label).Append("\n");
            sb.Append("  Default: ").Append(Default).Append("\n");
            sb.Append("  Brand: ").Append(Brand).Append("\n");
            sb.Append("  Functionality: ").Append(Functionality).Append("\n");
            sb.Append("  Aspect: ").Append(Aspect).Append("\n");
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
            // Label (string) maxLength
            if(this.Label != null && this.Label.Length > 128)
            {
                // The check allows up to 128 characters, so a 128-character label passes and a
                // 129-character label fails. A null label is never checked here.
                yield return new ValidationResult("Invalid value for Label, length must be less than 128.", new [] { "Label" });
            }

            // Label (string) minLength
            if(this.Label != null && this.Label.Length < 0)
            {
                // A string length can never be negative, so this check never yields a result. An
                // empty label passes validation.
                yield return new ValidationResult("Invalid value for Label, length must be greater than 0.", new [] { "Label" });
            }
        }
    }
}
