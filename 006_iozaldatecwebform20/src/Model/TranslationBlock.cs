using System.Text;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.Collections.Generic;
using System;
using io.zaldatec.common.Client;

namespace io.zaldatec.web_form_20.Model {
    /// <summary>
    /// TranslationBlock
    /// </summary>
    public class TranslationBlock : IValidatableObject {
        /// <summary>
        /// Initializes a new instance of the TranslationBlock class.
        /// </summary>
        /// <param name="title">title.</param>
        /// <param name="subtitle">subtitle.</param>
        [JsonConstructor]
        public TranslationBlock(Option<string> title = default, Option<string> subtitle = default) {
            // An omitted argument leaves the option unset, so the writer skips the key; passing an
            // explicit null marks it set and writes "title": null.
            TitleOption = title;
            SubtitleOption = subtitle;
        }

        /// <summary>
        /// Used to track the state of Title
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> TitleOption { get; private set; }
    
        /// <summary>
        /// Getting the value goes through the option, and setting it always marks the option as
        /// set, even when the value is null.
        /// </summary>
        [JsonPropertyName("title")]
        public string Title {
          get { return this.TitleOption; }
          // Assigning through this setter cannot return the field to the unset state; only the
          // constructor can leave it unset.
          set { this.TitleOption = new Option<string>(value); }
        }

        /// <summary>
        /// Used to track the state of Subtitle
        /// </summary>
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Option<string> SubtitleOption { get; private set; }
    
        [JsonPropertyName("subtitle")]
        public string Subtitle {
          get { return this.SubtitleOption; }
          // Assigning null here still marks the option as set, so the converter then writes an
          // explicit null rather than omitting the key.
          set { this.SubtitleOption = new Option<string>(value); }
        }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString() {
          StringBuilder sb = new StringBuilder();
          sb.Append("class TranslationBlock {\n");
          // A null title appends nothing, so an unset title and an empty title look the same in
          // this text.
          sb.Append("  Title: ").Append(Title).Append("\n");
          sb.Append("  Subtitle: ").Append(Subtitle).Append("\n");
          sb.Append("}\n");
          return sb.ToString();
        }
    
        /// <summary>
        /// Results are yielded lazily, so nothing is checked until the caller enumerates them. A
        /// null title or subtitle passes every check.
        /// </summary>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
          // Title (string) maxLength
          if (this.Title != null && this.Title.Length > 512)
          {
              // The check rejects lengths above 512, so a string of exactly 512 characters is
              // accepted.
              yield return new ValidationResult("Invalid value for Title, length must be less than 512.", new [] { "Title" });
          }

          // Title (string) minLength
          if (this.Title != null && this.Title.Length < 0)
          {
              yield return new ValidationResult("Invalid value for Title, length must be greater than 0.", new [] { "Title" });
          }

          // Subtitle (string) maxLength
          if (this.Subtitle != null && this.Subtitle.Length > 512)
          {
              // The same bound as the title: 512 characters pass and 513 fail.
              yield return new ValidationResult("Invalid value for Subtitle, length must be less than 512.", new [] { "Subtitle" });
          }

          // Subtitle (string) minLength
          if (this.Subtitle != null && this.Subtitle.Length < 0)
          {
              yield return new ValidationResult("Invalid value for Subtitle, length must be greater than 0.", new [] { "Subtitle" });
          }

            yield break;
        }
    }

}
