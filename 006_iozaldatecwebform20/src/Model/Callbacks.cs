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
    /// Callbacks
    /// </summary>
    public class Callbacks : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Callbacks" /> class.
        /// </summary>
        [JsonConstructor]
        public Callbacks(io.zaldatec.common.Client.Option<string> finalised = default)
        {
            // Stores the option as given, so a default argument stays unset and is left out when
            // serialised, unlike a value passed through the Finalised setter.
            FinalisedOption = finalised;
        }

        /// <summary>
        /// Used to track the state of Finalised
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string> FinalisedOption { get; private set; }

        /// <summary>
        /// The URL that should be called by the frontend on web form completion (success or error)\n Requires https and a subdomain It must be URL Encoded ( The following characters must be encoded in this string if passed as query params: https://your.domain/here = https%3A%2F%2Fyour.domain%2Fhere ) It must not contain an underscore Max length is 2048 characters **NOTE:** Only allows the callback URL to be edited if configured to do so. Otherwise this field will be ignored.
        /// </summary>
        /// <value>The URL that should be called by the frontend on web form completion (success or error)\n Requires https and a subdomain It must be URL Encoded ( The following characters must be encoded in this string if passed as query params: https://your.domain/here = https%3A%2F%2Fyour.domain%2Fhere ) It must not contain an underscore Max length is 2048 characters **NOTE:** Only allows the callback URL to be edited if configured to do so. Otherwise this field will be ignored.</value>
        /// <example>https%3A%2F%2Fyour.domain%2Ffinished</example>
        [JsonPropertyName("finalised")]
        public string Finalised { get { return this.FinalisedOption; } set { this.FinalisedOption = new Option<string>(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class Callbacks {\n");
            sb.Append("  Finalised: ").Append(Finalised).Append("\n");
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
            // A string of exactly 2048 characters passes; only 2049 or more is rejected, although
            // the message says "less than".
            if (this.Finalised != null && this.Finalised.Length > 2048)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Finalised, length must be less than 2048.", new [] { "Finalised" });
            }

            // Finalised (string) minLength
            if (this.Finalised != null && this.Finalised.Length < 0)
            {
                // String length is never negative, so this check never yields a result; an empty
                // string passes here.
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Finalised, length must be greater than 0.", new [] { "Finalised" });
            }

            // Finalised (string) pattern
            if (this.FinalisedOption.Value != null)
            {
                Regex regexFinalised = new Regex(@"https://(www\.)?[-a-zA-Z0-9@:%._+~#=]{1,256}\.[a-zA-Z0-9()]{1,63}\b([-a-zA-Z0-9()@:%_+.~#?&/=]*)", RegexOptions.CultureInvariant);
                if (this.FinalisedOption.Value != null)
                {
                    if (!regexFinalised.Match(this.FinalisedOption.Value).Success)
                    {
                        // Appending the Regex writes its pattern text into the message.
                        yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Finalised, must match a pattern of " + regexFinalised, new [] { "Finalised" });
                    }
                }
            }

            // Yields nothing when Finalised is null or unset, so an absent callback is always
            // valid.
            yield break;
        }
    }
}
