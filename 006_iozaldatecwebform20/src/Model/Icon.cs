/*
 * Holds two optional image strings, info and loading, each stored in an Option so the converter
 * can tell a value never given apart from one given as null. The string properties read through a
 * conversion from the Option, and their setters replace the Option with one built from the new
 * value. Validate checks each non-null string for length and a data-URI pattern and yields one
 * result per broken rule, so one field can produce two errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;

namespace io.zaldatec.web_form_20.Model
{
    /// <summary>
    /// Icon
    /// </summary>
    public partial class Icon : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Icon" /> class.
        /// </summary>
        /// <param name="info">info.</param>
        /// <param name="loading">loading.</param>
        [JsonConstructor]
        public Icon(io.zaldatec.common.Client.Option<string> info = default, io.zaldatec.common.Client.Option<string> loading = default)
        {
            // The Options are stored as passed, so a default argument leaves that field unset and
            // the converter leaves it out of the JSON.
            InfoOption = info;
            LoadingOption = loading;
        }

        /// <summary>
        /// Used to track the state of InfoOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string> InfoOption { get; private set; }

        /// <summary>
        /// Gets or Sets Info
        /// </summary>
        [JsonPropertyName("info")]
        public string Info { get { return this.InfoOption; } set { this.InfoOption = new(value); } }

        /// <summary>
        /// Used to track the state of LoadingOption
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public io.zaldatec.common.Client.Option<string> LoadingOption { get; private set; }

        /// <summary>
        /// Gets or Sets Loading
        /// </summary>
        [JsonPropertyName("loading")]
        public string Loading { get { return this.LoadingOption; } set { this.LoadingOption = new(value); } }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Each property goes on its own line; a null value appends nothing after its label.
            StringBuilder sb = new StringBuilder();
            sb.Append("class Icon {\n");
            sb.Append("  Info: ").Append(Info).Append("\n");
            sb.Append("  Loading: ").Append(Loading).Append("\n");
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
            // Validate is an iterator, so these checks run only as the results are enumerated, and
            // a null Info skips both length and pattern checks. For example, an Info of 5000001
            // characters that also fails the pattern yields two results.
            if (this.Info != null && this.Info.Length > 5000000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Info, length must be less than 5000000.", new [] { "Info" });
            }

            if (this.Info != null && this.Info.Length < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Info, length must be greater than 0.", new [] { "Info" });
            }

            // Info (string) pattern
            if(this.InfoOption.Value != null) {
            // The pattern accepts png, jpg, jpeg, gif or svg+xml data URIs followed by base64 text
            // in groups of four with optional padding. It has no ^ or $ anchors and Match searches
            // the whole string, so a value passes when such a run appears anywhere in it. The
            // base64 part may also be empty, so "data:image/png;base64," alone passes.
            Regex regexInfo = new Regex(@"data:image/(png|jpg|jpeg|gif|svg\+xml);base64,(?:[A-Za-z0-9+/]{4})*(?:[A-Za-z0-9+/]{2}==|[A-Za-z0-9+/]{3}=)?", RegexOptions.CultureInvariant);
                // A new Regex is built on every call; a failing value produces a result whose
                // message ends with the pattern text, since a Regex's ToString returns its
                // pattern.
                if (this.InfoOption.Value != null && false == regexInfo.Match(this.InfoOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Info, must match a pattern of " + regexInfo, new [] { "Info" });
                }
            }

            // Loading gets the same checks as Info, each reported separately.
            if (this.Loading != null && this.Loading.Length > 5000000)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Loading, length must be less than 5000000.", new [] { "Loading" });
            }

            if (this.Loading != null && this.Loading.Length < 0)
            {
                yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Loading, length must be greater than 0.", new [] { "Loading" });
            }

            // Loading (string) pattern
            if(this.LoadingOption.Value != null) {
            // Unlike Info, only gif data URIs match here, so a png image is reported for Loading
            // even though the same value would be accepted as Info.
            Regex regexLoading = new Regex(@"data:image/gif;base64,(?:[A-Za-z0-9+/]{4})*(?:[A-Za-z0-9+/]{2}==|[A-Za-z0-9+/]{3}=)?", RegexOptions.CultureInvariant);
                if (this.LoadingOption.Value != null && false == regexLoading.Match(this.LoadingOption.Value).Success)
                {
                    yield return new System.ComponentModel.DataAnnotations.ValidationResult("Invalid value for Loading, must match a pattern of " + regexLoading, new [] { "Loading" });
                }
            }
        }
    }
}
