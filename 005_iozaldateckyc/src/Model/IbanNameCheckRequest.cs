using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;
using io.zaldatec.common.Client;

namespace io.zaldatec.kyc.Model
{
    /// <summary>
    /// Request to check an account holder's name against an IBAN. CheckReference, Name and Iban are
    /// required by the JSON converter; Bic is optional and is written only when it has been set.
    /// </summary>
    public class IbanNameCheckRequest : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IbanNameCheckRequest" /> class.
        /// </summary>
        /// <param name="checkReference">checkReference.</param>
        /// <param name="name">name.</param>
        /// <param name="iban">iban.</param>
        /// <param name="bic">bic.</param>
        [JsonConstructor]
        public IbanNameCheckRequest(string checkReference, string name, string iban, Option<string> bic = default)
        {
            CheckReference = checkReference;
            Name = name;
            Iban = iban;
            // Bic is kept as an Option so that "never given" can be told apart from "given"; the
            // converter writes the "bic" property only when BicOption.IsSet.
            BicOption = bic;
        }

        /// <summary>
        /// Gets or Sets CheckReference
        /// </summary>
        [JsonPropertyName("checkReference")]
        public string CheckReference { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Iban
        /// </summary>
        [JsonPropertyName("iban")]
        public string Iban { get; set; }

        /// <summary>
        /// Gets or Sets Bic
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> BicOption { get; private set; }

        /// <summary>
        /// Gets or Sets Bic
        /// </summary>
        [JsonPropertyName("bic")]
        public string Bic { get { return this.BicOption; } set { this.BicOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Bic prints as an empty line when it is unset, because the Option gives back null.
            StringBuilder sb = new StringBuilder();
            sb.Append("class IbanNameCheckRequest {\n");
            sb.Append("  CheckReference: ").Append(CheckReference).Append("\n");
            sb.Append("  Name: ").Append(Name).Append("\n");
            sb.Append("  Iban: ").Append(Iban).Append("\n");
            sb.Append("  Bic: ").Append(Bic).Append("\n");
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
            // CheckReference (string) maxLength
            if (this.CheckReference != null && this.CheckReference.Length > 100)
            {
                // The check is "> 100", so a length of exactly 100 passes even though the message
                // says "less than 100".
                yield return new ValidationResult("Invalid value for CheckReference, length must be less than 100.", new [] { "CheckReference" });
            }

            // CheckReference (string) minLength
            if (this.CheckReference != null && this.CheckReference.Length < 1)
            {
                // This only fires for an empty string; a null CheckReference skips both length
                // checks, and requiredness is enforced by the converter instead.
                yield return new ValidationResult("Invalid value for CheckReference, length must be greater than 1.", new [] { "CheckReference" });
            }

            // Name (string) maxLength
            if (this.Name != null && this.Name.Length > 100)
            {
                yield return new ValidationResult("Invalid value for Name, length must be less than 100.", new [] { "Name" });
            }

            // Name (string) minLength
            if (this.Name != null && this.Name.Length < 1)
            {
                // As with CheckReference, only "" fails here; a one-character Name passes.
                yield return new ValidationResult("Invalid value for Name, length must be greater than 1.", new [] { "Name" });
            }

            // Iban (string) pattern
            if (this.Iban != null)
            {
                // Pattern: two upper-case letters, two digits, then 1 to 30 upper-case letters or
                // digits, so 5 to 34 characters in all. Spaces and lower case are rejected, so an
                // IBAN must be normalised before validation.
                Regex regexIban = new Regex(@"^[A-Z]{2}[0-9]{2}[A-Z0-9]{1,30}$", RegexOptions.CultureInvariant);
                if (!regexIban.Match(this.Iban).Success)
                {
                    yield return new ValidationResult("Invalid value for Iban, must match a pattern of " + regexIban, new [] { "Iban" });
                }
            }

            // Bic (string) pattern
            if (this.BicOption.Value != null)
            {
                // Pattern: six letters, then two letters or digits, then an optional block of
                // three, so only lengths 8 and 11 match.
                Regex regexBic = new Regex(@"^[A-Z]{6}[A-Z0-9]{2}([A-Z0-9]{3})?$", RegexOptions.CultureInvariant);
                if (this.BicOption.Value != null)
                {
                    // The regex object is concatenated into the message, and Regex.ToString()
                    // returns the pattern text.
                    if (!regexBic.Match(this.BicOption.Value).Success)
                    {
                        yield return new ValidationResult("Invalid value for Bic, must match a pattern of " + regexBic, new [] { "Bic" });
                    }
                }
            }
        }
    }
}
